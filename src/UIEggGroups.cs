/*
 * Holds three panels for the moment eggnergy is full: a plain egg prompt, a "filled" prompt whose
 * button unlocks after a short delay, and a slot purchaser. The purchaser offers buying a new
 * slot, opening an egg for one gem, or dropping the egg for coins. The egg prompt and the
 * purchaser hide themselves during any FixedUpdate in which UserStats.eggnergy differs from its
 * limit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Google2u;

public class UIEggnergyEgg : UIGroup
{

    /// <summary>
    /// An overload, not an override; the value is ignored and the group is simply shown.
    /// </summary>
    public void EnableGroup(int value)
    {
        gameObject.SetActive(true);
    }

    public void CallButton()
    {
        EggsManager.instance.CallAddEgg(WorldManager.currentWorld);
        gameObject.SetActive(false);
    }
	/// <summary>
	/// Keeps this prompt visible only while eggnergy is exactly at its limit.
	/// </summary>
	private void FixedUpdate()
	{
        if (UserStats.eggnergy != UserStats.GetLimitEggnergy()) {
            gameObject.SetActive(false);
        }
		
	}
}

public class UIEggnergyFilled : UIGroup
{

    [SerializeField]
    private Button eggButton;

    public override void EnableGroup()
    {
        // The button starts locked and unlocks 0.8 seconds after the panel appears, which guards
        // against a tap meant for what was underneath.
        eggButton.interactable = false;
        gameObject.SetActive(true);
        StartCoroutine(DelayEnableButton());
    }

    IEnumerator DelayEnableButton() {
        yield return new WaitForSeconds(0.8f);
        eggButton.interactable = true;
    }

    public void CallButton()
    {
        EggsManager.instance.CallAddEgg(WorldManager.currentWorld);
        gameObject.SetActive(false);
    }
}

public class UIEggnergySlotPurchaser : UIGroup
{

    public override void EnableGroup()
    {
        // Only activates when not already active in the hierarchy.
        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }
    }

    public void CallPurchaser()
    {
        // Asks the canvas to sell the next locked slot; on success SlotPurchasedCallBack receives
        // the slot index.
        CanvasManager.instance.EnableSlotPurchaserCallback(EggsManager.instance.GetNextLockedSlotID(),SlotPurchasedCallBack);
    }


    public void ForceEggOpener()
    {
        // Costs one gem; without one, the shop opens instead and the panel stays.
        if (Inventory.PurchaseWithGems(1))
        {
            EggsManager.instance.FakeOpenEgg();
            gameObject.SetActive(false);
        }
        else
        {
            CanvasManager.instance.EnableShop();
        }
    }

    /// <summary>
    /// Gives up the egg by resetting eggnergy, then pays 10 coins, one per particle, since both
    /// callbacks are GiveCoin.
    /// </summary>
    public void ForgetEgg()
    {
        UserStats.ResetEggnergy();
        gameObject.SetActive(false);
        ParticleManager.instance.SpawnBunch(10, new Vector3(0, -5.1f, 0), ParticleManager.instance.ParticleSprites[0], ParticleManager.eParticleTarget.coins, 0.1f, GiveCoin, GiveCoin);
    }

    public void GiveCoin() {
        Inventory.AddCoins(1);
        SoundManager.PlayRandomCoinSound();
    }

    public void SlotPurchasedCallBack(int slotIndex)
    {
        // Eggnergy is reset before the egg is placed in the newly bought slot of the current
        // world.
        UserStats.ResetEggnergy();
        EggsManager.instance.AddEggAtIndex(WorldManager.currentWorld,slotIndex);
        gameObject.SetActive(false);
    }

    private void FixedUpdate()
    {
        if (UserStats.eggnergy != UserStats.GetLimitEggnergy())
        {
            gameObject.SetActive(false);
        }
    }


}
