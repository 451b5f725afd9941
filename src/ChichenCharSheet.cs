/*
 * Character sheet for one chicken, shown in place of the party selector. EnableSheet fills the
 * portrait, labels, stars and price and hides the selector, and DisableWorld swaps them back.
 * Selling asks GenericConfirmation first, then deletes the chicken from the garden and pays
 * through particles, closing the sheet when the last particle arrives. The name field edits a
 * custom name kept by PalsWindow.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Google2u;

public class ChichenCharSheet : UIGroup {
    [SerializeField]
    private PartySelector log;

    private eWorlds world; 

    int id;

    [SerializeField]
    private Image portrait;
    [SerializeField]
    private TMP_InputField nameLabel;
    [SerializeField]
    private TextMeshProUGUI weightLabel;
    [SerializeField]
    private TextMeshProUGUI personalityLabel;
    [SerializeField]
    private TextMeshProUGUI descriptionLabel;
    [SerializeField]
    private TextMeshProUGUI secondDescriptionLabel;
    [SerializeField]
    private TextMeshProUGUI thirdDescriptionLabel;
    [SerializeField]
    private Image rarityImage;
    [SerializeField]
    private Sprite[] RaritySprites;
    [SerializeField]
    private GameObject[] stars;
    [SerializeField]
    private Image worldCorner;

    [SerializeField]
    private Button sellButton;

    [SerializeField]
    private TextMeshProUGUI priceLabel;

    int Price;

    bool OnReward;

    public void EnableSheet(int ID, eWorlds iworld, Sprite ChichenPortrait, string name, string Weight, string Description, string SecondDescription, string ThirdDescription, eChichenRarity rarity, int price)
    {
        portrait.sprite = ChichenPortrait;
        nameLabel.text = name;
        weightLabel.text = Weight;
        descriptionLabel.text = Description;
        secondDescriptionLabel.text = SecondDescription;
        thirdDescriptionLabel.text = ThirdDescription;
        world = iworld;

        log.gameObject.SetActive(false);
        gameObject.SetActive(true);
        worldCorner.sprite = WorldManager.GetWorldCorner(world);
        Price = price;
        // The price ends with the TextMeshPro sprite tag for index 0, so the icon is drawn right
        // after the number.
        priceLabel.text = price.ToString() + "<sprite=0>";
        id = ID;
        // Common shows one star, uncommon two, rare three and epic none; any other value leaves
        // the stars as the previous sheet set them.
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
            case eChichenRarity.epic:
                stars[0].SetActive(false);
                stars[1].SetActive(false);
                stars[2].SetActive(false);
                break;
            default:
                break;
        }

        // Selling is offered only while the chicken's world holds more than one, so the last
        // chicken of a world can't be sold.
        sellButton.gameObject.SetActive(WorldManager.GetWorldPopulation(world) > 1);
    }

    public void DisableWorld()
    {
        gameObject.SetActive(false);
        log.gameObject.SetActive(true);
    }

    public void TrySellChichen()
    {
        // The question joins the localized sell text, the current name, the localized word for
        // "for" and the price, with SellChichen passed as the answer callback.
        GenericConfirmation.instance.Ask(LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.party_sellchichen) + nameLabel.text + " " + LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.general_for) + " " + Price + 
            "<sprite=0>?", SellChichen);
    }

    public void SellChichen()
    {
        // OnReward keeps the sell button off through Update until AddReward runs, so the chicken
        // can't be sold twice while coins fly.
        OnReward = true;
        Garden.instance.DeleteChichenAtIndex(id, world);

        // Nine particles each pay one coin on arrival and the tenth calls AddReward, which pays
        // Price - 9, so the sale pays Price.
        ParticleManager.instance.SpawnBunch(10, sellButton.transform.position, ParticleManager.instance.ParticleSprites[0], ParticleManager.eParticleTarget.coins, .05f, AddReward, AddSingleCoin);
    }

    void AddSingleCoin()
    {
        Inventory.AddCoins(1);
        SoundManager.PlayRandomCoinSound();
    }

    public void AddReward()
    {
        // For example, Price 50 gives 41 here plus 9 from particles, which makes 50.
        Inventory.AddCoins(Price - 9);
        OnReward = false;
        DisableWorld();

        SoundManager.instance.PlaySound(eSoundClips.Chichens_SFXv3_Oh_oh_misc);
    }

    public void ChangeName()
    {
        // An emptied field drops the custom name and refills with the pal name from PalsWindow,
        // which is then stored again as the custom name.
        if(nameLabel.text == string.Empty)
        {
            PalsWindow.DeleteCustomName(id, world);
            nameLabel.text = PalsWindow.GetPalChichenName(id, world);
        }

        PalsWindow.SetCustomName(id, world, nameLabel.text);
    }

    void Update()
    {
        // Polled each frame because SellChichen and AddReward change OnReward without touching the
        // button.
        sellButton.interactable = !OnReward;
    }
}
