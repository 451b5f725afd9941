/// <summary>
/// How rare a chichen is, from most to least common (see WorldData.EvaluateSeed).
/// </summary>
public enum eChichenRarity
{
    common,
    uncommon,
    rare,
    epic,
}
