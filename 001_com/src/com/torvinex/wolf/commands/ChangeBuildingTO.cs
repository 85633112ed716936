/*
 * Carries a building id plus optional titan, statue and troop ids, read and written as keys 1 to 4
 * of the raksha stream format.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class ChangeBuildingTO : ProtoItem {
        /// <summary>
        /// Has no DefaultValue and no guard in Write, so key 1 goes out every time and a building
        /// id of 0 still reaches the reader.
        /// </summary>
        public int buildingId;

        [DefaultValue("")]
        public string titanId = string.Empty;

        [DefaultValue("")]
        public string statueId = string.Empty;

        [DefaultValue("")]
        public string troopId = string.Empty;

        public ChangeBuildingTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                buildingId = _input.ReadInt();
                break;
            case 2:
                titanId = _input.ReadString();
                break;
            case 3:
                statueId = _input.ReadString();
                break;
            case 4:
                troopId = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// The three id strings are sent only when non-empty; a reader that receives none of them
        /// keeps string.Empty for each.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            _output.Write(1, this.buildingId);
            if (!(string.IsNullOrEmpty(this.titanId))) {
                _output.Write(2, this.titanId);
            }
            if (!(string.IsNullOrEmpty(this.statueId))) {
                _output.Write(3, this.statueId);
            }
            if (!(string.IsNullOrEmpty(this.troopId))) {
                _output.Write(4, this.troopId);
            }
        }
    }
}
