/*
 * Defines an event subtype with no fields of its own, carried as an empty nested message under key
 * 7 of the WorldEvent format. While _rwself is set, a re-entrant ReadKey skips every key and a
 * re-entrant Write emits nothing.
 */
using raksha;
using JsonFx.Json;


namespace com.torvinex.wolf.config {
    public class EvaluateContextEvent : WorldEvent {

        /// <summary>
        /// Set only during the nested read or write under key 7.
        /// </summary>
        private bool _rwself;


        public EvaluateContextEvent() {
        }

        public EvaluateContextEvent(RakshaRoot root)
                : base(root) {
        }


        #region Reading and Writing

        protected override void ReadKey(int _key, ProtoInput _input) {
            if (_rwself) {
                _input.Skip();
                return;
            } else {
                if (_key == 7) {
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
                _output.Write(7, this);
                _rwself = false;
                return;
            } else {
            }
        }

        #endregion

    }
}
