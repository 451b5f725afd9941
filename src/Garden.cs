using System;
using System.Collections.Generic;
using Google2u;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Owns the live chichens of the current world and the per-world save slots in PlayerPrefs. Slot i
/// of world W uses keys ending in W_i. The population counter counts used slots, so valid indices
/// are 0 to population - 1.
/// </summary>
public class Garden : MonoBehaviour
{
    public delegate void GardenEvent();

    public static event GardenEvent GardenClosed;
    public static event GardenEvent ChichenAdded;
    public static event GardenEvent GardenChanged;

    public static Garden instance = null;

    public Transform target;
    public Transform spawner;
    public Transform homeTargetsNode;

    // Props
    public Transform SettingNode;

    public Dictionary<int, ChichenController> spawnedChichens = new Dictionary<int, ChichenController>();
    public List<ChichenController> spawnedChichensList = new List<ChichenController>();

    private GameObject settingData;

    private Transform[] _targets;
    public Transform[] targets
    {
        get
        {
            // GetComponentsInChildren includes target itself, so element 0 is the parent node
            // rather than a child. Inactive children are included, and an empty result is queried
            // again on the next read.
            if (_targets == null || _targets.Length == 0)
                _targets = target.GetComponentsInChildren<Transform>(true);

            return _targets;
        }
    }
    private Transform[] _spawners;

    private Transform[] _homeTargets;
    public Transform[] homeTargets
    {
        get
        {
            if (_homeTargets == null || _homeTargets.Length == 0)
                _homeTargets = homeTargetsNode.GetComponentsInChildren<Transform>(true);

            return _homeTargets;
        }
    }

    Transform[] spawners
    {
        get
        {
            if (_spawners == null || _spawners.Length == 0)
                _spawners = spawner.GetComponentsInChildren<Transform>(true);

            return _spawners;
        }
    }


    public static ChichenRawData dataToSwitch;
    public static eWorlds worldToSwitch;

    public static int switchName;
    public static int[] switchDescription;

    private float scaleToChange = 1;


    private string GardenKey
    {
        // There is one counter per world, e.g. POPULATION_Forest.
        get { return "POPULATION_" + WorldManager.currentWorld.ToString(); }
    }

    public int population
    {
        get
        {
            // Reads 0 when the key was never set. Saved values above 14 are reported as 14.
            if (PlayerPrefs.GetInt(GardenKey) < 14)
                return PlayerPrefs.GetInt(GardenKey);
            else
                return 14;
        }
    }
    #region Monobehaviour

    void Start()
    {
        // The instance is set before loading, so code reached from the load can already use
        // Garden.instance.
        instance = this;

        if (!TutorialManager.onTutorial)
            LoadChichenGarden(eWorlds.Forest);
        else
            LoadTutorial();

        ChichenPool.PremakeChichens();
        WorldManager.LoadData();
    }

    #endregion

    #region Setup

    /// <summary>
    /// Prepares the whole Garden view to begin the user tutorial.
    /// </summary>
    public void LoadTutorial()
    {
        LoadSetting(eWorlds.Forest);
        DespawnChichens();

        TutorialManager.instance.StartStepTutorial();
    }

    /// <summary>
    /// Prepares the whole Garden view for the specified district.
    /// </summary>
    /// <param name="world"></param>
    public void LoadChichenGarden(eWorlds world)
    {
        // This event fires before the old setting and chichens are torn down.
        if (GardenClosed != null)
            GardenClosed();

        LoadSetting(world);

        DespawnChichens();

        if (WorldManager.isWorldUnlocked(world))
        {
            CanvasManager.instance.DisableGardenPurchaser();

            // An unlocked world with no saved chichens gets a starter through TryAddChichen, so it
            // is saved, logged and announced like any other.
            if (population == 0)
                TryAddChichen(WorldManager.currentWorldData.chichensOnLevel[1], world, GetRandomChichenWeight());
            else
            {
                for (int i = 0; i < population; i++)
                    SpawnSavedChichen(i);
            }
        }
        else
            CanvasManager.instance.EnableGardenPurchaser();

        UserStats.UpdateStaminaLabels();

        if (GardenChanged != null)
            GardenChanged();
    }

