/*
 * Maps nineteen dialog and toast slots to UnityAsset entries held in the GameConfig database. Each
 * slot is stored as a plain string id. ReadKey fills these ids from numbered input keys, and Write
 * emits them under the same numbers. A JSON-ignored property beside each id turns it into a
 * UnityAsset on demand and keeps the result in a private field. The id strings are the persisted
 * state and the private fields are only a lookup cache, refreshed by the getters when
 * _IsPropertyDirty reports that the cached asset no longer fits the id.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
namespace com.torvinex.wolf.config
{
    // Raksha Schema Partial Class
    public partial class UIDialogMigration : RakshaItem
    {
        /// <summary>
        /// Cache for the AlertToast property. It starts null and is filled only by that getter,
        /// never by ReadKey, so code in this class should read the property rather than this field
        /// when it needs a resolved asset.
        /// </summary>
        private UnityAsset _AlertToast;
        private UnityAsset _AllianceLeaderboardDialog;
        private UnityAsset _AllianceRoleChangeDialog;
        private UnityAsset _BattleLogDialog;
        private UnityAsset _BattleResult;
        private UnityAsset _BattleSequenceResult;
        private UnityAsset _CreateAllianceDialog;
        private UnityAsset _EmailAccessEntryDialog;
        private UnityAsset _EnterAccessCodeDialog;
        private UnityAsset _JoinAllianceDialog;
        private UnityAsset _KingDefeatedDialog;
        private UnityAsset _LeagueLevelsDialog;
        private UnityAsset _MessageEntryDialog;
        private UnityAsset _NameYourVillageDialog;
        private UnityAsset _RecoveryCodeDialog;
        private UnityAsset _ShopDialog;
        private UnityAsset _WaitingJoinAllianceDialog;
        private UnityAsset _WarResultDialog;
        /// <summary>
        /// Cache for BattleLogDialogRedesign, kept apart from _BattleLogDialog. The two slots have
        /// separate ids stored under keys 4 and 22 and resolve independently, so setting one never
        /// changes the other.
        /// </summary>
        private UnityAsset _BattleLogDialogRedesign;

        /// <summary>
        /// After this constructor every id field holds its string.Empty initializer until ReadKey
        /// or a caller assigns it.
        /// </summary>
        public UIDialogMigration() { }

        /// <summary>
        /// Field initializers still run before this body, so ids begin as string.Empty here as
        /// well, and all caches begin null.
        /// </summary>
        public UIDialogMigration(RakshaRoot root) : base(root)
        {
        }

        /// <summary>
        /// The DefaultValue attribute and the initializer both say empty, which is also the value
        /// that Write treats as absent and leaves out.
        /// </summary>
        [DefaultValue("")]
        public string AlertToast_id = string.Empty;

        [DefaultValue("")]
        public string AllianceLeaderboardDialog_id = string.Empty;

        [DefaultValue("")]
        public string AllianceRoleChangeDialog_id = string.Empty;

        /// <summary>
        /// Assigning a new value here does not clear _BattleLogDialog. The BattleLogDialog getter
        /// decides on its next call, through _IsPropertyDirty, whether to look the asset up again.
        /// </summary>
        [DefaultValue("")]
        public string BattleLogDialog_id = string.Empty;

        [DefaultValue("")]
        public string BattleResult_id = string.Empty;

        [DefaultValue("")]
        public string BattleSequenceResult_id = string.Empty;

        [DefaultValue("")]
        public string CreateAllianceDialog_id = string.Empty;

        [DefaultValue("")]
        public string EmailAccessEntryDialog_id = string.Empty;

        [DefaultValue("")]
        public string EnterAccessCodeDialog_id = string.Empty;

        [DefaultValue("")]
        public string JoinAllianceDialog_id = string.Empty;

        [DefaultValue("")]
        public string KingDefeatedDialog_id = string.Empty;

        [DefaultValue("")]
        public string LeagueLevelsDialog_id = string.Empty;

        [DefaultValue("")]
        public string MessageEntryDialog_id = string.Empty;

        [DefaultValue("")]
        public string NameYourVillageDialog_id = string.Empty;

        [DefaultValue("")]
        public string RecoveryCodeDialog_id = string.Empty;

        [DefaultValue("")]
        public string ShopDialog_id = string.Empty;

        [DefaultValue("")]
        public string WaitingJoinAllianceDialog_id = string.Empty;

        [DefaultValue("")]
        public string WarResultDialog_id = string.Empty;

        /// <summary>
        /// Newest slot, carried under key 22 by both ReadKey and Write.
        /// </summary>
        [DefaultValue("")]
        public string BattleLogDialogRedesign_id = string.Empty;


        
        /// <summary>
        /// JsonIgnore keeps the resolved UnityAsset out of JSON output, so only AlertToast_id is
        /// serialized and the object is looked up again from the id after loading. Every property
        /// below follows this same pattern with its own id and cache.
        /// </summary>
        [JsonIgnore]
        public UnityAsset AlertToast { 
            get 
            {
                // _IsPropertyDirty is handed both the cached asset and the current id. Only when
                // it reports them out of step does the getter query GameConfig, so repeated reads
                // with an unchanged id reuse the same cached object.
                if( _IsPropertyDirty(_AlertToast, AlertToast_id))
                {
                    // Whatever GetUnityAssetById returns for this id replaces the cache and is
                    // returned as is; the getter adds no check of its own on the result.
                    _AlertToast = GetDb<GameConfig>().GetUnityAssetById(AlertToast_id);
                }
                return _AlertToast;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset AllianceLeaderboardDialog { 
            get 
            {
                if( _IsPropertyDirty(_AllianceLeaderboardDialog, AllianceLeaderboardDialog_id))
                {
                    _AllianceLeaderboardDialog = GetDb<GameConfig>().GetUnityAssetById(AllianceLeaderboardDialog_id);
                }
                return _AllianceLeaderboardDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset AllianceRoleChangeDialog { 
            get 
            {
                if( _IsPropertyDirty(_AllianceRoleChangeDialog, AllianceRoleChangeDialog_id))
                {
                    _AllianceRoleChangeDialog = GetDb<GameConfig>().GetUnityAssetById(AllianceRoleChangeDialog_id);
                }
                return _AllianceRoleChangeDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset BattleLogDialog { 
            get 
            {
                if( _IsPropertyDirty(_BattleLogDialog, BattleLogDialog_id))
                {
                    _BattleLogDialog = GetDb<GameConfig>().GetUnityAssetById(BattleLogDialog_id);
                }
                return _BattleLogDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset BattleResult { 
            get 
            {
                // Trace: once ReadKey has replaced BattleResult_id from key 5, the next read
                // passes the old cached asset and the new id to _IsPropertyDirty, so the lookup is
                // driven by the new id and not by what was cached before.
                if( _IsPropertyDirty(_BattleResult, BattleResult_id))
                {
                    _BattleResult = GetDb<GameConfig>().GetUnityAssetById(BattleResult_id);
                }
                return _BattleResult;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset BattleSequenceResult { 
            get 
            {
                if( _IsPropertyDirty(_BattleSequenceResult, BattleSequenceResult_id))
                {
                    _BattleSequenceResult = GetDb<GameConfig>().GetUnityAssetById(BattleSequenceResult_id);
                }
                return _BattleSequenceResult;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset CreateAllianceDialog { 
            get 
            {
                if( _IsPropertyDirty(_CreateAllianceDialog, CreateAllianceDialog_id))
                {
                    _CreateAllianceDialog = GetDb<GameConfig>().GetUnityAssetById(CreateAllianceDialog_id);
                }
                return _CreateAllianceDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset EmailAccessEntryDialog { 
            get 
            {
                if( _IsPropertyDirty(_EmailAccessEntryDialog, EmailAccessEntryDialog_id))
                {
                    _EmailAccessEntryDialog = GetDb<GameConfig>().GetUnityAssetById(EmailAccessEntryDialog_id);
                }
                return _EmailAccessEntryDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset EnterAccessCodeDialog { 
            get 
            {
                if( _IsPropertyDirty(_EnterAccessCodeDialog, EnterAccessCodeDialog_id))
                {
                    _EnterAccessCodeDialog = GetDb<GameConfig>().GetUnityAssetById(EnterAccessCodeDialog_id);
                }
                return _EnterAccessCodeDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset JoinAllianceDialog { 
            get 
            {
                if( _IsPropertyDirty(_JoinAllianceDialog, JoinAllianceDialog_id))
                {
                    _JoinAllianceDialog = GetDb<GameConfig>().GetUnityAssetById(JoinAllianceDialog_id);
                }
                return _JoinAllianceDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset KingDefeatedDialog { 
            get 
            {
                if( _IsPropertyDirty(_KingDefeatedDialog, KingDefeatedDialog_id))
                {
                    _KingDefeatedDialog = GetDb<GameConfig>().GetUnityAssetById(KingDefeatedDialog_id);
                }
                return _KingDefeatedDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset LeagueLevelsDialog { 
            get 
            {
                if( _IsPropertyDirty(_LeagueLevelsDialog, LeagueLevelsDialog_id))
                {
                    _LeagueLevelsDialog = GetDb<GameConfig>().GetUnityAssetById(LeagueLevelsDialog_id);
                }
                return _LeagueLevelsDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset MessageEntryDialog { 
            get 
            {
                if( _IsPropertyDirty(_MessageEntryDialog, MessageEntryDialog_id))
                {
                    _MessageEntryDialog = GetDb<GameConfig>().GetUnityAssetById(MessageEntryDialog_id);
                }
                return _MessageEntryDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset NameYourVillageDialog { 
            get 
            {
                if( _IsPropertyDirty(_NameYourVillageDialog, NameYourVillageDialog_id))
                {
                    _NameYourVillageDialog = GetDb<GameConfig>().GetUnityAssetById(NameYourVillageDialog_id);
                }
                return _NameYourVillageDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset RecoveryCodeDialog { 
            get 
            {
                if( _IsPropertyDirty(_RecoveryCodeDialog, RecoveryCodeDialog_id))
                {
                    _RecoveryCodeDialog = GetDb<GameConfig>().GetUnityAssetById(RecoveryCodeDialog_id);
                }
                return _RecoveryCodeDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset ShopDialog { 
            get 
            {
                if( _IsPropertyDirty(_ShopDialog, ShopDialog_id))
                {
                    _ShopDialog = GetDb<GameConfig>().GetUnityAssetById(ShopDialog_id);
                }
                return _ShopDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset WaitingJoinAllianceDialog { 
            get 
            {
                if( _IsPropertyDirty(_WaitingJoinAllianceDialog, WaitingJoinAllianceDialog_id))
                {
                    _WaitingJoinAllianceDialog = GetDb<GameConfig>().GetUnityAssetById(WaitingJoinAllianceDialog_id);
                }
                return _WaitingJoinAllianceDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset WarResultDialog { 
            get 
            {
                if( _IsPropertyDirty(_WarResultDialog, WarResultDialog_id))
                {
                    _WarResultDialog = GetDb<GameConfig>().GetUnityAssetById(WarResultDialog_id);
                }
                return _WarResultDialog;
            } 
        }

        
        [JsonIgnore]
        public UnityAsset BattleLogDialogRedesign { 
            get 
            {
                // This check sees only BattleLogDialogRedesign_id; a change to BattleLogDialog_id
                // never triggers a lookup here.
                if( _IsPropertyDirty(_BattleLogDialogRedesign, BattleLogDialogRedesign_id))
                {
                    _BattleLogDialogRedesign = GetDb<GameConfig>().GetUnityAssetById(BattleLogDialogRedesign_id);
                }
                return _BattleLogDialogRedesign;
            } 
        }

        /// <summary>
        /// Called once for each key found in the input. Each case reads one string into the
        /// matching id field and returns. The cached asset fields are left untouched, so the
        /// getters pick up the new ids later through their dirty check.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            // Handled keys are 1 to 14, then 17, 19, 20, 21 and 22. Any key without a case, such
            // as 15, 16 or 18, goes to default.
            switch (_key)
            {
                
                case 1:
                {
                    // ReadString replaces any earlier value, so if key 1 occurs twice in the input
                    // the later string wins.
                    AlertToast_id = _input.ReadString();
                    return;
                }
                case 2:
                {
                    AllianceLeaderboardDialog_id = _input.ReadString();
                    return;
                }
                case 3:
                {
                    AllianceRoleChangeDialog_id = _input.ReadString();
                    return;
                }
                case 4:
                {
                    BattleLogDialog_id = _input.ReadString();
                    return;
                }
                case 5:
                {
                    BattleResult_id = _input.ReadString();
                    return;
                }
                case 6:
                {
                    BattleSequenceResult_id = _input.ReadString();
                    return;
                }
                case 7:
                {
                    CreateAllianceDialog_id = _input.ReadString();
                    return;
                }
                case 8:
                {
                    EmailAccessEntryDialog_id = _input.ReadString();
                    return;
                }
                case 9:
                {
                    EnterAccessCodeDialog_id = _input.ReadString();
                    return;
                }
                case 10:
                {
                    JoinAllianceDialog_id = _input.ReadString();
                    return;
                }
                case 11:
                {
                    KingDefeatedDialog_id = _input.ReadString();
                    return;
                }
                case 12:
                {
                    LeagueLevelsDialog_id = _input.ReadString();
                    return;
                }
                case 13:
                {
                    MessageEntryDialog_id = _input.ReadString();
                    return;
                }
                case 14:
                {
                    NameYourVillageDialog_id = _input.ReadString();
                    return;
                }
                // Key 17, not 15: this number must stay equal to the one Write uses for
                // RecoveryCodeDialog_id, or the value will not survive a write followed by a read.
                case 17:
                {
                    RecoveryCodeDialog_id = _input.ReadString();
                    return;
                }
                case 19:
                {
                    ShopDialog_id = _input.ReadString();
                    return;
                }
                case 20:
                {
                    WaitingJoinAllianceDialog_id = _input.ReadString();
                    return;
                }
                case 21:
                {
                    WarResultDialog_id = _input.ReadString();
                    return;
                }
                // Key 22 is separate from key 4, so input that carries only one of them sets only
                // that field and leaves the other at string.Empty.
                case 22:
                {
                    BattleLogDialogRedesign_id = _input.ReadString();
                    return;
                }
                // Skip consumes the value of an unknown key so that the next key is read from the
                // right position. The value is discarded and a later Write will not reproduce it.
                default:
                {
                    _input.Skip();
                    return;
                }
            }
        }

        /// <summary>
        /// Emits the ids in ascending key order. Each id is written only when it is neither null
        /// nor empty, so an empty slot produces no output and stays string.Empty when read back
        /// into a fresh object.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            // Trace: AlertToast_id = "" writes nothing for key 1. AlertToast_id = "x" writes key 1
            // with "x", and ReadKey case 1 restores that string.
            if(!string.IsNullOrEmpty(AlertToast_id))
            {
                _output.Write(1, AlertToast_id);
            }
            if(!string.IsNullOrEmpty(AllianceLeaderboardDialog_id))
            {
                _output.Write(2, AllianceLeaderboardDialog_id);
            }
            if(!string.IsNullOrEmpty(AllianceRoleChangeDialog_id))
            {
                _output.Write(3, AllianceRoleChangeDialog_id);
            }
            if(!string.IsNullOrEmpty(BattleLogDialog_id))
            {
                _output.Write(4, BattleLogDialog_id);
            }
            if(!string.IsNullOrEmpty(BattleResult_id))
            {
                _output.Write(5, BattleResult_id);
            }
            if(!string.IsNullOrEmpty(BattleSequenceResult_id))
            {
                _output.Write(6, BattleSequenceResult_id);
            }
            if(!string.IsNullOrEmpty(CreateAllianceDialog_id))
            {
                _output.Write(7, CreateAllianceDialog_id);
            }
            if(!string.IsNullOrEmpty(EmailAccessEntryDialog_id))
            {
                _output.Write(8, EmailAccessEntryDialog_id);
            }
            if(!string.IsNullOrEmpty(EnterAccessCodeDialog_id))
            {
                _output.Write(9, EnterAccessCodeDialog_id);
            }
            if(!string.IsNullOrEmpty(JoinAllianceDialog_id))
            {
                _output.Write(10, JoinAllianceDialog_id);
            }
            if(!string.IsNullOrEmpty(KingDefeatedDialog_id))
            {
                _output.Write(11, KingDefeatedDialog_id);
            }
            if(!string.IsNullOrEmpty(LeagueLevelsDialog_id))
            {
                _output.Write(12, LeagueLevelsDialog_id);
            }
            if(!string.IsNullOrEmpty(MessageEntryDialog_id))
            {
                _output.Write(13, MessageEntryDialog_id);
            }
            if(!string.IsNullOrEmpty(NameYourVillageDialog_id))
            {
                _output.Write(14, NameYourVillageDialog_id);
            }
            // Keys 15, 16 and 18 are never written, in line with ReadKey, which has no cases for
            // them.
            if(!string.IsNullOrEmpty(RecoveryCodeDialog_id))
            {
                _output.Write(17, RecoveryCodeDialog_id);
            }
            if(!string.IsNullOrEmpty(ShopDialog_id))
            {
                _output.Write(19, ShopDialog_id);
            }
            if(!string.IsNullOrEmpty(WaitingJoinAllianceDialog_id))
            {
                _output.Write(20, WaitingJoinAllianceDialog_id);
            }
            if(!string.IsNullOrEmpty(WarResultDialog_id))
            {
                _output.Write(21, WarResultDialog_id);
            }
            // The same key 22 that ReadKey maps to BattleLogDialogRedesign_id; changing either
            // side alone breaks the pairing.
            if(!string.IsNullOrEmpty(BattleLogDialogRedesign_id))
            {
                _output.Write(22, BattleLogDialogRedesign_id);
            }
        }
    }
}
