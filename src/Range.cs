/*
 * A serializable int range whose random pick excludes max: min 2 and max 5 gives 2, 3 or 4.
 */
using System;
using UnityEngine;


[Serializable]
public class Range
{
    [SerializeField]
    public int min;
    [SerializeField]
    public int max;

    public int GetRandomInRange()
    {
        return UnityEngine.Random.Range(min, max);
    }
}
