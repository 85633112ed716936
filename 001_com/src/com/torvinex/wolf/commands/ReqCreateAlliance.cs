/*
 * Carries the name for a new alliance under key 1 and skips other keys on read.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqCreateAlliance : ProtoItem
    {
        [DefaultValue("")]
        public string name = string.Empty;

        public ReqCreateAlliance()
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
                this.name = _input.ReadString();
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // An empty or null name writes no field at all, leaving the message with no content;
            // reading it back yields string.Empty.
            if (!string.IsNullOrEmpty(this.name))
            {
                _output.Write(1, this.name);
            }
        }
    }
}
