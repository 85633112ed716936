/*
 * Holds two Resource objects and an event id, and moves them to and from a keyed stream: ReadKey
 * stores the value for keys 1 to 3, and Write emits only the fields that differ from their
 * defaults.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.config;
    using raksha;
    using System.ComponentModel;

    public class ReqBuyResource : ProtoItem
    {
        /// <summary>
        /// Starts null, and Write leaves key 1 out while it is null, so a reader starting from a
        /// fresh instance also sees null.
        /// </summary>
        [DefaultValue((string) null)]
        public com.torvinex.wolf.config.Resource spendResource;
        [DefaultValue((string) null)]
        public com.torvinex.wolf.config.Resource purchaseResource;
        [DefaultValue("")]
        public string eventId = string.Empty;

        public ReqBuyResource()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.spendResource = (com.torvinex.wolf.config.Resource) _input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
                    break;

                case 2:
                    this.purchaseResource = (com.torvinex.wolf.config.Resource) _input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
                    break;

                case 3:
                    this.eventId = _input.ReadString();
                    break;

                // Any key other than 1, 2 or 3 is handed to Skip, and no field changes.
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if (this.spendResource != null)
            {
                _output.Write(1, this.spendResource);
            }
            if (this.purchaseResource != null)
            {
                _output.Write(2, this.purchaseResource);
            }
            // An empty or null eventId is not written, and reading the message back leaves the
            // initial empty string.
            if (!string.IsNullOrEmpty(this.eventId))
            {
                _output.Write(3, this.eventId);
            }
        }
    }
}
