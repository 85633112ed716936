/*
 * Adds a UI key and a show flag to BaseAction, read from the nested ActivateUiActionTO carried
 * inside the BaseActionTO.
 */
namespace com.torvinex.wolf.config
{
	public class ActivateUiAction : BaseAction {

		public ActivateUiActionTO activateUiActionTO;

		protected ActivateUiAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}

		public string uiKey
		{
			get
			{
				return activateUiActionTO.uiKey;
			}
		}
		
		public bool show
		{
			get
			{
				return activateUiActionTO.show;
			}
		}

		public static ActivateUiAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new ActivateUiAction(root, _base);
		}
	
		public override void Populate(BaseActionTO _base)
		{
			// Base fields are set first. The nested payload is applied only when present;
			// otherwise activateUiActionTO stays null, and uiKey and show would dereference null.
			base.Populate(_base);
			if(_base != null && _base.ActivateUiAction != null) Populate(_base.ActivateUiAction);
		}

		public void Populate(ActivateUiActionTO activateUiActionTO)
		{
			this.activateUiActionTO = activateUiActionTO;

		}

	}

}
