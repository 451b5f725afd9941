// Stand-in for the Unity Ads package (namespace UnityEngine.Advertisements): Advertisement, ShowOptions and
// ShowResult. Ads are ready once Initialize has been called; Show plays no video, it finishes the ad at once
// and calls the result callback with Finished. Host side: Advertisement.Shown lists the placements shown.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        const string DefaultPlacement = "video";

        static string gameId;

        /// <summary>Host side: the placement of every ad shown, in order.</summary>
        public static readonly List<string> Shown = new List<string>();

        public static bool isInitialized { get { return gameId != null; } }

        public static void Initialize(string gameId)
        {
            Initialize(gameId, false);
        }

        public static void Initialize(string gameId, bool testMode)
        {
            if (isInitialized) return;
            Advertisement.gameId = gameId ?? string.Empty;
            Debug.Log("Advertisement: initialized (game id " + Advertisement.gameId + ")");
        }

        public static bool IsReady()
        {
            return IsReady(DefaultPlacement);
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show()
        {
            Show(DefaultPlacement, null);
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result;
            if (!IsReady(placementId))
            {
                Debug.LogWarning("Advertisement: Show(" + placementId + ") before Initialize");
                result = ShowResult.Failed;
            }
            else
            {
                Shown.Add(placementId);
                Debug.Log("Advertisement: showed " + placementId);
                result = ShowResult.Finished;
            }
            if (showOptions != null && showOptions.resultCallback != null)
            {
                showOptions.resultCallback(result);
            }
        }

        internal static void HostReset()
        {
            gameId = null;
            Shown.Clear();
        }
    }
}
