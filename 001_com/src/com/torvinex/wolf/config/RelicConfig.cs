/*
 * Holds relic settings: a list of asset ids, two dialog asset ids, a requirement id and an
 * alliance count, under keys 1 to 5. Four JsonIgnore properties turn the ids into UnityAsset and
 * RequirementTemplate objects from GameConfig when first used. They keep the results in private
 * caches that ReadKey and Write never touch.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class RelicConfig : global::raksha.RakshaItem
    {
        // Default: null
        public string[] relicListRelicUI_id = new string[0];
        /// <summary>
        /// Cache behind relicListRelicUI; null means the list has not been fetched yet.
        /// </summary>
        private UnityAsset[] _relicListRelicUI;
        // Default: ""
        [DefaultValue("")]
        public string relicsDialog_id = string.Empty;
        private UnityAsset _relicsDialog;
        // Default: ""
        [DefaultValue("")]
        public string relicWarBiddingDialog_id = string.Empty;
        private UnityAsset _relicWarBiddingDialog;
        // Default: ""
        [DefaultValue("")]
        public string biddingRegistrationRequirement_id = string.Empty;
        private RequirementTemplate _biddingRegistrationRequirement;
        // Default: 6
        [DefaultValue(6)]
        public uint numAlliancesInWar = 6u;

        public RelicConfig()
            : base()
        {
        }

        public RelicConfig(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public UnityAsset[] relicListRelicUI {
            // The list is fetched only while the cache is null, so reading new ids into
            // relicListRelicUI_id after the first access does not change the returned array.
            get{
                if (_relicListRelicUI == null) {
                    _relicListRelicUI = this.GetDb<GameConfig>().GetUnityAssetsList(relicListRelicUI_id);
                }
                return _relicListRelicUI;
            }
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public UnityAsset relicsDialog {
            get{
                // The single-id properties re-run their lookup whenever _IsPropertyDirty returns
                // true for the cache and the current id, not just once.
                if (this._IsPropertyDirty(_relicsDialog, relicsDialog_id)) {
                    _relicsDialog = this.GetDb<GameConfig>().GetUnityAssetById(relicsDialog_id);
                }
                return _relicsDialog;
            }
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public UnityAsset relicWarBiddingDialog {
            get{
                if (this._IsPropertyDirty(_relicWarBiddingDialog, relicWarBiddingDialog_id)) {
                    _relicWarBiddingDialog = this.GetDb<GameConfig>().GetUnityAssetById(relicWarBiddingDialog_id);
                }
                return _relicWarBiddingDialog;
            }
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public RequirementTemplate biddingRegistrationRequirement {
            get{
                if (this._IsPropertyDirty(_biddingRegistrationRequirement, biddingRegistrationRequirement_id)) {
                    _biddingRegistrationRequirement = this.GetDb<GameConfig>().GetRequirementById(biddingRegistrationRequirement_id);
                }
                return _biddingRegistrationRequirement;
            }
        }
        
        protected override void ReadKey(int _key, global::raksha.ProtoInput _input)
        {
            switch(_key) {
            // Each key 1 read replaces the whole id array with the strings just read.
            case 1: {
                // Default: null
                    this.relicListRelicUI_id = _input.ReadStrings();
                    break;
                }
            case 2: {
                // Default: ""
                
                relicsDialog_id = _input.ReadString();
                break;
            }
            case 3: {
                // Default: ""
                
                relicWarBiddingDialog_id = _input.ReadString();
                break;
            }
            case 4: {
                // Default: ""
                
                biddingRegistrationRequirement_id = _input.ReadString();
                break;
            }
            case 5: {
                // Default: 6
                
                numAlliancesInWar = _input.ReadUint();
                break;
            }
            default: {
                _input.Skip();
                break;
            }
            }
        }

        public override void Write(global::raksha.ProtoOutput _output)
        {
            // The id list is written without a check, even when empty; the three string ids are
            // skipped when null or empty.
            _output.Write(1, relicListRelicUI_id);
            if(!string.IsNullOrEmpty(relicsDialog_id)) {
                _output.Write(2, relicsDialog_id);
            }
            if(!string.IsNullOrEmpty(relicWarBiddingDialog_id)) {
                _output.Write(3, relicWarBiddingDialog_id);
            }
            if(!string.IsNullOrEmpty(biddingRegistrationRequirement_id)) {
                _output.Write(4, biddingRegistrationRequirement_id);
            }
            // 6 is the initializer, so only other counts are stored: 8 writes key 5, 6 writes
            // nothing, and a new instance reads back 6.
            if(numAlliancesInWar != 6u) {
                _output.Write(5, numAlliancesInWar);
            }
        }
    }
}
