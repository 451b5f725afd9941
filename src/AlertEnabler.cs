/*
 * Shows an alert image when triggered outside the tutorial and hides it again on tap.
 */
using UnityEngine;

public class AlertEnabler : MonoBehaviour
{
    public GameObject AlertImage;

    public void OnTap()
    {
        AlertImage.gameObject.SetActive(false);
    }

    public void TriggerAlert()
    {
        if (!TutorialManager.onTutorial)
        {
            AlertImage.gameObject.SetActive(true);
        }
    }
}
