/*
 * Holds a ResourceDropCloneTO for the game config but exposes none of its fields as properties.
 * Callers read dropCondition and dropAmount from the public resourceDropCloneTO field.
 */
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResourceDropClone
	{
        protected GameConfig root;
        public ResourceDropCloneTO resourceDropCloneTO;

        protected ResourceDropClone(GameConfig root, ResourceDropCloneTO resourceDropCloneTO)
		{
			this.root = root;
			this.resourceDropCloneTO = resourceDropCloneTO;
		}


        /// <summary>
        /// ResourceDropEventClone.Populate calls this once per drop record.
        /// </summary>
        public static ResourceDropClone CreateAndPopulate(GameConfig root, ResourceDropCloneTO resourceDropCloneTO)
        {
            ResourceDropClone that = new ResourceDropClone(root, resourceDropCloneTO);

            that.Populate(resourceDropCloneTO);

            return that;
        }

		public void Populate (ResourceDropCloneTO resourceDropCloneTO)
		{
			this.resourceDropCloneTO = resourceDropCloneTO;
		}
	}
}
