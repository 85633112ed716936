/*
 * Carries a single troop id under key 1 and writes it unconditionally, even when empty; other keys
 * are skipped on read.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqFinishTroop : ProtoItem
    {
        public string troopId = string.Empty;

        public ReqFinishTroop()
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
                this.troopId = _input.ReadString();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.troopId);
        }
    }
}
