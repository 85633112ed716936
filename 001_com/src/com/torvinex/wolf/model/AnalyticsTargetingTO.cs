/*
 * Holds a list of segment strings as key 1. It reads them with ReadStrings, always writes them
 * back, and skips any other key on read.
 */
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class AnalyticsTargetingTO : ProtoItem
    {
        public AnalyticsTargetingTO() { }

        public string[] segments = new string[0];

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { segments = _input.ReadStrings(); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, segments);
        }
    }
}
