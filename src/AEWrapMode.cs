/// <summary>
/// Chooses between Once and Loop; the default value, zero, gives Once.
/// </summary>
public enum AEWrapMode
{
    Once,
    Loop
}
