/*
 * Holds an array of WorldTrigger, read and written under key 3; keys 1, 2 and every other key are
 * skipped on read.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class BattleExtraTO : ProtoItem
    {
        public BattleExtraTO() { }

        public WorldTrigger[] triggers = new WorldTrigger[0];

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                // Key 3 is the only key handled, so the field number here must match the one used
                // in Write.
                case 3: { triggers = (WorldTrigger[])_input.ReadObjects(typeof(WorldTrigger)); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            if (triggers != null)
            {
                _output.Write(3, triggers);
            }
        }
    }
}
