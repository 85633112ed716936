/*
 * Defines an event subtype carrying a new mana range as an IntRange, sent as a nested message
 * under key 9 of the WorldEvent format. _rwself tells ReadKey and Write whether they are inside
 * that body.
 */
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WorldManaChangeEvent : WorldEvent {

        private bool _rwself;

        [DefaultValue((object)null)]
        public IntRange newMana = default(IntRange);


        public WorldManaChangeEvent() {
        }

        public WorldManaChangeEvent(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        protected override void ReadKey(int _key, ProtoInput _input) {
            if (_rwself) {
                switch(_key) {
                case 1:
                    // Inside the nested body, key 1 replaces newMana with a freshly read IntRange.
                    newMana = (IntRange)_input.ReadObject(typeof(IntRange));
                    return;
                default:
                    _input.Skip();
                    return;
                }
            } else {
                if (_key == 9) {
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
        /// Base fields go first, then this object under key 9 with _rwself set, so the re-entrant
        /// call writes only newMana. A null range adds no key 1.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!_rwself) {
                base.Write(_output);
                _rwself = true;
                _output.Write(9, this);
                _rwself = false;
                return;
            } else {
                if (newMana != null) {
                    _output.Write(1, newMana);
                }
            }
        }

        #endregion

    }
}
