/*
 * Named dictionary type that maps each UnityAsset to an int, adding no behaviour of its own.
 */
using com.torvinex.wolf.config;

public class PoolSizeByAsset : System.Collections.Generic.Dictionary<UnityAsset, int>
{
    public PoolSizeByAsset() : base() {}
}
