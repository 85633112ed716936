/*
 * Pairs a NewsFeedTemplateTO with the shared GameConfig root and turns its two prefab ids into
 * UnityAsset objects on demand; Populate only swaps the held message.
 */
namespace com.torvinex.wolf.config
{
	public class NewsFeedTemplate
	{
		protected GameConfig root;
		
		public NewsFeedTemplateTO newsFeedTemplateTO;
		
		protected NewsFeedTemplate(GameConfig root, NewsFeedTemplateTO newsFeedTemplateTO)
		{
			this.root = root;
			this.newsFeedTemplateTO = newsFeedTemplateTO;
		}
		
		public string id {
			get { return newsFeedTemplateTO.id; }
		}
		
		public UnityAsset feedPrefab {
			// Only a null id short-circuits to null; any other value is looked up through root on
			// every read, and nothing is cached here.
			get { return newsFeedTemplateTO.feedPrefab == null ? null
						: root.GetUnityAssetById(newsFeedTemplateTO.feedPrefab); }
		}
		
		public UnityAsset alertPrefab {
			get { return newsFeedTemplateTO.alertPrefab == null ? null
						: root.GetUnityAssetById(newsFeedTemplateTO.alertPrefab); }
		}
		
		
		public static NewsFeedTemplate CreateStub(GameConfig root, NewsFeedTemplateTO newsFeedTemplateTO)
		{ return new NewsFeedTemplate (root, newsFeedTemplateTO); }
		
		public void Populate(NewsFeedTemplateTO newsFeedTemplateTO)
		{
			this.newsFeedTemplateTO = newsFeedTemplateTO;
		}
	}
}
