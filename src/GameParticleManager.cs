/*
 * Pools particle objects per eGameParticle in queues. Awake fills each pool with three objects,
 * SpawnParticle takes one, positions it and activates it, and ReturnParticle deactivates it and
 * queues it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameParticleManager : MonoBehaviour
{

    public GameObject[] particlePrefabs;

    public static GameParticleManager instance;

    Dictionary<eGameParticle, Queue<GameObject>> pools = new Dictionary<eGameParticle, Queue<GameObject>>();


    private void Awake()
    {
        InitParticles(3);
        instance = this;
    }

    void InitParticles(int StartCount = 3)
    {
        // particlePrefabs must hold one prefab per enum value in enum order, because the loop
        // index serves as both the pool key and the prefab index.
        for (int i = 0; i < System.Enum.GetNames(typeof(eGameParticle)).Length; i++)
        { 
            pools.Add((eGameParticle)i,new Queue<GameObject>());

            for (int j = 0; j < StartCount; j++)
            {
                pools[(eGameParticle)i].Enqueue(Instantiate(particlePrefabs[i],transform));
            }
        }
    }

    void CreateParticleOfType(eGameParticle type)
    {
        pools[type].Enqueue(Instantiate(particlePrefabs[(int)type], transform));
    }

    bool IsPoolEmpty(eGameParticle type)
    {
        return pools[type].Count == 0;
    }

    public void SpawnParticle(eGameParticle type,Vector3 position)
    {
        // An empty pool grows by one object, so a spawn does not wait for a particle to be
        // returned.
        if (IsPoolEmpty(type))
        {
            CreateParticleOfType(type);
        }

        // The object is positioned before activation so its OnEnable runs at the spawn point.
        pools[type].Peek().transform.position = position;
        pools[type].Dequeue().SetActive(true);
    }

    public void ReturnParticle(GameObject particle,eGameParticle type)
    {
        particle.SetActive(false);
        pools[type].Enqueue(particle);
    }
    

}
