/*
 * Stores a two-component float vector, reading and writing x and y under keys 1 and 2.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class Vector2f : RakshaItem
    {
        public Vector2f() { }

        public Vector2f(RakshaRoot root) : base(root)
        {
        }

        [DefaultValue(0f)]
        public float x;

        [DefaultValue(0f)]
        public float y;

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                
                case 1:
                {
                    x = _input.ReadFloat();
                    return;
                }
                case 2:
                {
                    y = _input.ReadFloat();
                    return;
                }
                default:
                {
                    _input.Skip();
                    return;
                }
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Zero components are left out, and a missing key leaves the field at 0. For example,
            // (0, 3.5) writes only key 2 and reads back unchanged. A -0f also compares equal to 0,
            // so it is not written and reads back as 0.
            if(x != 0)
            {
                _output.Write(1, x);
            }
            if(y != 0)
            {
                _output.Write(2, y);
            }
        }
    }
}
