/*
 * Wraps a TroopTemplateTO on top of EntityTemplate. The nested entity message goes to the base
 * class, troop-specific numbers come straight from the troop message, and asset, sprite and view
 * ids are resolved through the shared GameConfig on each read. CreateStub only constructs.
 * Populate fills the base from the entity message, keeps a separate EntityTemplate stub for the
 * same entity, and builds uiDetailAnimations.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TroopTemplate : com.torvinex.wolf.config.EntityTemplate
    {

        /// <summary>
        /// The new modifier hides a base-class member of the same name. Code using an
        /// EntityTemplate reference reaches the base member, not this one.
        /// </summary>
        public new com.torvinex.wolf.config.TroopTemplateTO troopTemplateTO;
        /// <summary>
        /// A second EntityTemplate built from the same entity message; it is set only by Populate
        /// when the message has an entity.
        /// </summary>
        private com.torvinex.wolf.config.EntityTemplate _entity;



        public com.torvinex.wolf.config.AnimationTransition[] uiDetailAnimations;

        /// <summary>
        /// The base receives the nested entity message, or null when the troop message itself is
        /// null, so a null argument does not throw here.
        /// </summary>
        protected TroopTemplate(GameConfig root, com.torvinex.wolf.config.TroopTemplateTO troopTemplateTO) : base(root, troopTemplateTO == null ? null : troopTemplateTO.entity)
        {
            this.troopTemplateTO = troopTemplateTO;
        }

        public string id {
            get { return troopTemplateTO.id; }
        }

        public int bannerSlotsRequired {
            get { return troopTemplateTO.bannerSlotsRequired; }
        }

        public int offensivePower {
            get { return troopTemplateTO.offensivePower; }
        }

        public float buildingPathPointHealth {
            get { return troopTemplateTO.buildingPathPointHealth; }
        }

        public float flightHeight {
            get { return troopTemplateTO.flightHeight; }
        }

        public com.torvinex.wolf.config.UnityAsset uiImage
        {
            get { return troopTemplateTO.uiImage != null ? root.GetUnityAssetById(troopTemplateTO.uiImage) : null; }
        }

        public com.torvinex.wolf.config.ScalingSprite portrait
        {
            get { return troopTemplateTO.portrait != null ? root.GetScalingSpriteById(troopTemplateTO.portrait) : null; }
        }

        public com.torvinex.wolf.config.UnityAsset deploySquadFx
        {
            get { return troopTemplateTO.deploySquadFx != null ? root.GetUnityAssetById(troopTemplateTO.deploySquadFx) : null; }
        }

        public com.torvinex.wolf.config.UnityAsset spawnFx
        {
            get { return troopTemplateTO.spawnFx != null ? root.GetUnityAssetById(troopTemplateTO.spawnFx) : null; }
        }

        public com.torvinex.wolf.config.TroopView view
        {
            get { return troopTemplateTO.view != null ? root.GetTroopViewById(troopTemplateTO.view) : null; }
        }

        public com.torvinex.wolf.config.UnityAsset detailPrefab
        {
            get { return troopTemplateTO.detailPrefab != null ? root.GetUnityAssetById(troopTemplateTO.detailPrefab) : null; }
        }



        public static com.torvinex.wolf.config.TroopTemplate CreateStub(GameConfig root, com.torvinex.wolf.config.TroopTemplateTO troopTemplateTO)
        {
            return new com.torvinex.wolf.config.TroopTemplate(root, troopTemplateTO);
        }

        /// <summary>
        /// The steps run in order: base fields are filled from the entity before the troop message
        /// is stored, then the stub is created, the animations are built, and the stub is populated
        /// last. If entity is null, base.Populate and stub creation are both skipped.
        /// </summary>
        public virtual void Populate(com.torvinex.wolf.config.TroopTemplateTO troopTemplateTO)
        {
            if (troopTemplateTO.entity != null)
            {
                base.Populate(troopTemplateTO.entity);
            }
            this.troopTemplateTO = troopTemplateTO;
            if (troopTemplateTO.entity != null) _entity = com.torvinex.wolf.config.EntityTemplate.CreateStub(root, troopTemplateTO.entity);
            {
                var indexedList = troopTemplateTO.uiDetailAnimations;
                // A null list keeps the previous uiDetailAnimations; an empty one yields a
                // zero-length array.
                if (indexedList != null) {
                    var count = indexedList.Length;
                    uiDetailAnimations = new com.torvinex.wolf.config.AnimationTransition[count];
                    for (var i = 0; i < count;i++) {
                        uiDetailAnimations[i] = com.torvinex.wolf.config.AnimationTransition.CreateAndPopulate(root, indexedList[i]);
                    }
                }
            }
            if (_entity != null) _entity.Populate(troopTemplateTO.entity);



        }

    }
}
