using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of InAppPurchaseTimelineStepWait stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// A timeline step that waits until a requirement, looked up by id, is met.
    /// </summary>
    public class InAppPurchaseTimelineStepWait : InAppPurchaseTimelineStep {
        public InAppPurchaseTimelineStepWaitTO inAppPurchaseTimelineStepWaitTO;
        protected InAppPurchaseTimelineStepWait (GameConfig root, InAppPurchaseTimelineStepTO _base) : base (root, _base) {
        }
        /// <summary>
        /// Throws until Populate has set inAppPurchaseTimelineStepWaitTO. Any non-null id, even an
        /// empty one, is looked up.
        /// </summary>
        public RequirementTemplate waitUntil {
            get { return (inAppPurchaseTimelineStepWaitTO.waitUntil == null) ? null : root.GetRequirementById(inAppPurchaseTimelineStepWaitTO.waitUntil); }
        }
        public static InAppPurchaseTimelineStepWait CreateStub(GameConfig root, InAppPurchaseTimelineStepTO _base) {
            return new InAppPurchaseTimelineStepWait(root, _base);
        }
        /// <summary>
        /// The wait record is replaced only when the incoming base record has one.
        /// </summary>
        public override void Populate (InAppPurchaseTimelineStepTO _base) {
            base.Populate(_base);
            if (_base != null && _base.InAppPurchaseTimelineStepWait != null) Populate(_base.InAppPurchaseTimelineStepWait);
        }
        public void Populate (InAppPurchaseTimelineStepWaitTO inAppPurchaseTimelineStepWaitTO) {
            this.inAppPurchaseTimelineStepWaitTO = inAppPurchaseTimelineStepWaitTO;
        }
    }
#endif
    [ProtoContract()]
    public class InAppPurchaseTimelineStepWaitTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public string waitUntil = "";
        public InAppPurchaseTimelineStepWaitTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
