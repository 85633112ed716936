/*
 * Builds the runtime form of a building charge from a BuildingChargeTO. CreateAndPopulate returns
 * null for null data; otherwise GetFactory picks a subclass when a nested variant is present,
 * falling back to the plain class. Because Populate is virtual, a subclass's version runs the base
 * cost conversion and then fills its own part.
 */
namespace com.torvinex.wolf.config
{
	public class BuildingCharge
	{
		protected GameConfig root;

		public BuildingChargeTO buildingChargeTO;

		public Resource[] costs;
		public int durationSeconds
		{
			get { return this.buildingChargeTO.durationSeconds; }
		}


		protected BuildingCharge(GameConfig root, BuildingChargeTO buildingChargeTO)
		{
			this.root = root;
			this.buildingChargeTO = buildingChargeTO;
		}

		public static BuildingCharge CreateAndPopulate(GameConfig root, BuildingChargeTO buildingChargeTO)
		{
			BuildingCharge buildingCharge = null;
			if(buildingChargeTO != null)
			{

				buildingCharge = GetFactory(root, buildingChargeTO);
				if(buildingCharge == null)
				{
					buildingCharge = new BuildingCharge(root, buildingChargeTO);
				}
				if (buildingCharge != null)
				{
					buildingCharge.Populate(buildingChargeTO);
				}
			}
			return buildingCharge;
		}

		/// <summary>
		/// Returns null when no variant field is set, which makes CreateAndPopulate fall back to
		/// the base class.
		/// </summary>
		private static BuildingCharge GetFactory(GameConfig root, BuildingChargeTO buildingChargeTO)
		{
			// Iterate through each extended field assessing whether we have a factory available to populate and return the appropriate class.
			if(buildingChargeTO.BuildingChargeAdjacentEffect != null) return BuildingChargeAdjacentEffect.CreateStub(root, buildingChargeTO);
			return null;
		}

		public virtual void Populate(BuildingChargeTO buildingChargeTO)
		{
			this.buildingChargeTO = buildingChargeTO;
			ResourceTO[] costs_array = buildingChargeTO.costs;
			if(costs_array != null)
			{
				int costs_count = costs_array.Length;
				// Each ResourceTO becomes one Resource at the same index, so costs matches the
				// data in length and order.
				this.costs = new Resource[costs_count];
				for(int costs_index = 0; costs_index < costs_count; ++costs_index)
				{
					this.costs[costs_index] = Resource.CreateAndPopulate(root, costs_array[costs_index]);
				}
			}
		}
		
	}
}
