/*
 * Wrapper over a ResourceDropEventCloneTO. Scalar fields are read live from the TO, the visual and
 * requirement ids are resolved through GameConfig on each read, and the drop list is turned into
 * ResourceDropClone objects when Populate runs. CreateStub leaves drops null, so callers must call
 * Populate before reading it.
 */
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResourceDropEventClone
	{
        protected GameConfig root;
        public ResourceDropEventCloneTO resourceDropEventCloneTO;

        /// <summary>
        /// Public and built only in Populate. After a Populate it has the same length and order as
        /// the TO's drops array; for example, three drop records give three wrappers.
        /// </summary>
        public ResourceDropClone[] drops;

        protected ResourceDropEventClone(GameConfig root, ResourceDropEventCloneTO resourceDropEventCloneTO)
		{
			this.root = root;
			this.resourceDropEventCloneTO = resourceDropEventCloneTO;
		}

        // resourceDropEventCloneTO.id
        public string id
        {
			get { return resourceDropEventCloneTO.id; }
        }

        // resourceDropEventCloneTO.startTime
        public ulong startTime
        {
			get { return resourceDropEventCloneTO.startTime; }
        }

        // resourceDropEventCloneTO.dropEndTime
        public ulong dropEndTime
        {
			get { return resourceDropEventCloneTO.dropEndTime; }
        }

        // resourceDropEventCloneTO.endTime
        public ulong endTime
        {
			get { return resourceDropEventCloneTO.endTime; }
        }

        // resourceDropEventCloneTO.resourceType
        public ResourceType resourceType
        {
			get { return resourceDropEventCloneTO.resourceType; }
        }

        // resourceDropEventCloneTO.name
        public string name
        {
			get { return resourceDropEventCloneTO.name; }
        }

        // resourceDropEventCloneTO.customResourceVisual
        public ResourceVisual customResourceVisual
        {
            get { return resourceDropEventCloneTO.customResourceVisual == null ? null :
			                    root.GetResourceVisualById(resourceDropEventCloneTO.customResourceVisual); }
        }

        // resourceDropEventCloneTO.dropRequirement
        public RequirementTemplate dropRequirement
        {
            get { return resourceDropEventCloneTO.dropRequirement == null ? null :
			                    root.GetRequirementById(resourceDropEventCloneTO.dropRequirement); }
        }

        public static ResourceDropEventClone CreateStub(GameConfig root, ResourceDropEventCloneTO resourceDropEventCloneTO)
        {
            return new ResourceDropEventClone(root, resourceDropEventCloneTO);
        }

		public void Populate (ResourceDropEventCloneTO resourceDropEventCloneTO)
		{
			this.resourceDropEventCloneTO = resourceDropEventCloneTO;

            // A record built in code, or read without drops, has an empty array here. That gives a
            // zero-length drops, not null.
            ResourceDropCloneTO[] drops_toList = resourceDropEventCloneTO.drops;
            // If the TO's array is null, the previous drops array is left as it was.
            if (drops_toList != null)
            {
                int drops_count = drops_toList.Length;
                this.drops = new ResourceDropClone[drops_count];
                for (int drops_i = 0; drops_i < drops_count; drops_i++) {
                    // Each wrapper is built and populated at once, and shares this object's
                    // GameConfig root.
                    this.drops[drops_i] = ResourceDropClone.CreateAndPopulate(this.root, drops_toList[drops_i]);
                }
            }
		}
	}
}
