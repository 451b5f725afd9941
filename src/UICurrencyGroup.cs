/*
 * Keeps the coin and gem labels in step with the Inventory. Each change event pulses the matching
 * tween and rewrites the label, while ReDraw pulls both counts directly.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UICurrencyGroup : UIGroup {

	[SerializeField]
	private TextMeshProUGUI goldLabel;
	[SerializeField]
	private TextMeshProUGUI gemLabel;
	[SerializeField]
	private ScaleTweener goldTween;
	[SerializeField]
	private ScaleTweener gemTween;

	private void Awake()
	{
		// Handlers are subscribed before Inventory.UpdateData, so any change events that call
		// raises reach these labels; they are removed again in OnDestroy.
		Inventory.CoinCountChanged += UpdateCoins;
		Inventory.GemCountChanged += UpdateGems;
		Inventory.UpdateData ();
	}

	private void OnDestroy()
	{
		Inventory.CoinCountChanged -= UpdateCoins;
		Inventory.GemCountChanged -= UpdateGems;
	}

	void UpdateCoins(int value)
	{
		goldTween.PlayTween ();

		goldLabel.text = value.ToString();
	}

	void UpdateGems(int value)
	{
		gemTween.PlayTween ();

		gemLabel.text = value.ToString();
	}

	public override void ReDraw()
	{
		UpdateCoins(Inventory.GetCoinCount());
		UpdateGems(Inventory.GetGemCount());
	}
}
