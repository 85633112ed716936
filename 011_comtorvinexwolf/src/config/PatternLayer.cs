/*
 * Pairs a PatternLayerTO with the shared GameConfig root, exposing its id and resolving its image
 * id to a UnityAsset through root on each read; Populate just replaces the held message.
 */
namespace com.torvinex.wolf.config
{
	public class PatternLayer
	{
		protected GameConfig root;
		
		public PatternLayerTO patternLayerTO;
		
		protected PatternLayer(GameConfig root, PatternLayerTO patternLayerTO)
		{
			this.root = root;
			this.patternLayerTO = patternLayerTO;
		}
		
		public string id {
			get { return patternLayerTO.id; }
		}
		
		public UnityAsset image {
			get { return patternLayerTO.image == null ? null
						: root.GetUnityAssetById(patternLayerTO.image); }
		}
		
		
		public static PatternLayer CreateStub(GameConfig root, PatternLayerTO patternLayerTO)
		{ return new PatternLayer (root, patternLayerTO); }
		
		public void Populate(PatternLayerTO patternLayerTO)
		{
			this.patternLayerTO = patternLayerTO;
		}
	}
}
