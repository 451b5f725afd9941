/// <summary>
/// Menu alert badges; the value indexes CanvasManager's alerts array.
/// </summary>
public enum eMenuAlerts
{
    Party,
    Log,
    MainMenu,
}
