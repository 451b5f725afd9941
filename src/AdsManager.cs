/*
 * Shows the "rewardedVideo" ad through Unity Ads and runs the caller's callback only when the ad
 * is watched to the end; a skipped or failed ad only logs.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public static class AdsManager
{
    private static System.Action FinishedCallBack;

    public static bool isAdReady
    {
        get
        {
            return Advertisement.IsReady();
        }
    }

    public static void ShowRewardedAd(System.Action finishCallback )
    {
        // When the placement is not ready, nothing is shown and the callback is never stored or
        // called.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The callback sits in one static field, so a second call before a result replaces the
            // first callback.
            FinishedCallBack = finishCallback;
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private static void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                if (FinishedCallBack != null) FinishedCallBack();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

}
