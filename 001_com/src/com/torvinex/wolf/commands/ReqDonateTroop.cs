/*
 * Carries a target clide, a troop id and an array of spent Resource values under keys 1 to 3.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.config;
    using raksha;

    public class ReqDonateTroop : ProtoItem
    {
        public string targetClide = string.Empty;
        public string troopId = string.Empty;
        public com.torvinex.wolf.config.Resource[] spent = new com.torvinex.wolf.config.Resource[0];

        public ReqDonateTroop()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.targetClide = _input.ReadString();
                    break;

                case 2:
                    this.troopId = _input.ReadString();
                    break;

                case 3:
                    // The array is read with ReadObjects by element type and cast to Resource[].
                    this.spent = (com.torvinex.wolf.config.Resource[]) _input.ReadObjects(typeof(com.torvinex.wolf.config.Resource));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Both strings are always written. The spent array is written whenever it is non-null,
            // including when empty, and a null array reads back as the empty array from the
            // initializer.
            _output.Write(1, this.targetClide);
            _output.Write(2, this.troopId);
            if (this.spent != null)
            {
                _output.Write(3, this.spent);
            }
        }
    }
}
