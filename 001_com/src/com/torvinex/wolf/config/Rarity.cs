/*
 * Holds one rarity definition, including a nested IntRange for the maximum titan level, and maps
 * each field to keys 1 to 7. Unknown keys are skipped on read, and Write omits fields that still
 * hold zero, null or empty values.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class Rarity : global::raksha.RakshaItem
    {
        // Default: ""
        [DefaultValue("")]
        public string id = string.Empty;
        // Default: null
        [DefaultValue(null)]
        public IntRange maxTitanLevelRange;
        // Default: ""
        [DefaultValue("")]
        public string colour = string.Empty;
        // Default: ""
        [DefaultValue("")]
        public string name = string.Empty;
        // Default: 0
        [DefaultValue(0)]
        public int boostFrameIndex;
        // Default: 0
        [DefaultValue(0)]
        public int spellCurveIndex;
        // Default: 0
        [DefaultValue(0)]
        public int order;

        public Rarity()
            : base()
        {
        }

        public Rarity(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            switch(_key) {
            case 1: {
                // Default: ""
                    this.id = _input.ReadString();
                    break;
                }
            // The range is a nested object; it stays null when key 2 is absent, and Write emits it
            // only when it is non-null.
            case 2: {
                // Default: null
                
                maxTitanLevelRange = ((IntRange)(_input.ReadObject(typeof(IntRange))));
                break;
            }
            case 3: {
                // Default: ""
                
                colour = _input.ReadString();
                break;
            }
            case 4: {
                // Default: ""
                
                name = _input.ReadString();
                break;
            }
            // The two index fields use ReadIntZ here and WriteZ in Write.
            case 5: {
                // Default: 0
                
                boostFrameIndex = _input.ReadIntZ();
                break;
            }
            case 6: {
                // Default: 0
                
                spellCurveIndex = _input.ReadIntZ();
                break;
            }
            // order is read with ReadInt and written with plain Write, unlike the index fields
            // above; each field must keep the same pair on both sides.
            case 7: {
                // Default: 0
                
                order = _input.ReadInt();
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
            if(!string.IsNullOrEmpty(id)) {
                _output.Write(1, id);
            }
            if(maxTitanLevelRange != null) {
                _output.Write(2, maxTitanLevelRange);
            }
            if(!string.IsNullOrEmpty(colour)) {
                _output.Write(3, colour);
            }
            if(name != string.Empty) {
                _output.Write(4, name);
            }
            if(boostFrameIndex != 0) {
                _output.WriteZ(5, boostFrameIndex);
            }
            if(spellCurveIndex != 0) {
                _output.WriteZ(6, spellCurveIndex);
            }
            // An order of 0 writes nothing, so it reads back as 0 only because that is the field's
            // starting value.
            if(order != 0) {
                _output.Write(7, order);
            }
        }
    }
}
