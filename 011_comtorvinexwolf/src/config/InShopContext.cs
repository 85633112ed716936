using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of InShopContext stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Client context tied to a shop category, looked up by id.
    /// </summary>
    public class InShopContext : ClientContext {
        public InShopContextTO inShopContextTO;
        protected InShopContext (GameConfig root, ClientContextTO _base) : base (root, _base) {
        }
        /// <summary>
        /// An empty id is still passed to GetShopCategoryById. Only null skips the lookup.
        /// </summary>
        public ShopCategory inShopCategory {
            get { return (inShopContextTO.inShopCategory == null) ? null : root.GetShopCategoryById(inShopContextTO.inShopCategory); }
        }
        public static InShopContext CreateStub(GameConfig root, ClientContextTO _base) {
            return new InShopContext(root, _base);
        }
        /// <summary>
        /// Preferred over CreateStub, because the stub leaves inShopContextTO null.
        /// </summary>
        public static InShopContext CreateAndPopulate(GameConfig root, ClientContextTO _base) {
            InShopContext element = new InShopContext(root, _base);
            element.Populate(_base);
            return element;
        }
        public override void Populate (ClientContextTO _base) {
            base.Populate(_base);
            if (_base != null && _base.InShopContext != null) Populate(_base.InShopContext);
        }
        public void Populate (InShopContextTO inShopContextTO) {
            this.inShopContextTO = inShopContextTO;
        }
    }
#endif
    [ProtoContract()]
    public class InShopContextTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public string inShopCategory = "";
        public InShopContextTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
