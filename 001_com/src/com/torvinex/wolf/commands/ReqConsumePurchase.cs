/*
 * Carries a purchase receipt with its store. The store type and receipt JSON are always sent,
 * while the local price, currency code and store locale under keys 3 to 5 are optional strings
 * that are omitted when empty.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqConsumePurchase : ProtoItem
    {
        [DefaultValue("")]
        public string currencyCode = string.Empty;
        [DefaultValue("")]
        public string localPrice = string.Empty;
        public string receiptJson = string.Empty;
        [DefaultValue("")]
        public string storeLocale = string.Empty;
        public StoreType storeType;

        public ReqConsumePurchase()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    // The store type travels as an unsigned integer and is cast back to StoreType;
                    // the cast does not check that the number names a defined member.
                    this.storeType = (StoreType) _input.ReadUint();
                    break;

                case 2:
                    this.receiptJson = _input.ReadString();
                    break;

                case 3:
                    this.localPrice = _input.ReadString();
                    break;

                case 4:
                    this.currencyCode = _input.ReadString();
                    break;

                case 5:
                    this.storeLocale = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Casting to uint sends the enum as the same unsigned number that ReadUint reads back
            // for key 1.
            _output.Write(1, (uint) this.storeType);
            // receiptJson has no DefaultValue and is written even when empty.
            _output.Write(2, this.receiptJson);
            if (!string.IsNullOrEmpty(this.localPrice))
            {
                _output.Write(3, this.localPrice);
            }
            if (!string.IsNullOrEmpty(this.currencyCode))
            {
                _output.Write(4, this.currencyCode);
            }
            if (!string.IsNullOrEmpty(this.storeLocale))
            {
                _output.Write(5, this.storeLocale);
            }
        }
    }
}
