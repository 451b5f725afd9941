/*
 * Runs loot-table tests configured in the inspector on Start. Each test clears the one shared
 * table, fills it from its own pairs and logs a single random draw, so results from one test do
 * not carry into the next.
 */
using UnityEngine;

#region Testing
[System.Serializable]
public class LootTableTestingNode
{
    public  LootTableTestingPair [] TestingValues;

    public void RunTest(LootTable table)
    {
        table.Clear();

        for (int j = 0; j < TestingValues.Length; j++)
        {
            // A duplicate ID within one test is logged as an error, and only its first weight is
            // kept.
            table.AddToList(TestingValues[j].ID, TestingValues[j].Weight);
        }
        Debug.Log("Result: " + table.GetLootFromRandom());
    }
}

[System.Serializable]
public class LootTableTestingPair
{
    public int ID;
    public int Weight = 1;
}

public class LootTableTesting : MonoBehaviour
{
    public LootTable table = new LootTable();
    public LootTableTestingNode[] tests;

    void Start()
    {
        for (int i = 0; i < tests.Length; i++)
        {
            Debug.Log(i + " /////////////////");
            tests[i].RunTest(table);
        }
    }
}
#endregion
