/*
 * Wraps a protobuf step record and exposes its id and three time values as read-only getters that
 * read straight from the stored record. CreateStub returns null for a null record. Otherwise it
 * lets GetFactory pick a subtype from whichever nested record is set, and falls back to a plain
 * base step when neither is set. Populate can later swap in a new record without rebuilding the
 * wrapper.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config {
    public class InAppPurchaseTimelineStep {
        protected GameConfig root;
        public InAppPurchaseTimelineStepTO inAppPurchaseTimelineStepTO;
        protected InAppPurchaseTimelineStep (GameConfig root, InAppPurchaseTimelineStepTO inAppPurchaseTimelineStepTO) {
            this.root = root;
            this.inAppPurchaseTimelineStepTO = inAppPurchaseTimelineStepTO;
        }
        public string id {
            get { return inAppPurchaseTimelineStepTO.id; }
        }
        public long countdownBefore {
            get { return inAppPurchaseTimelineStepTO.countdownBefore; }
        }
        public long duration {
            get { return inAppPurchaseTimelineStepTO.duration; }
        }
        public long cooldownAfter {
            get { return inAppPurchaseTimelineStepTO.cooldownAfter; }
        }
        public static InAppPurchaseTimelineStep CreateStub(GameConfig root, InAppPurchaseTimelineStepTO inAppPurchaseTimelineStepTO) {
            InAppPurchaseTimelineStep element = null;
            if (inAppPurchaseTimelineStepTO != null) {
                element = GetFactory(root, inAppPurchaseTimelineStepTO);
                // GetFactory returns null when the record has neither nested part, so the step
                // becomes a plain base instance.
                if (element == null) {
                    element = new InAppPurchaseTimelineStep(root, inAppPurchaseTimelineStepTO);
                }
            }
            return element;
        }
        private static InAppPurchaseTimelineStep GetFactory(GameConfig root, InAppPurchaseTimelineStepTO inAppPurchaseTimelineStepTO) {
            // Bundle is checked before Wait, so a record that carries both nested parts becomes a
            // Bundle step.
            if (inAppPurchaseTimelineStepTO.InAppPurchaseTimelineStepBundle != null) {
                return InAppPurchaseTimelineStepBundle.CreateStub(root, inAppPurchaseTimelineStepTO);
            } else if (inAppPurchaseTimelineStepTO.InAppPurchaseTimelineStepWait != null) {
                return InAppPurchaseTimelineStepWait.CreateStub(root, inAppPurchaseTimelineStepTO);
            }
            return null;
        }
        /// <summary>
        /// Virtual so that a subtype can also take its nested record. Here it only replaces the
        /// reference, and the getters see the new values at once.
        /// </summary>
        public virtual void Populate (InAppPurchaseTimelineStepTO inAppPurchaseTimelineStepTO) {
            this.inAppPurchaseTimelineStepTO = inAppPurchaseTimelineStepTO;
        }
    }
}
