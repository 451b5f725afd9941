using UnityEngine;
using UnityEngine.Advertisements;

public class adstest : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Advertisement.Initialize("YOUR_GAME_ID");
	}
	
	// Update is called once per frame
	void Update () {
        // Logs readiness every frame.
        Debug.Log(Advertisement.IsReady());

        // Shows an ad only when space is pressed and one is ready; otherwise the key press does
        // nothing.
        if (Input.GetKeyDown( KeyCode.Space) && Advertisement.IsReady() )
        {
            Advertisement.Show();
        }
	}
}
