/*
 * Each time the object is enabled, the button is made non-interactable and becomes interactable
 * again half a second later through a coroutine.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DelayedButtonInteraction : MonoBehaviour 
{
    public Button button;

	// Use this for initialization
	void OnEnable () 
    {
        StopAllCoroutines();
        button.interactable = false;
        StartCoroutine(enableInteraction());	
	}
    private IEnumerator enableInteraction()
    {
        yield return new WaitForSeconds(0.5f);
        button.interactable = true;
    }
}
