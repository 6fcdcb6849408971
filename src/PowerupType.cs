/// <summary>
/// Lists eight powerup values; the default value, zero, is NONE.
/// </summary>
public enum PowerupType
{
    NONE,
    GRAVITY,
    TELEPORT,
    SPAWNING_PLATFORM,
    SPLIT,
    ROCKET,
    ROAR,
    FLIP
}
