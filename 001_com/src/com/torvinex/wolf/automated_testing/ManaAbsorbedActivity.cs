/*
 * Holds one mana transfer, made up of the giver id, the giver info and the amount given. It reads
 * and writes these by protocol key and leaves out fields that hold their defaults.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.automated_testing
{
    public class ManaAbsorbedActivity : ProtoItem
    {
        [DefaultValue(0L)]
        public uint giverId;

        [DefaultValue(0)]
        public int manaGiven;

        [DefaultValue("")]
        public string giverInfo = string.Empty;

        public ManaAbsorbedActivity()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    giverId = _input.ReadUint();
                    break;
                case 2:
                    giverInfo = _input.ReadString();
                    break;
                // The amount uses key 4. Key 3 has no case, so it falls to Skip like any unknown
                // key.
                case 4:
                    manaGiven = _input.ReadInt();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// A null giverInfo and an empty one both write nothing, and a reader then keeps the
        /// empty-string initializer.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (giverId != 0)
            {
                _output.Write(1, giverId);
            }
            if (!string.IsNullOrEmpty(giverInfo))
            {
                _output.Write(2, giverInfo);
            }
            if (manaGiven != 0)
            {
                _output.Write(4, manaGiven);
            }
        }
    }
}
