using UnityEngine;

#region Loot Classes
/// <summary>
/// Pair between the Room Type and a weight, weight being the chance percentage. Lowest being the 
/// probability it will drop. Used for seeding a room while generating the path
/// </summary>
public class RoomTable : LootTable
{
    /// <summary>
    /// Adds a Enum as the id
    /// </summary>
    public void AddToList(eRoomType type, int Weight)
    {
        // The enum value is used as the integer loot ID.
        base.AddToList((int)type, Weight);
    }

    /// <summary>
    /// Sets the value of the weight of a specific ID.
    /// </summary>
    public void ModifyIDPair(eRoomType type, int NewWeight)
    {
        base.ModifyIDPair((int)type, NewWeight);
    }

    /// <summary>
    /// Removes the ID if it exists
    /// </summary>
    public void RemoveID(eRoomType type)
    {
        base.RemoveID((int)type);
    }

    /// <summary>
    /// Method to Run to get a random Loot result.
    /// </summary>
    public eRoomType GetRoomFromRandom()
    {
        // The fallback result of 0 is cast to the enum member whose value is 0.
        return (eRoomType)base.GetLootFromRandom();
    }

    /// <summary>
    /// Overrided method to get the ID as ROom Type
    /// </summary>
    public int GetWeight(eRoomType type)
    {
        return base.GetWeight((int)type);
    }
}
#endregion
