/*
 * Returns one TitanLevelTO under key 1. ReadKey stores it and skips any other key, and Write sends
 * it only when set, so a null titan writes nothing.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;
    using System.ComponentModel;

    public class RespEnhanceTitan : ProtoItem {

        [DefaultValue((string) null)]
        public TitanLevelTO titan;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.titan = (TitanLevelTO) _input.ReadObject(typeof(TitanLevelTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.titan != null) {
                _output.Write(1, this.titan);
            }
        }
    }
}
