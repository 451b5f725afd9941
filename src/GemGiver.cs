/*
 * Gives a one-shot reward of gems from a button. It marks the slot tutorial as done, disables the
 * button, and spawns fifteen gem particles. AddSingleGem, EndGemGiving and TriggerTween are passed
 * as the particle callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public class GemGiver : MonoBehaviour
{
    public ScaleTweener tween;

    public void GiveGems(Button buttonGiver)
    {
        // Deactive the tutorial for slot machine
        PlayerPrefs.SetInt("SLOT_TUTORIAL", 1);

        // Deactivate the button
        buttonGiver.interactable = false;

        // Spawn gems over there
        ParticleManager.instance.SpawnBunch(15,
                                            buttonGiver.transform.position,
                                            ParticleManager.instance.ParticleSprites[1],
                                            ParticleManager.eParticleTarget.gems,
                                            0.07f, AddSingleGem, EndGemGiving, TriggerTween);
    }

    public void AddSingleGem()
    {
        Inventory.AddGem(1);
        SoundManager.PlayRandomGemSound();
    }

    public void EndGemGiving()
    {
        Inventory.AddGem(1);
        SoundManager.PlayRandomCoinSound();
        // Deactivating the giver means it hands out gems only once per activation.
        gameObject.SetActive(false);
    }

    public void TriggerTween()
    {
        tween.PlayTween();
    }
}
