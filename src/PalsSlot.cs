/*
 * One chicken entry in a list. InjectData fills its sprite, name, weight and price and swaps the
 * empty look for the filled one, SetRarity sets its stars, and DisableSlot shows the empty look
 * again. A tap opens the chicken's sheet through whichever of PalsWindow and PartySelector is
 * assigned, passing ids, world, ChildIndexID, price and the stored rarity.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Google2u;



public class PalsSlot : MonoBehaviour {

    [SerializeField]
    private PalsWindow palsWindow;
    [SerializeField]
    private PartySelector partySelector;
    [SerializeField]
    private Image ChichenImage;

    [SerializeField]
    private TextMeshProUGUI chichenName;
    [SerializeField]
    private TextMeshProUGUI chichenWeight;

    [SerializeField]
    private TextMeshProUGUI chichenPrice;

    eWorlds world;
    int ID;
    int uniqueID;

    eChichenRarity rarity;

    public int ChildIndexID;

    public GameObject EnabledParent;
    public GameObject DisabledSprite;

    public GameObject[] stars;

    public int Price;

    public void InjectData(string name, Sprite skin, eWorlds iWorld, int iD, int UniqueID, string weight, int price)
    {
		// Both looks are optional, so a slot without them only refreshes its content.
		if (DisabledSprite != null)
		{
			DisabledSprite.SetActive(false);
		}

		if (EnabledParent != null)
		{
			EnabledParent.SetActive (true);
		}

		ID = iD;
        uniqueID = UniqueID;
        ChichenImage.sprite = skin;
        world = iWorld;
        chichenName.text = name;
        chichenWeight.text = weight;
        if (chichenPrice != null)
            chichenPrice.text = price.ToString() + "<sprite=0>";
        Price = price;
    }

    public void SetRarity(eChichenRarity rarity)
    {
        // OnTap passes this stored value on to the sheet it opens.
        this.rarity = rarity;

        // Any value other than common, uncommon or rare, epic included, hides all three stars.
        switch (rarity)
        {
            case eChichenRarity.common:
                stars[0].SetActive(true);
                stars[1].SetActive(false);
                stars[2].SetActive(false);
                break;
            case eChichenRarity.uncommon:
                stars[0].SetActive(true);
                stars[1].SetActive(true);
                stars[2].SetActive(false);
                break;
            case eChichenRarity.rare:
                stars[0].SetActive(true);
                stars[1].SetActive(true);
                stars[2].SetActive(true);
                break;
            default:
                stars[0].SetActive(false);
                stars[1].SetActive(false);
                stars[2].SetActive(false);
                break;
        }
    }

    public void DisableSlot()
    {
        if(DisabledSprite != null)
            DisabledSprite.gameObject.SetActive(true);
        if(EnabledParent != null)
            EnabledParent.SetActive(false);
    }

    public void OnTap()
    {
        if (palsWindow != null)
        {
            // When both targets are set, both are called; PartySelector also hides its own object
            // before opening its sheet.
            palsWindow.EnableChichenSheet(ID, world, ChildIndexID, Price, rarity);
        }

        if(partySelector != null)
        {
            partySelector.gameObject.SetActive(false);
            partySelector.EnableChichenSheet(ID, uniqueID, world, ChildIndexID, Price, rarity);    
        }
    }
}
