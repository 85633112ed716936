/// <summary>
/// Two detail levels, Low and High, with Low as the default value 0.
/// </summary>
public enum ELODLevel
{
    Low,
    High
}
