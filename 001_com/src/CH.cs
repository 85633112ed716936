/// <summary>
/// Log channel names.
/// </summary>
public static class CH
{
    public const string tileworld = "tileworld";
}
