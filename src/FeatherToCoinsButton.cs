/*
 * Trades feathers, held in the inventory's gem count, for coins. Interactability follows the
 * feather balance every physics step, and a confirmation dialog gates the trade. Once the feathers
 * are spent, ten coin particles are spawned, and their callbacks credit the coins piece by piece.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using PriroVik.HyperLanguages;
using Google2u;

public class FeatherToCoinsButton : MonoBehaviour
{
    public int coins;
    public int feathers;

    public CanvasGroup group;

    Button _button;
    public Button button
    {
        get
        {
            if (_button == null)
            {
                _button = GetComponent<Button>();
            }
            return _button;
        }
    }

    Action ExchangeAction;
    Action SimpleExchangeAction;

    void Awake()
    {
        ExchangeAction = TriggerExchange;
        SimpleExchangeAction = FaintExchange;
    }

    void OnEnable()
    {
        button.interactable = Inventory.GetGemCount() >= feathers;
        group.alpha = button.interactable ? 1 : 0.8f;
    }

    void FixedUpdate()
    {
        button.interactable = Inventory.GetGemCount() >= feathers;
        group.alpha = button.interactable ? 1 : 0.8f;
    }

    public void ExchangeFeathers()
    {
        GenericConfirmation.instance.Ask(LanguageWizard.GetGameText(GameTexts.rowIds.general_question), OnConfirmation, null);
    }

    public void OnConfirmation()
    {
        if (Inventory.PurchaseWithGems(feathers))
            ParticleManager.instance.SpawnBunch(10, transform.position, ParticleManager.instance.ParticleSprites[0], ParticleManager.eParticleTarget.coins, 0.05f, ExchangeAction, SimpleExchangeAction, null);
    }

    public void TriggerExchange()
    {
        // Adds the price minus 9. If FaintExchange, which adds 1, runs for the other nine
        // particles, the total equals coins; for example, 50 gives 41 + 9.
        Inventory.AddCoins(coins - 9);
        SoundManager.PlayRandomCoinSound();
    }

    public void FaintExchange()
    {
        Inventory.AddCoins(1);
        SoundManager.PlayRandomCoinSound();
    }
}
