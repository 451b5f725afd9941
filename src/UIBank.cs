/*
 * Runs the currency exchange panel: 1000 coins buy 1 gem, and 1 gem buys 300 coins. DrawCards dims
 * and locks each card the player cannot afford, and it runs on enable, right after each exchange
 * and again when the delivery particle grants the currency.
 */
using UnityEngine;

public class UIBank : UIGroup {

	public CanvasGroup CoinsToGemsGroup;
	public CanvasGroup GemsToCoinsGroup;
	public CanvasGroup SecondOffer;

	void OnEnable(){
		DrawCards ();
	} 

	private void DrawCards(){
		// The coin card is usable only with at least 1000 coins, and the gem card only with at
		// least 1 gem.
		if (Inventory.CanUseCoins (1000)) {
			EnableGroup (CoinsToGemsGroup);
		} else {
			DisableGroup (CoinsToGemsGroup);
		}
			
		if (Inventory.CanUseGems (1)) {
			EnableGroup (GemsToCoinsGroup);
		} else {
			DisableGroup (GemsToCoinsGroup);
		}
	}

	/// <summary>
	/// Private overloads that take a CanvasGroup, separate from the inherited parameterless
	/// EnableGroup and DisableGroup. A disabled card stays visible at 0.8 alpha but cannot be
	/// clicked.
	/// </summary>
	private void DisableGroup(CanvasGroup group){
		group.interactable = false;
		group.alpha = 0.8f;
	}

	private void EnableGroup(CanvasGroup group){
		group.interactable = true;
		group.alpha = 1f;
	}

	public void ChangeGoldForGems(Transform Caller){
		// Coins are spent at once, but the gem is only added when the particle reaches its target,
		// through GiveGems.
		if (Inventory.PurchaseWithCoins (1000)) {
            ParticleManager.instance.SpawnParticle(Caller.position, null, ParticleManager.eParticleTarget.gems, GiveGems);
		} 
		// Redrawing right after spending updates the card states before the particle arrives.
		DrawCards ();
	}

	public void ChangeGemsForGold(Transform Caller){
		if (Inventory.PurchaseWithGems (1)) {
            ParticleManager.instance.SpawnParticle(Caller.position, null, ParticleManager.eParticleTarget.coins, GiveCoins);
        } 
		DrawCards ();
	}

    /// <summary>
    /// Particle callback that delivers the bought gem and redraws the cards with the new balance.
    /// </summary>
    private void GiveGems() {
        Inventory.AddGem(1);
        SoundManager.PlayRandomGemSound();
        DrawCards();
    }

    private void GiveCoins() {
        Inventory.AddCoins(300);
        DrawCards();
    }
}
