/*
 * Handles each back press in order: listeners on the static event are told first, then the topmost
 * element that is still active in the hierarchy runs its event. Only when the stack is empty does
 * a quit-confirmation dialog open. lockMessage stops a second dialog from opening while one is
 * showing, and it is cleared when the dialog closes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SA.Android.App;

public static class AndroidBackButtonState
{
	public delegate void AndroidBackButtonEvent();
	public static event AndroidBackButtonEvent AndroidBackButtonPressedEvent;

	public static Stack<AndroidBackButtonHideElement> elementStack = new Stack<AndroidBackButtonHideElement>();
	public static bool lockMessage = false;
	public static AndroidDialog msg;

	public static void BackButtonPressed()
	{
		if (AndroidBackButtonPressedEvent != null)
		{
			AndroidBackButtonPressedEvent();
		}

		Debug.Log(elementStack.Count);
		// Skips entries whose GameObject is not active in the hierarchy, for example ones hidden
		// (or under a parent hidden) while not on top.
		while (elementStack.Count > 0 && !elementStack.Peek().gameObject.activeInHierarchy)
		{
			elementStack.Pop();
		}
		if (elementStack.Count > 0)
		{
			elementStack.Peek().CallEvents();
		}
		else if (!lockMessage)
		{
			msg = AndroidDialog.Create(
				"Close app",
				"ReallyCloseApp?");
			msg.ActionComplete += OnDialogClose;
			lockMessage = true;
		}
	}

	static void OnDialogClose(AndroidDialogResult result)
	{
		lockMessage = false;
		// Any result other than YES or NO leaves the app running and logs nothing.
		switch (result)
		{
			case AndroidDialogResult.YES:
				Application.Quit();
				break;
			case AndroidDialogResult.NO:
				Debug.Log("No button pressed");
				break;
		}

	}


}
