/*
 * Wraps a TroopViewTO and exposes display settings read straight from the message: scale, playback
 * speed, health bar layout, batching and death removal timing. Only deathRemovalOverlay is
 * resolved through the shared GameConfig. CreateStub stores the message and Populate only replaces
 * it. Some message fields, such as transitionPriority, maxPendingTime and forceTransition, have no
 * property here.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TroopView
    {
        protected GameConfig root;
        public com.torvinex.wolf.config.TroopViewTO troopViewTO;

        protected TroopView(GameConfig root, com.torvinex.wolf.config.TroopViewTO troopViewTO)
        {
            this.root = root;
            this.troopViewTO = troopViewTO;
        }

        public string id {
            get { return troopViewTO.id; }
        }

        public float scaleFactor {
            get { return troopViewTO.scaleFactor; }
        }

        public float walkPlaybackSpeed {
            get { return troopViewTO.walkPlaybackSpeed; }
        }

        public float transitionLength {
            get { return troopViewTO.transitionLength; }
        }

        /// <summary>
        /// Returns the message's own array rather than a copy, so changes made through it change
        /// the message.
        /// </summary>
        public int[] maxInHomeCanvas {
            get { return troopViewTO.maxInHomeCanvas; }
        }

        public int[] maxPerSquadYard {
            get { return troopViewTO.maxPerSquadYard; }
        }

        public float healthBarOffset {
            get { return troopViewTO.healthBarOffset; }
        }

        public float healthBarSize {
            get { return troopViewTO.healthBarSize; }
        }

        public bool useBatching {
            get { return troopViewTO.useBatching; }
        }

        public float deathRemovalDelay {
            get { return troopViewTO.deathRemovalDelay; }
        }

        public com.torvinex.wolf.config.UnityAsset deathRemovalOverlay
        {
            // Each read looks the asset up again; a null id returns null.
            get { return troopViewTO.deathRemovalOverlay != null ? root.GetUnityAssetById(troopViewTO.deathRemovalOverlay) : null; }
        }


        public static com.torvinex.wolf.config.TroopView CreateStub(GameConfig root, com.torvinex.wolf.config.TroopViewTO troopViewTO)
        {
            return new com.torvinex.wolf.config.TroopView(root, troopViewTO);
        }

        public void Populate(com.torvinex.wolf.config.TroopViewTO troopViewTO)
        {
            this.troopViewTO = troopViewTO;

        }

    }
}
