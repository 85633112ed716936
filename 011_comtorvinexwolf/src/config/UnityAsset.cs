/*
 * Wraps a UnityAssetTO, passing id and path straight through and resolving the bundle id to a
 * UnityAssetBundle through GameConfig on every read. UnityAssetTO defaults bundle to "extra", so
 * an asset read without a bundle field still triggers a lookup for that id.
 */
namespace com.torvinex.wolf.config
{
	public class UnityAsset
	{
		protected GameConfig root;
		public UnityAssetTO unityAssetTO;
		
		protected UnityAsset( GameConfig root, UnityAssetTO unityAssetTO )
		{
			this.root = root;
			this.unityAssetTO = unityAssetTO;
		}
		
		public string id
		{
			get { return unityAssetTO.id; }
		}

		public string path
		{
			get { return unityAssetTO.path; }
		}

		public UnityAssetBundle bundle
		{
			get { return unityAssetTO.bundle == null ? null : root.GetUnityAssetBundleById( unityAssetTO.bundle );  }
		}

		public static UnityAsset CreateStub( GameConfig root, UnityAssetTO unityAssetTO )
		{
			return new UnityAsset( root, unityAssetTO );
		}
		
		public void Populate( UnityAssetTO unityAssetTO )
		{
			this.unityAssetTO = unityAssetTO;
		}
	}
	
}
