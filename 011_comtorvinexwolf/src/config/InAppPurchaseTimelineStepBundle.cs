using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of InAppPurchaseTimelineStepBundle stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// A timeline step that points at a purchase bundle and a dialog asset by id.
    /// </summary>
    public class InAppPurchaseTimelineStepBundle : InAppPurchaseTimelineStep {
        public InAppPurchaseTimelineStepBundleTO inAppPurchaseTimelineStepBundleTO;
        protected InAppPurchaseTimelineStepBundle (GameConfig root, InAppPurchaseTimelineStepTO _base) : base (root, _base) {
        }
        /// <summary>
        /// The null check only covers an absent reference. An empty string is still passed to the
        /// lookup, and what comes back then depends on GetInAppPurchaseBundleById. This getter
        /// throws until Populate has set inAppPurchaseTimelineStepBundleTO.
        /// </summary>
        public InAppPurchaseBundle bundle {
            get { return (inAppPurchaseTimelineStepBundleTO.bundle == null) ? null : root.GetInAppPurchaseBundleById(inAppPurchaseTimelineStepBundleTO.bundle); }
        }
        public UnityAsset inProgressDialog {
            get { return (inAppPurchaseTimelineStepBundleTO.inProgressDialog == null) ? null : root.GetUnityAssetById(inAppPurchaseTimelineStepBundleTO.inProgressDialog); }
        }
        /// <summary>
        /// The constructor stores only the base record. The bundle record stays null until Populate
        /// runs.
        /// </summary>
        public static InAppPurchaseTimelineStepBundle CreateStub(GameConfig root, InAppPurchaseTimelineStepTO _base) {
            return new InAppPurchaseTimelineStepBundle(root, _base);
        }
        /// <summary>
        /// Base first, so the shared fields are refreshed even when this record carries no bundle
        /// part. In that case the old bundle record is kept.
        /// </summary>
        public override void Populate (InAppPurchaseTimelineStepTO _base) {
            base.Populate(_base);
            if (_base != null && _base.InAppPurchaseTimelineStepBundle != null) Populate(_base.InAppPurchaseTimelineStepBundle);
        }
        public void Populate (InAppPurchaseTimelineStepBundleTO inAppPurchaseTimelineStepBundleTO) {
            this.inAppPurchaseTimelineStepBundleTO = inAppPurchaseTimelineStepBundleTO;
        }
    }
#endif
    /// <summary>
    /// Both string fields hold ids and default to empty, not null.
    /// </summary>
    [ProtoContract()]
    public class InAppPurchaseTimelineStepBundleTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public string bundle = "";
        [ProtoMember(2)]
        public string inProgressDialog = "";
        public InAppPurchaseTimelineStepBundleTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Protobuf record for one step. The Bundle (6) and Wait (7) fields pick the subtype; when both
    /// are null the step is a plain base step. The time fields default to 0.
    /// </summary>
    [ProtoContract()]
    public class InAppPurchaseTimelineStepTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public string id = "";
        [ProtoMember(2)]
        public long countdownBefore = 0L;
        [ProtoMember(3)]
        public long duration = 0L;
        [ProtoMember(4)]
        public long cooldownAfter = 0L;
        [ProtoMember(5)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        [ProtoMember(6)]
        public InAppPurchaseTimelineStepBundleTO InAppPurchaseTimelineStepBundle = null;
        [ProtoMember(7)]
        public InAppPurchaseTimelineStepWaitTO InAppPurchaseTimelineStepWait = null;
        public InAppPurchaseTimelineStepTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
