/*
 * Holds a signed min and max, read and written with the Z variants under keys 1 and 2. Each is
 * omitted when zero, so an absent field reads back as 0.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class IntRange : RakshaItem
    {
        [DefaultValue(0)]
        public int min;
        [DefaultValue(0)]
        public int max;

        public IntRange()
            : base()
        {
        }

        public IntRange(RakshaRoot root)
            : base(root)
        {
        }

        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    min = _input.ReadIntZ();
                    break;
                case 2:
                    max = _input.ReadIntZ();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// No ordering between min and max is enforced here; a pair with min above max is stored as
        /// given.
        /// </summary>
        override public void Write(ProtoOutput _output)
        {
            if (min != 0)
                _output.WriteZ(1, min);
            if (max != 0)
                _output.WriteZ(2, max);
        }
    }
}
