/*
 * Fills a table of PalsSlot entries with the garden chichens saved for one world. Type, weight and
 * description indexes come from PlayerPrefs keys built from the world name and slot index.
 * DrawTable fills slots below the world's population and disables the rest, and EnableChichenSheet
 * opens the detail sheet for one pal. The static helpers read and write those keys and price a pal
 * by rarity plus weight.
 */
using UnityEngine;
using UnityEngine.UI;

public class PartySelector : MonoBehaviour
{
	public Transform PalsParent;
    public PalsSlot[] slots;
    public ChichenCharSheet chichenSheet;

	public void DrawTable (eWorlds worldType, WorldData worldToDraw)
	{
        // Slots are collected once, inactive ones included, and reused on later draws.
        if(slots == null || slots.Length == 0)
        slots = PalsParent.GetComponentsInChildren<PalsSlot>(true);

        for (int i = 0 ; i < slots.Length ; i++)
		{
			if(i < WorldManager.GetWorldPopulation(worldType))
			{
                int chichenType = GetPalChichenType(i, worldType);
				// Switching the slot off and on makes its components' enable handlers run again,
				// even when it was already active.
				slots[i].gameObject.SetActive(false);
				slots[i].gameObject.SetActive(true);
                slots[i].InjectData(
                    PalsWindow.GetPalChichenName(i, worldType),
                    worldToDraw.GetDataByUniqueId(chichenType).IdleSprites[0],
                    worldType,
                    i,
                    chichenType,
                    PalsWindow.GetPalWeigth(i, worldType),
                    GetPrice(GetPalWeigthRaw(i, worldType), worldToDraw.GetDataByUniqueId(chichenType).rarity)
                );
				slots[i].SetRarity(worldToDraw.GetDataByUniqueId(chichenType).rarity);
			}
			else
			{
				slots[i].gameObject.SetActive(false);
				slots[i].gameObject.SetActive(true);
				slots[i].DisableSlot();
			}
		}
	}

	public static int GetPrice(float Weight, eChichenRarity rarity)
	{
		int pricetoReturn = PalsWindow.GetBasePrice(rarity);

		pricetoReturn += PalsWindow.GetWeightBonus(Weight);

		return pricetoReturn;
	}

    public static bool isPalUnlocked(int iD, eWorlds iWorld)
    {
        // Only the key's presence counts here. GetPalChichenType reads the same key, and
        // PlayerPrefs returns 0 when it is absent.
        return PlayerPrefs.HasKey("GARDEN_CHICHEN_" + iWorld.ToString() + "_" + iD.ToString());
    }

    public static int GetPalChichenType(int iD, eWorlds iWorld)
	{
        return PlayerPrefs.GetInt("GARDEN_CHICHEN_" + iWorld.ToString() + "_" + iD.ToString());
    }

    public static void SetPalWeigth(int iD, eWorlds iWorld, float WeigthToSet)
    {
        PlayerPrefs.SetFloat("GARDEN_CHICHEN_SCALE_NAME_" + iWorld.ToString() + "_" + iD.ToString(), WeigthToSet);
    }

    public static float GetPalWeigthRaw(int iD, eWorlds iWorld)
    {
        return PlayerPrefs.GetFloat("GARDEN_CHICHEN_SCALE_NAME_" + iWorld.ToString() + "_" + iD.ToString());
    }

    public static string GetPalDescription(int iD, eWorlds iWorld, int DescriptionID)
    {
        // Description 0 uses the bare key and the others add a suffix: for slot 3, description 2
        // reads a key ending "_3_2".
        string suffix = DescriptionID == 0 ? string.Empty : "_" + DescriptionID;
        // The stored int is a row index into the Descriptions table. Language 1 reads the _ESP
        // column and every other language reads _EN.
        if (LanguageWizard.GetCurrentLanguageID() == 0)
            return Google2u.Descriptions.Instance.Rows[PlayerPrefs.GetInt("GARDEN_CHICHEN_DESCRIPTION" + iWorld.ToString() + "_" + iD.ToString() + suffix)]._EN;
        else if (LanguageWizard.GetCurrentLanguageID() == 1)
            return Google2u.Descriptions.Instance.Rows[PlayerPrefs.GetInt("GARDEN_CHICHEN_DESCRIPTION" + iWorld.ToString() + "_" + iD.ToString() + suffix)]._ESP;
        else return Google2u.Descriptions.Instance.Rows[PlayerPrefs.GetInt("GARDEN_CHICHEN_DESCRIPTION" + iWorld.ToString() + "_" + iD.ToString() + suffix)]._EN;
    }

    public void EnableChichenSheet(int ID, int UniqueID, eWorlds world, int Index, int price, eChichenRarity rarity)
    {
        CanvasManager.instance.DisableShop();
        WorldData worldData = WorldManager.GetWorldData(world);
        // Index selects the PlayerPrefs entries for name, weight and descriptions, while ID is
        // passed to the sheet unchanged.
        chichenSheet.EnableSheet(ID, world, worldData.GetDataByUniqueId(UniqueID).GetRandomSprite(), PalsWindow.GetPalChichenName(Index, world), PalsWindow.GetPalWeigth(Index, world), GetPalDescription(Index, world, 0), GetPalDescription(Index, world, 1), GetPalDescription(Index, world, 2), rarity, price);
    }
}
