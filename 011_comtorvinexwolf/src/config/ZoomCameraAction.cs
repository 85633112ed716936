/*
 * A BaseAction describing a camera zoom whose fov and seconds forward to the ZoomCameraAction
 * sub-message. Populate stores that sub-message after the base fields, and both properties need it
 * before they are read.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class ZoomCameraAction : BaseAction
	{
		public ZoomCameraActionTO zoomCameraActionTO;
		
		protected ZoomCameraAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
		}
		public float fov
		{
			get { return zoomCameraActionTO.fov; }
		}
		
		public float seconds
		{
			get { return zoomCameraActionTO.seconds; }
		}
		
		
		public static ZoomCameraAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new ZoomCameraAction(root,_base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.ZoomCameraAction != null)
				Populate(_base.ZoomCameraAction);
		}
		
		public void Populate(ZoomCameraActionTO zoomCameraActionTO)
		{
			this.zoomCameraActionTO = zoomCameraActionTO;
		}
	}
}
