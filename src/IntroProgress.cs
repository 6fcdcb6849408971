/// <summary>
/// Lists four stages numbered zero to three; the default is STRIP_NOT_SHOWN.
/// </summary>
public enum IntroProgress
{
    STRIP_NOT_SHOWN,
    ELEVATOR_LOWERING_NOT_SHOWN,
    FLOOR_NOT_MOVED_TO_PORTAL,
    EVERYTHING_SHOWN
}
