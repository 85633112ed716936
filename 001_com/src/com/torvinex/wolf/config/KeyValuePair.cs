/*
 * Stores a string key and value under keys 1 and 2. Either one is skipped on write when null or
 * empty, so an omitted one reads back as string.Empty.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class KeyValuePair : RakshaItem
    {
        [DefaultValue("")]
        public string key = string.Empty;
        [DefaultValue("")]
        public string value = string.Empty;

        public KeyValuePair()
            : base()
        {
        }

        public KeyValuePair(RakshaRoot root)
            : base(root)
        {
        }

        /// <summary>
        /// Any other key is skipped, so extra fields in the data leave this pair unchanged.
        /// </summary>
        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    key = _input.ReadString();
                    break;
                case 2:
                    value = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            if (key != null && key != string.Empty)
                _output.Write(1, key);
            if (value != null && value != string.Empty)
                _output.Write(2, value);
        }
    }
}
