/*
 * Carries a building id under key 1, which is always written, and an optional upgrade target
 * template id under key 2.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqFinishBuilding : ProtoItem
    {
        public int buildingId;
        [DefaultValue("")]
        public string upgradeTargetTemplateId = string.Empty;

        public ReqFinishBuilding()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.buildingId = _input.ReadInt();
                    break;

                case 2:
                    this.upgradeTargetTemplateId = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.buildingId);
            // The template id is omitted when null or empty, matching its DefaultValue of "", so a
            // reader without key 2 keeps string.Empty; the building id goes out even when zero.
            if (!string.IsNullOrEmpty(this.upgradeTargetTemplateId))
            {
                _output.Write(2, this.upgradeTargetTemplateId);
            }
        }
    }
}
