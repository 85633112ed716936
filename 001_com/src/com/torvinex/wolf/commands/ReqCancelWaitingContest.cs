/*
 * Carries a single contest id under key 1; other keys are skipped on read, and Write omits the id
 * when it is null or empty.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqCancelWaitingContest : ProtoItem
    {
        [DefaultValue("")]
        public string contestId = string.Empty;

        public ReqCancelWaitingContest()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_key != 1)
            {
                _input.Skip();
            }
            else
            {
                this.contestId = _input.ReadString();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Omitting the empty id matches the DefaultValue of "", because an absent key leaves
            // the field at string.Empty when read.
            if (!string.IsNullOrEmpty(this.contestId))
            {
                _output.Write(1, this.contestId);
            }
        }
    }
}
