/*
 * Carries an alliance id under key 1 and a contest template id under key 2; ReadKey stores them by
 * key and skips anything else.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqChallengeToContest : ProtoItem
    {
        public string allianceId = string.Empty;
        public string contestTemplateId = string.Empty;

        public ReqChallengeToContest()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.allianceId = _input.ReadString();
                    break;

                case 2:
                    this.contestTemplateId = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Unlike the optional fields in other requests, both ids are written every time, with no
        /// check for empty or null, in key order 1 then 2.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.allianceId);
            _output.Write(2, this.contestTemplateId);
        }
    }
}
