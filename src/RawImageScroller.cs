using UnityEngine;

/// <summary>
/// Empty component with no behavior.
/// </summary>
public class RawImageScroller : MonoBehaviour {
	
	void Start () {
		
	}

	void Update () {
		
	}
}
