/// <summary>
/// Sets explicit values 0 and 666; the default, zero, is the first member, not NONE.
/// </summary>
public enum DLC
{
    DRUNK_SIDE_OF_THE_MOON = 0,
    NONE = 666
}
