/*
 * On tap, fills the first free egg slot with an egg opening five minutes later, refreshes slots,
 * hides itself.
 */
using System;
using UnityEngine;

public class GameEgg : MonoBehaviour 
{
    public void OnTap()
    {
        EggsManager.instance.AddEgg(WorldManager.currentWorld, GetEggDate());
        EggsManager.instance.CheckEggs();
        gameObject.SetActive(false);
    }

    private DateTime GetEggDate()
    {
        return UnbiasedTime.Instance.Now().AddMinutes(5);
    }
}
