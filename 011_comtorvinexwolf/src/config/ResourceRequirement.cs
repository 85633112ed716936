/*
 * RequirementTemplate subclass that takes its data from the ResourceRequirement field of a shared
 * RequirementTemplateTO and copies the nested resource into a Resource object. The base Populate
 * runs first; the typed Populate runs only when that field is set.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ResourceRequirement : RequirementTemplate
	{
        public ResourceRequirementTO resourceRequirementTO;

        private Resource _resource;

        protected ResourceRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}

        // resourceRequirementTO.resource
        public Resource resource
        {
            get { return _resource; }
        }

        public static ResourceRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
        {
            return new ResourceRequirement(root, _base);
        }

        public static ResourceRequirement CreateAndPopulate(GameConfig root, RequirementTemplateTO _base)
        {
            ResourceRequirement that = new ResourceRequirement(root, _base);

            that.Populate(_base);

            return that;
        }

        public override void Populate(RequirementTemplateTO _base)
        {
            base.Populate(_base);
            // With a null _base or no ResourceRequirement field, resourceRequirementTO and
            // _resource keep whatever they held before, which is null on a fresh object.
            if (_base != null && _base.ResourceRequirement != null) Populate(_base.ResourceRequirement);
        }

		public void Populate (ResourceRequirementTO resourceRequirementTO)
		{
			this.resourceRequirementTO = resourceRequirementTO;

            // When the record has no resource, the earlier _resource is kept.
            if (resourceRequirementTO.resource != null)
                _resource = Resource.CreateStub(root, resourceRequirementTO.resource);

            if (_resource != null)
                _resource.Populate(resourceRequirementTO.resource);
		}
	}
}
