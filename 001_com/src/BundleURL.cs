
/// <summary>
/// Data record holding an id, a URL, a LOD level and optional size text.
/// </summary>
public class BundleURL
{
    public string id;
    public string url;
    public ELODLevel lod;
    public string size = null;

    public BundleURL()
    {
    }
}
