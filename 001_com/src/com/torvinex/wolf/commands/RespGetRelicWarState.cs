/*
 * Holds one RelicWarStateTO under key 1, and any other key is skipped on read. Write sends the
 * relic only when it is not null, so a reader of a message without it keeps null.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;
    using System.ComponentModel;

    public class RespGetRelicWarState : ProtoItem {

        [DefaultValue((string) null)]
        public RelicWarStateTO relic;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.relic = (RelicWarStateTO) _input.ReadObject(typeof(RelicWarStateTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.relic != null) {
                _output.Write(1, this.relic);
            }
        }
    }
}
