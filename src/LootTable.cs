using System.Collections.Generic;
using UnityEngine;

#region Loot Classes
/// <summary>
/// Pair between an ID and a weight, weight being the chance percentage. Lowest being the 
/// probability it will drop
/// </summary>
public class LootPair
{
    public int ID = 1;
    public int Weight = 1;

    public LootPair(int iD, int weight)
    {
        ID = iD;
        Weight = weight;
    }

    /// <summary>
    /// Returns [0 - 1] range of probability of this pair
    /// </summary>
    public float GetDropChance(int Length)
    {
        // Weight divided by the total weight. For example, weight 2 out of a total of 8 gives
        // 0.25.
        return (float)Weight / Length;
    }
}

/// <summary>
/// Loot table which will give a pair between and ID and their drop weight
/// </summary>
public class LootTable
{
    /// <summary>
    /// List of current loot
    /// </summary>
    public List<LootPair> LootList = new List<LootPair>();

    /// <summary>
    /// Pair of lookup IDs between the ID and the Loot List, for fast traversal
    /// </summary>
    public Dictionary<int, LootPair> TableIds = new Dictionary<int, LootPair>();

    /// <summary>
    /// Adds a value to the list. If the ID doesn't exist yet,
    /// create a Pair and insert it in the Lookup Table.
    /// </summary>
    public virtual void AddToList(int ID, int Weight)
    {
        // Negative weights are clamped to 0, so such an entry can never be drawn.
        if (Weight < 0)
        {
            Weight = 0;
        }

        // IDs are unique. The dictionary and the list hold the same LootPair object, so changing a
        // weight through either one updates both.
        if (!TableIds.ContainsKey(ID))
        {
            TableIds.Add(ID, new LootPair(ID, Weight));
            LootList.Add(TableIds[ID]);
        }
        else
        {
            Debug.LogError("Tried to add duplicaed ID");
        }
    }

    /// <summary>
    /// Loop through all the elements in the LootList to find the total length.
    /// Make sure to not use this in a high rate function
    /// </summary>
    public int GetWeightLenght()
    {
        // Sums every weight. For example, weights 6, 1 and 5 give 12.
        int Length = 0;

        for (int i = 0; i < LootList.Count; i++)
        {
            Length += LootList[i].Weight;
        }

        return Length;
    }

    /// <summary>
    /// Makes a direct modification to an element by the ID.
    /// </summary>
    public virtual void ModifyIDPair(int ID, int NewWeight)
    {
        if (NewWeight < 0)
        {
            NewWeight = 0;
        }

        if (TableIds.ContainsKey(ID))
        {
            TableIds[ID].Weight = NewWeight;
        }
        else
        {
            // An unknown ID is added rather than ignored.
            AddToList(ID, NewWeight);
        }
    }

    /// <summary>
    /// Gets the weight percent of the ID
    /// </summary>
    public virtual int GetWeight(int ID)
    {
        // -1 means the ID is absent. A present entry is never negative because weights are
        // clamped.
        return (TableIds.ContainsKey(ID)) ? TableIds[ID].Weight : -1;        
    }

    /// <summary>
    /// Makes a request to remove the ID if it exists
    /// </summary>
    public virtual void RemoveID(int ID)
    {
        if (TableIds.ContainsKey(ID))
        {
            // Removes the entry from both collections to keep them in step.
            LootList.Remove(TableIds[ID]);
            TableIds.Remove(ID);
        }
    }

    /// <summary>
    /// Method to Run to get a random Loot result.
    /// </summary>
    public virtual int GetLootFromRandom()
    {
        // Walks the cumulative probabilities in insertion order. With weights 1 and 3 and a roll
        // of 0.3, the first entry covers 0 to 0.25 and the second up to 1.0, so the second is
        // chosen.
        float Value = Random.value;
        float MinPercent = 0;
        // If the total is 0, each chance is NaN and no comparison succeeds. This also happens for
        // an empty table.
        int Length = GetWeightLenght();

        for (int i = 0; i < LootList.Count; i++)
        {
            MinPercent += LootList[i].GetDropChance(Length);

            if (Value <= MinPercent)
            {
               
                return LootList[i].ID;
            }
        }

        // Returned when nothing matches, either from an all-zero table or from float rounding just
        // below 1. 0 cannot be told apart from an ID of 0.
        return 0;
    }

    /// <summary>
    /// Clears all the values from the list and lookup table
    /// </summary>
    public void Clear()
    {
        LootList.Clear();
        TableIds.Clear();
    }
}
#endregion
