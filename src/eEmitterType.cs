/// <summary>
/// Tap and level-up emitters; the value indexes GameEmmiterController.emitters.
/// </summary>
public enum eEmitterType
{
    RegularTap,
    StaminaTap,
    GoldTap,
    LevelUpParticle,
    HeartParticle,
}
