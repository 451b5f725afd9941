/// <summary>
/// Counted game events; the value indexes GameCounter.counts.
/// </summary>
public enum eGameCount
{
    chichenTap,
    goldFound,
}
