/*
 * Action variant filled from the ShowReplayAction sub-message of a BaseActionTO, exposing two of
 * its string fields. Base fields are populated first; the typed TO is set only when the
 * sub-message exists.
 */
namespace com.torvinex.wolf.config
{
		public class ShowReplayAction : BaseAction
		{
	
		public ShowReplayActionTO showReplayActionTO;
		protected	ShowReplayAction (GameConfig root,BaseActionTO _base) : base (root,_base)
		{
		}
		public string attackerClide
		{
			get
			{
				// Both getters dereference the typed TO and throw if Populate never stored one.
				return showReplayActionTO.attackerClide;
			}
		}
		public string replayId
		{
			get
			{
				return showReplayActionTO.replayId;
			}
		}
		public static ShowReplayAction CreateStub (GameConfig root,BaseActionTO _base)
		{
			return  new ShowReplayAction (root,_base);
		}
		public override void Populate (BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.ShowReplayAction != null) this.Populate (_base.ShowReplayAction);
		}
		public void Populate (ShowReplayActionTO showReplayActionTO)
		{
			this.showReplayActionTO = showReplayActionTO;
		}
	}
}
