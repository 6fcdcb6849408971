/// <summary>
/// State of a RingTrigger. The level editor's "startActive" is cast to it, so INACTIVE is 0 and
/// ACTIVE is 1.
/// </summary>
public enum TriggerState {
    INACTIVE,
    ACTIVE,
    TRIGGERED
}
