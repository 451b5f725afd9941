/*
 * Base class for panels, whose virtual Enable and Disable just toggle the GameObject and whose
 * ReDraw does nothing.
 */
using UnityEngine;

public class UIGroup : MonoBehaviour {

	public virtual void DisableGroup(){
		gameObject.SetActive (false);
	}

	public virtual void EnableGroup(){
		gameObject.SetActive (true);
	}

    public virtual void ReDraw() {

    }
}
