using UnityEngine;

public class ItemDropper : MonoBehaviour
{
    /// <summary>
    /// These fields are declared but nothing shown here uses them.
    /// </summary>
    bool canSpawn;

    static bool roomSpawnable = false;
    static int fixedSpawnRange;

    void Start()
    {
    }

    public void DropGold()
    {

    }

}
