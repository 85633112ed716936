/*
 * Wraps a ResBarVisibilityTO for the game config. It exposes the resource type as stored and
 * resolves the requirement id through the owning GameConfig on every read, without caching the
 * result.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResBarVisibility
	{
        protected GameConfig root;
        public ResBarVisibilityTO resBarVisibilityTO;

        protected ResBarVisibility(GameConfig root, ResBarVisibilityTO resBarVisibilityTO)
		{
			this.root = root;
			this.resBarVisibilityTO = resBarVisibilityTO;
		}

        // resBarVisibilityTO.type
        public ResourceType type
        {
			get { return resBarVisibilityTO.type; }
        }

        // resBarVisibilityTO.requirement
        public RequirementTemplate requirement
        {
            // The TO's requirement defaults to "", not null, so an unset id still reaches
            // GetRequirementById. Only an explicit null returns null here.
            get { return resBarVisibilityTO.requirement == null ? null :
			                    root.GetRequirementById(resBarVisibilityTO.requirement); }
        }

        public static ResBarVisibility CreateAndPopulate(GameConfig root, ResBarVisibilityTO resBarVisibilityTO)
        {
            ResBarVisibility that = new ResBarVisibility(root, resBarVisibilityTO);

            that.Populate(resBarVisibilityTO);

            return that;
        }

		public void Populate (ResBarVisibilityTO resBarVisibilityTO)
		{
			this.resBarVisibilityTO = resBarVisibilityTO;
		}
	}
}
