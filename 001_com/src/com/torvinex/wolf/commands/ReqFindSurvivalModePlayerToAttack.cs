/*
 * Carries an event id under key 1 and a battle stage under key 2, and writes both unconditionally.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqFindSurvivalModePlayerToAttack : ProtoItem
    {
        public int battleStage;
        public string eventId = string.Empty;

        public ReqFindSurvivalModePlayerToAttack()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.eventId = _input.ReadString();
                    break;

                case 2:
                    this.battleStage = _input.ReadInt();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Neither field has a DefaultValue, so an empty event id and a stage of 0 are still
            // emitted; battleStage uses key 2, as it does in ReqFindPlayerToAttack.
            _output.Write(1, this.eventId);
            _output.Write(2, this.battleStage);
        }
    }
}
