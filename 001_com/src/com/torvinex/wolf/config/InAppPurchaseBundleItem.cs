/*
 * Pairs an id with a reward and serializes both. BaseReward.ReadAndCreate is left to build the
 * reward object from the key 10 data.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class InAppPurchaseBundleItem : RakshaItem
    {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue(null)]
        public BaseReward reward;

        public InAppPurchaseBundleItem()
            : base()
        {
        }

        public InAppPurchaseBundleItem(RakshaRoot root)
            : base(root)
        {
        }

        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 10:
                    reward = BaseReward.ReadAndCreate(_input);
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            if (id != null && id != string.Empty)
                _output.Write(1, id);
            // A null reward writes nothing, so reading back leaves reward null, matching its
            // DefaultValue.
            if (reward != null)
                _output.Write(10, reward);
        }
    }
}
