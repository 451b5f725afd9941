/*
 * Shows the unlock offer for the world in WorldManager.currentWorld and carries out the purchase.
 * EnableGroup fills in the title, badge and price. It asks GetDiscount for a price based on the
 * world before this one, and GetDiscount also switches the lock icons and the discount label.
 * YesAnswer then spends the stored Price in the stored priceType, unlocks and loads the world, or
 * opens the shop when funds are short. Price and priceType are shared state, so YesAnswer relies
 * on EnableGroup having run for the same world.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Google2u;
using UnityEngine.Analytics;

public class NewGardenPurchaser : UIGroup {

    [SerializeField]
    private ScaleTweener tween;
    [SerializeField]
    private Image worldImage;
    [SerializeField]
    private TextMeshProUGUI priceLabel;
    [SerializeField]
    private TextMeshProUGUI titleLabel;
    [SerializeField]
    private TextMeshProUGUI discountLabel;

    [SerializeField]
    private GameObject BigLock;
    [SerializeField]
    private GameObject SmallLock;

    /// <summary>
    /// Default price and currency, kept until EnableGroup sets them for the current world.
    /// </summary>
    int Price = 5;
    eCurrencyType priceType = eCurrencyType.gem;

    public override void EnableGroup() {
        titleLabel.color = WorldManager.GetWorldColor(WorldManager.currentWorld);
        titleLabel.text = WorldManager.GetWorldName( WorldManager.currentWorld);
        base.EnableGroup();
        worldImage.sprite = WorldManager.GetWorldBadge (WorldManager.currentWorld);
        tween.PlayTween();
        // The locks are reset to the big one before any discount check, because GetDiscount only
        // ever switches to the small lock and would otherwise leave one showing from an earlier
        // world.
        SmallLock.SetActive(false);
        BigLock.SetActive(true);
        // Each world is priced from the world before it. For example, Dungeon costs 30 gems, 15
        // once Caves reaches its population limit, and 0 if Caves is also finished.
        if (WorldManager.currentWorld == eWorlds.Caves) {//from forest 12
            Price = GetDiscount( eWorlds.Forest, 12);
            priceType = eCurrencyType.gem;
        } else if (WorldManager.currentWorld == eWorlds.Dungeon) {//from caves 30
            Price = GetDiscount(eWorlds.Caves, 30);
            priceType = eCurrencyType.gem;
        } else if (WorldManager.currentWorld == eWorlds.Temple) {//from dungeon 40
            Price = GetDiscount(eWorlds.Dungeon, 40);
            priceType = eCurrencyType.gem;
        } else if (WorldManager.currentWorld == eWorlds.Temple) {//from temple 50
            Price = GetDiscount(eWorlds.Temple, 50);
            priceType = eCurrencyType.gem;
        } else {
            // Any world not matched above costs a flat 50 gems, with no discount check.
            Price = 50;
            priceType = eCurrencyType.gem;
        }

        // A discounted price of 0 shows the localized "free" text instead of a number.
        if (Price == 0) {
            priceLabel.text = LanguageWizard.GetGameText (GameTexts.rowIds.general_free);
        }
        else  {
            priceLabel.text = Price + Emojier.GetEmoji( eEmoji.gem);
        }
    }

    /// <summary>
    /// Returns the price to charge and, when the discount applies, updates the locks and the
    /// discount label as a side effect.
    /// </summary>
    public int GetDiscount(eWorlds DiscountWorld, int originalPrice){//returns discounted price and do discount UI
        // The discount applies once the given world's population reaches its entry in
        // WorldsPopulationLimit. The label then shows the undiscounted price followed by sprite 1.
        if (WorldManager.GetWorldPopulation(DiscountWorld) >= WorldManager.WorldsPopulationLimit[(int)DiscountWorld]) {//discount time!
            SmallLock.SetActive(true);
            BigLock.SetActive(false);
            discountLabel.text = originalPrice + "<sprite=1>";
            if (WorldManager.isWorldFinished(DiscountWorld)) {
                return 0;
            }
            // Integer division rounds down, so 12 becomes 6 and an odd price like 45 would become
            // 22.
            return originalPrice/2;
        }
        return originalPrice;
    }

    public void YesAnswer() {
        // Only the currency chosen in EnableGroup is charged; if priceType matches neither branch,
        // nothing happens.
        if (priceType == eCurrencyType.gold) {
            if (Inventory.PurchaseWithCoins(Price)) {
                WorldManager.UnlockWorld(WorldManager.currentWorld);
                WorldSelector.instance.LoadWorld(WorldManager.currentWorld);
                Analytics.CustomEvent("WorldUnlocked_" + WorldManager.currentWorld);
            } else {
                CanvasManager.instance.EnableShop();
            }
        } else if (priceType == eCurrencyType.gem) {
            if (Inventory.PurchaseWithGems(Price)) {
                WorldManager.UnlockWorld(WorldManager.currentWorld);
                WorldSelector.instance.LoadWorld(WorldManager.currentWorld);
                Analytics.CustomEvent("WorldUnlocked_"  + WorldManager.currentWorld);
            } else {
                CanvasManager.instance.EnableShop();
            }
        }
    }

    public void NoAnswer() {
        // Declining loads the Forest world rather than staying in the one offered.
        WorldSelector.instance.LoadWorld(eWorlds.Forest);
    }
}
