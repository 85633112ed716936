/*
 * Describes an asset bundle: its id, a download priority, an optional requirement to be met after
 * login, an optional parent bundle and an unload flag. ReadKey and Write use keys 1, 4, 5, 6 and
 * 8. Two JSON-ignored properties turn the requirement id and the parent id into objects from
 * GameConfig, each cached in a private field beside its id.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class UnityAssetBundle : RakshaItem
    {
        private RequirementTemplate _forcedPostLoginRequirement;
        /// <summary>
        /// Cache for parent, which is another UnityAssetBundle looked up by parent_id. A chain of
        /// parents is resolved one step per property read, never all at once.
        /// </summary>
        private UnityAssetBundle _parent;

        public UnityAssetBundle() { }

        public UnityAssetBundle(RakshaRoot root) : base(root)
        {
        }

        [DefaultValue("")]
        public string id = string.Empty;

        /// <summary>
        /// Read with ReadIntZ and written with WriteZ; 0 is the default and is not written.
        /// </summary>
        [DefaultValue(0)]
        public int autoDownloadPriority;

        [DefaultValue("")]
        public string forcedPostLoginRequirement_id = string.Empty;

        [DefaultValue("")]
        public string parent_id = string.Empty;

        /// <summary>
        /// Written only when true, so a false value and an absent key 8 read back the same way.
        /// </summary>
        [DefaultValue(false)]
        public bool canUnload;


        
        [JsonIgnore]
        public RequirementTemplate forcedPostLoginRequirement { 
            get 
            {
                if( _IsPropertyDirty(_forcedPostLoginRequirement, forcedPostLoginRequirement_id))
                {
                    // This lookup goes to GetRequirementById and yields a RequirementTemplate, not
                    // an asset.
                    _forcedPostLoginRequirement = GetDb<GameConfig>().GetRequirementById(forcedPostLoginRequirement_id);
                }
                return _forcedPostLoginRequirement;
            } 
        }

        
        [JsonIgnore]
        public UnityAssetBundle parent { 
            get 
            {
                if( _IsPropertyDirty(_parent, parent_id))
                {
                    // Uses GetUnityAssetBundleById, the same call that UnityAsset.bundle makes.
                    _parent = GetDb<GameConfig>().GetUnityAssetBundleById(parent_id);
                }
                return _parent;
            } 
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                
                case 1:
                {
                    id = _input.ReadString();
                    return;
                }
                // Keys 2, 3 and 7 have no case here and fall through to Skip.
                case 4:
                {
                    autoDownloadPriority = _input.ReadIntZ();
                    return;
                }
                case 5:
                {
                    forcedPostLoginRequirement_id = _input.ReadString();
                    return;
                }
                case 6:
                {
                    parent_id = _input.ReadString();
                    return;
                }
                case 8:
                {
                    canUnload = _input.ReadBool();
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
            if(autoDownloadPriority != 0)
            {
                _output.WriteZ(4, autoDownloadPriority);
            }
            if(!string.IsNullOrEmpty(forcedPostLoginRequirement_id))
            {
                _output.Write(5, forcedPostLoginRequirement_id);
            }
            if(!string.IsNullOrEmpty(parent_id))
            {
                _output.Write(6, parent_id);
            }
            if(canUnload)
            {
                _output.Write(8, canUnload);
            }
        }
    }
}
