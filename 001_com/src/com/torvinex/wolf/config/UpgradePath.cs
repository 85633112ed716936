/*
 * Holds the settings of one upgrade path: an id, per-castle-level maximums, display text, a sort
 * position, a base damage range and speciality text. ReadKey fills these from keys 1 to 6 and 18,
 * and Write emits the same keys. There are no lookups or caches, so every field is plain data.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class UpgradePath : RakshaItem
    {
        public UpgradePath() { }

        public UpgradePath(RakshaRoot root) : base(root)
        {
        }

        [DefaultValue("")]
        public string id = string.Empty;

        /// <summary>
        /// Starts as an empty array, not null. It is replaced as a whole by ReadIntsZ and written
        /// by WriteZ.
        /// </summary>
        public int[] maximumPerCastleLevel = new int[0];

        [DefaultValue("")]
        public string name = string.Empty;

        [DefaultValue("")]
        public string description = string.Empty;

        [DefaultValue(0)]
        public int sortOrder;

        /// <summary>
        /// Null until key 6 is read. ReadObject builds the FloatRange, and Write leaves it out
        /// while it is null.
        /// </summary>
        [DefaultValue(null)]
        public FloatRange baseDamageStat;

        [DefaultValue("")]
        public string specialityText = string.Empty;

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                
                case 1:
                {
                    id = _input.ReadString();
                    return;
                }
                case 2:
                {
                    maximumPerCastleLevel = _input.ReadIntsZ();
                    return;
                }
                case 3:
                {
                    name = _input.ReadString();
                    return;
                }
                case 4:
                {
                    description = _input.ReadString();
                    return;
                }
                case 5:
                {
                    sortOrder = _input.ReadIntZ();
                    return;
                }
                case 6:
                {
                    baseDamageStat = (FloatRange) _input.ReadObject(typeof(FloatRange));
                    return;
                }
                // Key 18 follows 6 directly, so keys 7 to 17 fall to default and are skipped.
                case 18:
                {
                    specialityText = _input.ReadString();
                    return;
                }
                default:
                {
                    _input.Skip();
                    return;
                }
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(id))
            {
                _output.Write(1, id);
            }
            // Written without a check, so even an empty array reaches WriteZ; what it emits for
            // zero elements is up to ProtoOutput.
            _output.WriteZ(2, maximumPerCastleLevel);
            // Compared with string.Empty rather than IsNullOrEmpty, so only the exact empty string
            // is left out.
            if(name != string.Empty)
            {
                _output.Write(3, name);
            }
            if(description != string.Empty)
            {
                _output.Write(4, description);
            }
            if(sortOrder != 0)
            {
                _output.WriteZ(5, sortOrder);
            }
            if(baseDamageStat != null)
            {
                _output.Write(6, baseDamageStat);
            }
            if(specialityText != string.Empty)
            {
                _output.Write(18, specialityText);
            }
        }
    }
}
