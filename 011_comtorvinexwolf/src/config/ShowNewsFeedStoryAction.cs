/*
 * Action variant that reads its data from the ShowNewsFeedStoryAction sub-message of a
 * BaseActionTO. The override first lets BaseAction populate shared state, then stores the
 * sub-message when present.
 */
namespace com.torvinex.wolf.config
{
		public class ShowNewsFeedStoryAction : BaseAction
		{
	
		public ShowNewsFeedStoryActionTO showNewsFeedStoryActionTO;
		protected	ShowNewsFeedStoryAction (GameConfig root,BaseActionTO _base) : base (root,_base)
		{
		}
		public string storyId
		{
			get
			{
				// Throws if the sub-message was absent, since the typed TO field then stays null.
				return showNewsFeedStoryActionTO.storyId;
			}
		}
		public static ShowNewsFeedStoryAction CreateStub (GameConfig root,BaseActionTO _base)
		{
			return  new ShowNewsFeedStoryAction (root,_base);
		}
		public override void Populate (BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.ShowNewsFeedStoryAction != null) this.Populate (_base.ShowNewsFeedStoryAction);
		}
		public void Populate (ShowNewsFeedStoryActionTO showNewsFeedStoryActionTO)
		{
			this.showNewsFeedStoryActionTO = showNewsFeedStoryActionTO;
		}
	}
}
