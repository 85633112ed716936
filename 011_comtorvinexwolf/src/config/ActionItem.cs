/*
 * Wraps one ActionItemTO, filling actions by calling BaseAction.CreateAndPopulate on each
 * BaseActionTO in order. The requirement and the negateRequirement flag are only exposed here;
 * nothing in this class evaluates them.
 */
namespace com.torvinex.wolf.config
{
	public class ActionItem {

		protected GameConfig root;

		public ActionItemTO actionItemTO;

		public BaseAction[] actions = null;

		protected ActionItem(GameConfig root, ActionItemTO actionItemTO)
		{
			this.root = root;
			this.actionItemTO = actionItemTO;
		}

		public bool negateRequirement
		{
			get
			{
				return actionItemTO.negateRequirement;
			}
		}
		
		public RequirementTemplate requirement
		{
			get
			{
				return actionItemTO.requirement == null ? null : root.GetRequirementById(actionItemTO.requirement);
			}
		}

		public static ActionItem CreateAndPopulate(GameConfig root, ActionItemTO actionItemTO)
		{
			// Construction and Populate happen in one call, so actions is filled before the item
			// is returned, unless the TO list is null.
			ActionItem item = new ActionItem(root, actionItemTO);
			item.Populate(actionItemTO);
			return item;
		}
	
		public void Populate(ActionItemTO actionItemTO)
		{
			this.actionItemTO = actionItemTO;

			// ----------- Populating actions
			BaseActionTO[] actions_list = actionItemTO.actions;
			if(actions_list != null)
			{
				uint actions_count = (uint)actions_list.Length;
				// A new array is built on each call, matching the TO list in length and order.
				actions = new BaseAction[actions_count];
				for(int actions_i = 0; actions_i < actions_count; actions_i++)
				{
					actions[actions_i] = BaseAction.CreateAndPopulate(root, actions_list[actions_i]);
				}
			}
		}

	}

}
