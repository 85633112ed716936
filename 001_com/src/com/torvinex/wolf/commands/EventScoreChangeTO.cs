/*
 * Wraps a single EventScoreTO as key 1 of the raksha stream format; any other key on read goes to
 * Skip.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class EventScoreChangeTO : ProtoItem {
        [DefaultValue(null)]
        public com.torvinex.wolf.model.EventScoreTO eventScore;

        public EventScoreChangeTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                eventScore = (com.torvinex.wolf.model.EventScoreTO)_input.ReadObject(typeof(com.torvinex.wolf.model.EventScoreTO));
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// When eventScore is null nothing is written at all, and the reader's eventScore stays
        /// null.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if ((this.eventScore != null)) {
                _output.Write(1, this.eventScore);
            }
        }
    }
}
