/*
 * Holds a static instance set by the first manager to start, and spawns pooled gold coins near a
 * given position.
 */
using System;
using UnityEngine;

public class DropsManager : MonoBehaviour 
{
    public GenericPool coinPools;

    public static DropsManager instance;

    void Start()
    {
        if(instance == null)
        {
            instance = this;
        }
    }
    
    public void SpawnGold(Vector3 Position,int Value = 1)
    {
        coinPools.PeekObject().GetComponent<Gold>().Quantity = Value;
        // x and y are offset by up to 0.5 each, taken from two separate random unit-circle
        // samples.
        coinPools.GetObject().EnableAtPosition(Position+new Vector3(UnityEngine.Random.insideUnitCircle.x*0.5f,UnityEngine.Random.insideUnitCircle.y*0.5f,0));
    }
}
