using System;
using TMPro;
using UnityEngine;
using Google2u;

/// <summary>
/// The early-hatch window for an egg still on its timer: hatching now costs coins by the time left,
/// or nothing the first time (while TutorialManager.freeHatch).
/// </summary>
public class Hatcher : UIGroup
{
	[SerializeField]
	private TextMeshProUGUI priceLabel;

	private TimedEgg egg;

	/// <summary>
	/// Coins for each minute left, counting a started minute as whole.
	/// </summary>
	const int coinsPerMinute = 5;

	/// <summary>
	/// Grows with the time left: 5 coins a started minute, so 1 second left costs 5 and 10 minutes
	/// cost 50. Nothing is left to pay once the time is up.
	/// </summary>
	public static int GetHatchPrice(TimeSpan left)
	{
		if (left <= TimeSpan.Zero)
			return 0;

		return Mathf.CeilToInt((float)left.TotalMinutes) * coinsPerMinute;
	}

	public void EnableHatcher(TimedEgg timedEgg)
	{
		if (!timedEgg.filled)
			return;

		egg = timedEgg;
		DrawPrice();
		EnableGroup();
	}

	/// <summary>
	/// The price falls as the egg's time runs out, so the label follows it while open.
	/// </summary>
	void Update()
	{
		if (egg != null)
			DrawPrice();
	}

	void DrawPrice()
	{
		if (TutorialManager.freeHatch)
			priceLabel.text = LanguageWizard.GetGameText(GameTexts.rowIds.general_free);
		else
			priceLabel.text = GetHatchPrice(egg.GetOpenSpan()) + "<sprite=0>";
	}

	/// <summary>
	/// The free hatch writes FREE_OPEN so it is used once; a paid one takes the price of the moment.
	/// With too few coins the shop opens and the egg keeps waiting.
	/// </summary>
	public void YesAnswer()
	{
		TimedEgg toOpen = egg;
		egg = null;
		DisableGroup();

		if (!toOpen.filled)
			return;

		if (TutorialManager.freeHatch)
		{
			PlayerPrefs.SetInt("FREE_OPEN", 1);
			toOpen.ForceOpen();
		}
		else if (Inventory.PurchaseWithCoins(GetHatchPrice(toOpen.GetOpenSpan())))
		{
			toOpen.ForceOpen();
		}
		else
		{
			CanvasManager.instance.EnableShop();
		}
	}

	public void NoAnswer()
	{
		egg = null;
		DisableGroup();
	}
}