    /// <summary>
    /// Inserting the proper prop setting depending on the chosen
    /// district.
    /// </summary>
    /// <param name="world"></param>
    void LoadSetting(eWorlds world)
    {
        // Destroy is deferred to the end of the frame, and the new setting is parented afterwards,
        // so child 0 here is the previous setting. A prefab must exist at
        // Resources/RoomSets/Setting_ followed by the world name.
        if (SettingNode.childCount > 0)
            Destroy(SettingNode.GetChild(0).gameObject);

        Debug.Log("RoomSets/Setting_" + world.ToString());
        settingData = Resources.Load("RoomSets/Setting_" + world.ToString()) as GameObject;
        GameObject data = Instantiate(settingData);
        data.transform.SetParent(SettingNode);

    }

    #endregion

    #region Chichens

    /// <summary>
    /// Despawns all Chichens.
    /// </summary>
    public void DespawnChichens()
    {
        // Gets the collection
        foreach (var chichen in spawnedChichens)
        {
            // RemoveChichen only returns the chichen to the pool and leaves the dictionary
            // untouched, so iterating while removing is valid. Both collections are then cleared
            // together to stay in step.
            RemoveChichen(chichen.Value);
        }
        // And clears it

        spawnedChichens.Clear();
        spawnedChichensList.Clear();
    }

