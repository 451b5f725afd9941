/*
 * Checks and requests Android permissions through the plugin's PermissionsManager. Each checked
 * result is saved in PlayerPrefs under the permission's name, as 1 for granted and 0 for not
 * granted, and then announced through one of two delegate fields. AskForPermission only sends the
 * request; results come back through AndroidPermissionsActions, which calls CheckForPermission
 * again.
 */
using SA.Android.App;
using UnityEngine;

public static class AndroidPermissionsState
{
	public delegate void AndroidPermissionEvent(AN_Permission permission);
	public static AndroidPermissionEvent AndroidPermissionGrantedEvent;
	public static AndroidPermissionEvent AndroidPermissionNotGrantedEvent;

	public static void CheckForPermission(AN_Permission permission)
	{
		bool hasPermission = PermissionsManager.IsPermissionGranted(permission);
		if (hasPermission)
		{
			PlayerPrefs.SetInt(permission.ToString(), 1);
			if (AndroidPermissionGrantedEvent != null)
			{
				AndroidPermissionGrantedEvent.Invoke(permission);
			}
		}
		else
		{
			PlayerPrefs.SetInt(permission.ToString(), 0);
			if (AndroidPermissionNotGrantedEvent != null)
			{
				AndroidPermissionNotGrantedEvent.Invoke(permission);
			}
		}
	}

	public static void AskForPermission(AN_Permission permission)
	{
		AN_Permission[] permissions = new AN_Permission[] { permission };
		PermissionsManager.Instance.RequestPermissions(permissions);
	}
}
