/*
 * Action variant filled from the StoreDirectionAction sub-message, resolving a requirement and a
 * building through root each time they are read. Unlike the other action wrappers here it offers
 * both CreateStub and CreateAndPopulate; both run the same constructor, and the latter also runs
 * the full Populate chain.
 */
namespace com.torvinex.wolf.config
{
		public class StoreDirectionAction : BaseAction
		{
	
		public StoreDirectionActionTO storeDirectionActionTO;
		protected	StoreDirectionAction (GameConfig root,BaseActionTO _base) : base (root,_base)
		{
		}
		public RequirementTemplate requirement
		{
			get
			{
				// Only a null id skips the lookup; otherwise GetRequirementById decides the
				// result.
				return storeDirectionActionTO.requirement == null ? null : root.GetRequirementById (storeDirectionActionTO.requirement);
			}
		}
		public BuildingTemplate building
		{
			get
			{
				return storeDirectionActionTO.building == null ? null : root.GetBuildingById (storeDirectionActionTO.building);
			}
		}
		public static StoreDirectionAction CreateStub (GameConfig root,BaseActionTO _base)
		{
			return  new StoreDirectionAction (root,_base);
		}
		public static StoreDirectionAction CreateAndPopulate (GameConfig root,BaseActionTO _base)
		{
			StoreDirectionAction	result = new StoreDirectionAction (root,_base);
			result.Populate (_base);
			return result;
		}
		public override void Populate (BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.StoreDirectionAction != null) this.Populate (_base.StoreDirectionAction);
		}
		public void Populate (StoreDirectionActionTO storeDirectionActionTO)
		{
			this.storeDirectionActionTO = storeDirectionActionTO;
		}
	}
}
