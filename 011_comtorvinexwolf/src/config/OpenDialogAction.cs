/*
 * Action variant whose settings come from the OpenDialogAction sub-message of a BaseActionTO;
 * Populate fills the base first, and dialog can be read only once a sub-message has been stored.
 */
namespace com.torvinex.wolf.config
{
	public class OpenDialogAction : BaseAction
	{
		
		public OpenDialogActionTO openDialogActionTO;
		
		protected OpenDialogAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}
		
		public DialogChoice dialog {
			get { return openDialogActionTO.dialog; }
		}
		
		public static OpenDialogAction CreateStub(GameConfig root, BaseActionTO _base)
		{ return new OpenDialogAction (root, _base); }
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.OpenDialogAction != null)
				Populate(_base.OpenDialogAction);
		}
		
		public void Populate(OpenDialogActionTO openDialogActionTO)
		{
			this.openDialogActionTO = openDialogActionTO;
		}
	}
}
