/// <summary>
/// A two-value enum whose default, zero, is SolidSource, its first member.
/// </summary>
public enum AEFootageType
{
    SolidSource,
    FileSource
}
