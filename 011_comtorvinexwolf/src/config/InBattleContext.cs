using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of InBattleContext stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Client context for the battle screen. Unlike most wrappers here, its setters write back into
    /// the transfer record.
    /// </summary>
    public class InBattleContext : ClientContext {
        public InBattleContextTO inBattleContextTO;
        protected InBattleContext (GameConfig root, ClientContextTO _base) : base (root, _base) {
        }
        /// <summary>
        /// Throws if Populate found no InBattleContext record.
        /// </summary>
        public BattleDirectorStage inBattleStage {
            get { return inBattleContextTO.inBattleStage; }
            set { inBattleContextTO.inBattleStage = value; }
        }
        public BattleDraggingState draggingDeploy {
            get { return inBattleContextTO.draggingDeploy; }
            set { inBattleContextTO.draggingDeploy = value; }
        }
        public static InBattleContext CreateStub(GameConfig root, ClientContextTO _base) {
            return new InBattleContext(root, _base);
        }
        /// <summary>
        /// Creates and populates in one call, so the subtype record is set before the first use.
        /// </summary>
        public static InBattleContext CreateAndPopulate(GameConfig root, ClientContextTO _base) {
            InBattleContext element = new InBattleContext(root, _base);
            element.Populate(_base);
            return element;
        }
        public override void Populate (ClientContextTO _base) {
            base.Populate(_base);
            if (_base != null && _base.InBattleContext != null) Populate(_base.InBattleContext);
        }
        public void Populate (InBattleContextTO inBattleContextTO) {
            this.inBattleContextTO = inBattleContextTO;
        }
    }
#endif
    [ProtoContract()]
    public class InBattleContextTO : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// ZigZag encoding is part of the wire format. Changing it breaks data that is already
        /// encoded.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.ZigZag)]
        public BattleDirectorStage inBattleStage = BattleDirectorStage.NotStarted;
        [ProtoMember(2, DataFormat = DataFormat.ZigZag)]
        public BattleDraggingState draggingDeploy = BattleDraggingState.AnyDraggingState;
        public InBattleContextTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
