namespace com.torvinex.wolf.commands
{
    using raksha;

    /// <summary>
    /// Has no fields: it writes nothing and skips every key on read.
    /// </summary>
    public class ReqFindGuardianModePlayersToAttack : ProtoItem
    {
        public ReqFindGuardianModePlayersToAttack()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            _input.Skip();
        }

        public override void Write(ProtoOutput _output)
        {
        }
    }
}
