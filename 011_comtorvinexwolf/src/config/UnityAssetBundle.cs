/*
 * Wraps a UnityAssetBundleTO, exposing four of its values directly and resolving parent to another
 * UnityAssetBundle through GameConfig at read time. Populate swaps the transfer object without
 * touching root.
 */
namespace com.torvinex.wolf.config
{
	public class UnityAssetBundle
	{
		protected GameConfig root;
		public UnityAssetBundleTO unityAssetBundleTO;
		
		protected UnityAssetBundle( GameConfig root, UnityAssetBundleTO unityAssetBundleTO )
		{
			this.root = root;
			this.unityAssetBundleTO = unityAssetBundleTO;
		}
		
		public string id
		{
			get { return unityAssetBundleTO.id; }
		}

		public bool coreAndroid
		{
			get { return unityAssetBundleTO.coreAndroid; }
		}

		public int autoDownloadPriority
		{
			get { return unityAssetBundleTO.autoDownloadPriority; }
		}

		public bool canUnload
		{
			get { return unityAssetBundleTO.canUnload; }
		}

		/// <summary>
		/// Only a null parent id returns null directly, while the empty default is handed to
		/// GetUnityAssetBundleById like any other id. Each read follows the chain one level, so
		/// walking up to the top calls the lookup once per ancestor.
		/// </summary>
		public UnityAssetBundle parent
		{
			get { return unityAssetBundleTO.parent == null ? null : root.GetUnityAssetBundleById( unityAssetBundleTO.parent );  }
		}

		public static UnityAssetBundle CreateStub( GameConfig root, UnityAssetBundleTO unityAssetBundleTO )
		{
			return new UnityAssetBundle( root, unityAssetBundleTO );
		}
		
		public void Populate( UnityAssetBundleTO unityAssetBundleTO )
		{
			this.unityAssetBundleTO = unityAssetBundleTO;
		}
	}
	
}
