/*
 * Holds a single float multiplier stored under key 1; any other key is skipped on read.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class RangeModifierEffect : global::raksha.RakshaItem
    {
        // Default: 0
        [DefaultValue(0f)]
        public float multiplyValue;

        public RangeModifierEffect()
            : base()
        {
        }

        public RangeModifierEffect(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            switch(_key) {
            case 1: {
                // Default: 0
                
                multiplyValue = _input.ReadFloat();
                break;
            }
            default: {
                _input.Skip();
                break;
            }
            }
        }

        public override void Write(global::raksha.ProtoOutput _output)
        {
            // Zero is the initializer and is omitted, so an effect with multiplyValue 0 writes
            // nothing and reads back as 0 in a new instance.
            if(multiplyValue != 0f) {
                _output.Write(1, multiplyValue);
            }
        }
    }
}
