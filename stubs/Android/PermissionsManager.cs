// Stand-in for the Android native plugin's runtime permissions (PermissionsManager, AN_Permission,
// AN_PermissionState, AN_GrantPermissionsResult). In the global namespace: SocialShareActions.cs names them
// with only `using UnityEngine;`. Keeps the set of granted permissions; RequestPermissions asks the user and
// waits. Host side: PermissionsManager.Pending (the permissions of the request waiting for the user, or null),
// PermissionsManager.AnswerRequest(grant) answers it and raises ActionPermissionsRequestCompleted.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum AN_Permission
{
    UNDEFINED,
    WRITE_EXTERNAL_STORAGE
}

public enum AN_PermissionState
{
    PERMISSION_GRANTED = 0,
    PERMISSION_DENIED = -1
}

public class AN_GrantPermissionsResult
{
    public Dictionary<AN_Permission, AN_PermissionState> RequestedPermissionsState { get; private set; }

    public AN_GrantPermissionsResult(Dictionary<AN_Permission, AN_PermissionState> states)
    {
        RequestedPermissionsState = states;
    }
}

public class PermissionsManager
{
    static PermissionsManager instance;
    static readonly HashSet<AN_Permission> granted = new HashSet<AN_Permission>();
    static readonly HashSet<AN_Permission> deniedBefore = new HashSet<AN_Permission>();
    static readonly List<AN_Permission[]> requests = new List<AN_Permission[]>();

    public static event Action<AN_GrantPermissionsResult> ActionPermissionsRequestCompleted;

    public static PermissionsManager Instance
    {
        get
        {
            if (instance == null) instance = new PermissionsManager();
            return instance;
        }
    }

    public static bool IsPermissionGranted(AN_Permission permission)
    {
        return granted.Contains(permission);
    }

    /// <summary>As on Android: true once the user has refused the permission (and it is still not granted).</summary>
    public static bool ShouldShowRequestPermission(AN_Permission permission)
    {
        return !granted.Contains(permission) && deniedBefore.Contains(permission);
    }

    /// <summary>
    /// Asks the user. When every permission is already granted the answer comes at once; otherwise the
    /// request waits for AnswerRequest.
    /// </summary>
    public void RequestPermissions(params AN_Permission[] permissions)
    {
        permissions = permissions ?? new AN_Permission[0];
        bool allGranted = true;
        foreach (AN_Permission p in permissions)
        {
            if (!granted.Contains(p)) allGranted = false;
        }
        if (allGranted)
        {
            Complete(permissions, true);
            return;
        }
        requests.Add((AN_Permission[])permissions.Clone());
        Debug.Log("PermissionsManager: asking the user for " + string.Join(", ", permissions));
    }

    /// <summary>Host side: the permissions of the request the user has not answered yet, or null.</summary>
    public static AN_Permission[] Pending
    {
        get { return requests.Count > 0 ? (AN_Permission[])requests[0].Clone() : null; }
    }

    /// <summary>
    /// Host side: the user allows (true) or denies (false) the pending request. Returns false when no
    /// request is pending.
    /// </summary>
    public static bool AnswerRequest(bool grant)
    {
        if (requests.Count == 0) return false;
        AN_Permission[] permissions = requests[0];
        requests.RemoveAt(0);
        Complete(permissions, grant);
        return true;
    }

    static void Complete(AN_Permission[] permissions, bool grant)
    {
        var states = new Dictionary<AN_Permission, AN_PermissionState>();
        foreach (AN_Permission p in permissions)
        {
            if (grant)
            {
                granted.Add(p);
            }
            else if (!granted.Contains(p))
            {
                deniedBefore.Add(p);
            }
            states[p] = granted.Contains(p) ? AN_PermissionState.PERMISSION_GRANTED : AN_PermissionState.PERMISSION_DENIED;
        }
        Debug.Log("PermissionsManager: request answered " + (grant ? "granted" : "denied") + " for " + string.Join(", ", permissions));
        if (ActionPermissionsRequestCompleted != null)
        {
            ActionPermissionsRequestCompleted(new AN_GrantPermissionsResult(states));
        }
    }

    internal static void HostReset()
    {
        granted.Clear();
        deniedBefore.Clear();
        requests.Clear();
        // A new launch is a new process: listeners of the last run are gone.
        ActionPermissionsRequestCompleted = null;
    }
}
