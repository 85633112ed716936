/*
 * Defines a deploy event subtype carrying a spell flag, a deploy id and a world-bound flag. Its
 * fields travel as a nested message under key 8 of the WorldEvent format. _rwself tells ReadKey
 * and Write whether they are at the outer level or inside that nested message.
 */
using System;
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WorldDeployEvent : WorldEvent {

        private bool _rwself;

        [DefaultValue(BooleanOrDontCare.False)]
        public BooleanOrDontCare isSpell = BooleanOrDontCare.False;

        [DefaultValue("")]
        public string deployId = String.Empty;

        [DefaultValue(false)]
        public bool worldBound = false;


        public WorldDeployEvent() {
        }

        public WorldDeployEvent(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        /// <summary>
        /// At the outer level, key 8 sets _rwself and reads the nested body into this same object,
        /// so its keys 1 to 3 land in the switch above. Other outer keys go to WorldEvent.ReadKey.
        /// The flag is cleared afterwards, so the next read starts at the outer level.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            if (_rwself) {
                switch(_key) {
                case 1:
                    // The enum travels as its uint value, matching the (uint) cast in Write.
                    isSpell = ((BooleanOrDontCare)_input.ReadUint());
                    return;
                case 2:
                    deployId = _input.ReadString();
                    return;
                case 3:
                    worldBound = _input.ReadBool();
                    return;
                default:
                    _input.Skip();
                    return;
                }
            } else {
                if (_key == 8) {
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

        /// <summary>
        /// Base fields are written first, then this object under key 8 with _rwself set. The
        /// re-entrant call takes the else branch and writes only the three own fields, leaving out
        /// False, empty and false values.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!_rwself) {
                base.Write(_output);
                _rwself = true;
                _output.Write(8, this);
                _rwself = false;
                return;
            } else {
                if (isSpell != BooleanOrDontCare.False) {
                    _output.Write(1, (uint)isSpell);
                }
                if (!String.IsNullOrEmpty(deployId)) {
                    _output.Write(2, deployId);
                }
                if (worldBound) {
                    _output.Write(3, worldBound);
                }
            }
        }

        #endregion

    }
}
