/*
 * Holds an array of OwnedBoostTO under key 1. One ReadObjects call replaces the initial empty
 * array, and the array is written back whenever it is not null.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class BattleBoostCollectionTO : ProtoItem
    {
        public BattleBoostCollectionTO() { }

        public OwnedBoostTO[] boosts = new OwnedBoostTO[0];

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { boosts = (OwnedBoostTO[])_input.ReadObjects(typeof(OwnedBoostTO)); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            // An empty array is still non-null and is passed to Write; only null suppresses key 1.
            if (boosts != null)
            {
                _output.Write(1, boosts);
            }
        }
    }
}
