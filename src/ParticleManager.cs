/*
 * Flies pooled CurvedAnimation sprites across the UI canvas toward target transforms, with one
 * queue for currency particles and one for eggnergy particles. A spawn takes the front of a queue,
 * instantiating a new object when the queue is empty, then sets its sprite and callback and plays
 * it. Currency particles rejoin their queue on AnimationEnd and eggnergy particles on
 * AnimationReset. ActiveEggnergies counts eggnergy particles in flight, and SpawnBunch staggers
 * several currency spawns through a coroutine. The static instance is set only in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ParticleManager : MonoBehaviour
{

    public static ParticleManager instance = null;
    public CurvedAnimation prefab;
    public CurvedAnimation eggnergyPrefab;
    public RectTransform CanvasRect;
    public Transform[] ParticleTargets;
    public Sprite[] ParticleSprites;
    public enum eParticleTarget { coins, gems, feed, chest, eggnergy }

    public Queue<CurvedAnimation> currencyPool = new Queue<CurvedAnimation>();
    public Queue<CurvedAnimation> eggnergyPool = new Queue<CurvedAnimation>();

    public static int ActiveEggnergies = 0;

    public Dictionary<CurvedAnimation, ParticleEmitter> eggnergyEmitters = new Dictionary<CurvedAnimation, ParticleEmitter>();

    void Start()
    {
        instance = this;
    }

    void OnDestroy()
    {
        // Every eggnergy particle created is a key here and was subscribed to NewWorldSelected, so
        // this loop unhooks them all.
        foreach (CurvedAnimation particle in eggnergyEmitters.Keys)
        {
            WorldSelector.NewWorldSelected -= particle.Interrupt;
        }
    }

    void CreateNewObject()
    {
        // This is only called when the queue is empty, so Peek below returns the object just
        // enqueued.
        currencyPool.Enqueue(Instantiate(prefab) as CurvedAnimation);
        currencyPool.Peek().transform.SetParent(transform);
        // SetParent keeps world position by default, which can change local scale, so the scale is
        // reset to one.
        currencyPool.Peek().transform.localScale = Vector3.one;
        currencyPool.Peek().AnimationEnd += EnqueueParticle;
    }

    /// <summary>
    /// Energy particles come back on AnimationReset instead, and are interrupted when a new world
    /// is chosen. They stay in the emitter map, and on the event until this manager is destroyed.
    /// </summary>
    void CreateNewEggnergyObject()
    {
        eggnergyPool.Enqueue(Instantiate(eggnergyPrefab) as CurvedAnimation);
        eggnergyPool.Peek().transform.SetParent(transform);
        eggnergyPool.Peek().transform.localScale = Vector3.one;
        eggnergyPool.Peek().AnimationReset += EnqueueEggnergyParticle;
        eggnergyEmitters.Add(eggnergyPool.Peek(), eggnergyPool.Peek().GetComponentInChildren<ParticleEmitter>(true));
        WorldSelector.NewWorldSelected += eggnergyPool.Peek().Interrupt;
    }

    public Vector3 transformWorldToCanvas(Transform WorldObject)
    {
        // Projects the object through Camera.main to screen space, then onto the plane of
        // CanvasRect; the null camera suits a Screen Space Overlay canvas.
        Vector3 pos = Camera.main.WorldToScreenPoint(WorldObject.position);
        Vector3 PointOnPanelCanvas = Vector3.zero;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(CanvasRect, pos, null, out PointOnPanelCanvas);
        return PointOnPanelCanvas;
    }

    System.Collections.IEnumerator SpawnBunchRoutine(int steps, Vector3 position, Sprite iSprite, eParticleTarget Target, float delay = 0.1f, System.Action endCallback = null, System.Action intervalCallback = null, System.Action spawnCallback = null)
    {
        for (int i = 0; i < steps; i++)
        {
            // The last particle gets endCallback and the others get intervalCallback. With steps
            // 3, particles 0 and 1 get intervalCallback and particle 2 gets endCallback; steps of
            // 0 or less spawns nothing.
            if (i == steps - 1)
            {
                if (endCallback != null)
                {
                    instance.SpawnParticle(position, iSprite, Target, endCallback);

                }
                else
                {
                    instance.SpawnParticle(position, iSprite, Target);
                }
            }
            else
            {
                if (intervalCallback != null)
                {
                    instance.SpawnParticle(position, iSprite, Target, intervalCallback);
                }
                else
                {
                    instance.SpawnParticle(position, iSprite, Target);
                }
            }
            if (spawnCallback != null)
            {
                spawnCallback.Invoke();
            }
            // The delay also follows the last spawn, so the coroutine ends one delay after it.
            yield return new WaitForSeconds(delay);
        }
    }

    public void SpawnBunch(int steps, Vector3 ImagePosition, Sprite iSprite, eParticleTarget Target, float delay = 0.1f, System.Action endCallback = null, System.Action intervalCallback = null, System.Action spawnCallback = null)
    {
        StartCoroutine(SpawnBunchRoutine(steps, ImagePosition, iSprite, Target, delay, endCallback, intervalCallback, spawnCallback));
    }

    public void SpawnEggnergy(Vector3 origin, Sprite iSprite, eParticleTarget target, eChichenRarity rarity, System.Action endCallBack = null){
		// Balanced by the decrement in EnqueueEggnergyParticle when the particle resets.
		ActiveEggnergies++;
        if (currencyPool.Count == 0)
        {
            CreateNewObject();
        }
        if (eggnergyPool.Count == 0)
        {
            CreateNewEggnergyObject();
        }
        if (endCallBack != null) eggnergyPool.Peek().endCall = endCallBack;
        if (iSprite != null) eggnergyPool.Peek().mRenderer.sprite = iSprite;
        // Turns on one of three effect objects by rarity; any other rarity leaves them as the
        // pooled object last had them.
        switch (rarity)
        {
            case eChichenRarity.common:
                eggnergyPool.Peek().particles[0].SetActive(true);
                eggnergyPool.Peek().particles[1].SetActive(false);
                eggnergyPool.Peek().particles[2].SetActive(false);
                break;
            case eChichenRarity.uncommon:
                eggnergyPool.Peek().particles[0].SetActive(false);
                eggnergyPool.Peek().particles[1].SetActive(true);
                eggnergyPool.Peek().particles[2].SetActive(false);
                break;
            case eChichenRarity.rare:
                eggnergyPool.Peek().particles[0].SetActive(false);
                eggnergyPool.Peek().particles[1].SetActive(false);
                eggnergyPool.Peek().particles[2].SetActive(true);
                break;
            default:
                break;
        }
        // Flies to the eggnergy target's x and y, with z forced to 0.
        eggnergyPool.Dequeue().Play(origin, new Vector3(CanvasManager.instance.GetEggnergyTarget().position.x, CanvasManager.instance.GetEggnergyTarget().position.y,0), iSprite);
    }

    public void SpawnParticle(Vector3 origin, Sprite iSprite, eParticleTarget target, System.Action endCallBack = null)
    {
        if (currencyPool.Count == 0)
        {
            CreateNewObject();
        }
        if (eggnergyPool.Count == 0)
        {
            CreateNewEggnergyObject();
        }
        if (endCallBack != null) currencyPool.Peek().endCall = endCallBack;
        if (iSprite != null) currencyPool.Peek().mRenderer.sprite = iSprite;
        // The enum's order indexes ParticleTargets (coins 0, gems 1, feed 2, chest 3, eggnergy 4),
        // so gems uses ParticleTargets[1] and the array must follow that order.
        currencyPool.Dequeue().Play(origin, ParticleTargets[(int)target].position, iSprite);
    }

    void EnqueueParticle(CurvedAnimation lAnimation)
    {
        // Hidden and added at the back of the queue, so the particle returned earliest is reused
        // first.
        lAnimation.gameObject.SetActive(false);
        currencyPool.Enqueue(lAnimation);
    }

    void EnqueueEggnergyParticle(CurvedAnimation lAnimation)
    {
        lAnimation.gameObject.SetActive(false);
        eggnergyPool.Enqueue(lAnimation);
		ActiveEggnergies--;
    }
}
