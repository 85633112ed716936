using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of InvalidateContextAction stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// An action with no data of its own. Its record only marks the action type.
    /// </summary>
    public class InvalidateContextAction : BaseAction {
        public InvalidateContextActionTO invalidateContextActionTO;
        protected InvalidateContextAction (GameConfig root, BaseActionTO _base) : base (root, _base) {
        }
        public static InvalidateContextAction CreateStub(GameConfig root, BaseActionTO _base) {
            return new InvalidateContextAction(root, _base);
        }
        /// <summary>
        /// The base part is always refreshed. The empty subtype record is set only when one is
        /// present.
        /// </summary>
        public override void Populate (BaseActionTO _base) {
            base.Populate(_base);
            if (_base != null && _base.InvalidateContextAction != null) Populate(_base.InvalidateContextAction);
        }
        public void Populate (InvalidateContextActionTO invalidateContextActionTO) {
            this.invalidateContextActionTO = invalidateContextActionTO;
        }
    }
#endif
    /// <summary>
    /// Has no members. Its presence on BaseActionTO is the whole message.
    /// </summary>
    [ProtoContract()]
    public class InvalidateContextActionTO : IExtensible {
        private IExtension extensionObject;
        public InvalidateContextActionTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
