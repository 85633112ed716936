/*
 * Carries a single titan id under key 1; other keys are skipped when reading.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqFinishTitanPrestige : ProtoItem
    {
        public string titanId = string.Empty;

        public ReqFinishTitanPrestige()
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
                this.titanId = _input.ReadString();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Written even when empty, since the field has no DefaultValue.
            _output.Write(1, this.titanId);
        }
    }
}
