/*
 * Passes permission-request results from the plugin's PermissionsManager to
 * AndroidPermissionsState. Only the first instance subscribes. For each permission in a finished
 * request it checks the permission again, which saves the state and raises the granted or
 * not-granted event.
 */
using System.Collections.Generic;
using UnityEngine;
using SA.Android.App;

public class AndroidPermissionsActions : MonoBehaviour
{
	public static AndroidPermissionsActions instance;

	private void Awake()
	{
		if (instance == null)
		{
			// Only the stored instance subscribes, so each result is checked once.
			instance = this;
			PermissionsManager.ActionPermissionsRequestCompleted += HandleActionPermissionsRequestCompleted;
		}
	}

	void OnDestroy()
	{
		// This also runs on instances that never subscribed; removing a handler that is not
		// attached does nothing.
		PermissionsManager.ActionPermissionsRequestCompleted -= HandleActionPermissionsRequestCompleted;
	}

	void HandleActionPermissionsRequestCompleted(AN_GrantPermissionsResult res)
	{
		Debug.Log("HandleActionPermissionsRequestCompleted");
		foreach (KeyValuePair<AN_Permission, AN_PermissionState> pair in res.RequestedPermissionsState)
		{
			Debug.Log(pair.Key + " / " + pair.Value.ToString());
			CheckForPermission(pair.Key);
		}
	}

	public void CheckForPermission(AN_Permission permission)
	{
		AndroidPermissionsState.CheckForPermission(permission);
	}
}
