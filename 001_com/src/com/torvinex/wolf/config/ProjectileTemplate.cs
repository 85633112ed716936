/*
 * Describes a projectile template that extends EntityTemplate and serializes in two layers: its
 * own fields under their keys, and every EntityTemplate field packed as one nested object under
 * key 2. The private _wbase flag switches both ReadKey and Write between the two layers while that
 * nested object, which is this same instance, is being processed.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class ProjectileTemplate : EntityTemplate
    {
        // Default: ""
        public string id = string.Empty;
        // Default: ProjectileType.Tracking
        [DefaultValue(ProjectileType.Tracking)]
        public ProjectileType projectileType = ProjectileType.Tracking;
        // Default: 0
        [DefaultValue(0f)]
        public float targetOffset;
        // Default: 0
        [DefaultValue(0f)]
        public float targetOffsetDegrees;
        // Default: 0
        [DefaultValue(0f)]
        public float focusHeight;
        // Default: 0
        [DefaultValue(0f)]
        public float focusHeightDistance;
        // Default: null
        [DefaultValue(null)]
        public ProjectileChaining chaining;
        // Default: null
        [DefaultValue(null)]
        public DamageInfo payloadDamage;

        /// <summary>
        /// True only while the key 2 section is being read or written; it must be reset afterwards,
        /// or later outer keys would be handed to EntityTemplate.
        /// </summary>
        private bool _wbase = false;

        public ProjectileTemplate()
            : base()
        {
        }

        public ProjectileTemplate(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            // Dispatch depends on which layer is open, so the same key number can mean an
            // EntityTemplate field inside key 2 and a ProjectileTemplate field outside it.
            if (_wbase) {
                base.ReadKey(_key, _input);
            } else {
                switch(_key) {
                case 1: {
                    // Default: ""
                        this.id = _input.ReadString();
                        break;
                    }
                // Key 2 holds the EntityTemplate fields: with _wbase set, ReadObject(this) sends
                // each nested key back into this method, which passes it on to base.ReadKey.
                case 2: {
                      _wbase = true;
                      _input.ReadObject(this);
                      _wbase = false;
                      break;
                }
                case 3: {
                    // Default: ProjectileType.Tracking
                    
                    projectileType = (ProjectileType)_input.ReadUint();
                    break;
                }
                case 4: {
                    // Default: 0
                    
                    targetOffset = _input.ReadFloat();
                    break;
                }
                case 5: {
                    // Default: 0
                    
                    targetOffsetDegrees = _input.ReadFloat();
                    break;
                }
                case 6: {
                    // Default: 0
                    
                    focusHeight = _input.ReadFloat();
                    break;
                }
                case 7: {
                    // Default: 0
                    
                    focusHeightDistance = _input.ReadFloat();
                    break;
                }
                case 8: {
                    // Default: null
                    
                    chaining = ((ProjectileChaining)(_input.ReadObject(typeof(ProjectileChaining))));
                    break;
                }
                case 100: {
                    // Default: null
                    
                    payloadDamage = ((DamageInfo)(_input.ReadObject(typeof(DamageInfo))));
                    break;
                }
                // Unknown keys of the outer layer are skipped, including base-class keys that
                // arrive outside key 2.
                default: {
                    _input.Skip();
                    break;
                }
                }
            }
        }

        public override void Write(global::raksha.ProtoOutput _output)
        {
            if (_wbase) {
                base.Write(_output);
            } else {
                // id is written even when empty, unlike the guarded fields below.
                _output.Write(1, id);
                // Writing this instance with _wbase set makes the nested Write call base.Write, so
                // key 2 contains only the EntityTemplate fields.
                _wbase = true;
                _output.Write(2, this);
                _wbase = false;
                // The enum is stored as its uint value and read back with the matching cast in
                // case 3; Tracking, the initializer, is omitted.
                if (projectileType != ProjectileType.Tracking)
                    _output.Write(3, (uint)projectileType);
                if (targetOffset != 0f)
                    _output.Write(4, targetOffset);
                if (targetOffsetDegrees != 0f)
                    _output.Write(5, targetOffsetDegrees);
                if (focusHeight != 0f)
                    _output.Write(6, focusHeight);
                if (focusHeightDistance != 0f)
                    _output.Write(7, focusHeightDistance);
                if (chaining != null)
                    _output.Write(8, chaining);
                if (payloadDamage != null)
                    _output.Write(100, payloadDamage);
            }
        }
    }
}
