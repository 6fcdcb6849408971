/// <summary>
/// Roar power events. The values are stored as the data of ReplayEvent.ROAR records, so they must
/// not change: 0 starts a roar, 1 ends it on release, 2 ends it on a bounce pad, 3 resets the
/// charges on landing, 4 and 5 switch the roar blur on and off.
/// </summary>
public enum RoarEvent {
    ACTIVATE = 0,
    DEACTIVATE = 1,
    DEACTIVATE_BOUNCE = 2,
    GROUNDED = 3,
    BLUR_ACTIVATE = 4,
    BLUR_DEACTIVATE = 5
}
