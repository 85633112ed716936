/*
 * Carries one BaseReward under key 1, built on read by BaseReward.ReadAndCreate rather than by
 * ReadObject with a type.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.config;
    using raksha;
    using System.ComponentModel;

    public class ReqClaimChest : ProtoItem
    {
        [DefaultValue((string) null)]
        public com.torvinex.wolf.config.BaseReward reward;

        public ReqClaimChest()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_key != 1)
            {
                _input.Skip();
            }
            else
            {
                this.reward = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // A null reward writes nothing, matching the DefaultValue of null, and a reader
            // without key 1 keeps reward null.
            if (this.reward != null)
            {
                _output.Write(1, this.reward);
            }
        }
    }
}
