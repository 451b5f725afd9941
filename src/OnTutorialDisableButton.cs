/*
 * Keeps the button non-interactable while TutorialManager.onTutorial is true, checking again on
 * enable and on every physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnTutorialDisableButton : MonoBehaviour {

    [SerializeField]
    Button button;

	void OnEnable () {
        button.interactable = !TutorialManager.onTutorial;
	}

    void FixedUpdate()
    {
        button.interactable = !TutorialManager.onTutorial;
    }
}
