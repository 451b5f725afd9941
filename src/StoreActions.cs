/*
 * Grants store rewards when ZenmeNoManager reports a successful purchase, and supplies the
 * promotion popup with its offer. Product indexes 0 to 4 pass their rewards to the matching sale
 * banner. Index 4 also disables the deal button, records the starter pack and clears its popup
 * notification. Indexes 5 to 7 add gems plus 500 coins directly to Inventory.
 */
using ZenmeNo;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using TMPro;

public class StoreActions : MonoBehaviour
{
	public static StoreActions instance;
	public StoreIAPSlot[] SaleBanners;

	public PromotionGroupUI promotionCanvas;

	private void Awake()
	{
		if (instance == null)
		{
			// Only the singleton subscribes, so each purchase is handled once.
			instance = this;
			ZenmeNoManager.successCall += HandlePurchase;
		}
	}

	private void OnDestroy()
	{
		ZenmeNoManager.successCall -= HandlePurchase;
	}

	private void HandlePurchase(Product product)
	{
		switch (ZenmeNoManager.GetIndexWithID(product))
		{
			case 0:
				SaleBanners[0].StartReward(0, 25);
				break;
			case 1:
				SaleBanners[1].StartReward(0, 60);
				break;
			case 2:
				SaleBanners[2].StartReward(0, 100);
				break;
			case 3:
				SaleBanners[3].StartReward(0, 300);
				break;
			case 4:
				promotionCanvas.PurchaseDealButton.interactable = false;
				SaleBanners[4].StartReward(500, 15);
				PlayerPrefs.SetInt("Starter_Pack", 1);
				GamePopUps.instance.DisableNotification(eGamePopNotifications.promotion);
				break;
			case 5:
				Inventory.AddGem(35);
				Inventory.AddCoins(500);
				break;
			case 6:
				Inventory.AddGem(75);
				Inventory.AddCoins(500);
				break;
			case 7:
				Inventory.AddGem(150);
				Inventory.AddCoins(500);
				break;
			default:
				break;
		}
	}

	public void TrySpawnPromotion()
	{
		// GetCurrentPromotion is called three times here, and each call returns 4, so the popup
		// receives 500 coins and 15 gems.
		promotionCanvas.EnablePromotion(GetCurrentPromotion(), GetPromotionCoinsReward(GetCurrentPromotion()), GetPromotionGemsRewards(GetCurrentPromotion()));
	}

	public int GetCurrentPromotion()
	{
		// Both branches return 4, so the FirstPurchase key does not change the result.
		if (!PlayerPrefs.HasKey("FirstPurchase")) return 4;
		return 4;
	}

	public int GetPromotionCoinsReward(int PromotionID)
	{
		// For ids 0 to 3 this table and the gem table give the same number. Ids 4 to 7 pair 500
		// coins with 15, 35, 75 or 150 gems, matching what HandlePurchase grants. Any other id
		// gives 0.
		switch (PromotionID)
		{
			case 0:
				return 25;
			case 1:
				return 60;
			case 2:
				return 100;
			case 3:
				return 300;
			case 4:
				return 500;
			case 5:
				return 500;
			case 6:
				return 500;
			case 7:
				return 500;
			default:
				return 0;
		}
	}

	public int GetPromotionGemsRewards(int PromotionID)
	{
		switch (PromotionID)
		{
			case 0:
				return 25;
			case 1:
				return 60;
			case 2:
				return 100;
			case 3:
				return 300;
			case 4:
				return 15;
			case 5:
				return 35;
			case 6:
				return 75;
			case 7:
				return 150;
			default:
				return 0;
		}
	}

}
