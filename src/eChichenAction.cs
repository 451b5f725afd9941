/// <summary>
/// What a chichen is doing. The value indexes ChichenController's action arrays (11 slots):
/// slot 0 is Walk, which ChichenActionWalk always registers, and slot 3 is Pop, which
/// InjectSpriterData interrupts on a pooled chichen. None means "pick one at random".
/// </summary>
public enum eChichenAction
{
    Walk,
    Idle,
    Eat,
    Pop,
    Run,
    Scared,
    Sleep,
    WalkHome,
    None,
}
