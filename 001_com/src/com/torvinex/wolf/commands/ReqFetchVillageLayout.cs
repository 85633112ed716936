/*
 * Carries an optional snapshot timestamp under key 1 and an optional clide under key 2; each is
 * left out of the output when it holds its default.
 */
namespace com.torvinex.wolf.commands
{
    using raksha;
    using System.ComponentModel;

    public class ReqFetchVillageLayout : ProtoItem
    {
        [DefaultValue(0L)]
        public long snapshotTimestamp;
        [DefaultValue("")]
        public string clide = string.Empty;

        public ReqFetchVillageLayout()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    this.snapshotTimestamp = _input.ReadLong();
                    break;

                case 2:
                    this.clide = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // A zero timestamp and an empty clide are not written, so with both at their defaults
            // Write emits nothing and a reader keeps 0 and string.Empty.
            if (this.snapshotTimestamp != 0L)
            {
                _output.Write(1, this.snapshotTimestamp);
            }
            if (!string.IsNullOrEmpty(this.clide))
            {
                _output.Write(2, this.clide);
            }
        }
    }
}
