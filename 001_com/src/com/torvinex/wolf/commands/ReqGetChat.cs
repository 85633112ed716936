/*
 * Carries a chat page request with offset, count, chat scope and contest id under keys 1 to 4.
 * Each is sent only when it differs from its default of 0, 20, Scope.Unknown or empty.
 */
namespace com.torvinex.wolf.commands
{
    using com.torvinex.wolf.model;
    using raksha;
    using System.ComponentModel;

    public class ReqGetChat : ProtoItem
    {
        [DefaultValue(0)]
        public int offset;
        [DefaultValue(com.torvinex.wolf.model.ChatTO.Scope.Unknown)]
        public ChatTO.Scope scope;
        /// <summary>
        /// This 20 must match the check in Write, because an absent key 2 on read leaves this
        /// initializer, which lets an omitted count of 20 round-trip.
        /// </summary>
        [DefaultValue(20)]
        public int count = 20;
        [DefaultValue("")]
        public string contestId = string.Empty;

        public ReqGetChat()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.offset = _input.ReadInt();
                    break;

                case 2:
                    this.count = _input.ReadInt();
                    break;

                case 3:
                    // The scope is carried as an unsigned integer and cast back without any check
                    // that it is a defined member.
                    this.scope = (ChatTO.Scope) _input.ReadUint();
                    break;

                case 4:
                    this.contestId = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if (this.offset != 0)
            {
                _output.Write(1, this.offset);
            }
            if (this.count != 20)
            {
                _output.Write(2, this.count);
            }
            // For example, scope Unknown with offset 0, count 20 and no contest id produces an
            // empty message, while any other scope adds key 3 with its uint value.
            if (this.scope != ChatTO.Scope.Unknown)
            {
                _output.Write(3, (uint) this.scope);
            }
            if (!string.IsNullOrEmpty(this.contestId))
            {
                _output.Write(4, this.contestId);
            }
        }
    }
}
