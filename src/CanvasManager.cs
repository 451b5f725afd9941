/*
 * Opens and closes the game's windows through a static instance, such as the shop, garden
 * purchaser, slot purchasers and chicken reveal panel, and routes menu alerts by enum value. From
 * Awake to OnDestroy it listens to UserStats.eggnergyFilled and picks which window to open from
 * the slot state in EggsManager. Once a PlayerPrefs fill counter raised by InstanceAddEnergyCount
 * reaches 3, the new-world tutorial opens unless its key exists.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Advertisements;
using DG.Tweening;
using UnityEngine.SocialPlatforms;
using Google2u;

public class CanvasManager : MonoBehaviour
{
	[SerializeField]
	private AlertEnabler[] alerts;
	[SerializeField]
	private UIGroup eggnergyWindow;
	[SerializeField]
	private EggSlotPurchaser eggSlotPurchaser;
	[SerializeField]
	private UIGroup gardenPurchaser;
	[SerializeField]
	private UIGroup NewEggSlotPurchaser;
	[SerializeField]
	private UIGroup NewEggSlotPurchaserTutorial;
	
	[SerializeField]
	private UIGroup NewEggFilledOpener;
	
	[SerializeField]
	private UIGroup Shop;

	[SerializeField]
	public UIGroup RateUsWindow;

	[SerializeField]
	private BFDChichen_Group bfd;
	[SerializeField]
	private Transform EggnergyTarget;

	[SerializeField]
	private UIGroup TutorialEggWindow;

	public UIChichenChanger ChichenChanger;

    public static CanvasManager instance;

    private void Awake()
    {
        // The last manager to wake replaces any earlier one as instance.
        instance = this;

        // Unsubscribed in OnDestroy, so the static event keeps no destroyed manager.
        UserStats.eggnergyFilled += EnableFullEggnergy;
    }

    private void OnDestroy()
    {
        UserStats.eggnergyFilled -= EnableFullEggnergy;
    }

    /// <summary>
    /// The checks run in order. Slots not all filled opens the eggnergy window. Filled and
    /// purchased opens the filled-egg opener. Otherwise the slot tutorial opens if its key is
    /// missing and slot 1 is locked, or else the slot purchaser opens unless the tutorial purchaser
    /// is still active.
    /// </summary>
    public void EnableEggnergy()
    {

        if (!EggsManager.instance.areSlotsFilled)
        {
            eggnergyWindow.EnableGroup();
            return;
        }
        else if(EggsManager.instance.areSlotsPurchased)
        {
            NewEggFilledOpener.EnableGroup();
            return;
        }

        if(!PlayerPrefs.HasKey("SLOT_TUTORIAL") && EggsManager.instance.eggs[1].isLocked)
        {
            NewEggSlotPurchaserTutorial.EnableGroup();
            return;
        }
        else if(!NewEggSlotPurchaserTutorial.gameObject.activeInHierarchy)
        {
            NewEggSlotPurchaser.EnableGroup();
            return;
        }

        

        
    }

	public void InstanceAddEnergyCount()
	{
		AddToEggnergyCount();
		
		CheckEggerngyTutorial();
	}

    public static void AddToEggnergyCount()
    {
        // A missing key reads as 0, so the first fill stores 1.
        PlayerPrefs.SetInt("ENERGY_FILLED", PlayerPrefs.GetInt("ENERGY_FILLED") + 1);
    }

	public void CheckEggerngyTutorial()
	{
		if (PlayerPrefs.GetInt("ENERGY_FILLED") >= 3)
			if (!PlayerPrefs.HasKey("WORLD_TUTORIAL"))
			{
				TutorialManager.instance.EnableNewWorldTutorial();
			}
	}

    public void EnableSlotPurchaser(int id)
    {
        eggSlotPurchaser.Trigger(id);
    }

    public void EnableSlotPurchaserCallback(int id, System.Action<int> callback)
    {
        eggSlotPurchaser.TriggerWCall(PlayerPrefs.GetInt("SLOT_COUNT"), callback);
    }

    void EnableFullEggnergy(int EggnergyCount)
    {
		// For TravelCount 0 or 1 the window opens only once TUTORIAL_EGG_FILLED is set; from 2
		// travels on it always opens.
		if (EggsManager.instance.TravelCount < 2)
		{
            if(PlayerPrefs.HasKey("TUTORIAL_EGG_FILLED"))
                 EnableEggnergy();
        }
		else
			EnableEggnergy();
    }

    public void EnableBFD(eWorlds world, ChichenRawData data, string name, System.Action callback, string grams, string desc1, string desc2, string desc3)
    {
        bfd.EnableBFDGroup(world, data, name, callback, grams, desc1, desc2, desc3);
    }

	public Transform GetEggnergyTarget()
	{
		return EggnergyTarget;
	}

	public void DisableShop()
	{
		Shop.DisableGroup();
	}

	public void EnableShop()
	{
		Shop.EnableGroup();
	}
	
	public void EnableGardenPurchaser()
	{
		gardenPurchaser.EnableGroup();
	}

	public void DisableGardenPurchaser()
	{
		gardenPurchaser.DisableGroup();
	}
	
	public void EnableAlert(eMenuAlerts alert)
	{
		// The enum value is the index into the serialized alerts array, so the array order must
		// match the enum.
		alerts[(int)alert].TriggerAlert();
	}

}
