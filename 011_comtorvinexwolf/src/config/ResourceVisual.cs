/*
 * Read-only wrapper over a ResourceVisualTO. On every read it resolves three asset ids through
 * GameConfig: icon and image as UnityAsset, tutorialSlide as TutorialSlide.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResourceVisual
	{
        protected GameConfig root;
        public ResourceVisualTO resourceVisualTO;

        protected ResourceVisual(GameConfig root, ResourceVisualTO resourceVisualTO)
		{
			this.root = root;
			this.resourceVisualTO = resourceVisualTO;
		}

        // resourceVisualTO.id
        public string id
        {
			get { return resourceVisualTO.id; }
        }

        // resourceVisualTO.name
        public string name
        {
			get { return resourceVisualTO.name; }
        }

        // resourceVisualTO.icon
        public UnityAsset icon
        {
            // Each of these getters checks only for null. A "" default is still passed to the
            // lookup, and nothing is cached between reads.
            get { return resourceVisualTO.icon == null ? null :
			                    root.GetUnityAssetById(resourceVisualTO.icon); }
        }
        // resourceVisualTO.image
        public UnityAsset image
        {
            get { return resourceVisualTO.image == null ? null :
			                    root.GetUnityAssetById(resourceVisualTO.image); }
        }
        // resourceVisualTO.tutorialSlide
        public TutorialSlide tutorialSlide
        {
            get { return resourceVisualTO.tutorialSlide == null ? null :
			                    root.GetTutorialSlideById(resourceVisualTO.tutorialSlide); }
        }

        /// <summary>
        /// The only factory. The constructor stores the TO, so getters work at once and Populate
        /// just replaces it.
        /// </summary>
        public static ResourceVisual CreateStub(GameConfig root, ResourceVisualTO resourceVisualTO)
        {
            return new ResourceVisual(root, resourceVisualTO);
        }

		public void Populate (ResourceVisualTO resourceVisualTO)
		{
			this.resourceVisualTO = resourceVisualTO;
		}
	}
}
