/// <summary>
/// Kinds of room in a path. The value indexes RoomPath's weight and diminisher arrays (8 each)
/// and RoomData.initializers; Normal is 0, the fallback of RoomTable and RoomData.InitRoom.
/// </summary>
public enum eRoomType
{
    Normal,
    Treasure,
    Stamina,
    Elite,
    Shop,
    Upgrade,
    Mystery,
    Boss,
}
