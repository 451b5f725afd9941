/*
 * Keeps the gold and gem counts in static fields, saves them to PlayerPrefs and raises a change
 * event after each update. Saving is skipped until LoadSavedData has run, so the zero defaults
 * never overwrite stored counts. The Add methods and UpdateData load first if needed.
 */
using UnityEngine;

//For now it's only two values, so it's static
public class Inventory : MonoBehaviour
{
	private static int GoldCount = 0;
	private static int GemCount = 0;
	private static bool dataLoaded = false;

	public delegate void InventoryEvent(int value);
	public static event InventoryEvent CoinCountChanged;
	public static event InventoryEvent GemCountChanged;

	public static void LoadSavedData()
	{
		if (PlayerPrefs.HasKey("DerpyCounts")) GoldCount = PlayerPrefs.GetInt("DerpyCounts");
		if (PlayerPrefs.HasKey("SmartyCounts")) GemCount = PlayerPrefs.GetInt("SmartyCounts");

		if (GemCountChanged != null) GemCountChanged(GemCount);
		if (CoinCountChanged != null) CoinCountChanged(GoldCount);

		dataLoaded = true;
	}

	static void SaveData()
	{
		if (dataLoaded)
		{
			PlayerPrefs.SetInt("DerpyCounts", GoldCount);
			PlayerPrefs.SetInt("SmartyCounts", GemCount);
		}
	}

	public static int GetGemCount()
	{
		return GemCount;
	}

	public static int GetCoinCount()
	{
		return GoldCount;
	}

	public static void AddCoins(int Ammount)
	{
		if (!dataLoaded) LoadSavedData();

		GoldCount += Ammount;
		SaveData();
		if (CoinCountChanged != null) CoinCountChanged(GoldCount);
	}

	public static bool CanUseCoins(int Price)
	{
		// Example: with 100 gold, a price of 100 leaves 0 and is allowed, while 101 leaves -1 and
		// is refused.
		return (GoldCount - Price >= 0);
	}

	/// <summary>
	/// Purchases do not load saved data first, so before any load they check against the default 0,
	/// and a successful change is not saved.
	/// </summary>
	public static bool PurchaseWithCoins(int Price)
	{
		if (CanUseCoins(Price))
		{
			GoldCount -= Price;
			if (CoinCountChanged != null) CoinCountChanged(GoldCount);
			SaveData();
			return true;
		}
		return false;
	}

	public static void AddGem(int Ammount)
	{
		if (!dataLoaded) LoadSavedData();

		GemCount += Ammount;
		SaveData();
		if (GemCountChanged != null) GemCountChanged(GemCount);
	}

	public static bool CanUseGems(int Price)
	{
		return (GemCount - Price >= 0);
	}

	public static bool PurchaseWithGems(int Price)
	{
		if (CanUseGems(Price))
		{
			GemCount -= Price;
			if (GemCountChanged != null) GemCountChanged(GemCount);
			SaveData();
			return true;
		}
		return false;
	}

	public static void UpdateData()
	{
		if (!dataLoaded) LoadSavedData();
		if (GemCountChanged != null) GemCountChanged(GemCount);
		if (CoinCountChanged != null) CoinCountChanged(GoldCount);
	}
}
