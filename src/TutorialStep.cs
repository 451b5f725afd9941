/*
 * A tutorial window that shows or hides its GameObject and then raises the matching UnityEvent;
 * subclasses override both to add step-specific waiting.
 */
using UnityEngine;
using UnityEngine.Events;

public class TutorialStep : MonoBehaviour
{
    public UnityEvent ActivateEvent;
    public UnityEvent DeactivateEvent;

    public virtual void Activate()
    {
        this.gameObject.SetActive(true);
        if (ActivateEvent != null)
        {
            ActivateEvent.Invoke();
        }
    }

    public virtual void Dectivate()
    {
        this.gameObject.SetActive(false);
        if (DeactivateEvent != null)
        {
            DeactivateEvent.Invoke();
        }
    }

    public void SetStamina()
    {
        UserStats.eggnergy = 4;
    }
}
