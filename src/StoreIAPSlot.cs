using UnityEngine;
using UnityEngine.UI;

#if UNITY_PURCHASING
using UnityEngine.Purchasing;

public class StoreIAPSlot : MonoBehaviour
{
    public ScaleTweener tween;

    int CoinsToGive;
    int GemsToGive;



    public void StartReward(int Coins, int Gems)
    {
        CoinsToGive = Coins;
        GemsToGive= Gems;

        Debug.Log(GemsToGive);

        if (CoinsToGive > 0)
        {
            ParticleManager.instance.SpawnBunch(CoinsToGive / 4 > 20 ? 20 : CoinsToGive / 4, transform.position, ParticleManager.instance.ParticleSprites[0], ParticleManager.eParticleTarget.coins, 0.015f, TriggerCoinsReward, TriggerSingleCoin, TriggerTween);
        }

        if (GemsToGive > 0)
        {
            ParticleManager.instance.SpawnBunch(GemsToGive / 4 > 20 ? 20 : GemsToGive / 4, transform.position, ParticleManager.instance.ParticleSprites[1], ParticleManager.eParticleTarget.gems, 0.015f, TriggerGemReward, TriggerSingleGem, TriggerTween);
        }
    }

    public void TriggerSingleCoin()
    {
        CoinsToGive--;
        Inventory.AddCoins(1);
    }

    public void TriggerCoinsReward()
    {
        if(CoinsToGive > 0)
        {
            Inventory.AddCoins(CoinsToGive);
        }
    }

    public void TriggerSingleGem()
    {
        GemsToGive--;
        Debug.Log(GemsToGive);
        Inventory.AddGem(1);
        SoundManager.PlayRandomGemSound();
    }

    public void TriggerGemReward()
    {
        if (GemsToGive > 0)
        {
            Debug.Log(GemsToGive);
            Inventory.AddGem(GemsToGive);
            SoundManager.PlayRandomGemSound();
        }
    }

    public void TriggerTween()
    {
        tween.PlayTween();
    }
}

#endif
