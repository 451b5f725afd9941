using UnityEngine;
using Google2u;

/// <summary>
/// The party table (a PartySelector) plus the per-pal data the game reads from PlayerPrefs: names,
/// custom names, weights, descriptions and sell prices. Pals are saved by Garden under
/// GARDEN_CHICHEN_*_<world>_<index>.
/// </summary>
public class PalsWindow : PartySelector
{
	/// <summary>
	/// Sell price by rarity, before the weight bonus.
	/// </summary>
	const int commonPrice = 50;
	const int uncommonPrice = 100;
	const int rarePrice = 200;
	const int epicPrice = 400;

	/// <summary>
	/// Coins added for each weight level above the first.
	/// </summary>
	const int weightLevelBonus = 25;

	private static string GetCustomNameKey(int iD, eWorlds iWorld)
	{
		return "GARDEN_CHICHEN_CUSTOM_NAME_" + iWorld.ToString() + "_" + iD.ToString();
	}

	/// <summary>
	/// The name the player gave the pal, or else its row of the Names table (English column, as the
	/// Garden names them).
	/// </summary>
	public static string GetPalChichenName(int iD, eWorlds iWorld)
	{
		if (PlayerPrefs.HasKey(GetCustomNameKey(iD, iWorld)))
			return PlayerPrefs.GetString(GetCustomNameKey(iD, iWorld));

		int nameID = GetPalChichenNameRaw(iD, iWorld);

		return Names.Instance.Rows[nameID]._EN;
	}

	/// <summary>
	/// The Names row index saved for the pal.
	/// </summary>
	public static int GetPalChichenNameRaw(int iD, eWorlds iWorld)
	{
		return PlayerPrefs.GetInt("GARDEN_CHICHEN_NAME_" + iWorld.ToString() + "_" + iD.ToString());
	}

	/// <summary>
	/// The display weight, e.g. "2.50kg".
	/// </summary>
	public static string GetPalWeigth(int iD, eWorlds iWorld)
	{
		return Feeder.GetFakeWeigth(GetPalWeigthRaw(iD, iWorld));
	}

	/// <summary>
	/// The Descriptions row index saved for the pal; DescriptionID 0 uses the bare key and the others
	/// add "_1" or "_2", the keys GetPalDescription reads.
	/// </summary>
	public static int GetPalRawDescription(int iD, eWorlds iWorld, int DescriptionID)
	{
		string suffix = DescriptionID == 0 ? string.Empty : "_" + DescriptionID;
		return PlayerPrefs.GetInt("GARDEN_CHICHEN_DESCRIPTION" + iWorld.ToString() + "_" + iD.ToString() + suffix);
	}

	public static void SetCustomName(int iD, eWorlds iWorld, string name)
	{
		PlayerPrefs.SetString(GetCustomNameKey(iD, iWorld), name);
	}

	public static void DeleteCustomName(int iD, eWorlds iWorld)
	{
		PlayerPrefs.DeleteKey(GetCustomNameKey(iD, iWorld));
	}

	/// <summary>
	/// Rarer pals are worth more: 50, 100, 200 and 400 coins.
	/// </summary>
	public static int GetBasePrice(eChichenRarity rarity)
	{
		switch (rarity)
		{
			case eChichenRarity.common:
				return commonPrice;
			case eChichenRarity.uncommon:
				return uncommonPrice;
			case eChichenRarity.rare:
				return rarePrice;
			case eChichenRarity.epic:
				return epicPrice;
			default:
				return commonPrice;
		}
	}

	/// <summary>
	/// 25 coins for each weight level above the first, so a newborn (level 1) adds nothing and a
	/// level 10 pal adds 225.
	/// </summary>
	public static int GetWeightBonus(float Weight)
	{
		return (Feeder.GetGordiLevel(Weight) - 1) * weightLevelBonus;
	}

	/// <summary>
	/// Opens the sheet of the pal at index ID of the world, as the PartySelector does, with the
	/// pal's saved chichen type.
	/// </summary>
	public void EnableChichenSheet(int ID, eWorlds world, int Index, int price, eChichenRarity rarity)
	{
		EnableChichenSheet(ID, GetPalChichenType(ID, world), world, Index, price, rarity);
	}
}
