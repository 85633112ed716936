/*
 * Carries a lastRewardId string under key 1; every other key is skipped.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqFetchRewards : ProtoItem
    {
        [DefaultValue("")]
        public string lastRewardId = string.Empty;

        public ReqFetchRewards()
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
                this.lastRewardId = _input.ReadString();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // An empty or null id is omitted, and a reader then sees string.Empty, the declared
            // DefaultValue.
            if (!string.IsNullOrEmpty(this.lastRewardId))
            {
                _output.Write(1, this.lastRewardId);
            }
        }
    }
}
