using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of LockCameraAction stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Action that locks or unlocks the camera.
    /// </summary>
    public class LockCameraAction : BaseAction {
        public LockCameraActionTO lockCameraActionTO;
        protected LockCameraAction (GameConfig root, BaseActionTO _base) : base (root, _base) {
        }
        /// <summary>
        /// Throws until Populate sets lockCameraActionTO.
        /// </summary>
        public bool locked {
            get { return lockCameraActionTO.locked; }
        }
        public static LockCameraAction CreateStub(GameConfig root, BaseActionTO _base) {
            return new LockCameraAction(root, _base);
        }
        public override void Populate (BaseActionTO _base) {
            base.Populate(_base);
            if (_base != null && _base.LockCameraAction != null) Populate(_base.LockCameraAction);
        }
        public void Populate (LockCameraActionTO lockCameraActionTO) {
            this.lockCameraActionTO = lockCameraActionTO;
        }
    }
#endif
    [ProtoContract()]
    public class LockCameraActionTO : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Defaults to false, so an action with this field unset unlocks the camera.
        /// </summary>
        [ProtoMember(1)]
        public bool locked = false;
        public LockCameraActionTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
