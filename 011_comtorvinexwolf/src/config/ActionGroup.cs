/*
 * Wraps one ActionGroupTO. Populate turns each ActionItemTO into a populated ActionItem, while id,
 * abGroups and requirement read straight from the stored TO.
 */
namespace com.torvinex.wolf.config
{
	public class ActionGroup {

		protected GameConfig root;

		public ActionGroupTO actionGroupTO;

		public ActionItem[] actionItems = null;

		protected ActionGroup(GameConfig root, ActionGroupTO actionGroupTO)
		{
			this.root = root;
			this.actionGroupTO = actionGroupTO;
		}

		public string id
		{
			get
			{
				return actionGroupTO.id;
			}
		}

		public uint[] abGroups
		{
			get
			{
				return actionGroupTO.abGroups;
			}
		}
		
		public RequirementTemplate requirement
		{
			get
			{
				// Not cached: every read calls GetRequirementById, and only a null id
				// short-circuits to null.
				return actionGroupTO.requirement == null ? null : root.GetRequirementById(actionGroupTO.requirement);
			}
		}

		public static ActionGroup CreateStub(GameConfig root, ActionGroupTO actionGroupTO)
		{
			return new ActionGroup(root, actionGroupTO);
		}
	
		public void Populate(ActionGroupTO actionGroupTO)
		{
			this.actionGroupTO = actionGroupTO;

			// ----------- Populating actionItems
			ActionItemTO[] actionItems_list = actionGroupTO.actionItems;
			// A null list leaves actionItems as it was, so a later Populate with no list keeps the
			// earlier array.
			if(actionItems_list != null)
			{
				uint actionItems_count = (uint)actionItems_list.Length;
				// A fresh array is built on each call, with the same length and order as the TO
				// list.
				actionItems = new ActionItem[actionItems_count];
				for(int actionItems_i = 0; actionItems_i < actionItems_count; actionItems_i++)
				{
					actionItems[actionItems_i] = ActionItem.CreateAndPopulate(root, actionItems_list[actionItems_i]);
				}
			}
		}

	}

}
