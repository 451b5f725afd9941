using System;
using UnityEngine;
using UnityEngine.Events;
using Random = UnityEngine.Random;

[RequireComponent(typeof(SpriteRenderer))]
public class Gold : Dropeable
{
    public UnityEvent Tapped;

    private Action goldAction;

    public bool isGold = true;

    public bool canDespawn = true;

    private void OnEnable()
    {
        Garden.GardenClosed += Despawn;
        // Clamps a coin spawned past x -2.4 or 2.4 back to that edge.
        if(transform.position.x < -2.4f)
        {
            transform.position = new Vector3(-2.4f, transform.position.y, transform.position.z);
        }else if (transform.position.x > 2.4f)
        {
            transform.position = new Vector3(2.4f, transform.position.y, transform.position.z);
        }
            
    }

    private void OnDisable()
    {
        Garden.GardenClosed -= Despawn;
    }

    public override void OnDrop()
    {
        // Random.Range with ints excludes the max, so the quantity is 1 to 4.
        Quantity = Random.Range(1, 5); //BALANCE EDIT
    }

    public override void OnTap()
    {
        if(isGold)
        {
            if (goldAction == null)
            {
                goldAction = AddGold;
            }
        }
        else
        {
            if (goldAction == null)
            {
                goldAction = AddGem;
            }
        }

        // The coins or the gem are added by goldAction, passed as the particle's callback.
        ParticleManager.instance.SpawnParticle(transform.position, ParticleManager.instance.ParticleSprites[0], ParticleManager.eParticleTarget.coins, goldAction);
        GameEmmiterController.instance.EmmitAtPosition(eEmitterType.GoldTap, transform.position);
        SoundManager.PlayRandomCoinSound();
        gameObject.SetActive(false);
        if(Tapped != null)
        {
            Tapped.Invoke();
        }
    }

    /// <summary>
    /// Runs when the garden closes; raising Tapped treats the coin as collected for any listeners.
    /// </summary>
    public void Despawn()
    {
        Garden.GardenClosed -= Despawn;
        if (Tapped != null)
        {
            Tapped.Invoke();
        }
    }


    private void AddGem()
    {
        Inventory.AddGem(1);
        SoundManager.PlayRandomGemSound();
    }
    private void AddGold()
    {
        Inventory.AddCoins(Quantity);
        SoundManager.PlayRandomTapCoinSound();
    }

    // Necessary for when player tap a gold chichen and immediately leaves the garden
    // as it tries to spawn it in home
    // this is checked for by the gardenclosed event
    public void ForceDestroy()
    {
        Destroy(gameObject);
    }
}
