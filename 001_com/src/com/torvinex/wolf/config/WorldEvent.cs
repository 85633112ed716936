/*
 * Serves as the base of the world event family, where the concrete subtype is marked by which key
 * from 5 to 9 appears in the stream. ReadAndCreate looks ahead to find that key, builds the
 * matching subclass, rewinds, and reads the whole message into that instance. Write adds no
 * fields, so each subclass's own Write supplies the content.
 */
using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WorldEvent : RakshaItem, DerivedRakshaItem {


        public WorldEvent() {
        }

        public WorldEvent(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        /// <summary>
        /// On a plain WorldEvent, each subtype key reads its nested body back into this object
        /// through the same switch, so nested keys outside 5 to 9 are skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
            case 5:
                _input.ReadObject(this);
                return;
            case 6:
                _input.ReadObject(this);
                return;
            case 7:
                _input.ReadObject(this);
                return;
            case 8:
                _input.ReadObject(this);
                return;
            case 9:
                _input.ReadObject(this);
                return;
            default:
                _input.Skip();
                return;
            }
        }

        /// <summary>
        /// Worked example: headers 1 then 8 mean key 1 is skipped and a WorldDeployEvent is built.
        /// Key 0 ends the scan, and if no subtype key was found a plain WorldEvent is built. The
        /// checkpoint rewind lets ReadObject see the skipped keys as well.
        /// </summary>
        public static new WorldEvent ReadAndCreate(ProtoInput _input) {
            ProtoInput.CheckpointItem _checkpoint = _input.StartCheckPoint();
            WorldEvent _item = null;
            while(_item == null) {
                int _key = _input.ReadFieldHeader();
                if (_key == 0) {
                    break;
                }
                switch(_key) {
                case 5:
                    _item = new WorldGameEvent();
                    break;
                case 6:
                    _item = new WorldEntityEvent();
                    break;
                case 7:
                    _item = new EvaluateContextEvent();
                    break;
                case 8:
                    _item = new WorldDeployEvent();
                    break;
                case 9:
                    _item = new WorldManaChangeEvent();
                    break;
                default:
                    _input.Skip();
                    break;
                }
            }
            if (_item == null) {
                _item = new WorldEvent();
            }
            _input.RestoreCheckpoint(_checkpoint);
            _input.ReadObject(_item);
            return _item;
        }

        public override void Write(ProtoOutput _output) {
        }

        #endregion

    }
}
