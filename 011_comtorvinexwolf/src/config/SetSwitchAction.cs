/*
 * BaseAction subclass that reads the SetSwitchAction field of a shared BaseActionTO. It exposes
 * only the value; the key is reachable through the public setSwitchActionTO field.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class SetSwitchAction : BaseAction
	{
        public SetSwitchActionTO setSwitchActionTO;

        protected SetSwitchAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}

        // setSwitchActionTO.value
        public bool value
        {
			// Throws a NullReferenceException until a Populate with a SetSwitchAction record has
			// set setSwitchActionTO.
			get { return setSwitchActionTO.value; }
        }

        public static SetSwitchAction CreateStub(GameConfig root, BaseActionTO _base)
        {
            return new SetSwitchAction(root, _base);
        }

        public override void Populate(BaseActionTO _base)
        {
            base.Populate(_base);
            if (_base != null && _base.SetSwitchAction != null) Populate(_base.SetSwitchAction);
        }

		public void Populate (SetSwitchActionTO setSwitchActionTO)
		{
			this.setSwitchActionTO = setSwitchActionTO;
		}
	}
}
