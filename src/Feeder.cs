/*
 * Runs feed mode: turning it on hides the bottom UI, makes every spawned chicken walk home and
 * draws a stat panel for each one, and turning it off releases them to random actions. Seeds and
 * per-chicken feed progress live in PlayerPrefs, keyed by world and party slot. Feeding costs as
 * many seeds as the chicken's level, and reaching the feed limit re-rolls its scale within the
 * next level's range, which raises the level. Levels come from comparing the scale against the max
 * scales of nine table rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class Feeder : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last Feeder to wake is the one reached through it.
    /// </summary>
    public static Feeder instance;

    public static bool IsFeeding = false;

    private delegate void FeedEvent(int value);

    private event FeedEvent SeedChange;

    /// <summary>
    /// The setter writes PlayerPrefs first and then raises SeedChange with the re-read value, so
    /// "seeds = seeds" pushes the stored count to the label without changing it.
    /// </summary>
    public int seeds
    {
        get
        {
            return PlayerPrefs.GetInt(seedKey);
        }
        set
        {
            PlayerPrefs.SetInt(seedKey, value);
            if (SeedChange != null)
                SeedChange(seeds);
        }
    }

    public FeedGroupUI feedUI;

    public GameObject BottomUI;

    const string seedKey = "FeedyCounts";

    const string gorditoKey = "Gordito_level_";

    private void Awake()
    {
        instance = this;

        // feedUI must be assigned before Awake, because its label handler is subscribed here.
        SeedChange += feedUI.UpdateSeedLabel;
    }


    public void ToggleFeedMode()
    {
        // Toggling is ignored while a world is loading.
        if (!UIIntersitialGroup.LoadingWorld)
        {
            if (!IsFeeding)
            {
                IsFeeding = true;
                BottomUI.gameObject.SetActive(false);
                feedUI.EnableUI();
                seeds = seeds;
                CallChichenFormation();
            }
            else
            {
                IsFeeding = false;
                BottomUI.gameObject.SetActive(true);
                feedUI.gameObject.SetActive(false);
                seeds = seeds;
                ReleaseChichenFormation();
            }
        }

        

    }

    private void CallChichenFormation()
    {

        // index is a running count over the dictionary's enumeration, not its key, and it is used
        // as the party slot for the name, weight and progress lookups.
        int index = 0;
        foreach (KeyValuePair<int,ChichenController> c in Garden.instance.spawnedChichens)
        {
            c.Value.IsForcedConduct = true;
            c.Value.CallAction(eChichenAction.WalkHome);
            feedUI.DrawFeedStatAtIndex(c.Value.transform, index, PalsWindow.GetPalChichenName(index,WorldManager.currentWorld), GetGordiLevel(PartySelector.GetPalWeigthRaw(index, WorldManager.currentWorld)), PartySelector.GetPalWeigthRaw(index, WorldManager.currentWorld), GetChichenFeedProgress(index,WorldManager.currentWorld), GetFeedLimit(GetGordiLevel(PartySelector.GetPalWeigthRaw(index,WorldManager.currentWorld))),WorldManager.currentWorld);
            index++;
        }
    }

    /// <summary>
    /// The level is ignored, so every level needs 10 feeds.
    /// </summary>
    public static int GetFeedLimit(int Level)
    {
        return 10;
    }

    private void ReleaseChichenFormation()
    {
        foreach (KeyValuePair<int, ChichenController> c in Garden.instance.spawnedChichens)
        {
            c.Value.IsForcedConduct = false;
            c.Value.SelectRandomAction();
        }
    }

    public int GetChichenFeedProgress(int indexer,eWorlds World)
    {
        // The key is "FeedProgress_" followed by the world enum's name, an underscore and the
        // slot; a key that is not there reads as 0.
        return PlayerPrefs.GetInt("FeedProgress_" + World + "_" +  indexer);
    }

    public void ClearChichenFeedProgress(int indexer, eWorlds World)
    {
        PlayerPrefs.SetInt("FeedProgress_" + World + "_" + indexer,0);
    }

    public bool TryFeedChichen(int index)
    {
        
        // The cost equals the level: a level 3 chicken with 5 seeds passes (5 - 3 = 2) and leaves
        // 2 seeds.
        if (seeds - GetGordiLevel(PartySelector.GetPalWeigthRaw(index, WorldManager.currentWorld)) >= 0)
        { 
            // At level 10 nothing is spent or recorded, but the method still returns true.
            if(GetGordiLevel(PartySelector.GetPalWeigthRaw(index, WorldManager.currentWorld)) < 10)
            { 

                seeds -= GetGordiLevel(PartySelector.GetPalWeigthRaw(index, WorldManager.currentWorld));

                // Progress is raised before the level-up check, so the feed that brings it to the
                // limit triggers the level-up.
                PlayerPrefs.SetInt("FeedProgress_" + WorldManager.currentWorld + "_" + index, PlayerPrefs.GetInt("FeedProgress_" + WorldManager.currentWorld + "_" + index) + 1);
                TryLevelUpChichenWeight(index);
            

                feedUI.feedHolderTween.PlayTween();
                feedUI.seedsCounter.color = Color.white;

                SoundManager.instance.PlaySound(eSoundClips.Chichens_SFXv3_Oh_oh_misc);
            }

            return true;
        }
        else
        {
            feedUI.feedHolderTween.PlayTween();
            // A red counter together with the shake tween marks too few seeds.
            feedUI.seedsCounter.color = Color.red;
        }


        return false;
    }

    public void TriggerFeedCostTween(int index)
    {
        feedUI.feeds[index].tween.PlayTween();
    }

    void TryLevelUpChichenWeight(int index)
    {
        // When progress reaches the limit, it resets to 0 and a new scale is drawn from the next
        // level's row (level + 1 maps to row index level), so the chicken moves up one level.
        if (GetChichenFeedProgress(index, WorldManager.currentWorld) >= GetFeedLimit(GetGordiLevel(PartySelector.GetPalWeigthRaw(index,WorldManager.currentWorld))))
        {
            PlayerPrefs.SetInt("FeedProgress_" + WorldManager.currentWorld + "_" + index, 0);


            float FinalScaleOfChichen = Random.Range(GetMinScaleWithLevel(GetGordiLevel(PartySelector.GetPalWeigthRaw(index, WorldManager.currentWorld)) + 1), GetMaxScaleWithLevel(GetGordiLevel(PartySelector.GetPalWeigthRaw(index, WorldManager.currentWorld)) + 1));

            // The position is read before rescaling and is used to place the particles.
            Vector3 cPosition = Garden.instance.GetSpawnedChichen(index).transform.position;

            PartySelector.SetPalWeigth(index, WorldManager.currentWorld, FinalScaleOfChichen);

            Garden.instance.GetSpawnedChichen(index).transform.localScale = new Vector3(FinalScaleOfChichen, FinalScaleOfChichen, FinalScaleOfChichen);


            GameEmmiterController.instance.EmmitAtPosition(eEmitterType.LevelUpParticle, new Vector3(cPosition.x,cPosition.y - 0.3f,cPosition.z));
            GameEmmiterController.instance.EmmitAtPosition(eEmitterType.HeartParticle, cPosition);

            SoundManager.instance.PlaySound(eSoundClips.Chichens_SFXv3_New_egg);
        }



        // Every panel is redrawn because level, weight and progress may have changed.
        int statIndex = 0;
        foreach (KeyValuePair<int, ChichenController> c in Garden.instance.spawnedChichens)
        {
            feedUI.DrawFeedStatAtIndex(c.Value.transform, statIndex, PalsWindow.GetPalChichenName(statIndex, WorldManager.currentWorld), GetGordiLevel(PartySelector.GetPalWeigthRaw(statIndex, WorldManager.currentWorld)), PartySelector.GetPalWeigthRaw(statIndex, WorldManager.currentWorld), GetChichenFeedProgress(statIndex, WorldManager.currentWorld), GetFeedLimit(GetGordiLevel(PartySelector.GetPalWeigthRaw(statIndex, WorldManager.currentWorld))),WorldManager.currentWorld);
            statIndex++;
        }

    }


    /// <summary>
    /// Returns the Gordi Level based on the current weigth
    /// </summary>
    /// <param name="Weigth"></param>
    /// <returns></returns>
    public static int GetGordiLevel(float Weigth)
    {
        // Each row's _maxScale is an inclusive upper bound checked in order, so the rows must
        // ascend. With row 0 max 1.2 and row 1 max 1.5, a weight of 1.3 gives level 2, and
        // anything above row 8's max is level 10.
        if(Weigth <= Google2u.FeedData.Instance.Rows[0]._maxScale)
        {
            return 1;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[1]._maxScale)
        {
            return 2;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[2]._maxScale)
        {
            return 3;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[3]._maxScale)
        {
            return 4;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[4]._maxScale)
        {
            return 5;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[5]._maxScale)
        {
            return 6;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[6]._maxScale)
        {
            return 7;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[7]._maxScale)
        {
            return 8;
        }
        if (Weigth <= Google2u.FeedData.Instance.Rows[8]._maxScale)
        {
            return 9;
        }


        return 10;

    }

    public static float GetMinScaleWithLevel(int level)
    {
        // Level n reads row n - 1, so level must be at least 1.
        return Google2u.FeedData.Instance.Rows[level - 1]._minScale;
    }

    public static float GetMaxScaleWithLevel(int level)
    {
        return Google2u.FeedData.Instance.Rows[level - 1]._maxScale;
    }



    public static string GetFakeWeigth(float RealWeigth)
    {
        int gLevel = GetGordiLevel(RealWeigth);

        // Maps where the scale sits within its level's scale range onto that level's weight range.
        // With a scale range of 1–2 and a weight range of 0.5–1.5, a scale of 1.5 gives "1.00kg";
        // InverseLerp clamps to 0..1.
        return Mathf.Lerp(Google2u.FeedData.Instance.Rows[gLevel - 1]._minWeight, Google2u.FeedData.Instance.Rows[gLevel - 1]._maxWeight,Mathf.InverseLerp(Google2u.FeedData.Instance.Rows[gLevel - 1]._minScale, Google2u.FeedData.Instance.Rows[gLevel - 1]._maxScale,RealWeigth)).ToString("F2")  + "kg";
    }
}
