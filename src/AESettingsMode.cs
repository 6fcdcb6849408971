/// <summary>
/// Selects one of two modes; the default value, zero, resolves to Simple.
/// </summary>
public enum AESettingsMode
{
    Simple,
    Advanced
}
