/*
 * Handles making room in a full world garden for a new creature. EnableSelector stores the pending
 * creature, its name, scale and descriptions, fills the header, name and rarity stars, and opens
 * the party window for that world. Picking a slot calls TriggerChange, which records the slot and
 * its price as the reward and shows a confirmation. ConfirmChange then swaps the creature in
 * through Garden and pays the reward as a burst of coin particles. GiveNonSwapReward pays a
 * rarity-based price through the same particle path.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Google2u;

public class UIChichenChanger : MonoBehaviour {

    public RectTransform bgTransform;
    public PalsWindow palsWindow;
    public Image newPalSprite;
	public GameObject confirmation;
    public PalsSlot slotToChange;
    /// <summary>
    /// Pending swap data, held between EnableSelector and ConfirmChange.
    /// </summary>
    ChichenRawData chichenToChange;
    int nameID;
    [SerializeField]
    TextMeshProUGUI nameLabel;
    [SerializeField]
    TextMeshProUGUI tittleLabel;

    eWorlds world;
    int[] DescriptionsToChange;
    /// <summary>
    /// Coins paid for the swap, set from the chosen slot or from the base price for the creature's
    /// rarity.
    /// </summary>
    int swapReward;
    float ScaleToChange = 1;

    public GameObject[] stars;

    void OnEnable() {
    }

    public void EnableSelector(eWorlds World, ChichenRawData ChichenToChange, int NameID, float Scale, int[] Descriptions) {
        // A null creature logs an error and leaves the window closed with any earlier pending data
        // untouched.
        if (ChichenToChange == null){
            Debug.LogError("There was no chichen to change");
            return;
        }
        ScaleToChange = Scale;
        chichenToChange = ChichenToChange;
        DescriptionsToChange = Descriptions;
        nameID = NameID;
        world = World;
        // The world name is wrapped in a TextMeshPro color tag built from the world color as an
        // RGB hex string.
        tittleLabel.text = LanguageWizard.GetGameText(GameTexts.rowIds.general_your) + " <color=#" + ColorUtility.ToHtmlStringRGB( WorldManager.GetWorldColor(world)) + ">" +  WorldManager.GetWorldName(world) + "</color> " + LanguageWizard.GetGameText(GameTexts.rowIds.general_full);
        nameLabel.text = LanguageWizard.GetGameText(GameTexts.rowIds.garden_makespace) + "  <color=#E6FB32>" + Names.Instance.Rows[nameID]._EN + "</color>";
        newPalSprite.sprite = ChichenToChange.GetRandomSprite();
        gameObject.SetActive(true);

        // Common shows one star, uncommon two, rare three, and any other rarity none.
        switch (ChichenToChange.rarity) {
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

        EnablePartyViewer();
    }



    public void EnablePartyViewer() {
        palsWindow.DrawTable(world, WorldManager.GetWorldData(world));
        palsWindow.gameObject.SetActive(true);
    }

    public void DisableChichenChanger() {
        palsWindow.gameObject.SetActive(false);
    }

    /// <summary>
    /// Called with the slot the player picked. The slot's Price becomes the reward, and nothing
    /// changes until ConfirmChange runs.
    /// </summary>
    public void TriggerChange(PalsSlot slot) {
        slotToChange = slot;
        swapReward = slot.Price;
        confirmation.SetActive(true);
    }

    public void ConfirmChange() {
        // Replaces the creature at the chosen slot's child index with the pending creature, using
        // the stored name, scale and descriptions.
        Garden.instance.SwapChichen(world, slotToChange.ChildIndexID, nameID, chichenToChange, ScaleToChange, DescriptionsToChange);
        // Spawns 17 coin particles with AddLeftReward and AddSingleCoin as callbacks, then closes
        // both the confirmation and this window.
        ParticleManager.instance.SpawnBunch(17, new Vector3(0, -5.1f, 0), ParticleManager.instance.ParticleSprites[0], ParticleManager.eParticleTarget.coins, 0.1f, AddLeftReward, AddSingleCoin);
        confirmation.SetActive(false);
        gameObject.SetActive(false);
    }

    public void GiveNonSwapReward() {
        // Same payout path as a swap, but the amount comes from the creature's rarity instead of a
        // chosen slot.
        swapReward = PalsWindow.GetBasePrice(chichenToChange.rarity);
        ParticleManager.instance.SpawnBunch(17, new Vector3(0,-5.1f, 0), ParticleManager.instance.ParticleSprites[0], ParticleManager.eParticleTarget.coins, 0.1f, AddLeftReward, AddSingleCoin);
    }

    private void AddSingleCoin() {
        Inventory.AddCoins(1);
        SoundManager.PlayRandomCoinSound();
    }

    private void AddLeftReward() {
        
        // Pays the reward minus 16. For example, a reward of 50 adds 34 coins here, on top of the
        // single coins added by AddSingleCoin.
        Inventory.AddCoins(swapReward - 16);
        SoundManager.PlayRandomCoinSound();
    }
}
