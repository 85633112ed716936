/// <summary>
/// Shared string constants for building tags, so callers compare against one spelling instead of
/// repeating literals.
/// </summary>
public static class BuildingTags 
{
    public const string Castle = "castle";
    public const string Wall = "wall";
    public const string NotMovable = "notMovable";
    public const string Rampart = "rampart";
    public const string FallbackManaSink = "fallbackManaSink";
}
