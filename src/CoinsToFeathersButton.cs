/*
 * Trades a fixed number of coins for feathers, which are credited to the inventory's gem count.
 * The button stays interactable only while the coin balance covers the price. Pressing it asks for
 * confirmation and the coins are taken once the player confirms. The feathers arrive only when the
 * gem particle finishes and runs TriggerExchange.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using PriroVik.HyperLanguages;
using Google2u;

[RequireComponent(typeof(Button))]
public class CoinsToFeathersButton : MonoBehaviour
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

    void Awake()
    {
        ExchangeAction = TriggerExchange;
    }

    void OnEnable()
    {
        button.interactable = Inventory.GetCoinCount() >= coins;
        group.alpha = button.interactable ? 1 : 0.8f;
    }

    void FixedUpdate()
    {
        // Rechecked every physics step so the button follows balance changes made elsewhere; a
        // disabled button is dimmed to 0.8 alpha.
        button.interactable = Inventory.GetCoinCount() >= coins;
        group.alpha = button.interactable ? 1 : 0.8f;
    }

    public void ExchangeCoins()
    {
        GenericConfirmation.instance.Ask(LanguageWizard.GetGameText(GameTexts.rowIds.general_question), OnConfirmation, null);
    }

    public void OnConfirmation()
    {
        if (Inventory.PurchaseWithCoins(coins))
        {
            ParticleManager.instance.SpawnParticle(transform.position, ParticleManager.instance.ParticleSprites[1], ParticleManager.eParticleTarget.gems, ExchangeAction);
        }
    }

    public void TriggerExchange()
    {
        Inventory.AddGem(feathers);
        SoundManager.PlayRandomGemSound();
    }
}
