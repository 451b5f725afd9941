/*
 * Keeps running tallies in an array indexed by eGameCount and records the UniqueId of each chicken
 * reported through ChichenLog.NewChichenUnlocked.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CountSlot {
    public int Count = 0;

    public void Reset()
    {
        Count = 0;
    }
}

public class GameCounter : MonoBehaviour {

    /// <summary>
    /// Needs one slot per eGameCount value, in enum order, because the enum is cast straight to an
    /// array index.
    /// </summary>
    public CountSlot[] counts;
    public List<int> ChichensUnlocked = new List<int>();

    public void AddToCount(int Value,eGameCount countType)
    {
        counts[(int)countType].Count += Value;

    }

    public int GetCount(eGameCount countType)
    {
        return counts[(int)countType].Count;
    }

    void ResetAllCounts()
    {
        for (int i = 0; i < counts.Length; i++)
        {
            counts[i].Reset();
        }

        ChichensUnlocked.Clear();
    }

    private void Awake()
    {
        // Unsubscribed in OnDestroy, so the static event keeps no destroyed counter.
        ChichenLog.NewChichenUnlocked += NewChichenUnlocked;
    }

    private void OnDestroy()
    {
        ChichenLog.NewChichenUnlocked -= NewChichenUnlocked;
    }

    void CallChichenCount()
    {
        AddToCount(1, eGameCount.chichenTap);
    }

    void CallGoldCount(int Value)
    {
        AddToCount(Value, eGameCount.goldFound);
    }

    void NewChichenUnlocked(ChichenRawData data)
    {
        // Ids are not checked for duplicates, so an id reported twice is listed twice.
        ChichensUnlocked.Add(data.UniqueId);
    }

}
