/*
 * Action variant whose sub-message lists VFX prefab ids; Populate resolves each id through root
 * once and stores the UnityAsset results in vfxPrefabs. BaseAction's Populate runs first, and the
 * typed overload only when the sub-message exists.
 */
namespace com.torvinex.wolf.config
{
		public class SpawnCanvasEnvironmentalVfxAction : BaseAction
		{
	
		public SpawnCanvasEnvironmentalVfxActionTO spawnCanvasEnvironmentalVfxActionTO;
		public UnityAsset[] vfxPrefabs;
		protected	SpawnCanvasEnvironmentalVfxAction (GameConfig root,BaseActionTO _base) : base (root,_base)
		{
		}
		public static SpawnCanvasEnvironmentalVfxAction CreateStub (GameConfig root,BaseActionTO _base)
		{
			return  new SpawnCanvasEnvironmentalVfxAction (root,_base);
		}
		public override void Populate (BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.SpawnCanvasEnvironmentalVfxAction != null) this.Populate (_base.SpawnCanvasEnvironmentalVfxAction);
		}
		public void Populate (SpawnCanvasEnvironmentalVfxActionTO spawnCanvasEnvironmentalVfxActionTO)
		{
			this.spawnCanvasEnvironmentalVfxActionTO = spawnCanvasEnvironmentalVfxActionTO;
			if (spawnCanvasEnvironmentalVfxActionTO.vfxPrefabs != null) 
			{
				int count = spawnCanvasEnvironmentalVfxActionTO.vfxPrefabs.Length;
				this.vfxPrefabs = new UnityAsset[count];
				// Index order is kept: vfxPrefabs[i] is the asset for id i, so three ids give a
				// three-element array, each entry whatever GetUnityAssetById returned.
				for (int i=0;i<count;++i) 
				{
					this.vfxPrefabs[i] = root.GetUnityAssetById (spawnCanvasEnvironmentalVfxActionTO.vfxPrefabs[i]);
				}
			}
		}
	}
}
