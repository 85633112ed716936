/*
 * Wrapper over a ScalingSpriteTO. The id is read live, the sprite id is resolved through
 * GameConfig on each read, and the nested bounds are copied into a Bounds object when Populate
 * runs. CreateStub leaves bounds null until Populate is called.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ScalingSprite
	{
        protected GameConfig root;
        public ScalingSpriteTO scalingSpriteTO;

        /// <summary>
        /// Set only by Populate; the bounds getter returns this object, not a live view of the TO.
        /// </summary>
        private Bounds _bounds;

        protected ScalingSprite(GameConfig root, ScalingSpriteTO scalingSpriteTO)
		{
			this.root = root;
			this.scalingSpriteTO = scalingSpriteTO;
		}

        // scalingSpriteTO.id
        public string id
        {
			get { return scalingSpriteTO.id; }
        }

        // scalingSpriteTO.sprite
        public UnityAsset sprite
        {
            get { return scalingSpriteTO.sprite == null ? null :
			                    root.GetUnityAssetById(scalingSpriteTO.sprite); }
        }

        // scalingSpriteTO.bounds
        public Bounds bounds
        {
            get { return _bounds; }
        }

        public static ScalingSprite CreateStub(GameConfig root, ScalingSpriteTO scalingSpriteTO)
        {
            return new ScalingSprite(root, scalingSpriteTO);
        }

        /// <summary>
        /// Unlike CreateStub, this builds bounds straight away from the record passed in.
        /// </summary>
        public static ScalingSprite CreateAndPopulate(GameConfig root, ScalingSpriteTO scalingSpriteTO)
        {
            ScalingSprite that = new ScalingSprite(root, scalingSpriteTO);

            that.Populate(scalingSpriteTO);

            return that;
        }

		public void Populate (ScalingSpriteTO scalingSpriteTO)
		{
			this.scalingSpriteTO = scalingSpriteTO;

            // When the new record has no bounds, the previous _bounds is kept. When bounds are
            // present, a fresh stub is made each time.
            if (scalingSpriteTO.bounds != null)
                _bounds = Bounds.CreateStub(root, scalingSpriteTO.bounds);

            if (_bounds != null)
                _bounds.Populate(scalingSpriteTO.bounds);
		}
	}
}
