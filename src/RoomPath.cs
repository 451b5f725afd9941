/*
 * Records a sequence of room types for a target world and holds two tables indexed by eRoomType
 * value: an original weight and a diminisher for each type. Both tables have eight entries, so a
 * type whose value is negative or 8 or more throws an IndexOutOfRangeException.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class RoomPath
{
    public eWorlds targetWorld;

    public List<eRoomType> path = new List<eRoomType>();
    [HideInInspector]
    public int MinCountInPath = 3;
    [HideInInspector]
    public int MaxCountInPath = 8;

    private int[] originalWeights = 
    {
        6,
        1,
        5,
        2,
        1,
        1,
        1,
        1,
    };

    private int[] diminishers = 
    {
        0,
        1,
        1,
        2,
        2,
        2,
        2,
        1,
    };

    public eRoomType GetLastNode()
    {
        // Throws when the path is empty.
        return path[path.Count - 1];
    }

    public int GetDiminisher(eRoomType type)
    {
        return diminishers[(int)type];
    }

    public int  GetOriginalWeight(eRoomType type)
    {
        return originalWeights[(int)type];
    }

    public void AddToPath(eRoomType type)
    {
        path.Add(type);
    }

    public void PrintPath()
    {
    }

    public void Clear()
    {
        path.Clear();
    }

}
