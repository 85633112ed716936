/*
 * Action variant exposing camera offsets, a duration and an optional entity selector from the
 * PanCameraAction sub-message of a BaseActionTO. Populate runs the base fill, then stores the
 * sub-message and turns its selector message into an EntitySelector wrapper.
 */
namespace com.torvinex.wolf.config
{
	public class PanCameraAction : BaseAction
	{
		
		public PanCameraActionTO panCameraActionTO;
		
		private EntitySelector _selector;
		
		protected PanCameraAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}
		
		/* Movement/JUMP displacement on the horizontal axis
		*/		
		public float x {
			get { return panCameraActionTO.x; }
		}
		
		/* Movement/JUMP displacement on the vertical axis
		*/		
		public float y {
			get { return panCameraActionTO.y; }
		}
		
		/* total seconds to move, 0 JUMP instantly
		*/		
		public float seconds {
			get { return panCameraActionTO.seconds; }
		}
		
		/* Select who is effected by the boost (optional)
		*/		
		public EntitySelector selector {
			get { return _selector; }
		}
		
		public static PanCameraAction CreateStub(GameConfig root, BaseActionTO _base)
		{ return new PanCameraAction (root, _base); }
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.PanCameraAction != null)
				Populate(_base.PanCameraAction);
		}
		
		public void Populate(PanCameraActionTO panCameraActionTO)
		{
			this.panCameraActionTO = panCameraActionTO;
			// The wrapper is created here as a stub and filled in the next step, the same two-step
			// pattern used for the other nested wrappers in this config.
			if (panCameraActionTO.selector != null)
				_selector = EntitySelector.CreateStub(root,
				                                      panCameraActionTO.selector);
			
			if (_selector != null)
				_selector.Populate(panCameraActionTO.selector);
		}
	}
}
