/*
 * Describes one visual effect: its size, colour, timing (duration, delay, fade-out), looping, and
 * references to a prefab UnityAsset and a ScalingSprite texture. ReadKey fills nine fields from
 * keys 1 to 9, and Write emits them under the same keys. Write leaves out values that equal their
 * defaults, except loop. The prefab and texture properties resolve their ids through GameConfig
 * and cache each result beside its id.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class VfxTemplate : RakshaItem
    {
        private UnityAsset _prefab;
        private ScalingSprite _texture;

        public VfxTemplate() { }

        public VfxTemplate(RakshaRoot root) : base(root)
        {
        }

        [DefaultValue("")]
        public string id = string.Empty;

        /// <summary>
        /// Defaults to 1, not 0, and Write skips it only when it equals 1. Input without key 2
        /// leaves size at 1, so a scale of 1 round-trips.
        /// </summary>
        [DefaultValue(1f)]
        public float size = 1f;

        /// <summary>
        /// Kept as a raw string; this class does no parsing of it.
        /// </summary>
        [DefaultValue("")]
        public string colour = string.Empty;

        [DefaultValue(0f)]
        public float duration;

        /// <summary>
        /// Has no DefaultValue attribute, and Write sends it on every call, whether true or false.
        /// </summary>
        public bool loop;

        [DefaultValue(0f)]
        public float delay;

        [DefaultValue("")]
        public string prefab_id = string.Empty;

        [DefaultValue("")]
        public string texture_id = string.Empty;

        /// <summary>
        /// Like duration and delay, it is written only when non-zero and reads back as 0 when key 9
        /// is absent.
        /// </summary>
        [DefaultValue(0f)]
        public float fadeOutDuration;


        
        [JsonIgnore]
        public UnityAsset prefab { 
            get 
            {
                if( _IsPropertyDirty(_prefab, prefab_id))
                {
                    _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
                }
                return _prefab;
            } 
        }

        
        [JsonIgnore]
        public ScalingSprite texture { 
            get 
            {
                if( _IsPropertyDirty(_texture, texture_id))
                {
                    // Uses GetScalingSpriteById, a different lookup from the GetUnityAssetById
                    // call that prefab makes.
                    _texture = GetDb<GameConfig>().GetScalingSpriteById(texture_id);
                }
                return _texture;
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
                    size = _input.ReadFloat();
                    return;
                }
                case 3:
                {
                    colour = _input.ReadString();
                    return;
                }
                case 4:
                {
                    duration = _input.ReadFloat();
                    return;
                }
                case 5:
                {
                    loop = _input.ReadBool();
                    return;
                }
                case 6:
                {
                    delay = _input.ReadFloat();
                    return;
                }
                case 7:
                {
                    prefab_id = _input.ReadString();
                    return;
                }
                case 8:
                {
                    texture_id = _input.ReadString();
                    return;
                }
                case 9:
                {
                    fadeOutDuration = _input.ReadFloat();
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
            // Trace: size 2.5 writes key 2. Size 1 writes nothing and reads back as 1 from the
            // initializer.
            if(size != 1)
            {
                _output.Write(2, size);
            }
            if(!string.IsNullOrEmpty(colour))
            {
                _output.Write(3, colour);
            }
            if(duration != 0)
            {
                _output.Write(4, duration);
            }
            // Always written, so key 5 appears in every output of this type.
            _output.Write(5, loop);
            if(delay != 0)
            {
                _output.Write(6, delay);
            }
            if(!string.IsNullOrEmpty(prefab_id))
            {
                _output.Write(7, prefab_id);
            }
            if(!string.IsNullOrEmpty(texture_id))
            {
                _output.Write(8, texture_id);
            }
            if(fadeOutDuration != 0)
            {
                _output.Write(9, fadeOutDuration);
            }
        }
    }
}
