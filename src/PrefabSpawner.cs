/*
 * When it wakes, rolls once to decide whether to spawn a copy of prefab as a child at its own
 * position.
 */
using UnityEngine;

public class PrefabSpawner : MonoBehaviour {

    public GameObject prefab;
    public int SpawnChance = 4;

    void Awake()
    {
        // Random.Range with ints returns 0 to 9, so SpawnChance 4 gives a 40% chance, 10 or more
        // always spawns, and 0 never does.
        if (Random.Range(0, 10) < SpawnChance) {
            Instantiate(prefab, transform.position, Quaternion.identity, transform);
        }
    }
}
