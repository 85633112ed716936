/*
 * Carries a contribution. The project template id and amount under keys 1 and 2 are written every
 * time, and an optional contribution time and relic id follow under keys 3 and 4.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqContributeToAllianceProject : ProtoItem
    {
        public int amount;
        [DefaultValue(0L)]
        public long contributionTime;
        [DefaultValue("")]
        public string relicId = string.Empty;
        public string projectTemplateId = string.Empty;

        public ReqContributeToAllianceProject()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.projectTemplateId = _input.ReadString();
                    break;

                case 2:
                    this.amount = _input.ReadInt();
                    break;

                case 3:
                    this.contributionTime = _input.ReadLong();
                    break;

                case 4:
                    this.relicId = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // The template id and amount have no DefaultValue and are written even when empty or
            // zero, so a zero amount still appears under key 2.
            _output.Write(1, this.projectTemplateId);
            _output.Write(2, this.amount);
            // The time and relic id are omitted when zero or empty, matching their DefaultValue
            // attributes, and read back as those defaults when absent.
            if (this.contributionTime != 0L)
            {
                _output.Write(3, this.contributionTime);
            }
            if (!string.IsNullOrEmpty(this.relicId))
            {
                _output.Write(4, this.relicId);
            }
        }
    }
}
