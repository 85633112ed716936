/*
 * Carries a clide and a new role as strings under keys 1 and 2; unknown keys are skipped when
 * reading.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;

    public class ReqChangeRole : ProtoItem
    {
        public string clide = string.Empty;
        public string newRole = string.Empty;

        public ReqChangeRole()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.clide = _input.ReadString();
                    break;

                case 2:
                    this.newRole = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Both strings are written unconditionally, so an empty clide or role still produces its
        /// key; neither field has a DefaultValue attribute.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.clide);
            _output.Write(2, this.newRole);
        }
    }
}
