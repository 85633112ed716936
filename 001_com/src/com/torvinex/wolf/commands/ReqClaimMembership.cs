/*
 * Carries an alliance id under key 1 and skips every other key on read.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqClaimMembership : ProtoItem
    {
        [DefaultValue("")]
        public string allianceId = string.Empty;

        public ReqClaimMembership()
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
                this.allianceId = _input.ReadString();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // An empty or null id is omitted; reading a message without key 1 leaves allianceId as
            // string.Empty, the same value as the declared default.
            if (!string.IsNullOrEmpty(this.allianceId))
            {
                _output.Write(1, this.allianceId);
            }
        }
    }
}
