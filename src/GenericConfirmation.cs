using System;
using TMPro;
using UnityEngine;

/// <summary>
/// The shared yes/no question window. The component sits on an object that is active from the
/// start (so instance is set in Awake) and shows or hides its window child; the window's yes and
/// no buttons call YesAnswer and NoAnswer.
/// </summary>
public class GenericConfirmation : MonoBehaviour
{
	public static GenericConfirmation instance;

	[SerializeField]
	private GameObject window;

	[SerializeField]
	private TextMeshProUGUI questionLabel;

	private Action yesAction;
	private Action noAction;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Shows the question; a new question replaces an open one and its actions.
	/// </summary>
	public void Ask(string question, Action yes, Action no = null)
	{
		questionLabel.text = question;
		yesAction = yes;
		noAction = no;
		window.SetActive(true);
	}

	/// <summary>
	/// Closes first, so the action may ask again.
	/// </summary>
	public void YesAnswer()
	{
		Action action = yesAction;
		Close();

		if (action != null)
			action();
	}

	public void NoAnswer()
	{
		Action action = noAction;
		Close();

		if (action != null)
			action();
	}

	private void Close()
	{
		yesAction = null;
		noAction = null;
		window.SetActive(false);
	}
}
