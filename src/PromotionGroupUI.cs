/*
 * Fills a promotion panel for a store product and shows it. EnableGroup forces the product by ID
 * and titles the panel with its name. The coin and gem offer rows are shown or hidden depending on
 * whether each amount is positive.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class PromotionGroupUI : UIGroup {

	[SerializeField]
	private ZenmeNo.StoreProduct storeProduct;

	[SerializeField]
	private TextMeshProUGUI tittleLabel;

	/// <summary>
	/// Entry 0 is the coin amount text, entry 1 an extra object tied to the coin row, and entry 2
	/// the gem amount text; the rows are toggled through the parents of entries 0 and 2.
	/// </summary>
	[SerializeField]
	private TextMeshProUGUI[] descriptionObjets;

	[SerializeField]
	public Button PurchaseDealButton;

	public void EnablePromotion(int ID, int CoinsOffer, int GemsOffer){

		storeProduct.ForceProduct (ID);

		tittleLabel.text = storeProduct.GetCurrentProductName ();

		// The purchase button is made usable again every time a promotion is shown.
		PurchaseDealButton.interactable = true;

		// A coin offer of 0 or less hides the coin row entirely instead of showing "0".
		if (CoinsOffer > 0) {
			descriptionObjets [0].transform.parent.gameObject.SetActive(true);
			descriptionObjets [1].transform.gameObject.SetActive(true);
			descriptionObjets [0].text = CoinsOffer.ToString();
		} else {
			descriptionObjets [0].transform.parent.gameObject.SetActive(false);
			descriptionObjets [1].transform.gameObject.SetActive(false);
		}
			
		if ( GemsOffer > 0) {
			descriptionObjets [2].transform.parent.gameObject.SetActive(true);
			descriptionObjets [2].text = GemsOffer.ToString ();
		} else {
			descriptionObjets [2].transform.parent.gameObject.SetActive (false);
			descriptionObjets[1].transform.gameObject.SetActive(false);
		}

		gameObject.SetActive (true);
	}
}
