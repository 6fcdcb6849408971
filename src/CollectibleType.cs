/// <summary>
/// Lists three values; the default, zero, is NONE, the first member.
/// </summary>
public enum CollectibleType
{
    NONE,
    TAUNT,
    SPEED_CAPSULE
}
