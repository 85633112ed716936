/*
 * Carries a titan id under key 1 and an array of BaseReward under key 2.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.config;
    using raksha;
    using System;

    public class ReqEnhanceTitan : ProtoItem
    {
        public com.torvinex.wolf.config.BaseReward[] rewards = new com.torvinex.wolf.config.BaseReward[0];
        public string titanId = string.Empty;

        public ReqEnhanceTitan()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.titanId = _input.ReadString();
                    break;

                case 2:
                    // Unlike the typed arrays in the other requests, this ReadObjects call also
                    // passes BaseReward.ReadAndCreate along with the element type, the same method
                    // other requests use to read a single BaseReward.
                    this.rewards = (com.torvinex.wolf.config.BaseReward[]) _input.ReadObjects(typeof(com.torvinex.wolf.config.BaseReward), com.torvinex.wolf.config.BaseReward.ReadAndCreate);
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // titanId is always written, and the rewards array only when it is non-null.
            _output.Write(1, this.titanId);
            if (this.rewards != null)
            {
                _output.Write(2, this.rewards);
            }
        }
    }
}
