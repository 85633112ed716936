/*
 * Carries an alliance id under key 1, which is always written, with an optional project template
 * id under key 2 and a leaderboard flag under key 3.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqGetAllianceProjects : ProtoItem
    {
        public string allianceId = string.Empty;
        [DefaultValue(false)]
        public bool leaderboard;
        [DefaultValue("")]
        public string projectTemplateId = string.Empty;

        public ReqGetAllianceProjects()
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
                    this.projectTemplateId = _input.ReadString();
                    break;

                case 3:
                    this.leaderboard = _input.ReadBool();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.allianceId);
            // The template id is left out when null or empty and then reads back as string.Empty.
            if (!string.IsNullOrEmpty(this.projectTemplateId))
            {
                _output.Write(2, this.projectTemplateId);
            }
            // Only true is written, matching DefaultValue(false). When the key is absent the
            // reader keeps false, so false and missing are handled the same way.
            if (this.leaderboard)
            {
                _output.Write(3, this.leaderboard);
            }
        }
    }
}
