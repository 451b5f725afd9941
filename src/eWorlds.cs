/// <summary>
/// The garden worlds, in travel order. The value indexes SoundManager.worldClips (one ambience
/// clip each), WorldManager's colour, badge and corner arrays and GameDoor.doorSprites; the name
/// is the world's data path (Resources/Worlds/<name>) and part of its PlayerPrefs keys.
/// </summary>
public enum eWorlds
{
    Forest,
    Caves,
    Dungeon,
    Temple,
    Backyard,
}
