/*
 * Holds one banner's configuration and converts it to and from the raksha key-numbered binary
 * form. Linked records are stored as string ids. They are resolved on demand through the
 * GameConfig database, and each resolved object is cached in a private field. ReadKey and Write
 * share the _wbase flag: while it is set, both hand off to the EntityTemplate base. That is how
 * the base-class fields end up inside a nested object under key 4 instead of mixed in with this
 * class's keys.
 */
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class BannerTemplate : EntityTemplate {
        /// <summary>
        /// Cache for defaultTroop, filled from defaultTroop_id by the getter and never serialized;
        /// the other underscore fields cache their linked objects the same way.
        /// </summary>
        TroopTemplate _defaultTroop;
        EffectTemplate[] _spawnEffects;
        Formation _formation;
        UnityAsset _uiImage;
        UnityAsset _deployFx;
        UnityAsset _troopSpawnFx;
        /// <summary>
        /// Always written under key 1, even when empty, unlike the optional string fields below.
        /// </summary>
        public string id = string.Empty;
        /// <summary>
        /// Each DefaultValue attribute matches its initializer, and Write omits a field that still
        /// holds that value, so a reader that never sees the key keeps the same value from the
        /// initializer. Example: a numTroopSlots of 5 is not written, while one of 6 goes out under
        /// key 5.
        /// </summary>
        [DefaultValue(5)]
        public int numTroopSlots = 5;
        [DefaultValue("")]
        public string defaultTroop_id = string.Empty;
        public string[] spawnEffects_id = new string[0];
        [DefaultValue("")]
        public string formation_id = string.Empty;
        [DefaultValue(SquadPathfinderMode.Solo)]
        public SquadPathfinderMode pathFindingStrategy = SquadPathfinderMode.Solo;
        [DefaultValue(SquadPositionMode.Average)]
        public SquadPositionMode selfPositionMode = SquadPositionMode.Average;
        [DefaultValue("")]
        public string colour = string.Empty;
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        [DefaultValue("")]
        public string deployFx_id = string.Empty;
        [DefaultValue("")]
        public string troopSpawnFx_id = string.Empty;
        [DefaultValue(0f)]
        public float squadPower = 0f;
        [DefaultValue(0)]
        public int spawnSequence = 0;
        /// <summary>
        /// True only for the span of the nested key-4 read or write; while true, ReadKey and Write
        /// delegate to the base class instead of handling this class's keys.
        /// </summary>
        bool _wbase;
        
        public BannerTemplate ()
        {
        }
        public BannerTemplate (RakshaRoot root) : base(root)
        {
        }
        
        [JsonIgnore]
        public TroopTemplate defaultTroop {
            // Looks the troop up again whenever _IsPropertyDirty reports that the cache no longer
            // fits defaultTroop_id; otherwise returns the cached object.
            get { if (_IsPropertyDirty(_defaultTroop, defaultTroop_id)) _defaultTroop = GetDb<com.torvinex.wolf.config.GameConfig>().GetTroopById(defaultTroop_id); return _defaultTroop; }
        }
        [JsonIgnore]
        public EffectTemplate[] spawnEffects {
            // Uses a plain null check, so once loaded the array stays as it is even if
            // spawnEffects_id is reassigned later.
            get { if (_spawnEffects == null) _spawnEffects = GetDb<com.torvinex.wolf.config.GameConfig>().GetEffectsList(spawnEffects_id); return _spawnEffects; }
        }
        [JsonIgnore]
        public Formation formation {
            get { if (_IsPropertyDirty(_formation, formation_id)) _formation = GetDb<com.torvinex.wolf.config.GameConfig>().GetFormationById(formation_id); return _formation; }
        }
        [JsonIgnore]
        public UnityAsset uiImage {
            get { if (_IsPropertyDirty(_uiImage, uiImage_id)) _uiImage = GetDb<com.torvinex.wolf.config.GameConfig>().GetUnityAssetById(uiImage_id); return _uiImage; }
        }
        [JsonIgnore]
        public UnityAsset deployFx {
            get { if (_IsPropertyDirty(_deployFx, deployFx_id)) _deployFx = GetDb<com.torvinex.wolf.config.GameConfig>().GetUnityAssetById(deployFx_id); return _deployFx; }
        }
        [JsonIgnore]
        public UnityAsset troopSpawnFx {
            get { if (_IsPropertyDirty(_troopSpawnFx, troopSpawnFx_id)) _troopSpawnFx = GetDb<com.torvinex.wolf.config.GameConfig>().GetUnityAssetById(troopSpawnFx_id); return _troopSpawnFx; }
        }
        
        
        /// <summary>
        /// Dispatches one field by its key; keys with no case, such as 2, 3 or 14, fall through to
        /// Skip so the stream stays aligned on the next field.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_wbase) {
                base.ReadKey(_key, _input);
                return;
            }
            switch (_key) {
                case 1:
                    this.id = _input.ReadString();
                    return;
                // Key 4 holds a nested object carrying the base-class fields. Setting _wbase first
                // makes any ReadKey call during that nested read go to base.ReadKey, and clearing
                // it afterwards returns later keys to this switch.
                case 4:
                    _wbase = true;
                    _input.ReadObject(this);
                    _wbase = false;
                    return;
                case 5:
                    // Read with ReadIntZ to match WriteZ in Write; numTroopSlots and spawnSequence
                    // both use this pair, and changing one side alone would misread the value.
                    this.numTroopSlots = _input.ReadIntZ();
                    return;
                case 6:
                    this.defaultTroop_id = _input.ReadString();
                    return;
                case 10:
                    this.spawnEffects_id = _input.ReadStrings();
                    return;
                case 11:
                    this.formation_id = _input.ReadString();
                    return;
                case 12:
                    // Enums travel as unsigned integers; Write casts back with (uint), so the two
                    // sides must stay paired.
                    this.pathFindingStrategy = (SquadPathfinderMode)_input.ReadUint();
                    return;
                case 13:
                    this.selfPositionMode = (SquadPositionMode)_input.ReadUint();
                    return;
                case 15:
                    this.colour = _input.ReadString();
                    return;
                case 16:
                    this.uiImage_id = _input.ReadString();
                    return;
                case 17:
                    this.deployFx_id = _input.ReadString();
                    return;
                case 18:
                    this.troopSpawnFx_id = _input.ReadString();
                    return;
                case 19:
                    this.squadPower = _input.ReadFloat();
                    return;
                case 20:
                    this.spawnSequence = _input.ReadIntZ();
                    return;
                    
            }
            _input.Skip();
        }
        
        /// <summary>
        /// Emits id first, then the base fields nested under key 4, then each own field only when
        /// it differs from its default; spawnEffects_id goes out under key 10 unconditionally.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
            if (_wbase) {
                base.Write(_output);
                return;
            }
            _output.Write(1, this.id);
            _wbase = true;
            // With _wbase set, any Write call on this object during the nested key-4 output goes
            // to base.Write, so only base-class fields land in that nested object.
            _output.Write(4, this);
            _wbase = false;
            if (this.numTroopSlots != 5)
                _output.WriteZ(5, this.numTroopSlots);
            if(!String.IsNullOrEmpty(this.defaultTroop_id))
                _output.Write(6, this.defaultTroop_id);
            _output.Write(10, this.spawnEffects_id);
            if(!String.IsNullOrEmpty(this.formation_id))
                _output.Write(11, this.formation_id);
            if (this.pathFindingStrategy != SquadPathfinderMode.Solo)
                _output.Write(12, (uint)this.pathFindingStrategy);
            if (this.selfPositionMode != SquadPositionMode.Average)
                _output.Write(13, (uint)this.selfPositionMode);
            if(!String.IsNullOrEmpty(this.colour))
                _output.Write(15, this.colour);
            if(!String.IsNullOrEmpty(this.uiImage_id))
                _output.Write(16, this.uiImage_id);
            if(!String.IsNullOrEmpty(this.deployFx_id))
                _output.Write(17, this.deployFx_id);
            if(!String.IsNullOrEmpty(this.troopSpawnFx_id))
                _output.Write(18, this.troopSpawnFx_id);
            if (this.squadPower != 0f)
                _output.Write(19, this.squadPower);
            if (this.spawnSequence != 0)
                _output.WriteZ(20, this.spawnSequence);
        }
        
	}
}
