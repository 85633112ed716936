using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of IntRange stays out; 001's copy is built (one copy per class)
    /// <summary>
    /// Pair of ints. The code does not check that min is no greater than max, and both default to
    /// 0.
    /// </summary>
    public class IntRange {
        protected GameConfig root;
        public IntRangeTO intRangeTO;
        protected IntRange (GameConfig root, IntRangeTO intRangeTO) {
            this.root = root;
            this.intRangeTO = intRangeTO;
        }
        public int min {
            get { return intRangeTO.min; }
        }
        public int max {
            get { return intRangeTO.max; }
        }
        /// <summary>
        /// This class has no subtypes, so the stub only stores the record. Populate just swaps it.
        /// </summary>
        public static IntRange CreateStub(GameConfig root, IntRangeTO intRangeTO) {
            return new IntRange(root, intRangeTO);
        }
        public void Populate (IntRangeTO intRangeTO) {
            this.intRangeTO = intRangeTO;
        }
    }
#endif
    [ProtoContract()]
    public class IntRangeTO : IExtensible {
        private IExtension extensionObject;
        [ProtoMember(1)]
        public int min = 0;
        [ProtoMember(2)]
        public int max = 0;
        public IntRangeTO () {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
