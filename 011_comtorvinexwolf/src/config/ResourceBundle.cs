/*
 * Wrapper over a ResourceBundleTO that mixes two access styles. Scalar fields and the uiImage id
 * are read from the current TO on demand, while the nested cost is copied into a Resource object
 * only when Populate runs. CreateStub does not build that Resource, so cost stays null until
 * Populate is called.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResourceBundle
	{
        protected GameConfig root;
        public ResourceBundleTO resourceBundleTO;

        /// <summary>
        /// Built by Populate from resourceBundleTO.cost. The cost getter returns this object, not a
        /// live view of the TO.
        /// </summary>
        private Resource _cost;

        protected ResourceBundle(GameConfig root, ResourceBundleTO resourceBundleTO)
		{
			this.root = root;
			this.resourceBundleTO = resourceBundleTO;
		}

        // resourceBundleTO.id
        public string id
        {
			get { return resourceBundleTO.id; }
        }

        // resourceBundleTO.type
        public ResourceType type
        {
			get { return resourceBundleTO.type; }
        }

        // resourceBundleTO.percentageFill
        public float percentageFill
        {
			get { return resourceBundleTO.percentageFill; }
        }

        // resourceBundleTO.absoluteAmount
        public int absoluteAmount
        {
			get { return resourceBundleTO.absoluteAmount; }
        }

        // resourceBundleTO.name
        public string name
        {
			get { return resourceBundleTO.name; }
        }

        // resourceBundleTO.cost
        public Resource cost
        {
            get { return _cost; }
        }
        // resourceBundleTO.uiImage
        public ScalingSprite uiImage
        {
            get { return resourceBundleTO.uiImage == null ? null :
			                    root.GetScalingSpriteById(resourceBundleTO.uiImage); }
        }

        public static ResourceBundle CreateStub(GameConfig root, ResourceBundleTO resourceBundleTO)
        {
            return new ResourceBundle(root, resourceBundleTO);
        }

		/// <summary>
		/// If the new record has no cost, the earlier _cost is cleared, so a repopulate does not
		/// leave a stale cost in place.
		/// </summary>
		public void Populate (ResourceBundleTO resourceBundleTO)
		{
			this.resourceBundleTO = resourceBundleTO;

            // A new stub is made on every Populate rather than reusing the old one. A Resource
            // handed out earlier therefore keeps pointing at the former cost record.
            if (resourceBundleTO.cost != null)
                _cost = Resource.CreateStub(root, resourceBundleTO.cost);
            else
                _cost = null;

            if (_cost != null)
                _cost.Populate(resourceBundleTO.cost);
		}
	}
}
