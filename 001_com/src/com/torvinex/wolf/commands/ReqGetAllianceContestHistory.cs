/*
 * Carries one alliance id under key 1 and writes it every time, even when empty; other keys are
 * skipped.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqGetAllianceContestHistory : ProtoItem
    {
        public string allianceId = string.Empty;

        public ReqGetAllianceContestHistory()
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
            _output.Write(1, this.allianceId);
        }
    }
}
