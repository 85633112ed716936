/*
 * Describes a layout made of an array of LayoutEntity items stored under key 1. ReadKey replaces
 * the whole array from the stream and skips other keys. Write sends the array whenever it is
 * non-null, including when it is empty.
 */
using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class VillageLayout : RakshaItem {

        public LayoutEntity[] entities = new LayoutEntity[0];


        public VillageLayout() {
        }

        public VillageLayout(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 1:
                entities = (LayoutEntity[])_input.ReadObjects(typeof(LayoutEntity));
                return;
            default:
                _input.Skip();
                return;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (entities != null) {
                _output.Write(1, entities);
            }
        }

        #endregion

    }
}
