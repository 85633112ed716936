/*
 * Requirement template variant that matches buildings by a BuildingSelector and a required
 * quantity range. Populate runs the base population and then, when the base data holds a
 * BuildingRequirementTO, stores it and builds selector and range wrappers, each created as a stub
 * and then populated with the same nested data.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingRequirement : RequirementTemplate
	{
		public BuildingRequirementTO buildingRequirementTO;
		public bool onCanvas
		{
			get { return this.buildingRequirementTO.onCanvas; }
		}

		private BuildingSelector _selector;
		public BuildingSelector selector
		{
			get { return this._selector; }
		}

		private IntRange _quantityRequired;
		public IntRange quantityRequired
		{
			get { return this._quantityRequired; }
		}


		protected BuildingRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}

		public static BuildingRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new BuildingRequirement(root, _base);
		}

		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.BuildingRequirement != null) Populate(_base.BuildingRequirement);
		}
		public void Populate(BuildingRequirementTO buildingRequirementTO)
		{
			this.buildingRequirementTO = buildingRequirementTO;
			if(buildingRequirementTO.selector != null) _selector = BuildingSelector.CreateStub(this.root, buildingRequirementTO.selector);
			if(buildingRequirementTO.quantityRequired != null) _quantityRequired = IntRange.CreateStub(this.root, buildingRequirementTO.quantityRequired);
			// These null tests check the data rather than the fields, so a wrapper is populated
			// only when it was just created, and both stubs exist before either is populated.
			if(buildingRequirementTO.selector != null) _selector.Populate(buildingRequirementTO.selector);
			if(buildingRequirementTO.quantityRequired != null) _quantityRequired.Populate(buildingRequirementTO.quantityRequired);
		}

	}
}
