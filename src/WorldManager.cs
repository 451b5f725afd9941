/*
 * Gives static access to per-world data: WorldData assets loaded from Resources under "Worlds/"
 * plus the world's enum name, cached badge and corner sprites, display colors and names, and
 * unlock and population values kept in PlayerPrefs. currentWorldData follows WorldSelector's
 * current world and is loaded lazily. GetWorldData loads other worlds into a separate slot.
 */
using UnityEngine;

public static class WorldManager
{

    public static int[] WorldsPopulationLimit = new int[4] { 10, 10, 10, 10};

    public static eWorlds currentWorld { get { return WorldSelector.currentWorld; } }
    static WorldData _currentWorldData;
    /// <summary>
    /// Loads on first read; after a world change it still holds the old world until LoadData runs.
    /// </summary>
    public static WorldData currentWorldData
    {
        get
        {
            if (_currentWorldData == null)
            { LoadData(); }
            return _currentWorldData;
        }
    }

    public delegate int LevelDelegate();

    public delegate void LevelEvent(int value);
    public static LevelEvent levelChanged;

    static string[] WorldColors = new string[] { "#94E94DFF", "#E5BC6AFF", "#5A6BBBFF", "#FFDD77FF", "#EE22BBFF", "#F65996FF", "#92F5BDFF", "#51FFFFFF", "#FF440AFF", "#51FFFFFF" };
    public static Color GetWorldColor(eWorlds world)
    {
        Color c;
        // Indexed by the world's enum value, with colors written as #RRGGBBAA.
        ColorUtility.TryParseHtmlString(WorldColors[(int)world], out c);
        return c;
    }

    public static int GetLevelGoldDrop()
    {
        return currentWorldData.GoldRange.GetRandomInRange();
    }

    public static int GetChichenHP()
    {
        // Fixed at 999 for every world.
        return 999;
    }


    public static void LoadData()
    {
        if (_currentWorldData != null)
        {
            Resources.UnloadAsset(_currentWorldData);
        }
        // The previous asset is unloaded first, so references to the old currentWorldData should
        // not be kept.
        _currentWorldData = Resources.Load<WorldData>("Worlds/" + currentWorld);
    }

    static WorldData _LoadedData;

    /// <summary>
    /// Shares one slot: each call unloads the asset from the previous call, so keep the result only
    /// until the next call. The current world's asset, which currentWorldData holds, stays loaded.
    /// </summary>
    public static WorldData GetWorldData(eWorlds WorldToLoad)
    {
        if (_LoadedData != null && _LoadedData != _currentWorldData)
        {
            Resources.UnloadAsset(_LoadedData);
        }

        // For example, GetWorldData(eWorlds.Caves) loads "Worlds/Caves".
        _LoadedData = Resources.Load<WorldData>("Worlds/" + WorldToLoad);
        return _LoadedData;
    }

    public static void LoadNewWorld(eWorlds newWorld, bool resetHistory = false)
    {
        // Loads data for WorldSelector's current world, not for newWorld, so the selector must
        // already point at the new world; newWorld is only recorded in the history.
        LoadData();
        AddWorldToHistory(newWorld);
    }

    public static eWorlds[] playedWorlds = new eWorlds[6];
    static int lastWorldIndex = 0;
    private static void AddWorldToHistory(eWorlds world)
    {
        // Records at most six worlds; later calls are ignored.
        if (lastWorldIndex < playedWorlds.Length)
        {
            playedWorlds[lastWorldIndex] = world;
            lastWorldIndex++;
        }
    }

    static Sprite[] WorldBadges = new Sprite[9];
    static Sprite[] WorldCorners = new Sprite[9];
    static string[] WorldResourceName = new string[10]{"forest-log", "caves-log", "dungeon-log", "temple-log", "darkness-log", "delusion-log", "lab-log" , "ice-log","inferno-log", "none"};
    static string[] WorldCornersResources = new string[10] {"corner-forest", "corner-caves", "corner-dungeon", "corner-temple", "corner-darkness", "corner-delusion", "corner-lab" , "corner-ice", "corner-inferno", "none" };

    public static Sprite GetWorldBadge(eWorlds world)
    {
        // Loaded on first request and cached per world index.
        if (WorldBadges[(int)world] == null)
        {
            WorldBadges[(int)world] = Resources.Load<Sprite>("WorldsBadges/"+ WorldResourceName[(int)world]);
        }
        return WorldBadges[(int)world];
    }

    public static Sprite GetWorldCorner(eWorlds world)
    {
        if (WorldCorners[(int)world] == null)
        {
            WorldCorners[(int)world] = Resources.Load<Sprite>("WorldsCorners/"+ WorldCornersResources[(int)world]);
        }
        return WorldCorners[(int)world];
    }

    public static eWorlds GetNextWord(eWorlds iWorld)
    {
        int next = ((int)iWorld) + 1;
        // Counts enum names, so values are taken to run 0..N-1, and the last value, N-1, wraps to
        // 0.
        if (next >= System.Enum.GetNames(typeof(eWorlds)).Length)
        {
            next = 0;
        }
        return (eWorlds)next;
    }

    public static bool isWorldUnlocked(eWorlds world)
    {
        // Forest counts as unlocked without a key; others need a key such as
        // "WORLDUNLOCKED_Caves".
        if (world == eWorlds.Forest)
        {
            return true;
        }
        return PlayerPrefs.HasKey("WORLDUNLOCKED_" + world.ToString());
    }

    public static void UnlockWorld(eWorlds world)
    {
        PlayerPrefs.SetInt("WORLDUNLOCKED_" + world.ToString(),1);
    }

    public static int GetWorldPopulation(eWorlds world)
    {
        // Worlds never set read 0.
        return PlayerPrefs.GetInt("POPULATION_" + world);
    }

    public static void SetWorldPopulation(eWorlds world, int newpopulation)
    {
        PlayerPrefs.SetInt("POPULATION_" + world, newpopulation);
    }


    public static bool isWorldFinished(eWorlds world)
    {
        // Goes through GetWorldData, so it unloads any asset an earlier GetWorldData call
        // returned, unless it is the current world's.
        WorldData data = WorldManager.GetWorldData(world);
        // Starts at index 1, so entry 0 is not checked, and a list of zero or one entry counts as
        // finished.
        for (int i = 1; i < data.chichensOnLevel.Count; i++)
        {
            if (!ChichenLog.isChichenUnlocked(data.chichensOnLevel[i].UniqueId))
            {
                return false;
            }
        }
        return true;
    }

    public static string GetWorldName(eWorlds world)
    {
        switch (world)
        {
            case eWorlds.Forest:
                return LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.world_forest);
            case eWorlds.Caves:
                return LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.world_caves);
            case eWorlds.Dungeon:
                return LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.world_dungeon);
            case eWorlds.Temple:
                return LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.world_temple);
            // Worlds beyond the four named ones show the forest name.
            default:
                return LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.world_forest);
        }
    }

}
