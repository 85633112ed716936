/*
 * BaseAction subclass that reads the SetDeployZone field of a shared BaseActionTO and copies its x
 * and y ranges into IntRange objects. Both stubs are created before either is populated.
 */
using ProtoBuf;
using com.torvinex.wolf.protobuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
    public class SetDeployZone : BaseAction
	{
        public SetDeployZoneTO setDeployZoneTO;

        private IntRange _x;
        private IntRange _y;

        protected SetDeployZone(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}

        // setDeployZoneTO.x
        public IntRange x
        {
            get { return _x; }
        }
        // setDeployZoneTO.y
        public IntRange y
        {
            get { return _y; }
        }

        public static SetDeployZone CreateStub(GameConfig root, BaseActionTO _base)
        {
            return new SetDeployZone(root, _base);
        }

        public override void Populate(BaseActionTO _base)
        {
            base.Populate(_base);
            // Without a SetDeployZone sub-record the typed Populate is skipped, leaving x and y as
            // they were, which is null on a fresh object.
            if (_base != null && _base.SetDeployZone != null) Populate(_base.SetDeployZone);
        }

		public void Populate (SetDeployZoneTO setDeployZoneTO)
		{
			this.setDeployZoneTO = setDeployZoneTO;

            // Each axis is handled on its own: a record with x but no y rebuilds x and keeps the
            // earlier y.
            if (setDeployZoneTO.x != null)
                _x = IntRange.CreateStub(root, setDeployZoneTO.x);

            if (setDeployZoneTO.y != null)
                _y = IntRange.CreateStub(root, setDeployZoneTO.y);

            if (_x != null)
                _x.Populate(setDeployZoneTO.x);

            if (_y != null)
                _y.Populate(setDeployZoneTO.y);
		}
	}
}
