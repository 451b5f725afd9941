// Stand-in for the Android native plugin's toast (AndroidToast). In the global namespace: SocialShareActions.cs
// names it with only `using UnityEngine;`. A toast is logged and kept. Host side: AndroidToast.Toasts holds
// the last toasts shown (oldest first, at most 50).
using System.Collections.Generic;
using UnityEngine;

public static class AndroidToast
{
    const int Kept = 50;

    /// <summary>Host side: the last toasts shown, oldest first.</summary>
    public static readonly List<string> Toasts = new List<string>();

    public static void ShowToastNotification(string text)
    {
        Toasts.Add(text);
        if (Toasts.Count > Kept) Toasts.RemoveAt(0);
        Debug.Log("AndroidToast: " + text);
    }

    internal static void HostReset()
    {
        Toasts.Clear();
    }
}
