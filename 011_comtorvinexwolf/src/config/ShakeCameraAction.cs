/*
 * BaseAction subclass that exposes the intensity and time of the ShakeCameraAction field in a
 * shared BaseActionTO.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class ShakeCameraAction : BaseAction
	{
        public ShakeCameraActionTO shakeCameraActionTO;

        protected ShakeCameraAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}

        // shakeCameraActionTO.intensity
        public float intensity
        {
			// Reads the typed record directly, so a Populate carrying ShakeCameraAction must come
			// first; a fresh stub has it null.
			get { return shakeCameraActionTO.intensity; }
        }

        // shakeCameraActionTO.time
        public float time
        {
			get { return shakeCameraActionTO.time; }
        }

        public static ShakeCameraAction CreateStub(GameConfig root, BaseActionTO _base)
        {
            return new ShakeCameraAction(root, _base);
        }

        public override void Populate(BaseActionTO _base)
        {
            base.Populate(_base);
            // base.Populate always runs first; the typed part runs only when present.
            if (_base != null && _base.ShakeCameraAction != null) Populate(_base.ShakeCameraAction);
        }

		public void Populate (ShakeCameraActionTO shakeCameraActionTO)
		{
			this.shakeCameraActionTO = shakeCameraActionTO;
		}
	}
}
