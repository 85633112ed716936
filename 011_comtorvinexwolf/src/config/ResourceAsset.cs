/*
 * Wrapper over a ResourceAssetTO. It returns the resource type as stored and looks up the sprite
 * asset by its string id in GameConfig each time uiSprite is read.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResourceAsset
	{
        protected GameConfig root;
        public ResourceAssetTO resourceAssetTO;

        protected ResourceAsset(GameConfig root, ResourceAssetTO resourceAssetTO)
		{
			this.root = root;
			this.resourceAssetTO = resourceAssetTO;
		}

        // resourceAssetTO.type
        public ResourceType type
        {
			get { return resourceAssetTO.type; }
        }

        // resourceAssetTO.uiSprite
        public UnityAsset uiSprite
        {
            // Nothing is cached: two reads make two GetUnityAssetById calls. The "" default passes
            // the null check and is looked up like any other id.
            get { return resourceAssetTO.uiSprite == null ? null :
			                    root.GetUnityAssetById(resourceAssetTO.uiSprite); }
        }

        public static ResourceAsset CreateAndPopulate(GameConfig root, ResourceAssetTO resourceAssetTO)
        {
            ResourceAsset that = new ResourceAsset(root, resourceAssetTO);

            that.Populate(resourceAssetTO);

            return that;
        }

		public void Populate (ResourceAssetTO resourceAssetTO)
		{
			this.resourceAssetTO = resourceAssetTO;
		}
	}
}
