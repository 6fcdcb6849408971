/// <summary>
/// Lists fifteen event kinds numbered zero to fourteen; an unset field defaults to FIRE1.
/// </summary>
public enum ReplayEvent
{
    FIRE1,
    FIRE2,
    GRAVITY_POWER,
    PICKUP,
    PICKUP_PROJECTILE,
    TRIGGER,
    RING_TRIGGER,
    GHOST_PLATFORM_DESTROY,
    SPAWNED_PLATFORM_DESTROY,
    CRACKED_DESTROY,
    ON_LAND,
    UNGROUND,
    FLIP,
    ROAR,
    ROCKET
}
