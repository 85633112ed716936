/*
 * Wraps one VillageSnapshotTO under key 1. ReadKey reads it as an object of that type and skips
 * any other key. Write sends it only when it is not null, so reading a message without it leaves
 * null.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;
    using System.ComponentModel;

    public class RespFetchVillageLayout : ProtoItem {

        [DefaultValue((string) null)]
        public VillageSnapshotTO villageSnapshot;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.villageSnapshot = (VillageSnapshotTO) _input.ReadObject(typeof(VillageSnapshotTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.villageSnapshot != null) {
                _output.Write(1, this.villageSnapshot);
            }
        }
    }
}
