/*
 * Manages the egg slots: it collects the TimedEgg children of eggsNode and fills the first
 * unlocked, empty slot. The open time comes from the EggTimer table row picked by a travel count
 * stored in PlayerPrefs. Each fill raises that count, and every 13th raise opens the rate-us
 * window. After changes, pending egg notifications are rebuilt from the filled slots' open dates.
 * Other scripts reach it through the static instance set in Start.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EggsManager : MonoBehaviour
{
    public Sprite[] worldEggs;
    public TimedEgg[] eggs;
    public Transform eggsNode;
    public static EggsManager instance;

    private void Start()
    {
        // Includes inactive children, whereas the fallback lookups in AddEgg and AddEggAtIndex
        // find only active ones.
        eggs = eggsNode.GetComponentsInChildren<TimedEgg>(true);
        instance = this;
        CheckEggs();
    }

    public Sprite EggSprite;

    public bool areSlotsPurchased
    {
        // True once four slots have been bought, which stops GetNextLockedSlotID from returning
        // any slot.
        get { return PlayerPrefs.GetInt("EGGSLOTS_UNLOCKED_COUNT") >= 4; }
    }

    public bool areSlotsFilled
    {
        get
        {
            // Locked slots are skipped, so this is true when every unlocked slot holds an egg, and
            // also when there are no slots.
            for (int i = 0; i < eggs.Length; i++)
            {
                if (eggs[i].isLocked == false && eggs[i].filled == false)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public int TravelCount
    {
        get { return PlayerPrefs.GetInt("CAT_TRAVEL_COUNT"); }
    }

    public void CallAddEgg(eWorlds world)
    {
        AddEgg(WorldManager.currentWorld,GetNextEggDate());
        UserStats.ResetEggnergy();
    }

    public DateTime GetNextEggDate()
    {
        int eggID = TravelCount;
        // Counts past the table reuse the second-to-last row: with 10 rows, a count of 12 reads
        // row 8.
        if (eggID >= Google2u.EggTimer.Instance.Rows.Count)
        {
            eggID = Google2u.EggTimer.Instance.Rows.Count - 2;
        }
        // A "sec" row adds its delay in seconds; any other time type is read as minutes.
        if (Google2u.EggTimer.Instance.Rows[eggID]._TimeType == "sec")
        {
            return UnbiasedTime.Instance.Now().AddSeconds(Google2u.EggTimer.Instance.Rows[eggID]._Delay);
        }
        else
        {
            return UnbiasedTime.Instance.Now().AddMinutes(Google2u.EggTimer.Instance.Rows[eggID]._Delay);
        }
    }

    public void AddEggAtIndex(eWorlds eggWorld, int Index)
    {
        if (eggs == null || eggs.Length == 0)
        {
            eggs = eggsNode.GetComponentsInChildren<TimedEgg>();
        }
        // The date is computed before the travel count is raised, so it uses the current count's
        // row.
        eggs[Index].FillEgg(GetNextEggDate(), eggWorld);
        AddToTravelCount();
    }

    public void AddEgg(eWorlds eggWorld, DateTime openTime)
    {
        if (eggs == null || eggs.Length == 0)
        {
            eggs = eggsNode.GetComponentsInChildren<TimedEgg>();
        }
        for(int i = 0; i< eggs.Length;i++)
        {
            if(eggs[i].isLocked == false && eggs[i].filled == false)
            {
                eggs[i].FillEgg(openTime,eggWorld);
                AddToTravelCount();
                // Only the first free slot is filled. With no free slot nothing happens and the
                // travel count is unchanged.
                break;
            }
        }
    }

    public void AddToTravelCount()
    {
        PlayerPrefs.SetInt("CAT_TRAVEL_COUNT", TravelCount + 1);
        // Checked after the increment, so the window opens when the count reaches 13, 26, 39 and
        // so on.
        if (TravelCount != 0 && TravelCount%13 == 0)
        {
            CanvasManager.instance.RateUsWindow.EnableGroup();
        }
    }

    public void CheckEggs()
    {
        for (int i = 0; i < eggs.Length; i++)
        {
            eggs[i].CheckEgg();
        }
    }

    public void FakeOpenEgg()
    {
        UserStats.AddEggnergyCount(WorldManager.currentWorld);
        CanvasManager.AddToEggnergyCount();
        ChichenRawData data = WorldManager.GetWorldData(WorldManager.currentWorld).getRandomChichenData();
        Garden.instance.TryAddChichen(data, WorldManager.currentWorld, Garden.GetRandomChichenWeight());
        UserStats.ResetEggnergy();
    }

    public int GetNextLockedSlotID()
    {
        // Returns the ID of the first locked slot in array order, or -1 when four slots are
        // purchased or none is locked.
        if (!areSlotsPurchased)
        {
            for (int i = 0; i < eggs.Length; i++)
            {
                if (eggs[i].isLocked)
                {
                    return eggs[i].ID;
                }
            }
            return -1;
        }
        else
        {
            return -1;
        }
    }

    public Sprite GetEggSprite(eWorlds world)
    {
        return worldEggs[(int)world];

    }

    public TimedEgg GetEggAtIndex(int Index)
    {
        return eggs[Index];
    }

    /// <summary>
    /// New Notifications!
    /// New Method, schedule all filled eggs
    /// </summary>
    public void ScheduleEggs()
    {
        // All notifications are cleared first, then one is scheduled per filled egg at its stored
        // open date.
        NotificationsState.ClearActiveNotification();
        Debug.Log("Notifications cleared!");
        for (int i = 0; i < eggs.Length; i++)
        {
            if (eggs[i].filled)
            {
                NotificationsState.ScheduleMainNotification("Egg Ready!", "This egg is ready", eggs[i].GetOpenDate());
            }
        }
    }
}
