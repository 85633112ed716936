/// <summary>
/// String tag constants for entities; it defines only the hidden tag.
/// </summary>
public static class EntityTags
{
    public const string Hidden = "hidden";
}
