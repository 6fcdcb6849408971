/// <summary>
/// A two-value blending enum; an unassigned field defaults to NORMAL, value zero.
/// </summary>
public enum AELayerBlendingType
{
    NORMAL,
    ADD
}
