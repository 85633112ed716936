/*
 * BaseAction subclass that exposes the HUD type and two flags from the SetHudAction field of a
 * shared BaseActionTO.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class SetHudAction : BaseAction
	{
        public SetHudActionTO setHudActionTO;

        protected SetHudAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}

        // setHudActionTO.type
        public HudType type
        {
			// These getters read setHudActionTO directly, so a Populate with a record carrying
			// SetHudAction must come first. On a fresh stub that field is null.
			get { return setHudActionTO.type; }
        }

        // setHudActionTO.canExit
        public bool canExit
        {
			get { return setHudActionTO.canExit; }
        }

        // setHudActionTO.hidden
        public bool hidden
        {
			get { return setHudActionTO.hidden; }
        }

        public static SetHudAction CreateStub(GameConfig root, BaseActionTO _base)
        {
            return new SetHudAction(root, _base);
        }

        /// <summary>
        /// Builds and populates in one step, unlike CreateStub.
        /// </summary>
        public static SetHudAction CreateAndPopulate(GameConfig root, BaseActionTO _base)
        {
            SetHudAction that = new SetHudAction(root, _base);

            that.Populate(_base);

            return that;
        }

        public override void Populate(BaseActionTO _base)
        {
            base.Populate(_base);
            // base.Populate always runs first; the typed record is taken only when present.
            if (_base != null && _base.SetHudAction != null) Populate(_base.SetHudAction);
        }

		public void Populate (SetHudActionTO setHudActionTO)
		{
			this.setHudActionTO = setHudActionTO;
		}
	}
}
