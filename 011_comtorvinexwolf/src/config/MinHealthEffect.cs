/*
 * Read-only wrapper over a protobuf record that holds one unsigned minimum-health value.
 * CreateStub only stores the record, and Populate swaps it. minHealth reads through to whichever
 * record is current and throws if that record is null.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config {
    public class MinHealthEffect {
        protected GameConfig root;
        public MinHealthEffectTO minHealthEffectTO;
        protected MinHealthEffect (GameConfig root, MinHealthEffectTO minHealthEffectTO) {
            this.root = root;
            this.minHealthEffectTO = minHealthEffectTO;
        }
        public uint minHealth {
            get { return minHealthEffectTO.minHealth; }
        }
        public static MinHealthEffect CreateStub(GameConfig root, MinHealthEffectTO minHealthEffectTO) {
            return new MinHealthEffect(root, minHealthEffectTO);
        }
        public void Populate (MinHealthEffectTO minHealthEffectTO) {
            this.minHealthEffectTO = minHealthEffectTO;
        }
    }
}