    /// <summary>
    /// Spawns the specific chichen that is saved in player preferences.
    /// </summary>
    /// <param name="index"></param>
    public void SpawnSavedChichen(int index)
    {
        // Loading stops at 12 live chichens even when more slots are saved.
        if (spawnedChichens.Count >= 12) return;

        // InjectSpriterData receives the current live count, which is the position this chichen
        // takes once it is added below. The spawn offset uses integer Random.Range, which excludes
        // the max, so each axis moves by -2 to 1.
        ChichenController spawnedChichen = ChichenPool.GetChichenObject();

        // Setting chichen node
        spawnedChichen.targetNode = GetRandomTransform(targets);

        // Scale Setting for chichen if not set
        if (!PlayerPrefs.HasKey("GARDEN_CHICHEN_SCALE_NAME_" + WorldManager.currentWorld + "_" + index))
        PlayerPrefs.SetFloat("GARDEN_CHICHEN_SCALE_NAME_" + WorldManager.currentWorld + "_" + index, GetRandomChichenWeight());

        // Saved slots without a scale or descriptions get random values once and keep them
        // afterwards. These three picks may repeat, unlike those from GetDescriptions. The
        // description keys have no underscore before the world, e.g.
        // GARDEN_CHICHEN_DESCRIPTIONForest_3_1, and must match SaveChichenData exactly.
        if (!PlayerPrefs.HasKey("GARDEN_CHICHEN_DESCRIPTION" + WorldManager.currentWorld + "_" + index))
        {
            PlayerPrefs.SetInt("GARDEN_CHICHEN_DESCRIPTION" + WorldManager.currentWorld + "_" + index, UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length));
            PlayerPrefs.SetInt("GARDEN_CHICHEN_DESCRIPTION" + WorldManager.currentWorld + "_" + index + "_1", UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length));
            PlayerPrefs.SetInt("GARDEN_CHICHEN_DESCRIPTION" + WorldManager.currentWorld + "_" + index + "_2", UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length));
        }
      
        spawnedChichen.transform.localScale = Vector3.one * PlayerPrefs.GetFloat("GARDEN_CHICHEN_SCALE_NAME_" + WorldManager.currentWorld + "_" + index);

        // Name for chichen if not set
        spawnedChichen.chichenName = GetNameAtIndex(PlayerPrefs.GetInt("GARDEN_CHICHEN_NAME_" + WorldManager.currentWorld + "_" + index));

        // Passing sriteData to the Chichen
        spawnedChichen.InjectSpriterData(WorldManager.currentWorldData.GetDataByUniqueId(PlayerPrefs.GetInt("GARDEN_CHICHEN_" + WorldManager.currentWorld + "_" + index)), spawnedChichens.Count);

        // Setting chichen spawning st up
        spawnedChichen.transform.position = GetRandomTransform(spawners).position + new Vector3(UnityEngine.Random.Range(-2, 2), Random.Range(-2, 2), 0);

        // Adding loaded chichen to the pointer dictionary and related collections
        spawnedChichens.Add(spawnedChichen.GetInstanceID(), spawnedChichen);
        spawnedChichensList.Add(spawnedChichen);
    }

    public void SpawnNewChichen(Vector3 forcedPosition, int nameID, int[] Descriptions, float Scale)
    {
        // New chichens are refused once 10 are live.
        if (spawnedChichens.Count >= 10) return;

        // Getting chichen object
        ChichenController spawnedChichen = ChichenPool.GetChichenObject();

        // Preparing target node
        spawnedChichen.targetNode = GetRandomTransform(targets);

        // Preparing data
        spawnedChichen.InjectSpriterData(WorldManager.currentWorldData.getRandomChichenData(), spawnedChichens.Count);



        // Pass the scale our user chose
        spawnedChichen.transform.localScale = Vector3.one * Scale;

        // Move the chichen to the user specified position within the gift box animation
        spawnedChichen.transform.position = forcedPosition;

        // Adding loaded chichen to the pointer dictionary and related collections
        spawnedChichens.Add(spawnedChichen.GetInstanceID(), spawnedChichen);
        // The chichen is saved into slot population, the next free index. The name is read back
        // and population raised only after the save, so both use that same index. For example,
        // population 3 saves slot 3 and then stores 4.
        spawnedChichensList.Add(spawnedChichen);

        // Save it on the playerpredefs
        SaveChichenData(population, spawnedChichen.data.UniqueId, nameID, Scale, Descriptions, WorldManager.currentWorld);

        // Places its name normally as it does in SpawnChichen
        spawnedChichen.chichenName = GetNameAtIndex(PlayerPrefs.GetInt("GARDEN_CHICHEN_NAME_" + WorldManager.currentWorld + "_" + population));

        // Increase by one the population
        PlayerPrefs.SetInt(GardenKey, population + 1);
    }

    public void SpawnFirstChichen(Vector3 forcedPosition, int nameID, int[] Descriptions)
    {
        if (spawnedChichens.Count >= 10) return;

        // Getting chichen object
        ChichenController spawnedChichen = ChichenPool.GetChichenObject();

        // Preparing target node
        spawnedChichen.targetNode = GetRandomTransform(targets);

        // Preparing data
        spawnedChichen.InjectSpriterData(WorldManager.currentWorldData.chichensOnLevel[0], spawnedChichens.Count);


        // Pass de scale our user chose
        spawnedChichen.transform.localScale = Vector3.one;

        // Move the chichen to the user specified position within the gift box
        spawnedChichen.transform.position = forcedPosition;

        // Adding loaded chichen to the pointer dictionary and related collections
        spawnedChichens.Add(spawnedChichen.GetInstanceID(), spawnedChichen);
        spawnedChichensList.Add(spawnedChichen);

        // Saving as it would do on a NEW chicheb
        SaveChichenData(population, spawnedChichen.data.UniqueId, nameID, 1, Descriptions, WorldManager.currentWorld);

        // Giving it its name as usual cause it works withing the descriptors it is already stablished
        spawnedChichen.chichenName = GetNameAtIndex(PlayerPrefs.GetInt("GARDEN_CHICHEN_NAME_" + WorldManager.currentWorld + "_" + population));
   
        // Increase population
        PlayerPrefs.SetInt(GardenKey, population + 1);

        if (ChichenAdded != null)
            ChichenAdded();
    }
    /// <summary>
    /// This method will spawn a chichen into the user garden already started
    /// </summary>
    public void SpawnNewChichenToGarden(ChichenRawData data, int NameId, float Scale, int[] Descriptions)
    {
        // Getting chichen object
        ChichenController spawnedChichen = ChichenPool.GetChichenObject();

        // Preparing target node
        spawnedChichen.targetNode = GetRandomTransform(targets);

        // Preparing data
        spawnedChichen.InjectSpriterData(data, spawnedChichens.Count);

        // Place it on the spawner
        spawnedChichen.transform.position = GetRandomTransform(spawners).position + new Vector3(Random.Range(-2, 2), Random.Range(-2, 2), 0);

        // Pass the scale our user chose
        spawnedChichen.transform.localScale = Vector3.one * Scale;

        // Adding loaded chichen to the pointer dictionary and related collections
        spawnedChichens.Add(spawnedChichen.GetInstanceID(), spawnedChichen);
        // There is no live-count limit here. TryAddChichen sends full worlds to the swap popup
        // instead of calling this.
        spawnedChichensList.Add(spawnedChichen);

        // Save it on the playerpredefs
        SaveChichenData(population, spawnedChichen.data.UniqueId, NameId, Scale, Descriptions, WorldManager.currentWorld);

        // Places its name normally as it does in SpawnChichen
        spawnedChichen.chichenName = GetNameAtIndex(PlayerPrefs.GetInt("GARDEN_CHICHEN_NAME_" + WorldManager.currentWorld + "_" + population));

        // Increase by one the population
        PlayerPrefs.SetInt(GardenKey, population + 1);
    }

    #endregion

    #region DataManagement

    /// <summary>
    /// Stores the chichen at the given position of the world in player preferences.
    /// </summary>
    public void SaveChichenData(int index, int ChichenTypeId, int NameID, float Scale, int[] Descriptions, eWorlds world)
    {
        // The custom name is cleared first so the new occupant of the slot does not inherit the
        // previous one's name. Descriptions must hold at least three entries.
        PalsWindow.DeleteCustomName(index, world);

        PlayerPrefs.SetInt("GARDEN_CHICHEN_" + world + "_" + index, ChichenTypeId);
        PlayerPrefs.SetInt("GARDEN_CHICHEN_NAME_" + world + "_" + index, NameID);
        PlayerPrefs.SetFloat("GARDEN_CHICHEN_SCALE_NAME_" + world + "_" + index, Scale);
        PlayerPrefs.SetInt("GARDEN_CHICHEN_DESCRIPTION" + world + "_" + index, Descriptions[0]);
        PlayerPrefs.SetInt("GARDEN_CHICHEN_DESCRIPTION" + world + "_" + index + "_1", Descriptions[1]);
        PlayerPrefs.SetInt("GARDEN_CHICHEN_DESCRIPTION" + world + "_" + index + "_2", Descriptions[2]);

        CanvasManager.instance.EnableAlert(eMenuAlerts.Party);
    }

    /// <summary>
    /// Removes the saved chichen at the given position of the world.
    /// </summary>
    public void DeleteDataAtIndex(int index, eWorlds world)
    {
        PalsWindow.DeleteCustomName(index, world);

        PlayerPrefs.DeleteKey("GARDEN_CHICHEN_" + world + "_" + index);
        PlayerPrefs.DeleteKey("GARDEN_CHICHEN_NAME_" + world + "_" + index);
        PlayerPrefs.DeleteKey("GARDEN_CHICHEN_SCALE_NAME_" + world + "_" + index);
        PlayerPrefs.DeleteKey("GARDEN_CHICHEN_DESCRIPTION" + world + "_" + index);
        PlayerPrefs.DeleteKey("GARDEN_CHICHEN_DESCRIPTION" + world + "_" + index + "_1");
        PlayerPrefs.DeleteKey("GARDEN_CHICHEN_DESCRIPTION" + world + "_" + index + "_2");
    }

    /// <summary>
    /// Adds a chichen to the garden if possible, if not, spawns the blip
    /// </summary>
    /// <param name="Scale"></param>
    public void TryAddChichen(ChichenRawData data, eWorlds world, float Scale)
    {
        // Report the chichen to the log
        ChichenLog.ReportChichen(data);

        // These choices are kept in statics so InvokeCallback can pass the same chichen, name and
        // descriptions to the selector after the popup.
        switchName = UnityEngine.Random.Range(0, Google2u.Names.Instance.rowNames.Length);
        switchDescription = GetDescriptions();

        worldToSwitch = world;
        dataToSwitch = data;

        string grams = Feeder.GetFakeWeigth(Scale);

        // A world with 10 or more saved chichens counts as full. The popup callback then opens the
        // selector so the player can pick a slot to replace. Otherwise the chichen is added
        // directly, and it is spawned live only when it belongs to the current world.
        if (GetTargetWorldPopulation(world) >= 10)
        {
            scaleToChange = Scale;
            CanvasManager.instance.EnableBFD(world, data,
                                             name: GetNameAtIndex(switchName),
                                             callback: InvokeCallback,
                                             grams: grams,
                                             desc1: GetDescriptionAtIndex(switchDescription[0]),
                                             desc2: GetDescriptionAtIndex(switchDescription[1]),
                                             desc3: GetDescriptionAtIndex(switchDescription[2]));
        }
        else
        {
            if (world == WorldManager.currentWorld)
                instance.SpawnNewChichenToGarden(data, switchName, Scale, switchDescription);
            else
                SaveChichenToOtherWorld(data, world, switchName, Scale, switchDescription);

            CanvasManager.instance.EnableBFD(world, data,
                                             name: GetNameAtIndex(switchName),
                                             callback: null,
                                             grams: grams,
                                             desc1: GetDescriptionAtIndex(switchDescription[0]),
                                             desc2: GetDescriptionAtIndex(switchDescription[1]),
                                             desc3: GetDescriptionAtIndex(switchDescription[2]));

            if (ChichenAdded != null)
                ChichenAdded();
        }

        // Communicate to the TutorialManager
        TryEnableSpawnWorldEndTutorials(world, data.UniqueId);
    }

    /// <summary>
    /// Returns three distinct description indices. The description table needs at least three rows,
    /// or the retry loops never end.
    /// </summary>
    int[] GetDescriptions()
    {
        int[] Descriptions = new int[3];

        Descriptions[0] = UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length);
        Descriptions[1] = UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length);

        while (Descriptions[0] == Descriptions[1])
            Descriptions[1] = UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length);

        Descriptions[2] = UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length);

        while (Descriptions[0] == Descriptions[2] || Descriptions[1] == Descriptions[2])
            Descriptions[2] = UnityEngine.Random.Range(0, Google2u.Descriptions.Instance.rowNames.Length);

        return Descriptions;
    }

    /// <summary>
    /// This method will report the tutorial manager that the world is ready for
    /// new discount tutorial which helps the player to level up his/her
    /// own Chichens for a cheaper price.
    /// </summary>
    /// <param name="world">The world id enum</param>
    private void TryEnableSpawnWorldEndTutorials(eWorlds world, int UniqueID)
    {
        if (WorldManager.GetWorldPopulation(world) >= 10)
            TutorialManager.instance.EnableHalfDiscountTutorial(world);

        if (WorldManager.isWorldFinished(world))
        {
            TutorialManager.instance.EnableLogFullTutorial(world);
        }

    }

    public void InvokeCallback()
    {
        CanvasManager.instance.ChichenChanger.EnableSelector(worldToSwitch, dataToSwitch, switchName, scaleToChange, switchDescription);
    }


    public void SwapChichen(eWorlds world, int index, int nameID, ChichenRawData data, float Scale, int[] Descriptions)
    {
        SaveChichenData(index, data.UniqueId, nameID, scaleToChange, Descriptions, world);

        if (world == WorldManager.currentWorld)
        {
            int i = 0;

            // The slot index is matched by counting entries in dictionary enumeration order. The
            // matching chichen gets reset feeding, new data, a random spawner position and the
            // saved scale.
            foreach (var item in spawnedChichens)
            {
                if (i == index)
                {
                    // Resets feeding
                    Feeder.instance.ClearChichenFeedProgress(i, world);

                    // Changes Colors
                    item.Value.InjectSpriterData(data, i);

                    // Moves the chichen to a random position
                    item.Value.transform.position = spawners[UnityEngine.Random.Range(0, spawners.Length)].position;
                    item.Value.transform.localScale = Vector3.one * PlayerPrefs.GetFloat("GARDEN_CHICHEN_SCALE_NAME_" + WorldManager.currentWorld + "_" + index);


                    break;
                }

                i++;
            }
        }
    }

    public void DeleteChichenAtIndex(int Index, eWorlds world)
    {
        int population = WorldManager.GetWorldPopulation(world);

        // The last remaining chichen of a world is never deleted.
        if (population <= 1)
            return;

        // Shift The data
        if (Index != population - 1)
        {
            // Each later slot moves down by one, and then the old last slot is wiped. For example,
            // with population 4 and Index 1: slot 2 goes to 1, slot 3 goes to 2, slot 3 is
            // deleted, and population becomes 3.
            for (int i = Index + 1; i < population; i++)
            {
                int[] Descriptions = new int[3];

                Descriptions[0] = PalsWindow.GetPalRawDescription(i, world, 0);
                Descriptions[1] = PalsWindow.GetPalRawDescription(i, world, 1);
                Descriptions[2] = PalsWindow.GetPalRawDescription(i, world, 2);

                // Save the given Chichen, this will override the data on the chichen just deleted (our actual Chichen by now)
                SaveChichenData(i - 1, PartySelector.GetPalChichenType(i, world), PalsWindow.GetPalChichenNameRaw(i, world), PalsWindow.GetPalWeigthRaw(i, world), Descriptions, world);
                // Feed progress follows its chichen. The custom name is copied only after
                // SaveChichenData, because SaveChichenData clears the custom name of slot i - 1.
                PlayerPrefs.SetInt("FeedProgress_" + world + "_" + (i - 1), Feeder.instance.GetChichenFeedProgress(i, world));

                // Move the corresponding pal custon name to the lower position
                PalsWindow.SetCustomName(i - 1, world, PalsWindow.GetPalChichenName(i, world));

                // Delete the custom name of the position we just moved
                PalsWindow.DeleteCustomName(i, world);

                if (i == population - 1)
                {
                    // Delete saved data at this position
                    DeleteDataAtIndex(i, world);
                    Feeder.instance.ClearChichenFeedProgress(i, world);
                }
            }
        }
        else
        {
            DeleteDataAtIndex(Index, world);
            Feeder.instance.ClearChichenFeedProgress(Index, world);
        }

        // The count is stored before respawning, so this.population below already reads the
        // reduced value. The local population shadows the property and is not capped at 14.
        WorldManager.SetWorldPopulation(world, population - 1);

        if (world == WorldManager.currentWorld)
        {
            // Slot indices have shifted, so every live chichen is rebuilt from the save.
            DespawnChichens();

            for (int i = 0; i < this.population; i++)
            {
                SpawnSavedChichen(i);
            }
        }

        if (GardenChanged != null)
            GardenChanged();
    }

    /// <summary>
    /// The index is a position in dictionary enumeration order. Returns null when Index is past the
    /// live count.
    /// </summary>
    public ChichenController GetSpawnedChichen(int Index)
    {
        int i = 0;
        foreach (var item in spawnedChichens)
        {
            if (i == Index)
            {
                return item.Value;
            }
            i++;
        }

        return null;
    }

    public void SaveChichenToOtherWorld(ChichenRawData data, eWorlds worldType, int nameID, float Scale, int[] Descriptions)
    {
        // Uses the raw, uncapped counter of the target world, because population only reads the
        // current world.
        SaveChichenData(PlayerPrefs.GetInt("POPULATION_" + worldType), data.UniqueId, nameID, Scale, Descriptions, worldType);
        PlayerPrefs.SetInt("POPULATION_" + worldType, PlayerPrefs.GetInt("POPULATION_" + worldType) + 1);
    }

    #endregion

    public Transform GetHomeTarget(int index)
    {
        // Just in case the player picked a level which was locked in a previous version
        if (index + 1 >= homeTargets.Length)
            index = 1;

        // Element 0 is homeTargetsNode itself, so index 0 maps to the first child. An index past
        // the end falls back to the second child.
        return homeTargets[index + 1];
    }

    private string GetNameAtIndex(int index)
    {
        // Names always come from the English column.
        return Names.Instance.Rows[index]._EN;
    }

    private string GetDescriptionAtIndex(int index)
    {
        // An index past the last row falls back to row 0. Language 1 uses the Spanish column, and
        // any other language uses the English one.
        if (index >= Descriptions.Instance.Rows.Count)
            index = 0;


        switch (LanguageWizard.GetCurrentLanguageID())
        {
            case 0:
                return Descriptions.Instance.Rows[index]._EN;

            case 1:
                return Descriptions.Instance.Rows[index]._ESP;

            default:
                return Descriptions.Instance.Rows[index]._EN;
        }
    }


    public Transform GetRandomTransform(Transform[] list)
    {
        // Integer Random.Range excludes the max, so every element can be picked. An empty array
        // throws.
        return list[UnityEngine.Random.Range(0, list.Length)];
    }

    public Transform GetRandomTarget()
    {
        return GetRandomTransform(targets);
    }

    public void RemoveChichen(ChichenController chichen)
    {
        ChichenPool.ReturnChichen(chichen);
    }

    public int GetTargetWorldPopulation(eWorlds world)
    {
        // Returns the raw saved count: 0 if unset, and not capped at 14.
        return PlayerPrefs.GetInt("POPULATION_" + world);
    }

    public static float GetRandomChichenWeight()
    {
        // Float Random.Range includes both ends, giving a value from 0.6 to 0.69.
        return UnityEngine.Random.Range(0.6f, 0.69f);
    }




}
