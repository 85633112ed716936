/// <summary>
/// Entity tag enum with two values: Global, which is the default, and Attack.
/// </summary>
public enum EntityTag
{
    Global,
    Attack
}
