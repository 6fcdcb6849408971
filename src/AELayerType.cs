/// <summary>
/// A two-value layer enum; an unassigned field defaults to COMPOSITION, value zero.
/// </summary>
public enum AELayerType
{
    COMPOSITION,
    FOOTAGE
}
