/*
 * Opens the given URL through Application.OpenURL and logs a debug line.
 */
using UnityEngine;

public class OpenURL : MonoBehaviour {

    public void OpenUrl(string URL)
    {
        Application.OpenURL(URL);
        Debug.Log("WTF");
    }
}
