/*
 * Defines an event subtype that pairs an entity event type with an optional EntitySelector. It is
 * stored as a nested message under key 6 of the WorldEvent format, and _rwself switches ReadKey
 * and Write between the outer level and that nested body.
 */
using System.ComponentModel;

using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class WorldEntityEvent : WorldEvent {

        private bool _rwself;

        [DefaultValue(EntityEventType.Killed)]
        public EntityEventType type = EntityEventType.Killed;

        [DefaultValue((object)null)]
        public EntitySelector selector = default(EntitySelector);


        public WorldEntityEvent() {
        }

        public WorldEntityEvent(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        protected override void ReadKey(int _key, ProtoInput _input) {
            if (_rwself) {
                switch(_key) {
                case 1:
                    // Reading the enum with ReadUint matches the (uint) cast used in Write.
                    type = ((EntityEventType)_input.ReadUint());
                    return;
                case 2:
                    selector = (EntitySelector)_input.ReadObject(typeof(EntitySelector));
                    return;
                default:
                    _input.Skip();
                    return;
                }
            } else {
                if (_key == 6) {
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
        /// At the outer level, base fields are written first, then this object under key 6 with
        /// _rwself set. The re-entrant call takes the else branch and writes type and selector.
        /// Killed is the default and is not written, and a null selector adds no key 2.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!_rwself) {
                base.Write(_output);
                _rwself = true;
                _output.Write(6, this);
                _rwself = false;
                return;
            } else {
                if (type != EntityEventType.Killed) {
                    _output.Write(1, (uint)type);
                }
                if (selector != null) {
                    _output.Write(2, selector);
                }
            }
        }

        #endregion

    }
}
