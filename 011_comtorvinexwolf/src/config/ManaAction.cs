using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ManaAction stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Action that changes mana by value. The flag add chooses between adding and some other use of
    /// value.
    /// </summary>
    public class ManaAction : BaseAction {
        public ManaActionTO manaActionTO;
        protected ManaAction (GameConfig root, BaseActionTO _base) : base (root, _base) {
        }
        public int value {
            get { return manaActionTO.value; }
        }
        /// <summary>
        /// Defaults to true on the record, so it reads true when the field is absent from the data.
        /// </summary>
        public bool add {
            get { return manaActionTO.add; }
        }
        public static ManaAction CreateStub(GameConfig root, BaseActionTO _base) {
            return new ManaAction(root, _base);
        }
        /// <summary>
        /// The base part is filled first. The mana record is set only when present.
        /// </summary>
        public override void Populate (BaseActionTO _base) {
            base.Populate(_base);
            if (_base != null && _base.ManaAction != null) Populate(_base.ManaAction);
        }
        public void Populate (ManaActionTO manaActionTO) {
            this.manaActionTO = manaActionTO;
        }
    }
#endif
    [ProtoContract()]
    public class ManaActionTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public int value = 0;
        [ProtoMember(2)]
        public bool add = true;
        public ManaActionTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
