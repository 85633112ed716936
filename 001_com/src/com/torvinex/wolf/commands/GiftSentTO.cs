/*
 * Describes a sent gift: an optional reward template plus its recipients, carried as keys 1 and 2
 * of the raksha stream format.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class GiftSentTO : ProtoItem {
        [DefaultValue(null)]
        public com.torvinex.wolf.config.BaseReward rewardTemplate;

        /// <summary>
        /// Starts as an empty array, so Write sends key 2 even when there are no recipients; only
        /// null drops it.
        /// </summary>
        public PurchaseRecipientTO[] recipients = new PurchaseRecipientTO[0];

        public GiftSentTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                // Created by BaseReward.ReadAndCreate instead of a typed ReadObject call.
                rewardTemplate = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
                break;
            case 2:
                recipients = (PurchaseRecipientTO[])_input.ReadObjects(typeof(PurchaseRecipientTO));
                break;
            default:
                _input.Skip();
                break;
            }
        }


        public override void Write(ProtoOutput _output) {
            if ((this.rewardTemplate != null)) {
                _output.Write(1, this.rewardTemplate);
            }
            if (this.recipients != null) {
                _output.Write(2, this.recipients);
            }
        }
    }
}
