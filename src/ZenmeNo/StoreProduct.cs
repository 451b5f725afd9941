/*
 * Shows a store product's localized price on a TextMeshPro label and buys the product by index
 * through ZenmeNoManager. The label shows "--" until a price is known. Start and UpdateStorePrice
 * wait frame by frame for the store to finish initializing. ForceProduct switches the index and
 * reads the price immediately, so it needs a store that is already initialized.
 */
using UnityEngine.Purchasing;
using UnityEngine;
using TMPro;
using System.Collections;

namespace ZenmeNo
{
	public class StoreProduct : MonoBehaviour
	{
		public int index;
		public TextMeshProUGUI text;

		private string id;
		private Product product;

		public void Start()
		{
			if (text != null)
			{
				text.text = "--";
			}

			StartCoroutine(SetProductPrice());
		}

		public void ForceProduct(int Index)
		{
			StopAllCoroutines();

			index = Index;

			if (text != null)
			{
				text.text = "--";
			}
			id = ZenmeNoManager._products[index];
			product = ZenmeNoManager.m_StoreController.products.WithID(id);

			Debug.Log(string.Format("Set price of {0}", product.metadata.localizedTitle));
			if (text != null && product != null)
			{
				text.text = string.Format("{0}", product.metadata.localizedPriceString);
			}
		}

		public string GetCurrentProductName()
		{
			return ZenmeNoManager.instance.GetProductNameByIndex(index);
		}

		IEnumerator SetProductPrice()
		{
			// Checks once per frame; if the store never finishes initializing, the label stays at
			// "--".
			while (!ZenmeNoManager.instance.IsInitialized())
			{
				yield return null;
			}

			id = ZenmeNoManager._products[index];
			product = ZenmeNoManager.m_StoreController.products.WithID(id);

			Debug.Log(string.Format("Set price of {0}", product.metadata.localizedTitle));
			if (text != null && product != null)
			{
				text.text = string.Format("{0}", product.metadata.localizedPriceString);
			}
		}

		public void UpdateStorePrice()
		{
			StopAllCoroutines();

			if (text != null)
			{
				text.text = "--";
			}

			StartCoroutine(SetProductPrice());
		}

		public void BuyProductID()
		{
			ZenmeNoManager.instance.BuyProductID(index);
		}
	}
}
