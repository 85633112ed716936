/*
 * Wraps a single array of AllianceTotaliserRewardInfoTO under key 1. It reads the array with
 * ReadObjects, writes it back unless the field is null, and skips any other key.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class AllianceTotaliserRewardInfoCollectionTO : ProtoItem
    {
        public AllianceTotaliserRewardInfoCollectionTO() { }

        public AllianceTotaliserRewardInfoTO[] totaliserRewards = new AllianceTotaliserRewardInfoTO[0];

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                // The cast requires ReadObjects to return an AllianceTotaliserRewardInfoTO[]; the
                // result replaces the initial empty array.
                case 1: { totaliserRewards = (AllianceTotaliserRewardInfoTO[])_input.ReadObjects(typeof(AllianceTotaliserRewardInfoTO)); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            if (totaliserRewards != null)
            {
                _output.Write(1, totaliserRewards);
            }
        }
    }
}
