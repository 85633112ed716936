/*
 * Carries a paged search. The search term under key 1 is always written, while offset and count
 * under keys 2 and 3 are written only when they differ from 0 and 20.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqFindAlliance : ProtoItem
    {
        [DefaultValue(0)]
        public int offset;
        public string searchTerm = string.Empty;
        /// <summary>
        /// The initializer, the DefaultValue and the check in Write must all stay at 20. An absent
        /// key 3 reads back as this initializer, so a count of 20 that was omitted on write returns
        /// as 20.
        /// </summary>
        [DefaultValue(20)]
        public int count = 20;

        public ReqFindAlliance()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.searchTerm = _input.ReadString();
                    break;

                case 2:
                    this.offset = _input.ReadInt();
                    break;

                case 3:
                    this.count = _input.ReadInt();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.searchTerm);
            if (this.offset != 0)
            {
                _output.Write(2, this.offset);
            }
            // For example, a count of 50 is written as key 3 and a count of 20 is left out, but a
            // count of 0 is written, since only 20 counts as the default.
            if (this.count != 20)
            {
                _output.Write(3, this.count);
            }
        }
    }
}
