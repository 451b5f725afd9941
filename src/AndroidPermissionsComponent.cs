/*
 * Runs a UnityEvent when AndroidPermissionsState reports a result for the configured permission.
 * runOnPermission picks whether it reacts to granted or to not-granted results.
 */
using UnityEngine;
using UnityEngine.Events;
using SA.Android.App;

public class AndroidPermissionsComponent : MonoBehaviour
{
	public bool runOnPermission;
	public AN_Permission elementPermission;
	public UnityEvent runEvent;

	void Awake()
	{
		if (runOnPermission)
		{
			// Each component listens for only one outcome, chosen once in Awake, until it is
			// destroyed.
			AndroidPermissionsState.AndroidPermissionGrantedEvent += HandlePermission;
		}
		else
		{
			AndroidPermissionsState.AndroidPermissionNotGrantedEvent += HandlePermission;
		}
	}

	void OnDestroy()
	{
		// Both events are unsubscribed because only one was subscribed in Awake; removing the
		// other does nothing.
		AndroidPermissionsState.AndroidPermissionGrantedEvent -= HandlePermission;
		AndroidPermissionsState.AndroidPermissionNotGrantedEvent -= HandlePermission;
	}

	public void HandlePermission(AN_Permission permission)
	{
		if (permission == elementPermission)
		{
			if (runEvent != null)
			{
				runEvent.Invoke();
			}
		}
	}
}
