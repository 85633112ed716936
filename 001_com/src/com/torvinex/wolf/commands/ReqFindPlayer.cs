/*
 * Carries a player search term under key 1, which is always written, plus an offset and a count
 * under keys 2 and 3 that are sent only when they are not 0 and 20 respectively.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqFindPlayer : ProtoItem
    {
        [DefaultValue(0)]
        public int offset;
        public string searchTerm = string.Empty;
        /// <summary>
        /// Keep this 20 in step with the check in Write, because a reader that gets no key 3 falls
        /// back to this initializer.
        /// </summary>
        [DefaultValue(20)]
        public int count = 20;

        public ReqFindPlayer()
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
            // With offset 0 and count 20, only key 1 is written; offset 40 with count 20 adds key
            // 2 alone.
            if (this.count != 20)
            {
                _output.Write(3, this.count);
            }
        }
    }
}
