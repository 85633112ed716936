/*
 * Defines an event subtype holding a WorldGameEventType, carried as a nested message under key 5
 * of the WorldEvent format. _rwself marks when ReadKey and Write are inside that nested body.
 */
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WorldGameEvent : WorldEvent {

        private bool _rwself;

        [DefaultValue(WorldGameEventType.Init)]
        public WorldGameEventType type = WorldGameEventType.Init;


        public WorldGameEvent() {
        }

        public WorldGameEvent(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        /// <summary>
        /// At the outer level, key 5 reads the nested body into this object. Inside that body only
        /// key 1, the type as a uint, is kept, and every other key is skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            if (_rwself) {
                switch(_key) {
                case 1:
                    type = ((WorldGameEventType)_input.ReadUint());
                    return;
                default:
                    _input.Skip();
                    return;
                }
            } else {
                if (_key == 5) {
                    _rwself = true;
                    _input.ReadObject(this);
                    _rwself = false;
                    return;
                } else {
                    base.ReadKey(_key, _input);
                    return;
                }
            }
        }

        public override void Write(ProtoOutput _output) {
            if (!_rwself) {
                base.Write(_output);
                _rwself = true;
                _output.Write(5, this);
                _rwself = false;
                return;
            } else {
                // Init is the default and is left out, so a reader that sees no key 1 keeps Init.
                if (type != WorldGameEventType.Init) {
                    _output.Write(1, (uint)type);
                }
            }
        }

        #endregion

    }
}
