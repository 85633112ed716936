/*
 * Describes one loadable asset by id and path, with the id of the bundle it belongs to and an
 * integer cache version. ReadKey and Write map these four fields to keys 1 to 4. The bundle
 * property resolves bundle_id into a UnityAssetBundle from GameConfig and caches the result.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class UnityAsset : RakshaItem
    {
        private UnityAssetBundle _bundle;

        public UnityAsset() { }

        public UnityAsset(RakshaRoot root) : base(root)
        {
        }

        [DefaultValue("")]
        public string id = string.Empty;

        [DefaultValue("")]
        public string path = string.Empty;

        /// <summary>
        /// Defaults to "extra" rather than empty. Write skips only null or empty strings, so this
        /// default is written out like any other id, and input without key 3 leaves it as "extra".
        /// </summary>
        [DefaultValue("extra")]
        public string bundle_id = "extra";

        /// <summary>
        /// Written only when non-zero, through WriteZ to match the ReadIntZ call in ReadKey; an
        /// absent key 4 leaves it at 0.
        /// </summary>
        [DefaultValue(0)]
        public int cacheVersion;


        
        /// <summary>
        /// JsonIgnore keeps the resolved bundle out of JSON, so only bundle_id is serialized.
        /// </summary>
        [JsonIgnore]
        public UnityAssetBundle bundle { 
            get 
            {
                // Looks the bundle up again only when _IsPropertyDirty flags the cache against the
                // current bundle_id.
                if( _IsPropertyDirty(_bundle, bundle_id))
                {
                    _bundle = GetDb<GameConfig>().GetUnityAssetBundleById(bundle_id);
                }
                return _bundle;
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
                case 2:
                {
                    path = _input.ReadString();
                    return;
                }
                case 3:
                {
                    bundle_id = _input.ReadString();
                    return;
                }
                case 4:
                {
                    cacheVersion = _input.ReadIntZ();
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
            if(!string.IsNullOrEmpty(path))
            {
                _output.Write(2, path);
            }
            if(!string.IsNullOrEmpty(bundle_id))
            {
                _output.Write(3, bundle_id);
            }
            if(cacheVersion != 0)
            {
                _output.WriteZ(4, cacheVersion);
            }
        }
    }
}
