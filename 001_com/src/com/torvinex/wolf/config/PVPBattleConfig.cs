/*
 * Holds one PVP battle configuration record and moves it to and from the raksha proto format by
 * numbered keys. ReadKey assigns one field per key and skips any key it does not know. Write emits
 * a key only when its field differs from the field's initializer, so a record read into a new
 * instance comes back equal. The chest property turns chest_id into a ClientChestTemplate from the
 * GameConfig database on demand and keeps it in _chest.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class PVPBattleConfig : global::raksha.RakshaItem
    {
        // Default: ""
        [DefaultValue("")]
        public string id = string.Empty;
        // Default: 0
        [DefaultValue(0L)]
        public uint castleLevel;
        // Default: 0
        [DefaultValue(0L)]
        public uint battleStage;
        // Default: 0
        [DefaultValue(0)]
        public int minGold;
        // Default: 0
        [DefaultValue(0)]
        public int platinumReward;
        // Default: ""
        [DefaultValue("")]
        public string chest_id = string.Empty;
        /// <summary>
        /// Cache behind the chest property; ReadKey and Write never touch it, and only the property
        /// getter assigns it.
        /// </summary>
        private ClientChestTemplate _chest;
        // Default: 80
        [DefaultValue(80)]
        public int retryDiamondCost = 80;
        // Default: 0
        [DefaultValue(0)]
        public int maxGold;
        // Default: false
        [DefaultValue(false)]
        public bool ghost;
        // Default: 0
        [DefaultValue(0f)]
        public float winDifficulty;
        // Default: 0
        [DefaultValue(0)]
        public int attackerWinEventPoints;
        // Default: 0
        [DefaultValue(0)]
        public int defenderWinEventPoints;
        // Default: 0
        [DefaultValue(0f)]
        public float extremeHPBuff;
        // Default: 0
        [DefaultValue(0f)]
        public float extremeDamageBuff;
        // Default: false
        [DefaultValue(false)]
        public bool unghostDefensiveWin;
        // Default: true
        [DefaultValue(true)]
        public bool applyMinDifficultyForAttackersHonour = true;

        public PVPBattleConfig()
            : base()
        {
        }

        public PVPBattleConfig(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        /// <summary>
        /// Calls GetClientChestById only when _IsPropertyDirty returns true for the cached value
        /// and the current chest_id, then returns the cache. JsonIgnore keeps this derived object
        /// out of JSON output, so chest_id remains the stored link.
        /// </summary>
        [global::JsonFx.Json.JsonIgnore]
        public ClientChestTemplate chest {
            get{
                if (this._IsPropertyDirty(_chest, chest_id)) {
                    _chest = this.GetDb<GameConfig>().GetClientChestById(chest_id);
                }
                return _chest;
            }
        }
        
        /// <summary>
        /// Receives one key at a time and assigns the matching field with the read call that pairs
        /// with that field's Write call.
        /// </summary>
        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            switch(_key) {
            case 1: {
                // Default: ""
                    this.id = _input.ReadString();
                    break;
                }
            case 2: {
                // Default: 0
                
                castleLevel = _input.ReadUint();
                break;
            }
            case 3: {
                // Default: 0
                
                battleStage = _input.ReadUint();
                break;
            }
            // Keys 4 and 8 to 11 have no case, so any value stored under them falls through to
            // Skip below.
            case 5: {
                // Default: 0
                
                minGold = _input.ReadIntZ();
                break;
            }
            case 6: {
                // Default: 0
                
                platinumReward = _input.ReadIntZ();
                break;
            }
            case 7: {
                // Default: ""
                
                chest_id = _input.ReadString();
                break;
            }
            case 12: {
                // Default: 0
                
                maxGold = _input.ReadIntZ();
                break;
            }
            case 13: {
                // Default: false
                
                ghost = _input.ReadBool();
                break;
            }
            case 14: {
                // Default: 0
                
                winDifficulty = _input.ReadFloat();
                break;
            }
            // Key 15 is the only int here whose field starts at a nonzero value, 80; when the key
            // is absent the field keeps that initializer rather than becoming 0.
            case 15: {
                // Default: 80
                
                retryDiamondCost = _input.ReadIntZ();
                break;
            }
            case 16: {
                // Default: 0
                
                attackerWinEventPoints = _input.ReadIntZ();
                break;
            }
            case 17: {
                // Default: 0
                
                defenderWinEventPoints = _input.ReadIntZ();
                break;
            }
            case 18: {
                // Default: 0
                
                extremeHPBuff = _input.ReadFloat();
                break;
            }
            case 19: {
                // Default: 0
                
                extremeDamageBuff = _input.ReadFloat();
                break;
            }
            case 20: {
                // Default: false
                
                unghostDefensiveWin = _input.ReadBool();
                break;
            }
            // Write stores this key only when the flag is false, so an absent key leaves the
            // initializer's true in place.
            case 21: {
                // Default: true
                
                applyMinDifficultyForAttackersHonour = _input.ReadBool();
                break;
            }
            // Skip consumes the value of an unknown key so the next key can still be read.
            default: {
                _input.Skip();
                break;
            }
            }
        }

        /// <summary>
        /// Omits every field that equals its initializer: zero, false or empty for most fields, 80
        /// for retryDiamondCost and true for applyMinDifficultyForAttackersHonour.
        /// </summary>
        public override void Write(global::raksha.ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(id)) {
                _output.Write(1, id);
            }
            if(castleLevel != 0) {
                _output.Write(2, castleLevel);
            }
            if(battleStage != 0) {
                _output.Write(3, battleStage);
            }
            // Signed int fields use WriteZ here and ReadIntZ in ReadKey, while the uint fields
            // above pair plain Write with ReadUint; each field must keep the same pair on both
            // sides.
            if(minGold != 0) {
                _output.WriteZ(5, minGold);
            }
            if(platinumReward != 0) {
                _output.WriteZ(6, platinumReward);
            }
            if(!string.IsNullOrEmpty(chest_id)) {
                _output.Write(7, chest_id);
            }
            if(maxGold != 0) {
                _output.WriteZ(12, maxGold);
            }
            if(ghost) {
                _output.Write(13, ghost);
            }
            if(winDifficulty != 0f) {
                _output.Write(14, winDifficulty);
            }
            // The comparison is with 80, not 0, so a cost of 0 is stored: setting retryDiamondCost
            // to 0 emits key 15 with 0, and reading it overrides the initializer's 80.
            if(retryDiamondCost != 80) {
                _output.WriteZ(15, retryDiamondCost);
            }
            if(attackerWinEventPoints != 0) {
                _output.WriteZ(16, attackerWinEventPoints);
            }
            if(defenderWinEventPoints != 0) {
                _output.WriteZ(17, defenderWinEventPoints);
            }
            if(extremeHPBuff != 0f) {
                _output.Write(18, extremeHPBuff);
            }
            if(extremeDamageBuff != 0f) {
                _output.Write(19, extremeDamageBuff);
            }
            if(unghostDefensiveWin) {
                _output.Write(20, unghostDefensiveWin);
            }
            // Written only when the flag is false, because true is the initializer and needs no
            // key.
            if(!applyMinDifficultyForAttackersHonour) {
                _output.Write(21, applyMinDifficultyForAttackersHonour);
            }
        }
    }
}
