/// <summary>
/// Pop-up notifications GamePopUps can show or hide.
/// </summary>
public enum eGamePopNotifications
{
    promotion,
}
