/*
 * BaseAction subclass over the SetTitanGivenAction field of a shared BaseActionTO. It exposes a
 * level and resolves the titan id through GameConfig.GetTitanById on each read.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class SetTitanGivenAction : BaseAction
	{
        public SetTitanGivenActionTO setTitanGivenActionTO;

        protected SetTitanGivenAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}

        // setTitanGivenActionTO.level
        public int level
        {
			get { return setTitanGivenActionTO.level; }
        }

        // setTitanGivenActionTO.titan
        public TitanTemplate titan
        {
            // The TO's titan defaults to "", which passes the null check and is handed to the
            // lookup like any other id.
            get { return setTitanGivenActionTO.titan == null ? null :
			                    root.GetTitanById(setTitanGivenActionTO.titan); }
        }

        public static SetTitanGivenAction CreateStub(GameConfig root, BaseActionTO _base)
        {
            return new SetTitanGivenAction(root, _base);
        }

        public override void Populate(BaseActionTO _base)
        {
            base.Populate(_base);
            // Skipped when the base record has no SetTitanGivenAction, leaving the earlier typed
            // record in place.
            if (_base != null && _base.SetTitanGivenAction != null) Populate(_base.SetTitanGivenAction);
        }

		public void Populate (SetTitanGivenActionTO setTitanGivenActionTO)
		{
			this.setTitanGivenActionTO = setTitanGivenActionTO;
		}
	}
}
