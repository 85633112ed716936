/*
 * Returns a WarProgressItemTO array that is read and written under key 2, not key 1. A key 1 in
 * the input goes to Skip.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespGetWarProgress : ProtoItem {

        public WarProgressItemTO[] warProgress = new WarProgressItemTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                // This key must match the one used in Write below, or a written message would read
                // back as an empty array.
                case 2:
                    this.warProgress = (WarProgressItemTO[]) _input.ReadObjects(typeof(WarProgressItemTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.warProgress != null) {
                _output.Write(2, this.warProgress);
            }
        }
    }
}
