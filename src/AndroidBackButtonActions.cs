/*
 * Checks every frame for the Escape key, which Unity reports for the Android back button, and
 * forwards each press to AndroidBackButtonState.
 */
using UnityEngine;

public class AndroidBackButtonActions : MonoBehaviour
{
	public static AndroidBackButtonActions instance;

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			AndroidBackButtonState.BackButtonPressed();
		}
	}
}
