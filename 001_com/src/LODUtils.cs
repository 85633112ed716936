/// <summary>
/// Names of the level-of-detail variants of an asset bundle: the high variant has the bundle's own
/// name and the low variant has Constants.RESOURCES_LOW_LOD_PREFIX ("_low") appended, e.g. "core"
/// and "core_low". Built-in assets live under Resources/Managed/&lt;that name&gt;/.
/// </summary>
public static class LODUtils
{
    public static string FormatForLOD(string bundleId, ELODLevel lod)
    {
        if (lod == ELODLevel.Low)
        {
            return bundleId + Constants.RESOURCES_LOW_LOD_PREFIX;
        }
        return bundleId;
    }

    public static string ToString(ELODLevel lod)
    {
        return lod.ToString();
    }
}
