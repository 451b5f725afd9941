/// <summary>
/// How rare a weapon is (WeaponScriptableData.rarity).
/// </summary>
public enum eWeaponRarity
{
    common,
    uncommon,
    rare,
    epic,
}
