/*
 * Holds a count limit per period, an array of EnvironmentSeconds period entries and the id of a
 * ClientChestTemplate. The chestId property looks that template up in GameConfig and caches it.
 * ReadKey and Write use keys 1 to 3.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class VideoChestConfig : RakshaItem
    {
        private ClientChestTemplate _chestId;

        public VideoChestConfig() { }

        public VideoChestConfig(RakshaRoot root) : base(root)
        {
        }

        [DefaultValue(0)]
        public int limitPerPeriod;

        /// <summary>
        /// Starts as an empty array. ReadObjects replaces it as a whole with the EnvironmentSeconds
        /// entries from key 2.
        /// </summary>
        public EnvironmentSeconds[] PeriodSecs = new EnvironmentSeconds[0];

        [DefaultValue("")]
        public string chestId_id = string.Empty;


        
        /// <summary>
        /// Returns a ClientChestTemplate from GetClientChestById, looked up again when
        /// _IsPropertyDirty flags the cache against chestId_id.
        /// </summary>
        [JsonIgnore]
        public ClientChestTemplate chestId { 
            get 
            {
                if( _IsPropertyDirty(_chestId, chestId_id))
                {
                    _chestId = GetDb<GameConfig>().GetClientChestById(chestId_id);
                }
                return _chestId;
            } 
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                
                case 1:
                {
                    limitPerPeriod = _input.ReadIntZ();
                    return;
                }
                case 2:
                {
                    PeriodSecs = (EnvironmentSeconds[])_input.ReadObjects(typeof(EnvironmentSeconds));
                    return;
                }
                case 3:
                {
                    chestId_id = _input.ReadString();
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
            if(limitPerPeriod != 0)
            {
                _output.WriteZ(1, limitPerPeriod);
            }
            // Only null is checked here, so an empty array is still passed to Write under key 2.
            if(PeriodSecs != null)
            {
                _output.Write(2, PeriodSecs);
            }
            if(!string.IsNullOrEmpty(chestId_id))
            {
                _output.Write(3, chestId_id);
            }
        }
    }
}
