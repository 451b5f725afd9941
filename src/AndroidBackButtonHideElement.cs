/*
 * Puts this element on the shared back-button stack while it is enabled, so a back press that
 * reaches it runs its UnityEvent. It removes its entry only when that entry is on top; entries
 * buried lower are skipped later by AndroidBackButtonState.
 */
using UnityEngine;
using UnityEngine.Events;
using SA.Android.App;

public class AndroidBackButtonHideElement : MonoBehaviour
{
	public UnityEvent backButtonEvent;
	public bool popSelf = true;

	void OnEnable()
	{
		AndroidBackButtonState.elementStack.Push(this);
	}

	void OnDisable()
	{
		if (AndroidBackButtonState.elementStack.Count > 0 && AndroidBackButtonState.elementStack.Peek() == this)
		{
			AndroidBackButtonState.elementStack.Pop();
		}
	}

	public void CallEvents()
	{
		// Popping before invoking means an event that disables this object finds its entry already
		// gone; with popSelf off, the entry stays on top and takes the next press too.
		if (popSelf && AndroidBackButtonState.elementStack.Count > 0 && AndroidBackButtonState.elementStack.Peek() == this)
		{
			AndroidBackButtonState.elementStack.Pop();
		}
		backButtonEvent.Invoke();
	}
}
