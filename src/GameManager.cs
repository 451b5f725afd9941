/*
 * Offers a rewarded ad through a flying prompt and pays out gold when the ad is watched to the
 * end.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{

    public AdFly adFly;

    bool firstSpawn = false;

    float lastAdTrigger = 15f;

    private void Awake()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    private void FixedUpdate()
    {
        // Shows the prompt once the time since level load passes lastAdTrigger (15 s at first), if
        // no prompt is active, ads are ready, no tutorial is running and there have been at least
        // 6 travels; the next offer then waits an hour.
        if(lastAdTrigger < Time.timeSinceLevelLoad && !adFly.gameObject.activeInHierarchy && Advertisement.IsReady() && !TutorialManager.onTutorial && EggsManager.instance.TravelCount >= 6)
        {
            if (!firstSpawn)
            {
                firstSpawn = true;
                adFly.tapped = ShowRewardedAd;
            }
            adFly.gameObject.SetActive(true);
            lastAdTrigger = Time.timeSinceLevelLoad + 3600; //3600 == 1Hr
        }
    }

    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                SpawnGoldOnRoom();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }

    }
    public Vector3 GetRandomInsideSafeZone()
    {
        return new Vector3(Random.Range(-2.4f, 2.4f), Random.Range(-3.45f, 0.83f), 0f);
    }

    public void SpawnGoldOnRoom()
    {
        // Integer Random.Range excludes its max, so this spawns 70 to 100 coins of value 1 each,
        // at points with x in -2.4..2.4 and y in -3.45..0.83.
        int count = Random.Range(70, 101);

        for (int i = 0; i < count; i++)
        {
            DropsManager.instance.SpawnGold(GetRandomInsideSafeZone(), 1);

        }
    }

}
