/*
 * Mutable wrapper over a ResourceTO. Its setters write through to the TO, so a change is visible
 * to anything else holding that same TO object.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class Resource
	{
        protected GameConfig root;
        public ResourceTO resourceTO;

        protected Resource(GameConfig root, ResourceTO resourceTO)
		{
			this.root = root;
			this.resourceTO = resourceTO;
		}

        // resourceTO.type
        public ResourceType type
        {
			get { return resourceTO.type; }
			set { resourceTO.type = value; }
        }

        // resourceTO.amount
        public int amount
        {
			get { return resourceTO.amount; }
			set { resourceTO.amount = value; }
        }


        public static Resource CreateStub(GameConfig root, ResourceTO resourceTO)
        {
            return new Resource(root, resourceTO);
        }

        /// <summary>
        /// Passes the same TO to the constructor and to Populate. The second assignment stores the
        /// same reference, so the result matches what CreateStub returns.
        /// </summary>
        public static Resource CreateAndPopulate(GameConfig root, ResourceTO resourceTO)
        {
            Resource that = new Resource(root, resourceTO);

            that.Populate(resourceTO);

            return that;
        }

		public void Populate (ResourceTO resourceTO)
		{
			this.resourceTO = resourceTO;
		}
	}
}
