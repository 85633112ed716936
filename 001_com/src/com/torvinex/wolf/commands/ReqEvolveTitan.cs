/*
 * Carries a titan id under key 1 and one optional BaseReward under key 2, which is read through
 * BaseReward.ReadAndCreate.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.config;
    using raksha;
    using System.ComponentModel;

    public class ReqEvolveTitan : ProtoItem
    {
        [DefaultValue((string) null)]
        public com.torvinex.wolf.config.BaseReward reward;
        public string titanId = string.Empty;

        public ReqEvolveTitan()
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
                    this.reward = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // The id goes out every time, even when empty. The reward is omitted while null,
            // matching its DefaultValue of null, and an absent key 2 leaves it null on read.
            _output.Write(1, this.titanId);
            if (this.reward != null)
            {
                _output.Write(2, this.reward);
            }
        }
    }
}
