/// <summary>
/// Player stats that UserStats.UseStat reads.
/// </summary>
public enum StatType
{
    eggnergy,
    strength,
}
