/// <summary>
/// Lists five axis-set choices; the default value, zero, is None.
/// </summary>
public enum RandomMoveCoordinates
{
    None,
    XY,
    XZ,
    YZ,
    XYZ
}
