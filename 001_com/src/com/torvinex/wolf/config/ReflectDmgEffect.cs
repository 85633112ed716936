/*
 * Stores a percentage, a maximum distance and two string arrays under keys 1 to 4, and skips
 * unknown keys on read.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class ReflectDmgEffect : global::raksha.RakshaItem
    {
        // Default: 0
        [DefaultValue(0f)]
        public float percentage;
        // Default: null
        public string[] damageTypes = new string[0];
        // Default: 0
        [DefaultValue(0f)]
        public float maxDistance;
        // Default: null
        public string[] targetTags = new string[0];

        public ReflectDmgEffect()
            : base()
        {
        }

        public ReflectDmgEffect(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            switch(_key) {
            case 1: {
                // Default: 0
                
                percentage = _input.ReadFloat();
                break;
            }
            case 2: {
                // Default: null
                
                damageTypes = _input.ReadStrings();
                break;
            }
            case 3: {
                // Default: 0
                
                maxDistance = _input.ReadFloat();
                break;
            }
            case 4: {
                // Default: null
                
                targetTags = _input.ReadStrings();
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
            // Both floats start at 0 and are skipped at 0: for example, a percentage of 0.5 writes
            // key 1, while 0 writes nothing.
            if(percentage != 0f) {
                _output.Write(1, percentage);
            }
            // String arrays are written unconditionally, even when empty; a missing array key on
            // read leaves the initializer's empty array.
            _output.Write(2, damageTypes);
            if(maxDistance != 0f) {
                _output.Write(3, maxDistance);
            }
            _output.Write(4, targetTags);
        }
    }
}
