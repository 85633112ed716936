/*
 * Building charge variant chosen when the charge data carries a BuildingChargeAdjacentEffectTO.
 * Its Populate override first runs the base, which converts costs, then stores the nested data and
 * resolves each effect id to an EffectTemplate through the root config. targetableFlags is passed
 * through unchanged.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingChargeAdjacentEffect : BuildingCharge
	{
		public BuildingChargeAdjacentEffectTO buildingChargeAdjacentEffectTO;

		public EffectTemplate[] effects;
		public string[] targetableFlags
		{
			get { return this.buildingChargeAdjacentEffectTO.targetableFlags; }
		}


		protected BuildingChargeAdjacentEffect(GameConfig root, BuildingChargeTO _base) : base(root, _base)
		{
		}

		public static BuildingChargeAdjacentEffect CreateStub(GameConfig root, BuildingChargeTO _base)
		{
			return new BuildingChargeAdjacentEffect(root, _base);
		}

		public override void Populate(BuildingChargeTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.BuildingChargeAdjacentEffect != null) Populate(_base.BuildingChargeAdjacentEffect);
		}
		public void Populate(BuildingChargeAdjacentEffectTO buildingChargeAdjacentEffectTO)
		{
			this.buildingChargeAdjacentEffectTO = buildingChargeAdjacentEffectTO;
			string[] effects_array = buildingChargeAdjacentEffectTO.effects;
			if(effects_array != null)
			{
				int effects_count = effects_array.Length;
				// Effects keep the order of their ids; a null id array leaves the effects field as
				// it was.
				this.effects = new EffectTemplate[effects_count];
				for(int effects_index = 0; effects_index < effects_count; effects_index++)
				{
					this.effects[effects_index] = this.root.GetEffectById(effects_array[effects_index]);
				}
			}
		}

	}
}
