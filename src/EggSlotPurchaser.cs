/*
 * Confirmation dialog for unlocking an egg slot with gems. Trigger or TriggerWCall records the
 * slot ID and shows the dialog, and OnEnable writes the price for the next unlock. YesAnswer
 * spends the gems, raises the PlayerPrefs unlocked count, marks the matching slot unlocked,
 * refreshes the eggs and calls back; NoAnswer only closes. The unlocked count in PlayerPrefs is
 * shared with EggsManager and TimedEgg.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class EggSlotPurchaser : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI pricelabel;

    private int IDToPurchase;

    private System.Action<int> PurchasedCallBack;

    private int[] slotPrices =
{
        10,30,60,100,100
    };

    private int currentPrice
    {
        get
        {
            // The price is chosen by how many slots are already unlocked: 0 costs 10, 2 costs 60,
            // and 3 or 4 cost 100. The table covers counts 0 to 4.
            return slotPrices[PlayerPrefs.GetInt("EGGSLOTS_UNLOCKED_COUNT")];
        }
    }

    void OnEnable()
    {
        if(pricelabel == null)
        {
            pricelabel = GetComponentInChildren<TextMeshProUGUI>(true);
        }
        pricelabel.text = LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.general_unlock) + "\n" + currentPrice + "<sprite=1>";
    }

    #region methods

    public void Trigger(int ID)
    {
        IDToPurchase = ID;
        PurchasedCallBack = null;
        gameObject.SetActive(true);
    }
    
    public void TriggerWCall(int ID, System.Action<int> callback)
    {
        IDToPurchase = ID;
        gameObject.SetActive(true);
        PurchasedCallBack = callback;
    }

    public void YesAnswer()
    {
        if (Inventory.PurchaseWithGems(currentPrice))
        {
            PlayerPrefs.SetInt("EGGSLOTS_UNLOCKED_COUNT", PlayerPrefs.GetInt("EGGSLOTS_UNLOCKED_COUNT") + 1);
            // Uses the already incremented count, so the first purchase writes "UNLOCKED_
            // EGGFRIEND_1", the key TimedEgg ID 1 checks for its lock.
            PlayerPrefs.SetInt("UNLOCKED_ EGGFRIEND_" + PlayerPrefs.GetInt("EGGSLOTS_UNLOCKED_COUNT"), 1);
            EggsManager.instance.CheckEggs();
            if(PurchasedCallBack != null)
            {
                // The callback receives the new unlocked count and is cleared so it fires once.
                PurchasedCallBack(PlayerPrefs.GetInt("EGGSLOTS_UNLOCKED_COUNT"));
                PurchasedCallBack = null;
            }
        }
        else
        {
            // With too few gems the shop opens; the callback stays set until the purchaser is
            // opened again.
            CanvasManager.instance.EnableShop();
            
        }
        gameObject.SetActive(false);
    }
    public void NoAnswer()
    {
        gameObject.SetActive(false);
        PurchasedCallBack = null;
    }

    #endregion
}
