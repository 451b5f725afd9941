// Stand-in for the cross-platform Ultimate Mobile plug-in: UM_NotificationController (cancelling local
// notifications; on Android it forwards to the Android notification manager) and UM_ShareUtility.ShareMedia
// (logs caption and message and keeps the texture). In the global namespace, as the game names them with only
// `using SA.Common.Pattern;`. Host side: UM_ShareUtility.Shares lists every share (caption, message, texture).
using System.Collections.Generic;
using SA.Common.Pattern;
using UnityEngine;

public class UM_NotificationController : Singleton<UM_NotificationController>
{
    public void CancelLocalNotification(int id)
    {
        Singleton<AndroidNotificationManager>.Instance.CancelLocalNotification(id, true);
    }

    public void CancelAllLocalNotifications()
    {
        Singleton<AndroidNotificationManager>.Instance.CancelAllLocalNotifications();
    }
}

public static class UM_ShareUtility
{
    public class Share
    {
        public string caption;
        public string message;
        public Texture2D texture;
    }

    /// <summary>Host side: every share made, in order.</summary>
    public static readonly List<Share> Shares = new List<Share>();

    public static void ShareMedia(string caption, string message, Texture2D texture)
    {
        Shares.Add(new Share { caption = caption, message = message, texture = texture });
        Debug.Log("UM_ShareUtility: shared \"" + caption + "\" - " + message + (texture != null ? " (with image)" : ""));
    }

    internal static void HostReset()
    {
        Shares.Clear();
    }
}
