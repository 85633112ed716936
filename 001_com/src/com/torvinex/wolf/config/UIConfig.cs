/*
 * Holds UI configuration values, most of them string ids that point at records in a GameConfig
 * database, and reads and writes them through a numbered-key protocol. Beside each id field sits a
 * JsonIgnore property that resolves the id on read through GetDb<GameConfig>() and caches the
 * result in a private field. Single ids are looked up again whenever _IsPropertyDirty reports the
 * cache stale, while id arrays are resolved once, when their cache is null. ReadKey assigns one
 * field per key and skips unknown keys. Write emits a field only when it differs from the value
 * its initializer gives, so initializers, DefaultValue attributes and Write comparisons must stay
 * in step for a round trip to restore the same values.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Each reference is kept in two forms: a public serialized id and a cached resolved object
    /// behind a read-only property. No code in this class sets a cache back to null, so a resolved
    /// single object is kept until _IsPropertyDirty asks for a new lookup, and a resolved array is
    /// kept for the life of the instance.
    /// </summary>
    public class UIConfig : RakshaItem
    {
        /// <summary>
        /// DefaultValue only describes the default to serializers and tools that read the
        /// attribute; the string.Empty initializer is what actually sets it. Write skips this id
        /// under key 2 when IsNullOrEmpty is true, so an empty id never reaches the stream, and
        /// reading such a stream leaves the initializer value in place.
        /// </summary>
        [DefaultValue("")]
        public string goldIcon_id = string.Empty;
        
        /// <summary>
        /// Cache for the resolved asset, null until goldIcon is first read. The id field is what
        /// gets stored; this field only saves repeated lookups and is never written by Write or
        /// assigned by ReadKey.
        /// </summary>
        private UnityAsset _goldIcon;
        
        /// <summary>
        /// JsonIgnore keeps the resolved object out of JSON, so only goldIcon_id is stored there
        /// and the asset has to be looked up again after loading.
        /// </summary>
        [JsonIgnore]
        public UnityAsset goldIcon
        {
            // Returns the cached asset unless _IsPropertyDirty, given the cache and the current
            // id, asks for a fresh lookup; in that case GetUnityAssetById on the GameConfig
            // database replaces the cache first. Every single-id property in this class follows
            // this order: check, resolve when asked, then return the field.
            get 
            {
                if (_IsPropertyDirty(_goldIcon, goldIcon_id))
                {
                    // The lookup result is stored even when it is null, so what the next read does
                    // with a null cache is decided by _IsPropertyDirty alone.
                    _goldIcon = GetDb<GameConfig>().GetUnityAssetById(goldIcon_id);
                }
                
                return _goldIcon;
            }
        }
        
        /// <summary>
        /// Key 3. Like goldIcon_id, this string is the only part of the platinumIcon reference that
        /// is persisted; the resolved asset is rebuilt from it after every load.
        /// </summary>
        [DefaultValue("")]
        public string platinumIcon_id = string.Empty;
        
        private UnityAsset _platinumIcon;
        
        [JsonIgnore]
        public UnityAsset platinumIcon
        {
            get 
            {
                if (_IsPropertyDirty(_platinumIcon, platinumIcon_id))
                {
                    _platinumIcon = GetDb<GameConfig>().GetUnityAssetById(platinumIcon_id);
                }
                
                return _platinumIcon;
            }
        }
        
        /// <summary>
        /// Key 4 in both ReadKey and Write. Assigning a new id here is how the asset behind
        /// premiumIcon is changed: the getter passes the new id to _IsPropertyDirty on its next
        /// read.
        /// </summary>
        [DefaultValue("")]
        public string premiumIcon_id = string.Empty;
        
        private UnityAsset _premiumIcon;
        
        [JsonIgnore]
        public UnityAsset premiumIcon
        {
            get 
            {
                if (_IsPropertyDirty(_premiumIcon, premiumIcon_id))
                {
                    _premiumIcon = GetDb<GameConfig>().GetUnityAssetById(premiumIcon_id);
                }
                
                return _premiumIcon;
            }
        }
        
        
        /// <summary>
        /// Key 5. Write tests IsNullOrEmpty, so a null id is skipped just like an empty one, and
        /// the getter passes a null id on to _IsPropertyDirty unchanged.
        /// </summary>
        [DefaultValue("")]
        public string honorIcon_id = string.Empty;
        
        private UnityAsset _honorIcon;
        
        [JsonIgnore]
        public UnityAsset honorIcon
        {
            get 
            {
                if (_IsPropertyDirty(_honorIcon, honorIcon_id))
                {
                    _honorIcon = GetDb<GameConfig>().GetUnityAssetById(honorIcon_id);
                }
                
                return _honorIcon;
            }
        }
        
        /// <summary>
        /// Key 6. Each property keeps its own cache, so if another field holds the same id string,
        /// stonesIcon and that property each perform their own lookup.
        /// </summary>
        [DefaultValue("")]
        public string stonesIcon_id = string.Empty;
        
        private UnityAsset _stonesIcon;
        
        [JsonIgnore]
        public UnityAsset stonesIcon
        {
            get 
            {
                if (_IsPropertyDirty(_stonesIcon, stonesIcon_id))
                {
                    _stonesIcon = GetDb<GameConfig>().GetUnityAssetById(stonesIcon_id);
                }
                
                return _stonesIcon;
            }
        }
        
        
        /// <summary>
        /// Key 7. The next id, honorGuardianIcon_id, uses key 9; ReadKey has no case for key 8, so
        /// an entry with that number is handed to Skip.
        /// </summary>
        [DefaultValue("")]
        public string moraleIcon_id = string.Empty;
        
        private UnityAsset _moraleIcon;
        
        [JsonIgnore]
        public UnityAsset moraleIcon
        {
            get 
            {
                if (_IsPropertyDirty(_moraleIcon, moraleIcon_id))
                {
                    _moraleIcon = GetDb<GameConfig>().GetUnityAssetById(moraleIcon_id);
                }
                
                return _moraleIcon;
            }
        }
        
        
        /// <summary>
        /// Key 9, read with ReadString and written only when non-empty; resolved through
        /// GetUnityAssetById like the icons above it.
        /// </summary>
        [DefaultValue("")]
        public string honorGuardianIcon_id = string.Empty;
        
        private UnityAsset _honorGuardianIcon;
        
        [JsonIgnore]
        public UnityAsset honorGuardianIcon
        {
            get 
            {
                if (_IsPropertyDirty(_honorGuardianIcon, honorGuardianIcon_id))
                {
                    _honorGuardianIcon = GetDb<GameConfig>().GetUnityAssetById(honorGuardianIcon_id);
                }
                
                return _honorGuardianIcon;
            }
        }
        
        /// <summary>
        /// No initializer, so the field starts at 0f, matching DefaultValue(0.0f). Read with
        /// ReadFloat under key 10 and written only when not exactly 0f; even a tiny nonzero value
        /// such as 0.0001f is written.
        /// </summary>
        [DefaultValue(0.0f)]
        public float resourceAnimation;
        
        /// <summary>
        /// A plain string with no resolving property, under key 11. Written only when non-empty, so
        /// setting it to null or empty comes back as string.Empty after a write and read.
        /// </summary>
        [DefaultValue("")]
        public string goldBarColor = string.Empty;
    
        /// <summary>
        /// Key 12, the last of the low-numbered single ids; resolved into verifiedAllianceIcon by
        /// GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string verifiedAllianceIcon_id = string.Empty;
        
        private UnityAsset _verifiedAllianceIcon;
        
        [JsonIgnore]
        public UnityAsset verifiedAllianceIcon
        {
            get 
            {
                if (_IsPropertyDirty(_verifiedAllianceIcon, verifiedAllianceIcon_id))
                {
                    _verifiedAllianceIcon = GetDb<GameConfig>().GetUnityAssetById(verifiedAllianceIcon_id);
                }
                
                return _verifiedAllianceIcon;
            }
        }
        
        /// <summary>
        /// Nested object read whole by ReadObject under key 13 and cast to CanvasHudConfig. Write
        /// emits it only when non-null, and nothing here creates one, so a stream without key 13
        /// leaves this field null and readers of it must allow for that.
        /// </summary>
        [DefaultValue(null)]
        public CanvasHudConfig canvasHudConfig;
        
        /// <summary>
        /// Id list behind guildHallRoles, key 14. It is read with ReadStrings and, unlike the
        /// single ids, Write emits it on every call, even when the array is empty.
        /// </summary>
        public string[] guildHallRoles_id  = new string[]{};
        
        /// <summary>
        /// Resolved roles; null means the lookup has not produced an array yet.
        /// </summary>
        private AllianceRole[] _guildHallRoles;
        
        [JsonIgnore]
        public AllianceRole[] guildHallRoles
        {
            get
            {
                // Only a null cache triggers GetAllianceRoleConfigsList, so the array is built
                // once. If guildHallRoles_id is replaced afterwards, for example by a later key 14
                // in ReadKey, this property still returns the first result. A null lookup result
                // leaves the cache null and the lookup runs again on the next read.
                if (_guildHallRoles == null)
                {
                    _guildHallRoles = GetDb<GameConfig>().GetAllianceRoleConfigsList(guildHallRoles_id);
                }
                
                return _guildHallRoles;
            }
        }
        
        /// <summary>
        /// Same shape as guildHallRoles_id but under key 15, also written unconditionally; both
        /// role lists resolve through GetAllianceRoleConfigsList.
        /// </summary>
        public string[] throneRoomRoles_id  = new string[]{};

        private AllianceRole[] _throneRoomRoles;
        
        [JsonIgnore]
        public AllianceRole[] throneRoomRoles
        {
            get
            {
                if (_throneRoomRoles == null)
                {
                    // As with guildHallRoles, this cache is filled once and not refreshed when
                    // throneRoomRoles_id changes.
                    _throneRoomRoles = GetDb<GameConfig>().GetAllianceRoleConfigsList(throneRoomRoles_id);
                }
                
                return _throneRoomRoles;
            }
        }
        
        /// <summary>
        /// Bool under key 16. Write emits it only when true, so false is both the starting value
        /// and what a stream without key 16 yields.
        /// </summary>
        [DefaultValue(false)]
        public bool hideKeyboardInputPreview;

        /// <summary>
        /// Key 17. The attribute and the initializer both give 0.6f, and Write skips the value when
        /// it equals 0.6f. If only the initializer were changed to 0.5f, a stored 0.6f would be
        /// skipped on write and read back as 0.5f, so all three places must change together.
        /// </summary>
        [DefaultValue(0.6f)]
        public float hideKeyboardInputAboveScreenRatio = 0.6f;
        
        /// <summary>
        /// Key 48. ReadKey has no cases for keys 18 through 47, so entries with those numbers are
        /// passed to Skip and this id is the next one handled after key 17.
        /// </summary>
        [DefaultValue("")]
        public string arenaSeasonPointsIcon_id = string.Empty;
        
        private UnityAsset _arenaSeasonPointsIcon;
        
        [JsonIgnore]
        public UnityAsset arenaSeasonPointsIcon
        {
            get 
            {
                if (_IsPropertyDirty(_arenaSeasonPointsIcon, arenaSeasonPointsIcon_id))
                {
                    _arenaSeasonPointsIcon = GetDb<GameConfig>().GetUnityAssetById(arenaSeasonPointsIcon_id);
                }
                
                return _arenaSeasonPointsIcon;
            }
        }
        
        
        /// <summary>
        /// Key 49; resolved into floatingTooltipOverlay by GetUnityAssetById and written only when
        /// set.
        /// </summary>
        [DefaultValue("")]
        public string floatingTooltipOverlay_id = string.Empty;
        
        private UnityAsset _floatingTooltipOverlay;
        
        [JsonIgnore]
        public UnityAsset floatingTooltipOverlay
        {
            get 
            {
                if (_IsPropertyDirty(_floatingTooltipOverlay, floatingTooltipOverlay_id))
                {
                    _floatingTooltipOverlay = GetDb<GameConfig>().GetUnityAssetById(floatingTooltipOverlay_id);
                }
                
                return _floatingTooltipOverlay;
            }
        }
        
        
        /// <summary>
        /// Key 50. An empty id is the unset state: Write omits it and the reader then keeps
        /// string.Empty.
        /// </summary>
        [DefaultValue("")]
        public string harvestOverlayUI_id = string.Empty;
        
        private UnityAsset _harvestOverlayUI;
        
        [JsonIgnore]
        public UnityAsset harvestOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_harvestOverlayUI, harvestOverlayUI_id))
                {
                    _harvestOverlayUI = GetDb<GameConfig>().GetUnityAssetById(harvestOverlayUI_id);
                }
                
                return _harvestOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 51, directly after harvestOverlayUI_id; both resolve through the same
        /// GetUnityAssetById call but keep separate caches.
        /// </summary>
        [DefaultValue("")]
        public string harvestManaOverlayUI_id = string.Empty;
        
        private UnityAsset _harvestManaOverlayUI;
        
        [JsonIgnore]
        public UnityAsset harvestManaOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_harvestManaOverlayUI, harvestManaOverlayUI_id))
                {
                    _harvestManaOverlayUI = GetDb<GameConfig>().GetUnityAssetById(harvestManaOverlayUI_id);
                }
                
                return _harvestManaOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 52. Keys 53 to 56 have no case in ReadKey, so the following id, onyxIcon_id, uses
        /// key 57.
        /// </summary>
        [DefaultValue("")]
        public string underconstructionOverlayUI_id = string.Empty;
        
        private UnityAsset _underconstructionOverlayUI;
        
        [JsonIgnore]
        public UnityAsset underconstructionOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_underconstructionOverlayUI, underconstructionOverlayUI_id))
                {
                    _underconstructionOverlayUI = GetDb<GameConfig>().GetUnityAssetById(underconstructionOverlayUI_id);
                }
                
                return _underconstructionOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 57. If ReadKey meets this key twice, the second string replaces the first, since
        /// each case simply assigns.
        /// </summary>
        [DefaultValue("")]
        public string onyxIcon_id = string.Empty;
        
        private UnityAsset _onyxIcon;
        
        [JsonIgnore]
        public UnityAsset onyxIcon
        {
            get 
            {
                if (_IsPropertyDirty(_onyxIcon, onyxIcon_id))
                {
                    _onyxIcon = GetDb<GameConfig>().GetUnityAssetById(onyxIcon_id);
                }
                
                return _onyxIcon;
            }
        }
        
        
        /// <summary>
        /// Key 58; the resolved prefab is cached in _allianceMapPrefab under the usual
        /// _IsPropertyDirty check.
        /// </summary>
        [DefaultValue("")]
        public string allianceMapPrefab_id = string.Empty;
        
        private UnityAsset _allianceMapPrefab;
        
        [JsonIgnore]
        public UnityAsset allianceMapPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_allianceMapPrefab, allianceMapPrefab_id))
                {
                    _allianceMapPrefab = GetDb<GameConfig>().GetUnityAssetById(allianceMapPrefab_id);
                }
                
                return _allianceMapPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 59, read with ReadString and written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string warMapPrefab_id = string.Empty;
        
        private UnityAsset _warMapPrefab;
        
        [JsonIgnore]
        public UnityAsset warMapPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_warMapPrefab, warMapPrefab_id))
                {
                    _warMapPrefab = GetDb<GameConfig>().GetUnityAssetById(warMapPrefab_id);
                }
                
                return _warMapPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 60. Changing this id after the asset has been resolved leaves the decision to look
        /// it up again to _IsPropertyDirty, which receives the new id.
        /// </summary>
        [DefaultValue("")]
        public string dailyPlatinumResultDialog_id = string.Empty;
        
        private UnityAsset _dailyPlatinumResultDialog;
        
        [JsonIgnore]
        public UnityAsset dailyPlatinumResultDialog
        {
            get 
            {
                if (_IsPropertyDirty(_dailyPlatinumResultDialog, dailyPlatinumResultDialog_id))
                {
                    _dailyPlatinumResultDialog = GetDb<GameConfig>().GetUnityAssetById(dailyPlatinumResultDialog_id);
                }
                
                return _dailyPlatinumResultDialog;
            }
        }
        
        
        /// <summary>
        /// Key 61; resolved into leaderboardDialog through GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string leaderboardDialog_id = string.Empty;
        
        private UnityAsset _leaderboardDialog;
        
        [JsonIgnore]
        public UnityAsset leaderboardDialog
        {
            get 
            {
                if (_IsPropertyDirty(_leaderboardDialog, leaderboardDialog_id))
                {
                    _leaderboardDialog = GetDb<GameConfig>().GetUnityAssetById(leaderboardDialog_id);
                }
                
                return _leaderboardDialog;
            }
        }
        
        
        /// <summary>
        /// Key 62, next to leaderboardDialog_id at 61; the two ids are independent and may hold
        /// different or equal strings.
        /// </summary>
        [DefaultValue("")]
        public string singleLeaderboardDialog_id = string.Empty;
        
        private UnityAsset _singleLeaderboardDialog;
        
        [JsonIgnore]
        public UnityAsset singleLeaderboardDialog
        {
            get 
            {
                if (_IsPropertyDirty(_singleLeaderboardDialog, singleLeaderboardDialog_id))
                {
                    _singleLeaderboardDialog = GetDb<GameConfig>().GetUnityAssetById(singleLeaderboardDialog_id);
                }
                
                return _singleLeaderboardDialog;
            }
        }
        
        
        /// <summary>
        /// Key 63. Write skips a null or empty id, so the unset state is carried by leaving the key
        /// out.
        /// </summary>
        [DefaultValue("")]
        public string flagSelectorUI_id = string.Empty;
        
        private UnityAsset _flagSelectorUI;
        
        [JsonIgnore]
        public UnityAsset flagSelectorUI
        {
            get 
            {
                if (_IsPropertyDirty(_flagSelectorUI, flagSelectorUI_id))
                {
                    _flagSelectorUI = GetDb<GameConfig>().GetUnityAssetById(flagSelectorUI_id);
                }
                
                return _flagSelectorUI;
            }
        }
        
        
        /// <summary>
        /// Key 64; resolved into allianceInfoDialog on first read and cached in
        /// _allianceInfoDialog.
        /// </summary>
        [DefaultValue("")]
        public string allianceInfoDialog_id = string.Empty;
        
        private UnityAsset _allianceInfoDialog;
        
        [JsonIgnore]
        public UnityAsset allianceInfoDialog
        {
            get 
            {
                if (_IsPropertyDirty(_allianceInfoDialog, allianceInfoDialog_id))
                {
                    _allianceInfoDialog = GetDb<GameConfig>().GetUnityAssetById(allianceInfoDialog_id);
                }
                
                return _allianceInfoDialog;
            }
        }
        
        
        /// <summary>
        /// Key 65, read with ReadString; resolved by GetUnityAssetById like the other UnityAsset
        /// references.
        /// </summary>
        [DefaultValue("")]
        public string highlightArrow_id = string.Empty;
        
        private UnityAsset _highlightArrow;
        
        [JsonIgnore]
        public UnityAsset highlightArrow
        {
            get 
            {
                if (_IsPropertyDirty(_highlightArrow, highlightArrow_id))
                {
                    _highlightArrow = GetDb<GameConfig>().GetUnityAssetById(highlightArrow_id);
                }
                
                return _highlightArrow;
            }
        }
        
        
        /// <summary>
        /// Key 66. The getter stores whatever the lookup returns, null included, in
        /// _warLeaderboard.
        /// </summary>
        [DefaultValue("")]
        public string warLeaderboard_id = string.Empty;
        
        private UnityAsset _warLeaderboard;
        
        [JsonIgnore]
        public UnityAsset warLeaderboard
        {
            get 
            {
                if (_IsPropertyDirty(_warLeaderboard, warLeaderboard_id))
                {
                    _warLeaderboard = GetDb<GameConfig>().GetUnityAssetById(warLeaderboard_id);
                }
                
                return _warLeaderboard;
            }
        }
        
        
        /// <summary>
        /// Key 67; written only when non-empty and otherwise left to the reader's initializer
        /// value.
        /// </summary>
        [DefaultValue("")]
        public string messengerPanel_id = string.Empty;
        
        private UnityAsset _messengerPanel;
        
        [JsonIgnore]
        public UnityAsset messengerPanel
        {
            get 
            {
                if (_IsPropertyDirty(_messengerPanel, messengerPanel_id))
                {
                    _messengerPanel = GetDb<GameConfig>().GetUnityAssetById(messengerPanel_id);
                }
                
                return _messengerPanel;
            }
        }
        
        
        /// <summary>
        /// Key 68; resolved into contestFinishedDialog through GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string contestFinishedDialog_id = string.Empty;
        
        private UnityAsset _contestFinishedDialog;
        
        [JsonIgnore]
        public UnityAsset contestFinishedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_contestFinishedDialog, contestFinishedDialog_id))
                {
                    _contestFinishedDialog = GetDb<GameConfig>().GetUnityAssetById(contestFinishedDialog_id);
                }
                
                return _contestFinishedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 69. This single id is separate from kingdomLeagueIcons_id, which is an array with
        /// its own once-only cache.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLeagueLeaderboard_id = string.Empty;
        
        private UnityAsset _kingdomLeagueLeaderboard;
        
        [JsonIgnore]
        public UnityAsset kingdomLeagueLeaderboard
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLeagueLeaderboard, kingdomLeagueLeaderboard_id))
                {
                    _kingdomLeagueLeaderboard = GetDb<GameConfig>().GetUnityAssetById(kingdomLeagueLeaderboard_id);
                }
                
                return _kingdomLeagueLeaderboard;
            }
        }
        
        
        /// <summary>
        /// Key 70; cached in _leagueChangedDialog after the first lookup that _IsPropertyDirty
        /// allows.
        /// </summary>
        [DefaultValue("")]
        public string leagueChangedDialog_id = string.Empty;
        
        private UnityAsset _leagueChangedDialog;
        
        [JsonIgnore]
        public UnityAsset leagueChangedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_leagueChangedDialog, leagueChangedDialog_id))
                {
                    _leagueChangedDialog = GetDb<GameConfig>().GetUnityAssetById(leagueChangedDialog_id);
                }
                
                return _leagueChangedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 71, read with ReadString and written only when it holds text.
        /// </summary>
        [DefaultValue("")]
        public string searchAllianceDialog_id = string.Empty;
        
        private UnityAsset _searchAllianceDialog;
        
        [JsonIgnore]
        public UnityAsset searchAllianceDialog
        {
            get 
            {
                if (_IsPropertyDirty(_searchAllianceDialog, searchAllianceDialog_id))
                {
                    _searchAllianceDialog = GetDb<GameConfig>().GetUnityAssetById(searchAllianceDialog_id);
                }
                
                return _searchAllianceDialog;
            }
        }
        
        
        /// <summary>
        /// Key 72; resolved into contestPointsIcon by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string contestPointsIcon_id = string.Empty;
        
        private UnityAsset _contestPointsIcon;
        
        [JsonIgnore]
        public UnityAsset contestPointsIcon
        {
            get 
            {
                if (_IsPropertyDirty(_contestPointsIcon, contestPointsIcon_id))
                {
                    _contestPointsIcon = GetDb<GameConfig>().GetUnityAssetById(contestPointsIcon_id);
                }
                
                return _contestPointsIcon;
            }
        }
        
        
        /// <summary>
        /// Key 73. Empty means unset: Write omits it and reading leaves string.Empty.
        /// </summary>
        [DefaultValue("")]
        public string chargeBuildingOverlayUI_id = string.Empty;
        
        private UnityAsset _chargeBuildingOverlayUI;
        
        [JsonIgnore]
        public UnityAsset chargeBuildingOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_chargeBuildingOverlayUI, chargeBuildingOverlayUI_id))
                {
                    _chargeBuildingOverlayUI = GetDb<GameConfig>().GetUnityAssetById(chargeBuildingOverlayUI_id);
                }
                
                return _chargeBuildingOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 74; resolved into battleStoneUsedDialog and cached in _battleStoneUsedDialog.
        /// </summary>
        [DefaultValue("")]
        public string battleStoneUsedDialog_id = string.Empty;
        
        private UnityAsset _battleStoneUsedDialog;
        
        [JsonIgnore]
        public UnityAsset battleStoneUsedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_battleStoneUsedDialog, battleStoneUsedDialog_id))
                {
                    _battleStoneUsedDialog = GetDb<GameConfig>().GetUnityAssetById(battleStoneUsedDialog_id);
                }
                
                return _battleStoneUsedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 75, among the map prefab ids whose assets all resolve through GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string campaignMapPrefab_id = string.Empty;
        
        private UnityAsset _campaignMapPrefab;
        
        [JsonIgnore]
        public UnityAsset campaignMapPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_campaignMapPrefab, campaignMapPrefab_id))
                {
                    _campaignMapPrefab = GetDb<GameConfig>().GetUnityAssetById(campaignMapPrefab_id);
                }
                
                return _campaignMapPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 76; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string blacksmithOverlay_id = string.Empty;
        
        private UnityAsset _blacksmithOverlay;
        
        [JsonIgnore]
        public UnityAsset blacksmithOverlay
        {
            get 
            {
                if (_IsPropertyDirty(_blacksmithOverlay, blacksmithOverlay_id))
                {
                    _blacksmithOverlay = GetDb<GameConfig>().GetUnityAssetById(blacksmithOverlay_id);
                }
                
                return _blacksmithOverlay;
            }
        }
        
        
        /// <summary>
        /// Key 77. This id is separate from troopUpgradedDialog_id at key 80 and
        /// troopUpgradeDialogPrefab_id at key 125; each keeps its own cache.
        /// </summary>
        [DefaultValue("")]
        public string troopUpgradesDialog_id = string.Empty;
        
        private UnityAsset _troopUpgradesDialog;
        
        [JsonIgnore]
        public UnityAsset troopUpgradesDialog
        {
            get 
            {
                if (_IsPropertyDirty(_troopUpgradesDialog, troopUpgradesDialog_id))
                {
                    _troopUpgradesDialog = GetDb<GameConfig>().GetUnityAssetById(troopUpgradesDialog_id);
                }
                
                return _troopUpgradesDialog;
            }
        }
        
        
        /// <summary>
        /// Key 78; resolved into changeNameDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string changeNameDialog_id = string.Empty;
        
        private UnityAsset _changeNameDialog;
        
        [JsonIgnore]
        public UnityAsset changeNameDialog
        {
            get 
            {
                if (_IsPropertyDirty(_changeNameDialog, changeNameDialog_id))
                {
                    _changeNameDialog = GetDb<GameConfig>().GetUnityAssetById(changeNameDialog_id);
                }
                
                return _changeNameDialog;
            }
        }
        
        
        /// <summary>
        /// Key 79, read with ReadString and skipped by Write when null or empty.
        /// </summary>
        [DefaultValue("")]
        public string inventoryDialog_id = string.Empty;
        
        private UnityAsset _inventoryDialog;
        
        [JsonIgnore]
        public UnityAsset inventoryDialog
        {
            get 
            {
                if (_IsPropertyDirty(_inventoryDialog, inventoryDialog_id))
                {
                    _inventoryDialog = GetDb<GameConfig>().GetUnityAssetById(inventoryDialog_id);
                }
                
                return _inventoryDialog;
            }
        }
        
        
        /// <summary>
        /// Key 80; resolved into troopUpgradedDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string troopUpgradedDialog_id = string.Empty;
        
        private UnityAsset _troopUpgradedDialog;
        
        [JsonIgnore]
        public UnityAsset troopUpgradedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_troopUpgradedDialog, troopUpgradedDialog_id))
                {
                    _troopUpgradedDialog = GetDb<GameConfig>().GetUnityAssetById(troopUpgradedDialog_id);
                }
                
                return _troopUpgradedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 81; the resolved asset is cached in _blacksmithUpgradingContextImg.
        /// </summary>
        [DefaultValue("")]
        public string blacksmithUpgradingContextImg_id = string.Empty;
        
        private UnityAsset _blacksmithUpgradingContextImg;
        
        [JsonIgnore]
        public UnityAsset blacksmithUpgradingContextImg
        {
            get 
            {
                if (_IsPropertyDirty(_blacksmithUpgradingContextImg, blacksmithUpgradingContextImg_id))
                {
                    _blacksmithUpgradingContextImg = GetDb<GameConfig>().GetUnityAssetById(blacksmithUpgradingContextImg_id);
                }
                
                return _blacksmithUpgradingContextImg;
            }
        }
        
        
        /// <summary>
        /// Key 82, written only when set; a repeated key 82 in one stream keeps the last string
        /// read.
        /// </summary>
        [DefaultValue("")]
        public string reportOffenceDialog_id = string.Empty;
        
        private UnityAsset _reportOffenceDialog;
        
        [JsonIgnore]
        public UnityAsset reportOffenceDialog
        {
            get 
            {
                if (_IsPropertyDirty(_reportOffenceDialog, reportOffenceDialog_id))
                {
                    _reportOffenceDialog = GetDb<GameConfig>().GetUnityAssetById(reportOffenceDialog_id);
                }
                
                return _reportOffenceDialog;
            }
        }
        
        
        /// <summary>
        /// Key 83, the last single id before the kingdomLeagueIcons_id array at key 84.
        /// </summary>
        [DefaultValue("")]
        public string removingOverlayUI_id = string.Empty;
        
        private UnityAsset _removingOverlayUI;
        
        [JsonIgnore]
        public UnityAsset removingOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_removingOverlayUI, removingOverlayUI_id))
                {
                    _removingOverlayUI = GetDb<GameConfig>().GetUnityAssetById(removingOverlayUI_id);
                }
                
                return _removingOverlayUI;
            }
        }
        
        /// <summary>
        /// Id list under key 84, resolved with GetUnityAssetsList in one call rather than one
        /// lookup per id. Like the other string arrays, Write emits it every time.
        /// </summary>
        public string[] kingdomLeagueIcons_id  = new string[]{};
        
        private UnityAsset[] _kingdomLeagueIcons;
        
        [JsonIgnore]
        public UnityAsset[] kingdomLeagueIcons
        {
            get
            {
                // A null check alone decides the lookup, so the array is built on the first read
                // that gets a non-null result and kept even if kingdomLeagueIcons_id is later
                // replaced.
                if (_kingdomLeagueIcons == null)
                {
                    _kingdomLeagueIcons = GetDb<GameConfig>().GetUnityAssetsList(kingdomLeagueIcons_id);
                }
                
                return _kingdomLeagueIcons;
            }
        }
        
        
        /// <summary>
        /// Key 85; the first of six kingdom league dialog ids on consecutive keys 85 to 90.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLeagueInactiveDialog_id = string.Empty;
        
        private UnityAsset _kingdomLeagueInactiveDialog;
        
        [JsonIgnore]
        public UnityAsset kingdomLeagueInactiveDialog
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLeagueInactiveDialog, kingdomLeagueInactiveDialog_id))
                {
                    _kingdomLeagueInactiveDialog = GetDb<GameConfig>().GetUnityAssetById(kingdomLeagueInactiveDialog_id);
                }
                
                return _kingdomLeagueInactiveDialog;
            }
        }
        
        
        /// <summary>
        /// Key 86; resolved into kingdomLeagueWaitingDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLeagueWaitingDialog_id = string.Empty;
        
        private UnityAsset _kingdomLeagueWaitingDialog;
        
        [JsonIgnore]
        public UnityAsset kingdomLeagueWaitingDialog
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLeagueWaitingDialog, kingdomLeagueWaitingDialog_id))
                {
                    _kingdomLeagueWaitingDialog = GetDb<GameConfig>().GetUnityAssetById(kingdomLeagueWaitingDialog_id);
                }
                
                return _kingdomLeagueWaitingDialog;
            }
        }
        
        
        /// <summary>
        /// Key 87, read with ReadString and written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLeagueStartedDialog_id = string.Empty;
        
        private UnityAsset _kingdomLeagueStartedDialog;
        
        [JsonIgnore]
        public UnityAsset kingdomLeagueStartedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLeagueStartedDialog, kingdomLeagueStartedDialog_id))
                {
                    _kingdomLeagueStartedDialog = GetDb<GameConfig>().GetUnityAssetById(kingdomLeagueStartedDialog_id);
                }
                
                return _kingdomLeagueStartedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 88; cached in _kingdomLeagueInprogressDialog after lookup.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLeagueInprogressDialog_id = string.Empty;
        
        private UnityAsset _kingdomLeagueInprogressDialog;
        
        [JsonIgnore]
        public UnityAsset kingdomLeagueInprogressDialog
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLeagueInprogressDialog, kingdomLeagueInprogressDialog_id))
                {
                    _kingdomLeagueInprogressDialog = GetDb<GameConfig>().GetUnityAssetById(kingdomLeagueInprogressDialog_id);
                }
                
                return _kingdomLeagueInprogressDialog;
            }
        }
        
        
        /// <summary>
        /// Key 89; resolved through GetUnityAssetById when _IsPropertyDirty reports the cache
        /// stale.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLeagueEndedDialog_id = string.Empty;
        
        private UnityAsset _kingdomLeagueEndedDialog;
        
        [JsonIgnore]
        public UnityAsset kingdomLeagueEndedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLeagueEndedDialog, kingdomLeagueEndedDialog_id))
                {
                    _kingdomLeagueEndedDialog = GetDb<GameConfig>().GetUnityAssetById(kingdomLeagueEndedDialog_id);
                }
                
                return _kingdomLeagueEndedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 90, the last of the kingdom league dialog run.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLeaguePostDialog_id = string.Empty;
        
        private UnityAsset _kingdomLeaguePostDialog;
        
        [JsonIgnore]
        public UnityAsset kingdomLeaguePostDialog
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLeaguePostDialog, kingdomLeaguePostDialog_id))
                {
                    _kingdomLeaguePostDialog = GetDb<GameConfig>().GetUnityAssetById(kingdomLeaguePostDialog_id);
                }
                
                return _kingdomLeaguePostDialog;
            }
        }
        
        
        /// <summary>
        /// Key 91, directly before the resumeBattleActions array at key 92.
        /// </summary>
        [DefaultValue("")]
        public string resumeBattleDialog_id = string.Empty;
        
        private UnityAsset _resumeBattleDialog;
        
        [JsonIgnore]
        public UnityAsset resumeBattleDialog
        {
            get 
            {
                if (_IsPropertyDirty(_resumeBattleDialog, resumeBattleDialog_id))
                {
                    _resumeBattleDialog = GetDb<GameConfig>().GetUnityAssetById(resumeBattleDialog_id);
                }
                
                return _resumeBattleDialog;
            }
        }
        
        
        /// <summary>
        /// Key 92. ReadKey fills this with ReadObjects and BaseAction.ReadAndCreate, a callback
        /// that builds each element, unlike the other object arrays here, which pass only the
        /// element type. It starts as an empty array, and Write is called for it whenever it is
        /// non-null, empty or not.
        /// </summary>
        public BaseAction[] resumeBattleActions = new BaseAction[] {};
        
        /// <summary>
        /// Key 94. ReadKey has no case for key 93, so that number goes to Skip.
        /// </summary>
        [DefaultValue("")]
        public string diamondConfirmDialog_id = string.Empty;
        
        private UnityAsset _diamondConfirmDialog;
        
        [JsonIgnore]
        public UnityAsset diamondConfirmDialog
        {
            get 
            {
                if (_IsPropertyDirty(_diamondConfirmDialog, diamondConfirmDialog_id))
                {
                    _diamondConfirmDialog = GetDb<GameConfig>().GetUnityAssetById(diamondConfirmDialog_id);
                }
                
                return _diamondConfirmDialog;
            }
        }
        
        
        /// <summary>
        /// Key 95; resolved into alliancePortalDialog, separate from alliancePortalOverlay_id at
        /// key 162.
        /// </summary>
        [DefaultValue("")]
        public string alliancePortalDialog_id = string.Empty;
        
        private UnityAsset _alliancePortalDialog;
        
        [JsonIgnore]
        public UnityAsset alliancePortalDialog
        {
            get 
            {
                if (_IsPropertyDirty(_alliancePortalDialog, alliancePortalDialog_id))
                {
                    _alliancePortalDialog = GetDb<GameConfig>().GetUnityAssetById(alliancePortalDialog_id);
                }
                
                return _alliancePortalDialog;
            }
        }
        
        
        /// <summary>
        /// Key 96; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string donateTroopDialog_id = string.Empty;
        
        private UnityAsset _donateTroopDialog;
        
        [JsonIgnore]
        public UnityAsset donateTroopDialog
        {
            get 
            {
                if (_IsPropertyDirty(_donateTroopDialog, donateTroopDialog_id))
                {
                    _donateTroopDialog = GetDb<GameConfig>().GetUnityAssetById(donateTroopDialog_id);
                }
                
                return _donateTroopDialog;
            }
        }
        
        
        /// <summary>
        /// Key 97; resolved into chatTroopRequest by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string chatTroopRequest_id = string.Empty;
        
        private UnityAsset _chatTroopRequest;
        
        [JsonIgnore]
        public UnityAsset chatTroopRequest
        {
            get 
            {
                if (_IsPropertyDirty(_chatTroopRequest, chatTroopRequest_id))
                {
                    _chatTroopRequest = GetDb<GameConfig>().GetUnityAssetById(chatTroopRequest_id);
                }
                
                return _chatTroopRequest;
            }
        }
        
        
        /// <summary>
        /// Key 99. ReadKey has no case for key 98, so that number is skipped.
        /// </summary>
        [DefaultValue("")]
        public string chatMessageButtonUI_id = string.Empty;
        
        private UnityAsset _chatMessageButtonUI;
        
        [JsonIgnore]
        public UnityAsset chatMessageButtonUI
        {
            get 
            {
                if (_IsPropertyDirty(_chatMessageButtonUI, chatMessageButtonUI_id))
                {
                    _chatMessageButtonUI = GetDb<GameConfig>().GetUnityAssetById(chatMessageButtonUI_id);
                }
                
                return _chatMessageButtonUI;
            }
        }
        
        
        /// <summary>
        /// Key 100; cached in _chatMessageUI and read with ReadString.
        /// </summary>
        [DefaultValue("")]
        public string chatMessageUI_id = string.Empty;
        
        private UnityAsset _chatMessageUI;
        
        [JsonIgnore]
        public UnityAsset chatMessageUI
        {
            get 
            {
                if (_IsPropertyDirty(_chatMessageUI, chatMessageUI_id))
                {
                    _chatMessageUI = GetDb<GameConfig>().GetUnityAssetById(chatMessageUI_id);
                }
                
                return _chatMessageUI;
            }
        }
        
        
        /// <summary>
        /// Key 101. Although named as a sprite, it is resolved like the other assets, by
        /// GetUnityAssetById into a UnityAsset.
        /// </summary>
        [DefaultValue("")]
        public string overlaySprite_id = string.Empty;
        
        private UnityAsset _overlaySprite;
        
        [JsonIgnore]
        public UnityAsset overlaySprite
        {
            get 
            {
                if (_IsPropertyDirty(_overlaySprite, overlaySprite_id))
                {
                    _overlaySprite = GetDb<GameConfig>().GetUnityAssetById(overlaySprite_id);
                }
                
                return _overlaySprite;
            }
        }
        
        
        /// <summary>
        /// Key 102; resolved into newsFeedPrefab on read.
        /// </summary>
        [DefaultValue("")]
        public string newsFeedPrefab_id = string.Empty;
        
        private UnityAsset _newsFeedPrefab;
        
        [JsonIgnore]
        public UnityAsset newsFeedPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_newsFeedPrefab, newsFeedPrefab_id))
                {
                    _newsFeedPrefab = GetDb<GameConfig>().GetUnityAssetById(newsFeedPrefab_id);
                }
                
                return _newsFeedPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 103, the first of three quest ids on keys 103 to 105.
        /// </summary>
        [DefaultValue("")]
        public string questDialog_id = string.Empty;
        
        private UnityAsset _questDialog;
        
        [JsonIgnore]
        public UnityAsset questDialog
        {
            get 
            {
                if (_IsPropertyDirty(_questDialog, questDialog_id))
                {
                    _questDialog = GetDb<GameConfig>().GetUnityAssetById(questDialog_id);
                }
                
                return _questDialog;
            }
        }
        
        
        /// <summary>
        /// Key 104; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string questAvailableItem_id = string.Empty;
        
        private UnityAsset _questAvailableItem;
        
        [JsonIgnore]
        public UnityAsset questAvailableItem
        {
            get 
            {
                if (_IsPropertyDirty(_questAvailableItem, questAvailableItem_id))
                {
                    _questAvailableItem = GetDb<GameConfig>().GetUnityAssetById(questAvailableItem_id);
                }
                
                return _questAvailableItem;
            }
        }
        
        
        /// <summary>
        /// Key 105; resolved into questCompleteItem by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string questCompleteItem_id = string.Empty;
        
        private UnityAsset _questCompleteItem;
        
        [JsonIgnore]
        public UnityAsset questCompleteItem
        {
            get 
            {
                if (_IsPropertyDirty(_questCompleteItem, questCompleteItem_id))
                {
                    _questCompleteItem = GetDb<GameConfig>().GetUnityAssetById(questCompleteItem_id);
                }
                
                return _questCompleteItem;
            }
        }
        
        /// <summary>
        /// Key 106. Integers here are read with ReadIntZ and written with WriteZ, and the two must
        /// stay paired. Write skips the value when it equals 1, matching the initializer, so a
        /// stored 1 comes back as 1 by default.
        /// </summary>
        [DefaultValue(1)]
        public int suggestedQuestsPerCategory = 1;
        
        /// <summary>
        /// Key 107; resolved into boostSelectorDialog through GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string boostSelectorDialog_id = string.Empty;
        
        private UnityAsset _boostSelectorDialog;
        
        [JsonIgnore]
        public UnityAsset boostSelectorDialog
        {
            get 
            {
                if (_IsPropertyDirty(_boostSelectorDialog, boostSelectorDialog_id))
                {
                    _boostSelectorDialog = GetDb<GameConfig>().GetUnityAssetById(boostSelectorDialog_id);
                }
                
                return _boostSelectorDialog;
            }
        }
        
        
        /// <summary>
        /// Key 108; cached in _worldMapPrefab.
        /// </summary>
        [DefaultValue("")]
        public string worldMapPrefab_id = string.Empty;
        
        private UnityAsset _worldMapPrefab;
        
        [JsonIgnore]
        public UnityAsset worldMapPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_worldMapPrefab, worldMapPrefab_id))
                {
                    _worldMapPrefab = GetDb<GameConfig>().GetUnityAssetById(worldMapPrefab_id);
                }
                
                return _worldMapPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 109, read with ReadString and written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string chatRequestJoinUI_id = string.Empty;
        
        private UnityAsset _chatRequestJoinUI;
        
        [JsonIgnore]
        public UnityAsset chatRequestJoinUI
        {
            get 
            {
                if (_IsPropertyDirty(_chatRequestJoinUI, chatRequestJoinUI_id))
                {
                    _chatRequestJoinUI = GetDb<GameConfig>().GetUnityAssetById(chatRequestJoinUI_id);
                }
                
                return _chatRequestJoinUI;
            }
        }
        
        
        /// <summary>
        /// Key 110; separate from defaultTooltipPrefab_id at key 113 and statTooltipPrefab_id at
        /// key 153.
        /// </summary>
        [DefaultValue("")]
        public string tooltipOverlayPrefab_id = string.Empty;
        
        private UnityAsset _tooltipOverlayPrefab;
        
        [JsonIgnore]
        public UnityAsset tooltipOverlayPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_tooltipOverlayPrefab, tooltipOverlayPrefab_id))
                {
                    _tooltipOverlayPrefab = GetDb<GameConfig>().GetUnityAssetById(tooltipOverlayPrefab_id);
                }
                
                return _tooltipOverlayPrefab;
            }
        }
        
        /// <summary>
        /// Key 111, WriteZ and ReadIntZ. Written only when not 3; a value of 0 is written, because
        /// the comparison is against 3, not 0.
        /// </summary>
        [DefaultValue(3)]
        public int maximumSuggestedQuests = 3;
        
        /// <summary>
        /// Key 112. Written only when not exactly 2f, matching both the attribute and the
        /// initializer.
        /// </summary>
        [DefaultValue(2f)]
        public float questNotificationDelay = 2f; 
        
        
        /// <summary>
        /// Key 113; resolved into defaultTooltipPrefab by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string defaultTooltipPrefab_id = string.Empty;
        
        private UnityAsset _defaultTooltipPrefab;
        
        [JsonIgnore]
        public UnityAsset defaultTooltipPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_defaultTooltipPrefab, defaultTooltipPrefab_id))
                {
                    _defaultTooltipPrefab = GetDb<GameConfig>().GetUnityAssetById(defaultTooltipPrefab_id);
                }
                
                return _defaultTooltipPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 114; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string troopDetailDialogPrefab_id = string.Empty;
        
        private UnityAsset _troopDetailDialogPrefab;
        
        [JsonIgnore]
        public UnityAsset troopDetailDialogPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_troopDetailDialogPrefab, troopDetailDialogPrefab_id))
                {
                    _troopDetailDialogPrefab = GetDb<GameConfig>().GetUnityAssetById(troopDetailDialogPrefab_id);
                }
                
                return _troopDetailDialogPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 115. Read with ReadObjects given only the element type, then cast to the array type.
        /// It starts empty and is passed to Write whenever non-null.
        /// </summary>
        public StatRangeName[] statRangeNames = new StatRangeName[]{};
        
        /// <summary>
        /// Key 116. Unlike the asset ids, this one resolves to a RequirementTemplate.
        /// </summary>
        [DefaultValue("")]
        public string allianceButtonRequirement_id = string.Empty;
        
        /// <summary>
        /// Cache for the resolved requirement, typed RequirementTemplate rather than UnityAsset.
        /// </summary>
        private RequirementTemplate _allianceButtonRequirement;
        
        [JsonIgnore]
        public RequirementTemplate allianceButtonRequirement
        {
            get 
            {
                // Same check as the asset getters, but the lookup is GetRequirementById; a changed
                // id is resolved again only when _IsPropertyDirty asks for it.
                if (_IsPropertyDirty(_allianceButtonRequirement, allianceButtonRequirement_id))
                {
                    _allianceButtonRequirement = GetDb<GameConfig>().GetRequirementById(allianceButtonRequirement_id);
                }
                
                return _allianceButtonRequirement;
            }
        }
        
        /// <summary>
        /// Key 117, also resolved through GetRequirementById into a RequirementTemplate.
        /// </summary>
        [DefaultValue("")]
        public string showQuestRequirement_id = string.Empty;
        
        private RequirementTemplate _showQuestRequirement;
        
        [JsonIgnore]
        public RequirementTemplate showQuestRequirement
        {
            get 
            {
                if (_IsPropertyDirty(_showQuestRequirement, showQuestRequirement_id))
                {
                    _showQuestRequirement = GetDb<GameConfig>().GetRequirementById(showQuestRequirement_id);
                }
                
                return _showQuestRequirement;
            }
        }
        
        
        /// <summary>
        /// Key 118; resolved into demonstrateDragPrefab by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string demonstrateDragPrefab_id = string.Empty;
        
        private UnityAsset _demonstrateDragPrefab;
        
        [JsonIgnore]
        public UnityAsset demonstrateDragPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_demonstrateDragPrefab, demonstrateDragPrefab_id))
                {
                    _demonstrateDragPrefab = GetDb<GameConfig>().GetUnityAssetById(demonstrateDragPrefab_id);
                }
                
                return _demonstrateDragPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 119; separate from profileConflictConfirmDialog_id at key 122, each with its own
        /// cache.
        /// </summary>
        [DefaultValue("")]
        public string profileConflictDialog_id = string.Empty;
        
        private UnityAsset _profileConflictDialog;
        
        [JsonIgnore]
        public UnityAsset profileConflictDialog
        {
            get 
            {
                if (_IsPropertyDirty(_profileConflictDialog, profileConflictDialog_id))
                {
                    _profileConflictDialog = GetDb<GameConfig>().GetUnityAssetById(profileConflictDialog_id);
                }
                
                return _profileConflictDialog;
            }
        }
        
        /// <summary>
        /// Key 120; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string hubDialog_id = string.Empty;
        
        private UnityAsset _hubDialog;
        
        [JsonIgnore]
        public UnityAsset hubDialog
        {
            get 
            {
                if (_IsPropertyDirty(_hubDialog, hubDialog_id))
                {
                    _hubDialog = GetDb<GameConfig>().GetUnityAssetById(hubDialog_id);
                }
                
                return _hubDialog;
            }
        }
        
        /// <summary>
        /// Key 121; resolved into settingsDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string settingsDialog_id = string.Empty;
        
        private UnityAsset _settingsDialog;
        
        [JsonIgnore]
        public UnityAsset settingsDialog
        {
            get 
            {
                if (_IsPropertyDirty(_settingsDialog, settingsDialog_id))
                {
                    _settingsDialog = GetDb<GameConfig>().GetUnityAssetById(settingsDialog_id);
                }
                
                return _settingsDialog;
            }
        }
        
        /// <summary>
        /// Key 122, read with ReadString.
        /// </summary>
        [DefaultValue("")]
        public string profileConflictConfirmDialog_id = string.Empty;
        
        private UnityAsset _profileConflictConfirmDialog;
        
        [JsonIgnore]
        public UnityAsset profileConflictConfirmDialog
        {
            get 
            {
                if (_IsPropertyDirty(_profileConflictConfirmDialog, profileConflictConfirmDialog_id))
                {
                    _profileConflictConfirmDialog = GetDb<GameConfig>().GetUnityAssetById(profileConflictConfirmDialog_id);
                }
                
                return _profileConflictConfirmDialog;
            }
        }
        
        /// <summary>
        /// Key 123; resolved into chestDialog, independent of the chestContents object at key 155.
        /// </summary>
        [DefaultValue("")]
        public string chestDialog_id = string.Empty;
        
        private UnityAsset _chestDialog;
        
        [JsonIgnore]
        public UnityAsset chestDialog
        {
            get 
            {
                if (_IsPropertyDirty(_chestDialog, chestDialog_id))
                {
                    _chestDialog = GetDb<GameConfig>().GetUnityAssetById(chestDialog_id);
                }
                
                return _chestDialog;
            }
        }
        
        /// <summary>
        /// Key 124. This single id sits beside the rewardDialogsByType array at key 140; the two
        /// are stored separately.
        /// </summary>
        [DefaultValue("")]
        public string rewardDialog_id = string.Empty;
        
        private UnityAsset _rewardDialog;
        
        [JsonIgnore]
        public UnityAsset rewardDialog
        {
            get 
            {
                if (_IsPropertyDirty(_rewardDialog, rewardDialog_id))
                {
                    _rewardDialog = GetDb<GameConfig>().GetUnityAssetById(rewardDialog_id);
                }
                
                return _rewardDialog;
            }
        }
        
        
        /// <summary>
        /// Key 125; cached in _troopUpgradeDialogPrefab.
        /// </summary>
        [DefaultValue("")]
        public string troopUpgradeDialogPrefab_id = string.Empty;
        
        private UnityAsset _troopUpgradeDialogPrefab;
        
        [JsonIgnore]
        public UnityAsset troopUpgradeDialogPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_troopUpgradeDialogPrefab, troopUpgradeDialogPrefab_id))
                {
                    _troopUpgradeDialogPrefab = GetDb<GameConfig>().GetUnityAssetById(troopUpgradeDialogPrefab_id);
                }
                
                return _troopUpgradeDialogPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 126, the first of three requirement dialog ids on keys 126 to 128.
        /// </summary>
        [DefaultValue("")]
        public string defaultResourceRequirementDialog_id = string.Empty;
        
        private UnityAsset _defaultResourceRequirementDialog;
        
        [JsonIgnore]
        public UnityAsset defaultResourceRequirementDialog
        {
            get 
            {
                if (_IsPropertyDirty(_defaultResourceRequirementDialog, defaultResourceRequirementDialog_id))
                {
                    _defaultResourceRequirementDialog = GetDb<GameConfig>().GetUnityAssetById(defaultResourceRequirementDialog_id);
                }
                
                return _defaultResourceRequirementDialog;
            }
        }
        
        
        /// <summary>
        /// Key 127; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string battleStoneRequirementDialog_id = string.Empty;
        
        private UnityAsset _battleStoneRequirementDialog;
        
        [JsonIgnore]
        public UnityAsset battleStoneRequirementDialog
        {
            get 
            {
                if (_IsPropertyDirty(_battleStoneRequirementDialog, battleStoneRequirementDialog_id))
                {
                    _battleStoneRequirementDialog = GetDb<GameConfig>().GetUnityAssetById(battleStoneRequirementDialog_id);
                }
                
                return _battleStoneRequirementDialog;
            }
        }
        
        
        /// <summary>
        /// Key 128; resolved into imageResourceRequirementDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string imageResourceRequirementDialog_id = string.Empty;
        
        private UnityAsset _imageResourceRequirementDialog;
        
        [JsonIgnore]
        public UnityAsset imageResourceRequirementDialog
        {
            get 
            {
                if (_IsPropertyDirty(_imageResourceRequirementDialog, imageResourceRequirementDialog_id))
                {
                    _imageResourceRequirementDialog = GetDb<GameConfig>().GetUnityAssetById(imageResourceRequirementDialog_id);
                }
                
                return _imageResourceRequirementDialog;
            }
        }
        
        
        /// <summary>
        /// Key 129. The portrait ids resolve to ScalingSprite through GetScalingSpriteById, not to
        /// UnityAsset.
        /// </summary>
        [DefaultValue("")]
        public string goldPortrait_id = string.Empty;
        
        /// <summary>
        /// Cache typed ScalingSprite; filled by the getter below.
        /// </summary>
        private ScalingSprite _goldPortrait;
        
        [JsonIgnore]
        public ScalingSprite goldPortrait
        {
            get 
            {
                // Uses GetScalingSpriteById, so an id meant for GetUnityAssetById placed here goes
                // to a different lookup; the cache and dirty check work as in the asset getters.
                if (_IsPropertyDirty(_goldPortrait, goldPortrait_id))
                {
                    _goldPortrait = GetDb<GameConfig>().GetScalingSpriteById(goldPortrait_id);
                }
                
                return _goldPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 130; resolved to a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string platinumPortrait_id = string.Empty;
        
        private ScalingSprite _platinumPortrait;
        
        [JsonIgnore]
        public ScalingSprite platinumPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_platinumPortrait, platinumPortrait_id))
                {
                    _platinumPortrait = GetDb<GameConfig>().GetScalingSpriteById(platinumPortrait_id);
                }
                
                return _platinumPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 131; resolved to a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string premiumPortrait_id = string.Empty;
        
        private ScalingSprite _premiumPortrait;
        
        [JsonIgnore]
        public ScalingSprite premiumPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_premiumPortrait, premiumPortrait_id))
                {
                    _premiumPortrait = GetDb<GameConfig>().GetScalingSpriteById(premiumPortrait_id);
                }
                
                return _premiumPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 133. ReadKey has no case for key 132, so that number is skipped.
        /// </summary>
        [DefaultValue("")]
        public string stonesPortrait_id = string.Empty;
        
        private ScalingSprite _stonesPortrait;
        
        [JsonIgnore]
        public ScalingSprite stonesPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_stonesPortrait, stonesPortrait_id))
                {
                    _stonesPortrait = GetDb<GameConfig>().GetScalingSpriteById(stonesPortrait_id);
                }
                
                return _stonesPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 134; another ScalingSprite reference, written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string loyaltyPortrait_id = string.Empty;
        
        private ScalingSprite _loyaltyPortrait;
        
        [JsonIgnore]
        public ScalingSprite loyaltyPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_loyaltyPortrait, loyaltyPortrait_id))
                {
                    _loyaltyPortrait = GetDb<GameConfig>().GetScalingSpriteById(loyaltyPortrait_id);
                }
                
                return _loyaltyPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 135, back to a UnityAsset resolved by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string kingdomLockedDialog_id = string.Empty;
        
        private UnityAsset _kingdomLockedDialog;
        
        [JsonIgnore]
        public UnityAsset kingdomLockedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomLockedDialog, kingdomLockedDialog_id))
                {
                    _kingdomLockedDialog = GetDb<GameConfig>().GetUnityAssetById(kingdomLockedDialog_id);
                }
                
                return _kingdomLockedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 136; resolved into titleScreenTexture on read.
        /// </summary>
        [DefaultValue("")]
        public string titleScreenTexture_id = string.Empty;
        
        private UnityAsset _titleScreenTexture;
        
        [JsonIgnore]
        public UnityAsset titleScreenTexture
        {
            get 
            {
                if (_IsPropertyDirty(_titleScreenTexture, titleScreenTexture_id))
                {
                    _titleScreenTexture = GetDb<GameConfig>().GetUnityAssetById(titleScreenTexture_id);
                }
                
                return _titleScreenTexture;
            }
        }
        
        
        /// <summary>
        /// Key 137; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string enhanceTitanDialog_id = string.Empty;
        
        private UnityAsset _enhanceTitanDialog;
        
        [JsonIgnore]
        public UnityAsset enhanceTitanDialog
        {
            get 
            {
                if (_IsPropertyDirty(_enhanceTitanDialog, enhanceTitanDialog_id))
                {
                    _enhanceTitanDialog = GetDb<GameConfig>().GetUnityAssetById(enhanceTitanDialog_id);
                }
                
                return _enhanceTitanDialog;
            }
        }
        
        
        /// <summary>
        /// Key 138; cached in _allianceProjectContextMenu.
        /// </summary>
        [DefaultValue("")]
        public string allianceProjectContextMenu_id = string.Empty;
        
        private UnityAsset _allianceProjectContextMenu;
        
        [JsonIgnore]
        public UnityAsset allianceProjectContextMenu
        {
            get 
            {
                if (_IsPropertyDirty(_allianceProjectContextMenu, allianceProjectContextMenu_id))
                {
                    _allianceProjectContextMenu = GetDb<GameConfig>().GetUnityAssetById(allianceProjectContextMenu_id);
                }
                
                return _allianceProjectContextMenu;
            }
        }
        
        
        /// <summary>
        /// Key 139; resolved through GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string allianceHubMenu_id = string.Empty;
        
        private UnityAsset _allianceHubMenu;
        
        [JsonIgnore]
        public UnityAsset allianceHubMenu
        {
            get 
            {
                if (_IsPropertyDirty(_allianceHubMenu, allianceHubMenu_id))
                {
                    _allianceHubMenu = GetDb<GameConfig>().GetUnityAssetById(allianceHubMenu_id);
                }
                
                return _allianceHubMenu;
            }
        }
        
        /// <summary>
        /// Key 140. Object array read with ReadObjects and cast; starts empty and is passed to
        /// Write whenever non-null.
        /// </summary>
        public RewardDialogByType[] rewardDialogsByType = new RewardDialogByType[]{};
        
        /// <summary>
        /// Key 141; resolved into manaTargetOverlayUI, separate from deployManaOverlayUI_id at key
        /// 157.
        /// </summary>
        [DefaultValue("")]
        public string manaTargetOverlayUI_id = string.Empty;
        
        private UnityAsset _manaTargetOverlayUI;
        
        [JsonIgnore]
        public UnityAsset manaTargetOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_manaTargetOverlayUI, manaTargetOverlayUI_id))
                {
                    _manaTargetOverlayUI = GetDb<GameConfig>().GetUnityAssetById(manaTargetOverlayUI_id);
                }
                
                return _manaTargetOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 142; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string titanEnhanceLevelUpDialog_id = string.Empty;
        
        private UnityAsset _titanEnhanceLevelUpDialog;
        
        [JsonIgnore]
        public UnityAsset titanEnhanceLevelUpDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanEnhanceLevelUpDialog, titanEnhanceLevelUpDialog_id))
                {
                    _titanEnhanceLevelUpDialog = GetDb<GameConfig>().GetUnityAssetById(titanEnhanceLevelUpDialog_id);
                }
                
                return _titanEnhanceLevelUpDialog;
            }
        }
        
        
        /// <summary>
        /// Key 143; resolved into notificationsDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string notificationsDialog_id = string.Empty;
        
        private UnityAsset _notificationsDialog;
        
        [JsonIgnore]
        public UnityAsset notificationsDialog
        {
            get 
            {
                if (_IsPropertyDirty(_notificationsDialog, notificationsDialog_id))
                {
                    _notificationsDialog = GetDb<GameConfig>().GetUnityAssetById(notificationsDialog_id);
                }
                
                return _notificationsDialog;
            }
        }
        
        
        /// <summary>
        /// Key 144; cached in _allianceProjectCompleteDialog.
        /// </summary>
        [DefaultValue("")]
        public string allianceProjectCompleteDialog_id = string.Empty;
        
        private UnityAsset _allianceProjectCompleteDialog;
        
        [JsonIgnore]
        public UnityAsset allianceProjectCompleteDialog
        {
            get 
            {
                if (_IsPropertyDirty(_allianceProjectCompleteDialog, allianceProjectCompleteDialog_id))
                {
                    _allianceProjectCompleteDialog = GetDb<GameConfig>().GetUnityAssetById(allianceProjectCompleteDialog_id);
                }
                
                return _allianceProjectCompleteDialog;
            }
        }
        
        
        /// <summary>
        /// Key 145, read with ReadString.
        /// </summary>
        [DefaultValue("")]
        public string duplicateTitanDialog_id = string.Empty;
        
        private UnityAsset _duplicateTitanDialog;
        
        [JsonIgnore]
        public UnityAsset duplicateTitanDialog
        {
            get 
            {
                if (_IsPropertyDirty(_duplicateTitanDialog, duplicateTitanDialog_id))
                {
                    _duplicateTitanDialog = GetDb<GameConfig>().GetUnityAssetById(duplicateTitanDialog_id);
                }
                
                return _duplicateTitanDialog;
            }
        }
        
        /// <summary>
        /// Key 146. Object array, cast after ReadObjects and emitted whenever non-null.
        /// </summary>
        public ElementSpriteByType[] elementSpritesByType = new ElementSpriteByType[]{};
        
        /// <summary>
        /// Key 147; resolved into upgradeOverlayUI on read.
        /// </summary>
        [DefaultValue("")]
        public string upgradeOverlayUI_id = string.Empty;
        
        private UnityAsset _upgradeOverlayUI;
        
        [JsonIgnore]
        public UnityAsset upgradeOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_upgradeOverlayUI, upgradeOverlayUI_id))
                {
                    _upgradeOverlayUI = GetDb<GameConfig>().GetUnityAssetById(upgradeOverlayUI_id);
                }
                
                return _upgradeOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 148; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string titanShrineOverlayUI_id = string.Empty;
        
        private UnityAsset _titanShrineOverlayUI;
        
        [JsonIgnore]
        public UnityAsset titanShrineOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_titanShrineOverlayUI, titanShrineOverlayUI_id))
                {
                    _titanShrineOverlayUI = GetDb<GameConfig>().GetUnityAssetById(titanShrineOverlayUI_id);
                }
                
                return _titanShrineOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 149; separate from titanCollectionSingleTitanDialog_id at key 167.
        /// </summary>
        [DefaultValue("")]
        public string titanCollectionDialog_id = string.Empty;
        
        private UnityAsset _titanCollectionDialog;
        
        [JsonIgnore]
        public UnityAsset titanCollectionDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanCollectionDialog, titanCollectionDialog_id))
                {
                    _titanCollectionDialog = GetDb<GameConfig>().GetUnityAssetById(titanCollectionDialog_id);
                }
                
                return _titanCollectionDialog;
            }
        }
        
        
        /// <summary>
        /// Key 150; resolved into spellTooltip by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string spellTooltip_id = string.Empty;
        
        private UnityAsset _spellTooltip;
        
        [JsonIgnore]
        public UnityAsset spellTooltip
        {
            get 
            {
                if (_IsPropertyDirty(_spellTooltip, spellTooltip_id))
                {
                    _spellTooltip = GetDb<GameConfig>().GetUnityAssetById(spellTooltip_id);
                }
                
                return _spellTooltip;
            }
        }
        
        
        /// <summary>
        /// Key 151. Despite the name, it resolves to a UnityAsset, not a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string titanManaSprite_id = string.Empty;
        
        private UnityAsset _titanManaSprite;
        
        [JsonIgnore]
        public UnityAsset titanManaSprite
        {
            get 
            {
                if (_IsPropertyDirty(_titanManaSprite, titanManaSprite_id))
                {
                    _titanManaSprite = GetDb<GameConfig>().GetUnityAssetById(titanManaSprite_id);
                }
                
                return _titanManaSprite;
            }
        }
        
        
        /// <summary>
        /// Key 152; cached in _kingdomMapPrefab.
        /// </summary>
        [DefaultValue("")]
        public string kingdomMapPrefab_id = string.Empty;
        
        private UnityAsset _kingdomMapPrefab;
        
        [JsonIgnore]
        public UnityAsset kingdomMapPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomMapPrefab, kingdomMapPrefab_id))
                {
                    _kingdomMapPrefab = GetDb<GameConfig>().GetUnityAssetById(kingdomMapPrefab_id);
                }
                
                return _kingdomMapPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 153; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string statTooltipPrefab_id = string.Empty;
        
        private UnityAsset _statTooltipPrefab;
        
        [JsonIgnore]
        public UnityAsset statTooltipPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_statTooltipPrefab, statTooltipPrefab_id))
                {
                    _statTooltipPrefab = GetDb<GameConfig>().GetUnityAssetById(statTooltipPrefab_id);
                }
                
                return _statTooltipPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 154, the last id before the chestContents object at key 155.
        /// </summary>
        [DefaultValue("")]
        public string kingdomRaidPrefab_id = string.Empty;
        
        private UnityAsset _kingdomRaidPrefab;
        
        [JsonIgnore]
        public UnityAsset kingdomRaidPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomRaidPrefab, kingdomRaidPrefab_id))
                {
                    _kingdomRaidPrefab = GetDb<GameConfig>().GetUnityAssetById(kingdomRaidPrefab_id);
                }
                
                return _kingdomRaidPrefab;
            }
        }
        
        /// <summary>
        /// Key 155. Nested object read by ReadObject and cast; stays null unless the stream carries
        /// it, and Write emits it only when non-null.
        /// </summary>
        [DefaultValue(null)] 
        public ChestContentConfig chestContents;
        
        /// <summary>
        /// Key 156; resolved into materialRewardDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string materialRewardDialog_id = string.Empty;
        
        private UnityAsset _materialRewardDialog;
        
        [JsonIgnore]
        public UnityAsset materialRewardDialog
        {
            get 
            {
                if (_IsPropertyDirty(_materialRewardDialog, materialRewardDialog_id))
                {
                    _materialRewardDialog = GetDb<GameConfig>().GetUnityAssetById(materialRewardDialog_id);
                }
                
                return _materialRewardDialog;
            }
        }
        
        
        /// <summary>
        /// Key 157; cached in _deployManaOverlayUI.
        /// </summary>
        [DefaultValue("")]
        public string deployManaOverlayUI_id = string.Empty;
        
        private UnityAsset _deployManaOverlayUI;
        
        [JsonIgnore]
        public UnityAsset deployManaOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_deployManaOverlayUI, deployManaOverlayUI_id))
                {
                    _deployManaOverlayUI = GetDb<GameConfig>().GetUnityAssetById(deployManaOverlayUI_id);
                }
                
                return _deployManaOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 158; separate from searchAllianceDialog_id at key 71.
        /// </summary>
        [DefaultValue("")]
        public string findAllianceDialog_id = string.Empty;
        
        private UnityAsset _findAllianceDialog;
        
        [JsonIgnore]
        public UnityAsset findAllianceDialog
        {
            get 
            {
                if (_IsPropertyDirty(_findAllianceDialog, findAllianceDialog_id))
                {
                    _findAllianceDialog = GetDb<GameConfig>().GetUnityAssetById(findAllianceDialog_id);
                }
                
                return _findAllianceDialog;
            }
        }
        
        
        /// <summary>
        /// Key 159; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string selectAvatarDialog_id = string.Empty;
        
        private UnityAsset _selectAvatarDialog;
        
        [JsonIgnore]
        public UnityAsset selectAvatarDialog
        {
            get 
            {
                if (_IsPropertyDirty(_selectAvatarDialog, selectAvatarDialog_id))
                {
                    _selectAvatarDialog = GetDb<GameConfig>().GetUnityAssetById(selectAvatarDialog_id);
                }
                
                return _selectAvatarDialog;
            }
        }
        
        
        /// <summary>
        /// Key 160; resolved into repairingOverlayUI on read.
        /// </summary>
        [DefaultValue("")]
        public string repairingOverlayUI_id = string.Empty;
        
        private UnityAsset _repairingOverlayUI;
        
        [JsonIgnore]
        public UnityAsset repairingOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_repairingOverlayUI, repairingOverlayUI_id))
                {
                    _repairingOverlayUI = GetDb<GameConfig>().GetUnityAssetById(repairingOverlayUI_id);
                }
                
                return _repairingOverlayUI;
            }
        }
        
        
        /// <summary>
        /// Key 161, read with ReadString.
        /// </summary>
        [DefaultValue("")]
        public string defenceResultDialog_id = string.Empty;
        
        private UnityAsset _defenceResultDialog;
        
        [JsonIgnore]
        public UnityAsset defenceResultDialog
        {
            get 
            {
                if (_IsPropertyDirty(_defenceResultDialog, defenceResultDialog_id))
                {
                    _defenceResultDialog = GetDb<GameConfig>().GetUnityAssetById(defenceResultDialog_id);
                }
                
                return _defenceResultDialog;
            }
        }
        
        
        /// <summary>
        /// Key 162; resolved into alliancePortalOverlay by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string alliancePortalOverlay_id = string.Empty;
        
        private UnityAsset _alliancePortalOverlay;
        
        [JsonIgnore]
        public UnityAsset alliancePortalOverlay
        {
            get 
            {
                if (_IsPropertyDirty(_alliancePortalOverlay, alliancePortalOverlay_id))
                {
                    _alliancePortalOverlay = GetDb<GameConfig>().GetUnityAssetById(alliancePortalOverlay_id);
                }
                
                return _alliancePortalOverlay;
            }
        }
        
        
        /// <summary>
        /// Key 163; resolved to a ScalingSprite by GetScalingSpriteById.
        /// </summary>
        [DefaultValue("")]
        public string donatedTroopsPortrait_id = string.Empty;
        
        private ScalingSprite _donatedTroopsPortrait;
        
        [JsonIgnore]
        public ScalingSprite donatedTroopsPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_donatedTroopsPortrait, donatedTroopsPortrait_id))
                {
                    _donatedTroopsPortrait = GetDb<GameConfig>().GetScalingSpriteById(donatedTroopsPortrait_id);
                }
                
                return _donatedTroopsPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 164; separate from faqCategoryDialog_id at key 165.
        /// </summary>
        [DefaultValue("")]
        public string faqCategoriesDialog_id = string.Empty;
        
        private UnityAsset _faqCategoriesDialog;
        
        [JsonIgnore]
        public UnityAsset faqCategoriesDialog
        {
            get 
            {
                if (_IsPropertyDirty(_faqCategoriesDialog, faqCategoriesDialog_id))
                {
                    _faqCategoriesDialog = GetDb<GameConfig>().GetUnityAssetById(faqCategoriesDialog_id);
                }
                
                return _faqCategoriesDialog;
            }
        }
        
        
        /// <summary>
        /// Key 165; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string faqCategoryDialog_id = string.Empty;
        
        private UnityAsset _faqCategoryDialog;
        
        [JsonIgnore]
        public UnityAsset faqCategoryDialog
        {
            get 
            {
                if (_IsPropertyDirty(_faqCategoryDialog, faqCategoryDialog_id))
                {
                    _faqCategoryDialog = GetDb<GameConfig>().GetUnityAssetById(faqCategoryDialog_id);
                }
                
                return _faqCategoryDialog;
            }
        }
        
        
        /// <summary>
        /// Key 166; resolved into redeemPromoCodeDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string redeemPromoCodeDialog_id = string.Empty;
        
        private UnityAsset _redeemPromoCodeDialog;
        
        [JsonIgnore]
        public UnityAsset redeemPromoCodeDialog
        {
            get 
            {
                if (_IsPropertyDirty(_redeemPromoCodeDialog, redeemPromoCodeDialog_id))
                {
                    _redeemPromoCodeDialog = GetDb<GameConfig>().GetUnityAssetById(redeemPromoCodeDialog_id);
                }
                
                return _redeemPromoCodeDialog;
            }
        }
        
        
        /// <summary>
        /// Key 167; cached in _titanCollectionSingleTitanDialog.
        /// </summary>
        [DefaultValue("")]
        public string titanCollectionSingleTitanDialog_id = string.Empty;
        
        private UnityAsset _titanCollectionSingleTitanDialog;
        
        [JsonIgnore]
        public UnityAsset titanCollectionSingleTitanDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanCollectionSingleTitanDialog, titanCollectionSingleTitanDialog_id))
                {
                    _titanCollectionSingleTitanDialog = GetDb<GameConfig>().GetUnityAssetById(titanCollectionSingleTitanDialog_id);
                }
                
                return _titanCollectionSingleTitanDialog;
            }
        }
        
        
        /// <summary>
        /// Key 168; resolved to a RequirementTemplate through GetRequirementById, like keys 116 and
        /// 117.
        /// </summary>
        [DefaultValue("")]
        public string joinAllianceShowRequirement_id = string.Empty;
        
        private RequirementTemplate _joinAllianceShowRequirement;
        
        [JsonIgnore]
        public RequirementTemplate joinAllianceShowRequirement
        {
            get 
            {
                if (_IsPropertyDirty(_joinAllianceShowRequirement, joinAllianceShowRequirement_id))
                {
                    _joinAllianceShowRequirement = GetDb<GameConfig>().GetRequirementById(joinAllianceShowRequirement_id);
                }
                
                return _joinAllianceShowRequirement;
            }
        }
        
        
        /// <summary>
        /// Key 169; resolved into obstacleOverlay by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string obstacleOverlay_id = string.Empty;
        
        private UnityAsset _obstacleOverlay;
        
        [JsonIgnore]
        public UnityAsset obstacleOverlay
        {
            get 
            {
                if (_IsPropertyDirty(_obstacleOverlay, obstacleOverlay_id))
                {
                    _obstacleOverlay = GetDb<GameConfig>().GetUnityAssetById(obstacleOverlay_id);
                }
                
                return _obstacleOverlay;
            }
        }
        
        
        /// <summary>
        /// Key 170; a single font asset, separate from the defaultUIFonts_id list at key 171.
        /// </summary>
        [DefaultValue("")]
        public string customJapanFont_id = string.Empty;
        
        private UnityAsset _customJapanFont;
        
        [JsonIgnore]
        public UnityAsset customJapanFont
        {
            get 
            {
                if (_IsPropertyDirty(_customJapanFont, customJapanFont_id))
                {
                    _customJapanFont = GetDb<GameConfig>().GetUnityAssetById(customJapanFont_id);
                }
                
                return _customJapanFont;
            }
        }
        
        
        /// <summary>
        /// Key 171. String array written on every call; resolved as one list through
        /// GetUnityAssetsList.
        /// </summary>
        public string[] defaultUIFonts_id  = new string[]{};
        
        private UnityAsset[] _defaultUIFonts;
        
        [JsonIgnore]
        public UnityAsset[] defaultUIFonts
        {
            get
            {
                // Built once from the ids present at first successful read; replacing
                // defaultUIFonts_id later does not change what this returns.
                if (_defaultUIFonts == null)
                {
                    _defaultUIFonts = GetDb<GameConfig>().GetUnityAssetsList(defaultUIFonts_id);
                }
                
                return _defaultUIFonts;
            }
        }
        
        /// <summary>
        /// Key 172; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string titanLevelsDialog_id = string.Empty;
        
        private UnityAsset _titanLevelsDialog;
        
        [JsonIgnore]
        public UnityAsset titanLevelsDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanLevelsDialog, titanLevelsDialog_id))
                {
                    _titanLevelsDialog = GetDb<GameConfig>().GetUnityAssetById(titanLevelsDialog_id);
                }
                
                return _titanLevelsDialog;
            }
        }
        
        /// <summary>
        /// Key 173; resolved into customKoreanFont by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string customKoreanFont_id = string.Empty;
        
        private UnityAsset _customKoreanFont;
        
        [JsonIgnore]
        public UnityAsset customKoreanFont
        {
            get 
            {
                if (_IsPropertyDirty(_customKoreanFont, customKoreanFont_id))
                {
                    _customKoreanFont = GetDb<GameConfig>().GetUnityAssetById(customKoreanFont_id);
                }
                
                return _customKoreanFont;
            }
        }
        
        
        /// <summary>
        /// Key 174; cached in _dailyRewardDialog.
        /// </summary>
        [DefaultValue("")]
        public string dailyRewardDialog_id = string.Empty;
        
        private UnityAsset _dailyRewardDialog;
        
        [JsonIgnore]
        public UnityAsset dailyRewardDialog
        {
            get 
            {
                if (_IsPropertyDirty(_dailyRewardDialog, dailyRewardDialog_id))
                {
                    _dailyRewardDialog = GetDb<GameConfig>().GetUnityAssetById(dailyRewardDialog_id);
                }
                
                return _dailyRewardDialog;
            }
        }
        
        /// <summary>
        /// Key 175; resolved into titanRewardDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string titanRewardDialog_id = string.Empty;
        
        private UnityAsset _titanRewardDialog;
        
        [JsonIgnore]
        public UnityAsset titanRewardDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanRewardDialog, titanRewardDialog_id))
                {
                    _titanRewardDialog = GetDb<GameConfig>().GetUnityAssetById(titanRewardDialog_id);
                }
                
                return _titanRewardDialog;
            }
        }
        
        
        /// <summary>
        /// Key 176, paired in name with battleLoseFX_id at key 177 but stored and cached
        /// separately.
        /// </summary>
        [DefaultValue("")]
        public string battleWinFX_id = string.Empty;
        
        private UnityAsset _battleWinFX;
        
        [JsonIgnore]
        public UnityAsset battleWinFX
        {
            get 
            {
                if (_IsPropertyDirty(_battleWinFX, battleWinFX_id))
                {
                    _battleWinFX = GetDb<GameConfig>().GetUnityAssetById(battleWinFX_id);
                }
                
                return _battleWinFX;
            }
        }
        
        
        /// <summary>
        /// Key 177; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string battleLoseFX_id = string.Empty;
        
        private UnityAsset _battleLoseFX;
        
        [JsonIgnore]
        public UnityAsset battleLoseFX
        {
            get 
            {
                if (_IsPropertyDirty(_battleLoseFX, battleLoseFX_id))
                {
                    _battleLoseFX = GetDb<GameConfig>().GetUnityAssetById(battleLoseFX_id);
                }
                
                return _battleLoseFX;
            }
        }
        
        
        /// <summary>
        /// Key 178; resolved into rewardSplashVFX by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string rewardSplashVFX_id = string.Empty;
        
        private UnityAsset _rewardSplashVFX;
        
        [JsonIgnore]
        public UnityAsset rewardSplashVFX
        {
            get 
            {
                if (_IsPropertyDirty(_rewardSplashVFX, rewardSplashVFX_id))
                {
                    _rewardSplashVFX = GetDb<GameConfig>().GetUnityAssetById(rewardSplashVFX_id);
                }
                
                return _rewardSplashVFX;
            }
        }
        
        
        /// <summary>
        /// Key 179. Resolves to a ShopChestItem through GetShopChestById.
        /// </summary>
        [DefaultValue("")]
        public string boostChest_id = string.Empty;
        
        private ShopChestItem _boostChest;
        
        [JsonIgnore]
        public ShopChestItem boostChest
        {
            get 
            {
                // Same cache and dirty check as the asset getters, with GetShopChestById as the
                // lookup.
                if (_IsPropertyDirty(_boostChest, boostChest_id))
                {
                    _boostChest = GetDb<GameConfig>().GetShopChestById(boostChest_id);
                }
                
                return _boostChest;
            }
        }
        
        
        /// <summary>
        /// Key 180; resolved into dailyCampaignDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string dailyCampaignDialog_id = string.Empty;
        
        private UnityAsset _dailyCampaignDialog;
        
        [JsonIgnore]
        public UnityAsset dailyCampaignDialog
        {
            get 
            {
                if (_IsPropertyDirty(_dailyCampaignDialog, dailyCampaignDialog_id))
                {
                    _dailyCampaignDialog = GetDb<GameConfig>().GetUnityAssetById(dailyCampaignDialog_id);
                }
                
                return _dailyCampaignDialog;
            }
        }
        
        /// <summary>
        /// Key 181. String array written on every call; resolved as a list through GetTitansList.
        /// </summary>
        public string[] previewTitans_id  = new string[]{};
        
        private TitanTemplate[] _previewTitans;
        
        [JsonIgnore]
        public TitanTemplate[] previewTitans
        {
            get
            {
                // Filled once, on the first read that gets a non-null list, and not rebuilt if
                // previewTitans_id changes afterwards.
                if (_previewTitans == null)
                {
                    _previewTitans = GetDb<GameConfig>().GetTitansList(previewTitans_id);
                }
                
                return _previewTitans;
            }
        }
        
        /// <summary>
        /// Key 182; resolved into boostRewardFrame by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string boostRewardFrame_id = string.Empty;
        
        private UnityAsset _boostRewardFrame;
        
        [JsonIgnore]
        public UnityAsset boostRewardFrame
        {
            get 
            {
                if (_IsPropertyDirty(_boostRewardFrame, boostRewardFrame_id))
                {
                    _boostRewardFrame = GetDb<GameConfig>().GetUnityAssetById(boostRewardFrame_id);
                }
                
                return _boostRewardFrame;
            }
        }
        
        /// <summary>
        /// Key 183. Written only when not exactly 0f; the initializer and attribute both give 0.
        /// </summary>
        [DefaultValue(0f)]
        public float newsFeedButtonRotateTime = 0;
        
        /// <summary>
        /// Key 184, same rule: 0f is the unwritten default.
        /// </summary>
        [DefaultValue(0f)]
        public float chatRotatorRotateTime = 0;
        
        /// <summary>
        /// Key 185, ReadIntZ and WriteZ. No initializer, so it starts at 0 and is written only when
        /// nonzero.
        /// </summary>
        [DefaultValue(0)]
        public int chatRotatorMinLevelForRotate;
        
        /// <summary>
        /// Key 186. Resolves to a ClientChestTemplate through GetClientChestById.
        /// </summary>
        [DefaultValue("")]
        public string boostClientChest_id = string.Empty;
        
        private ClientChestTemplate _boostClientChest;
        
        [JsonIgnore]
        public ClientChestTemplate boostClientChest
        {
            get 
            {
                // GetClientChestById replaces the cache when _IsPropertyDirty asks for it, as in
                // the other single-id getters.
                if (_IsPropertyDirty(_boostClientChest, boostClientChest_id))
                {
                    _boostClientChest = GetDb<GameConfig>().GetClientChestById(boostClientChest_id);
                }
                
                return _boostClientChest;
            }
        }
        
        
        /// <summary>
        /// Key 187. Write skips 20; a stored 0 is written because the comparison is against 20, and
        /// it reads back as 0.
        /// </summary>
        [DefaultValue(20)]
        public int timeLimitedBundleHUDRefreshTime = 20;
        
        /// <summary>
        /// Key 189. ReadKey has no case for key 188; this id resolves to a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string timeLimitedBundleShopDefaultSprite_id = string.Empty;
        
        private ScalingSprite _timeLimitedBundleShopDefaultSprite;
        
        [JsonIgnore]
        public ScalingSprite timeLimitedBundleShopDefaultSprite
        {
            get 
            {
                if (_IsPropertyDirty(_timeLimitedBundleShopDefaultSprite, timeLimitedBundleShopDefaultSprite_id))
                {
                    _timeLimitedBundleShopDefaultSprite = GetDb<GameConfig>().GetScalingSpriteById(timeLimitedBundleShopDefaultSprite_id);
                }
                
                return _timeLimitedBundleShopDefaultSprite;
            }
        }
        
        /// <summary>
        /// Key 191. Key 190 has no case in ReadKey and is skipped.
        /// </summary>
        [DefaultValue("")]
        public string allianceProjectLevelsDialog_id = string.Empty;
        
        private UnityAsset _allianceProjectLevelsDialog;
        
        [JsonIgnore]
        public UnityAsset allianceProjectLevelsDialog
        {
            get 
            {
                if (_IsPropertyDirty(_allianceProjectLevelsDialog, allianceProjectLevelsDialog_id))
                {
                    _allianceProjectLevelsDialog = GetDb<GameConfig>().GetUnityAssetById(allianceProjectLevelsDialog_id);
                }
                
                return _allianceProjectLevelsDialog;
            }
        }
        
        
        /// <summary>
        /// Key 192; resolved into tavernCollectDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string tavernCollectDialog_id = string.Empty;
        
        private UnityAsset _tavernCollectDialog;
        
        [JsonIgnore]
        public UnityAsset tavernCollectDialog
        {
            get 
            {
                if (_IsPropertyDirty(_tavernCollectDialog, tavernCollectDialog_id))
                {
                    _tavernCollectDialog = GetDb<GameConfig>().GetUnityAssetById(tavernCollectDialog_id);
                }
                
                return _tavernCollectDialog;
            }
        }
        
        
        /// <summary>
        /// Key 193; separate from tavernCollectDialog_id at key 192.
        /// </summary>
        [DefaultValue("")]
        public string tavernConnectDialog_id = string.Empty;
        
        private UnityAsset _tavernConnectDialog;
        
        [JsonIgnore]
        public UnityAsset tavernConnectDialog
        {
            get 
            {
                if (_IsPropertyDirty(_tavernConnectDialog, tavernConnectDialog_id))
                {
                    _tavernConnectDialog = GetDb<GameConfig>().GetUnityAssetById(tavernConnectDialog_id);
                }
                
                return _tavernConnectDialog;
            }
        }
        
        /// <summary>
        /// Key 194; resolved to a ScalingSprite through GetScalingSpriteById.
        /// </summary>
        [DefaultValue("")]
        public string timeLimitedLargeSpriteDefault_id = string.Empty;
        
        private ScalingSprite _timeLimitedLargeSpriteDefault;
        
        [JsonIgnore]
        public ScalingSprite timeLimitedLargeSpriteDefault
        {
            get 
            {
                if (_IsPropertyDirty(_timeLimitedLargeSpriteDefault, timeLimitedLargeSpriteDefault_id))
                {
                    _timeLimitedLargeSpriteDefault = GetDb<GameConfig>().GetScalingSpriteById(timeLimitedLargeSpriteDefault_id);
                }
                
                return _timeLimitedLargeSpriteDefault;
            }
        }
        
        
        /// <summary>
        /// Key 195; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string tempAllianceProjectAlert_id = string.Empty;
        
        private UnityAsset _tempAllianceProjectAlert;
        
        [JsonIgnore]
        public UnityAsset tempAllianceProjectAlert
        {
            get 
            {
                if (_IsPropertyDirty(_tempAllianceProjectAlert, tempAllianceProjectAlert_id))
                {
                    _tempAllianceProjectAlert = GetDb<GameConfig>().GetUnityAssetById(tempAllianceProjectAlert_id);
                }
                
                return _tempAllianceProjectAlert;
            }
        }
        
        /// <summary>
        /// Key 196; resolved into boostResourceIcon on read.
        /// </summary>
        [DefaultValue("")]
        public string boostResourceIcon_id = string.Empty;
        
        private UnityAsset _boostResourceIcon;
        
        [JsonIgnore]
        public UnityAsset boostResourceIcon
        {
            get 
            {
                if (_IsPropertyDirty(_boostResourceIcon, boostResourceIcon_id))
                {
                    _boostResourceIcon = GetDb<GameConfig>().GetUnityAssetById(boostResourceIcon_id);
                }
                
                return _boostResourceIcon;
            }
        }
        
        /// <summary>
        /// Key 197, the last key before the gap at 198 to 200.
        /// </summary>
        [DefaultValue("")]
        public string statueBrowseDialog_id = string.Empty;

        private UnityAsset _statueBrowseDialog;
        
        [JsonIgnore]
        public UnityAsset statueBrowseDialog
        {
            get
            {
                if (_IsPropertyDirty(_statueBrowseDialog, statueBrowseDialog_id))
                {
                    _statueBrowseDialog = GetDb<GameConfig>().GetUnityAssetById(statueBrowseDialog_id);
                }

                return _statueBrowseDialog;
            }
        }
        
        /// <summary>
        /// Key 201. Keys 198 to 200 have no case in ReadKey. Object array cast after ReadObjects
        /// and passed to Write whenever non-null.
        /// </summary>
        public StatueRarityInfo[] statueRarityInfos = new StatueRarityInfo[] { };

        /// <summary>
        /// Key 202; resolved into buildingResourceIcon by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string buildingResourceIcon_id = string.Empty;
        
        private UnityAsset _buildingResourceIcon;
        
        [JsonIgnore]
        public UnityAsset buildingResourceIcon
        {
            get 
            {
                if (_IsPropertyDirty(_buildingResourceIcon, buildingResourceIcon_id))
                {
                    _buildingResourceIcon = GetDb<GameConfig>().GetUnityAssetById(buildingResourceIcon_id);
                }
                
                return _buildingResourceIcon;
            }
        }
        
        
        /// <summary>
        /// Key 203; cached in _statueUpgradeDialog.
        /// </summary>
        [DefaultValue("")]
        public string statueUpgradeDialog_id = string.Empty;
        
        private UnityAsset _statueUpgradeDialog;
        
        [JsonIgnore]
        public UnityAsset statueUpgradeDialog
        {
            get 
            {
                if (_IsPropertyDirty(_statueUpgradeDialog, statueUpgradeDialog_id))
                {
                    _statueUpgradeDialog = GetDb<GameConfig>().GetUnityAssetById(statueUpgradeDialog_id);
                }
                
                return _statueUpgradeDialog;
            }
        }
        
        
        /// <summary>
        /// Key 204; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string titanResourceIcon_id = string.Empty;
        
        private UnityAsset _titanResourceIcon;
        
        [JsonIgnore]
        public UnityAsset titanResourceIcon
        {
            get 
            {
                if (_IsPropertyDirty(_titanResourceIcon, titanResourceIcon_id))
                {
                    _titanResourceIcon = GetDb<GameConfig>().GetUnityAssetById(titanResourceIcon_id);
                }
                
                return _titanResourceIcon;
            }
        }
        
        
        /// <summary>
        /// Key 205; resolved into statueIcon on read.
        /// </summary>
        [DefaultValue("")]
        public string statueIcon_id = string.Empty;
        
        private UnityAsset _statueIcon;
        
        [JsonIgnore]
        public UnityAsset statueIcon
        {
            get 
            {
                if (_IsPropertyDirty(_statueIcon, statueIcon_id))
                {
                    _statueIcon = GetDb<GameConfig>().GetUnityAssetById(statueIcon_id);
                }
                
                return _statueIcon;
            }
        }
        
        
        /// <summary>
        /// Key 206, read with ReadString.
        /// </summary>
        [DefaultValue("")]
        public string totaliserDialog_id = string.Empty;
        
        private UnityAsset _totaliserDialog;
        
        [JsonIgnore]
        public UnityAsset totaliserDialog
        {
            get 
            {
                if (_IsPropertyDirty(_totaliserDialog, totaliserDialog_id))
                {
                    _totaliserDialog = GetDb<GameConfig>().GetUnityAssetById(totaliserDialog_id);
                }
                
                return _totaliserDialog;
            }
        }
        
        /// <summary>
        /// Key 207; resolved into buyPointsDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string buyPointsDialog_id = string.Empty;
        
        private UnityAsset _buyPointsDialog;
        
        [JsonIgnore]
        public UnityAsset buyPointsDialog
        {
            get 
            {
                if (_IsPropertyDirty(_buyPointsDialog, buyPointsDialog_id))
                {
                    _buyPointsDialog = GetDb<GameConfig>().GetUnityAssetById(buyPointsDialog_id);
                }
                
                return _buyPointsDialog;
            }
        }
        
        /// <summary>
        /// Key 208; cached in _spellTowerTargetOverlayUI.
        /// </summary>
        [DefaultValue("")]
        public string spellTowerTargetOverlayUI_id = string.Empty;
        
        private UnityAsset _spellTowerTargetOverlayUI;
        
        [JsonIgnore]
        public UnityAsset spellTowerTargetOverlayUI
        {
            get 
            {
                if (_IsPropertyDirty(_spellTowerTargetOverlayUI, spellTowerTargetOverlayUI_id))
                {
                    _spellTowerTargetOverlayUI = GetDb<GameConfig>().GetUnityAssetById(spellTowerTargetOverlayUI_id);
                }
                
                return _spellTowerTargetOverlayUI;
            }
        }
        
        /// <summary>
        /// Key 209; separate from titanTrialsDetailDialog_id at key 210.
        /// </summary>
        [DefaultValue("")]
        public string titanTrialsDialog_id = string.Empty;

        private UnityAsset _titanTrialsDialog;
        
        [JsonIgnore]
        public UnityAsset titanTrialsDialog
        {
            get
            {
                if (_IsPropertyDirty(_titanTrialsDialog, titanTrialsDialog_id))
                {
                    _titanTrialsDialog = GetDb<GameConfig>().GetUnityAssetById(titanTrialsDialog_id);
                }

                return _titanTrialsDialog;
            }
        }

        /// <summary>
        /// Key 210; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string titanTrialsDetailDialog_id = string.Empty;
        
        private UnityAsset _titanTrialsDetailDialog;
        
        [JsonIgnore]
        public UnityAsset titanTrialsDetailDialog
        {
            get
            {
                if (_IsPropertyDirty(_titanTrialsDetailDialog, titanTrialsDetailDialog_id))
                {
                    _titanTrialsDetailDialog = GetDb<GameConfig>().GetUnityAssetById(titanTrialsDetailDialog_id);
                }

                return _titanTrialsDetailDialog;
            }
        }

        /// <summary>
        /// Key 211; resolved into evolveTitanDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string evolveTitanDialog_id = string.Empty;

        private UnityAsset _evolveTitanDialog;
        
        [JsonIgnore]
        public UnityAsset evolveTitanDialog
        {
            get
            {
                if (_IsPropertyDirty(_evolveTitanDialog, evolveTitanDialog_id))
                {
                    _evolveTitanDialog = GetDb<GameConfig>().GetUnityAssetById(evolveTitanDialog_id);
                }

                return _evolveTitanDialog;
            }
        }
        
        /// <summary>
        /// Key 212; resolved through GetUnityAssetById into a UnityAsset.
        /// </summary>
        [DefaultValue("")]
        public string nameChangeImage_id = string.Empty;
        
        private UnityAsset _nameChangeImage;
        
        [JsonIgnore]
        public UnityAsset nameChangeImage
        {
            get 
            {
                if (_IsPropertyDirty(_nameChangeImage, nameChangeImage_id))
                {
                    _nameChangeImage = GetDb<GameConfig>().GetUnityAssetById(nameChangeImage_id);
                }
                
                return _nameChangeImage;
            }
        }
        
        
        /// <summary>
        /// Key 213; resolved to a ScalingSprite, unlike honorIcon_id at key 5, which resolves to a
        /// UnityAsset.
        /// </summary>
        [DefaultValue("")]
        public string honourPortrait_id = string.Empty;
        
        private ScalingSprite _honourPortrait;
        
        [JsonIgnore]
        public ScalingSprite honourPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_honourPortrait, honourPortrait_id))
                {
                    _honourPortrait = GetDb<GameConfig>().GetScalingSpriteById(honourPortrait_id);
                }
                
                return _honourPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 214, the first of a run of mithril ids on keys 214 to 220.
        /// </summary>
        [DefaultValue("")]
        public string mithrilIcon_id = string.Empty;
        
        private UnityAsset _mithrilIcon;
        
        [JsonIgnore]
        public UnityAsset mithrilIcon
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilIcon, mithrilIcon_id))
                {
                    _mithrilIcon = GetDb<GameConfig>().GetUnityAssetById(mithrilIcon_id);
                }
                
                return _mithrilIcon;
            }
        }
        
        
        /// <summary>
        /// Key 215; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string mithrilSelectDialog_id = string.Empty;
        
        private UnityAsset _mithrilSelectDialog;
        
        [JsonIgnore]
        public UnityAsset mithrilSelectDialog
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilSelectDialog, mithrilSelectDialog_id))
                {
                    _mithrilSelectDialog = GetDb<GameConfig>().GetUnityAssetById(mithrilSelectDialog_id);
                }
                
                return _mithrilSelectDialog;
            }
        }
        
        
        /// <summary>
        /// Key 216; resolved into mithrilClearImage by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string mithrilClearImage_id = string.Empty;
        
        private UnityAsset _mithrilClearImage;
        
        [JsonIgnore]
        public UnityAsset mithrilClearImage
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilClearImage, mithrilClearImage_id))
                {
                    _mithrilClearImage = GetDb<GameConfig>().GetUnityAssetById(mithrilClearImage_id);
                }
                
                return _mithrilClearImage;
            }
        }
        
        
        /// <summary>
        /// Key 217; cached in _mithrilInstalledOverlay.
        /// </summary>
        [DefaultValue("")]
        public string mithrilInstalledOverlay_id = string.Empty;
        
        private UnityAsset _mithrilInstalledOverlay;
        
        [JsonIgnore]
        public UnityAsset mithrilInstalledOverlay
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilInstalledOverlay, mithrilInstalledOverlay_id))
                {
                    _mithrilInstalledOverlay = GetDb<GameConfig>().GetUnityAssetById(mithrilInstalledOverlay_id);
                }
                
                return _mithrilInstalledOverlay;
            }
        }
        
        
        /// <summary>
        /// Key 218; resolved into mithrilCollectionDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string mithrilCollectionDialog_id = string.Empty;
        
        private UnityAsset _mithrilCollectionDialog;
        
        [JsonIgnore]
        public UnityAsset mithrilCollectionDialog
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilCollectionDialog, mithrilCollectionDialog_id))
                {
                    _mithrilCollectionDialog = GetDb<GameConfig>().GetUnityAssetById(mithrilCollectionDialog_id);
                }
                
                return _mithrilCollectionDialog;
            }
        }
        
        
        /// <summary>
        /// Key 219; resolved to a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string mithrilPortrait_id = string.Empty;
        
        private ScalingSprite _mithrilPortrait;
        
        [JsonIgnore]
        public ScalingSprite mithrilPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilPortrait, mithrilPortrait_id))
                {
                    _mithrilPortrait = GetDb<GameConfig>().GetScalingSpriteById(mithrilPortrait_id);
                }
                
                return _mithrilPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 220; also a ScalingSprite through GetScalingSpriteById.
        /// </summary>
        [DefaultValue("")]
        public string mithrilResetTokenPortrait_id = string.Empty;
        
        private ScalingSprite _mithrilResetTokenPortrait;
        
        [JsonIgnore]
        public ScalingSprite mithrilResetTokenPortrait
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilResetTokenPortrait, mithrilResetTokenPortrait_id))
                {
                    _mithrilResetTokenPortrait = GetDb<GameConfig>().GetScalingSpriteById(mithrilResetTokenPortrait_id);
                }
                
                return _mithrilResetTokenPortrait;
            }
        }
        
        
        /// <summary>
        /// Key 221; resolved into relicWarRaidPrefab by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string relicWarRaidPrefab_id = string.Empty;
        
        private UnityAsset _relicWarRaidPrefab;
        
        [JsonIgnore]
        public UnityAsset relicWarRaidPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_relicWarRaidPrefab, relicWarRaidPrefab_id))
                {
                    _relicWarRaidPrefab = GetDb<GameConfig>().GetUnityAssetById(relicWarRaidPrefab_id);
                }
                
                return _relicWarRaidPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 222; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string relicBiddingLostDialog_id = string.Empty;
        
        private UnityAsset _relicBiddingLostDialog;
        
        [JsonIgnore]
        public UnityAsset relicBiddingLostDialog
        {
            get 
            {
                if (_IsPropertyDirty(_relicBiddingLostDialog, relicBiddingLostDialog_id))
                {
                    _relicBiddingLostDialog = GetDb<GameConfig>().GetUnityAssetById(relicBiddingLostDialog_id);
                }
                
                return _relicBiddingLostDialog;
            }
        }
        
        
        /// <summary>
        /// Key 223; separate from contestFinishedDialog_id at key 68.
        /// </summary>
        [DefaultValue("")]
        public string relicWarContestFinishedDialog_id = string.Empty;
        
        private UnityAsset _relicWarContestFinishedDialog;
        
        [JsonIgnore]
        public UnityAsset relicWarContestFinishedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_relicWarContestFinishedDialog, relicWarContestFinishedDialog_id))
                {
                    _relicWarContestFinishedDialog = GetDb<GameConfig>().GetUnityAssetById(relicWarContestFinishedDialog_id);
                }
                
                return _relicWarContestFinishedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 224; cached in _relicWarBiddingStartedDialog.
        /// </summary>
        [DefaultValue("")]
        public string relicWarBiddingStartedDialog_id = string.Empty;
        
        private UnityAsset _relicWarBiddingStartedDialog;
        
        [JsonIgnore]
        public UnityAsset relicWarBiddingStartedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_relicWarBiddingStartedDialog, relicWarBiddingStartedDialog_id))
                {
                    _relicWarBiddingStartedDialog = GetDb<GameConfig>().GetUnityAssetById(relicWarBiddingStartedDialog_id);
                }
                
                return _relicWarBiddingStartedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 225; resolved into searchPlayerDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string searchPlayerDialog_id = string.Empty;
        
        private UnityAsset _searchPlayerDialog;
        
        [JsonIgnore]
        public UnityAsset searchPlayerDialog
        {
            get 
            {
                if (_IsPropertyDirty(_searchPlayerDialog, searchPlayerDialog_id))
                {
                    _searchPlayerDialog = GetDb<GameConfig>().GetUnityAssetById(searchPlayerDialog_id);
                }
                
                return _searchPlayerDialog;
            }
        }
        
        
        /// <summary>
        /// Key 226, first of the gift ids on keys 226 to 229.
        /// </summary>
        [DefaultValue("")]
        public string giftSelectDialog_id = string.Empty;
        
        private UnityAsset _giftSelectDialog;
        
        [JsonIgnore]
        public UnityAsset giftSelectDialog
        {
            get 
            {
                if (_IsPropertyDirty(_giftSelectDialog, giftSelectDialog_id))
                {
                    _giftSelectDialog = GetDb<GameConfig>().GetUnityAssetById(giftSelectDialog_id);
                }
                
                return _giftSelectDialog;
            }
        }
        
        
        /// <summary>
        /// Key 227; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string giftSentDialog_id = string.Empty;
        
        private UnityAsset _giftSentDialog;
        
        [JsonIgnore]
        public UnityAsset giftSentDialog
        {
            get 
            {
                if (_IsPropertyDirty(_giftSentDialog, giftSentDialog_id))
                {
                    _giftSentDialog = GetDb<GameConfig>().GetUnityAssetById(giftSentDialog_id);
                }
                
                return _giftSentDialog;
            }
        }
        
        
        /// <summary>
        /// Key 228; resolved into giftReceivedDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string giftReceivedDialog_id = string.Empty;
        
        private UnityAsset _giftReceivedDialog;
        
        [JsonIgnore]
        public UnityAsset giftReceivedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_giftReceivedDialog, giftReceivedDialog_id))
                {
                    _giftReceivedDialog = GetDb<GameConfig>().GetUnityAssetById(giftReceivedDialog_id);
                }
                
                return _giftReceivedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 229; separate from chatAllianceGiftMessageUI_id at key 242.
        /// </summary>
        [DefaultValue("")]
        public string chatGiftMessageUI_id = string.Empty;
        
        private UnityAsset _chatGiftMessageUI;
        
        [JsonIgnore]
        public UnityAsset chatGiftMessageUI
        {
            get 
            {
                if (_IsPropertyDirty(_chatGiftMessageUI, chatGiftMessageUI_id))
                {
                    _chatGiftMessageUI = GetDb<GameConfig>().GetUnityAssetById(chatGiftMessageUI_id);
                }
                
                return _chatGiftMessageUI;
            }
        }
        
        
        /// <summary>
        /// Key 230; resolved into mithrilMaxedDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string mithrilMaxedDialog_id = string.Empty;
        
        private UnityAsset _mithrilMaxedDialog;
        
        [JsonIgnore]
        public UnityAsset mithrilMaxedDialog
        {
            get 
            {
                if (_IsPropertyDirty(_mithrilMaxedDialog, mithrilMaxedDialog_id))
                {
                    _mithrilMaxedDialog = GetDb<GameConfig>().GetUnityAssetById(mithrilMaxedDialog_id);
                }
                
                return _mithrilMaxedDialog;
            }
        }
        
        
        /// <summary>
        /// Key 231; separate from newCraftingDialog_id at key 277 and craftingElementDialog_id at
        /// key 234.
        /// </summary>
        [DefaultValue("")]
        public string craftingDialog_id = string.Empty;
        
        private UnityAsset _craftingDialog;
        
        [JsonIgnore]
        public UnityAsset craftingDialog
        {
            get 
            {
                if (_IsPropertyDirty(_craftingDialog, craftingDialog_id))
                {
                    _craftingDialog = GetDb<GameConfig>().GetUnityAssetById(craftingDialog_id);
                }
                
                return _craftingDialog;
            }
        }
        
        
        /// <summary>
        /// Key 232; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string giftPlayerSelectDialog_id = string.Empty;
        
        private UnityAsset _giftPlayerSelectDialog;
        
        [JsonIgnore]
        public UnityAsset giftPlayerSelectDialog
        {
            get 
            {
                if (_IsPropertyDirty(_giftPlayerSelectDialog, giftPlayerSelectDialog_id))
                {
                    _giftPlayerSelectDialog = GetDb<GameConfig>().GetUnityAssetById(giftPlayerSelectDialog_id);
                }
                
                return _giftPlayerSelectDialog;
            }
        }
        
        
        /// <summary>
        /// Key 233; cached in _alchemyHutOverlay.
        /// </summary>
        [DefaultValue("")]
        public string alchemyHutOverlay_id = string.Empty;
        
        private UnityAsset _alchemyHutOverlay;
        
        [JsonIgnore]
        public UnityAsset alchemyHutOverlay
        {
            get 
            {
                if (_IsPropertyDirty(_alchemyHutOverlay, alchemyHutOverlay_id))
                {
                    _alchemyHutOverlay = GetDb<GameConfig>().GetUnityAssetById(alchemyHutOverlay_id);
                }
                
                return _alchemyHutOverlay;
            }
        }
        
        
        /// <summary>
        /// Key 234; resolved into craftingElementDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string craftingElementDialog_id = string.Empty;
        
        private UnityAsset _craftingElementDialog;
        
        [JsonIgnore]
        public UnityAsset craftingElementDialog
        {
            get 
            {
                if (_IsPropertyDirty(_craftingElementDialog, craftingElementDialog_id))
                {
                    _craftingElementDialog = GetDb<GameConfig>().GetUnityAssetById(craftingElementDialog_id);
                }
                
                return _craftingElementDialog;
            }
        }
        
        
        /// <summary>
        /// Key 235, read with ReadString.
        /// </summary>
        [DefaultValue("")]
        public string itemExpiredDialog_id = string.Empty;
        
        private UnityAsset _itemExpiredDialog;
        
        [JsonIgnore]
        public UnityAsset itemExpiredDialog
        {
            get 
            {
                if (_IsPropertyDirty(_itemExpiredDialog, itemExpiredDialog_id))
                {
                    _itemExpiredDialog = GetDb<GameConfig>().GetUnityAssetById(itemExpiredDialog_id);
                }
                
                return _itemExpiredDialog;
            }
        }
        
        
        /// <summary>
        /// Key 236; resolved into kingdomColorChangeImage on read.
        /// </summary>
        [DefaultValue("")]
        public string kingdomColorChangeImage_id = string.Empty;
        
        private UnityAsset _kingdomColorChangeImage;
        
        [JsonIgnore]
        public UnityAsset kingdomColorChangeImage
        {
            get 
            {
                if (_IsPropertyDirty(_kingdomColorChangeImage, kingdomColorChangeImage_id))
                {
                    _kingdomColorChangeImage = GetDb<GameConfig>().GetUnityAssetById(kingdomColorChangeImage_id);
                }
                
                return _kingdomColorChangeImage;
            }
        }
        
        
        /// <summary>
        /// Key 237; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string chatAllianceInviteMessageUI_id = string.Empty;
        
        private UnityAsset _chatAllianceInviteMessageUI;
        
        [JsonIgnore]
        public UnityAsset chatAllianceInviteMessageUI
        {
            get 
            {
                if (_IsPropertyDirty(_chatAllianceInviteMessageUI, chatAllianceInviteMessageUI_id))
                {
                    _chatAllianceInviteMessageUI = GetDb<GameConfig>().GetUnityAssetById(chatAllianceInviteMessageUI_id);
                }
                
                return _chatAllianceInviteMessageUI;
            }
        }
        
        
        /// <summary>
        /// Key 238, the last key before the gap at 239.
        /// </summary>
        [DefaultValue("")]
        public string recipeRewardImage_id = string.Empty;
        
        private UnityAsset _recipeRewardImage;
        
        [JsonIgnore]
        public UnityAsset recipeRewardImage
        {
            get 
            {
                if (_IsPropertyDirty(_recipeRewardImage, recipeRewardImage_id))
                {
                    _recipeRewardImage = GetDb<GameConfig>().GetUnityAssetById(recipeRewardImage_id);
                }
                
                return _recipeRewardImage;
            }
        }
        
        
        /// <summary>
        /// Key 240. ReadKey has no case for key 239, so that number is skipped.
        /// </summary>
        [DefaultValue("")]
        public string giftAllianceSelectDialog_id = string.Empty;
        
        private UnityAsset _giftAllianceSelectDialog;
        
        [JsonIgnore]
        public UnityAsset giftAllianceSelectDialog
        {
            get 
            {
                if (_IsPropertyDirty(_giftAllianceSelectDialog, giftAllianceSelectDialog_id))
                {
                    _giftAllianceSelectDialog = GetDb<GameConfig>().GetUnityAssetById(giftAllianceSelectDialog_id);
                }
                
                return _giftAllianceSelectDialog;
            }
        }
        
        
        /// <summary>
        /// Key 241; resolved into giftAllianceBundleDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string giftAllianceBundleDialog_id = string.Empty;
        
        private UnityAsset _giftAllianceBundleDialog;
        
        [JsonIgnore]
        public UnityAsset giftAllianceBundleDialog
        {
            get 
            {
                if (_IsPropertyDirty(_giftAllianceBundleDialog, giftAllianceBundleDialog_id))
                {
                    _giftAllianceBundleDialog = GetDb<GameConfig>().GetUnityAssetById(giftAllianceBundleDialog_id);
                }
                
                return _giftAllianceBundleDialog;
            }
        }
        
        
        /// <summary>
        /// Key 242; cached in _chatAllianceGiftMessageUI.
        /// </summary>
        [DefaultValue("")]
        public string chatAllianceGiftMessageUI_id = string.Empty;
        
        private UnityAsset _chatAllianceGiftMessageUI;
        
        [JsonIgnore]
        public UnityAsset chatAllianceGiftMessageUI
        {
            get 
            {
                if (_IsPropertyDirty(_chatAllianceGiftMessageUI, chatAllianceGiftMessageUI_id))
                {
                    _chatAllianceGiftMessageUI = GetDb<GameConfig>().GetUnityAssetById(chatAllianceGiftMessageUI_id);
                }
                
                return _chatAllianceGiftMessageUI;
            }
        }
        
        
        /// <summary>
        /// Key 243; the first of four ScalingSprite ids on keys 243 to 246.
        /// </summary>
        [DefaultValue("")]
        public string loadingIconSquareSmall_id = string.Empty;
        
        private ScalingSprite _loadingIconSquareSmall;
        
        [JsonIgnore]
        public ScalingSprite loadingIconSquareSmall
        {
            get 
            {
                if (_IsPropertyDirty(_loadingIconSquareSmall, loadingIconSquareSmall_id))
                {
                    _loadingIconSquareSmall = GetDb<GameConfig>().GetScalingSpriteById(loadingIconSquareSmall_id);
                }
                
                return _loadingIconSquareSmall;
            }
        }
        
        
        /// <summary>
        /// Key 244; resolved through GetScalingSpriteById.
        /// </summary>
        [DefaultValue("")]
        public string loadingIconTallSmall_id = string.Empty;
        
        private ScalingSprite _loadingIconTallSmall;
        
        [JsonIgnore]
        public ScalingSprite loadingIconTallSmall
        {
            get 
            {
                if (_IsPropertyDirty(_loadingIconTallSmall, loadingIconTallSmall_id))
                {
                    _loadingIconTallSmall = GetDb<GameConfig>().GetScalingSpriteById(loadingIconTallSmall_id);
                }
                
                return _loadingIconTallSmall;
            }
        }
        
        
        /// <summary>
        /// Key 245; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string liveImageMissingGeneric_id = string.Empty;
        
        private ScalingSprite _liveImageMissingGeneric;
        
        [JsonIgnore]
        public ScalingSprite liveImageMissingGeneric
        {
            get 
            {
                if (_IsPropertyDirty(_liveImageMissingGeneric, liveImageMissingGeneric_id))
                {
                    _liveImageMissingGeneric = GetDb<GameConfig>().GetScalingSpriteById(liveImageMissingGeneric_id);
                }
                
                return _liveImageMissingGeneric;
            }
        }
        
        
        /// <summary>
        /// Key 246; resolved to a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string liveImageMissingGenericTall_id = string.Empty;
        
        private ScalingSprite _liveImageMissingGenericTall;
        
        [JsonIgnore]
        public ScalingSprite liveImageMissingGenericTall
        {
            get 
            {
                if (_IsPropertyDirty(_liveImageMissingGenericTall, liveImageMissingGenericTall_id))
                {
                    _liveImageMissingGenericTall = GetDb<GameConfig>().GetScalingSpriteById(liveImageMissingGenericTall_id);
                }
                
                return _liveImageMissingGenericTall;
            }
        }
        
        /// <summary>
        /// Key 247. Written only when not exactly 3.5f; attribute, initializer and the Write
        /// comparison all use 3.5f.
        /// </summary>
        [DefaultValue(3.5f)]
        public float troopDetailMaximumSize = 3.5f;
        
        /// <summary>
        /// Key 248; resolved into promoCodeFailDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string promoCodeFailDialog_id = string.Empty;
        
        private UnityAsset _promoCodeFailDialog;
        
        [JsonIgnore]
        public UnityAsset promoCodeFailDialog
        {
            get 
            {
                if (_IsPropertyDirty(_promoCodeFailDialog, promoCodeFailDialog_id))
                {
                    _promoCodeFailDialog = GetDb<GameConfig>().GetUnityAssetById(promoCodeFailDialog_id);
                }
                
                return _promoCodeFailDialog;
            }
        }
        
        
        /// <summary>
        /// Key 249; separate from liveOpsAllianceBundleDialog_id at key 250.
        /// </summary>
        [DefaultValue("")]
        public string liveOpsBundleDialog_id = string.Empty;
        
        private UnityAsset _liveOpsBundleDialog;
        
        [JsonIgnore]
        public UnityAsset liveOpsBundleDialog
        {
            get 
            {
                if (_IsPropertyDirty(_liveOpsBundleDialog, liveOpsBundleDialog_id))
                {
                    _liveOpsBundleDialog = GetDb<GameConfig>().GetUnityAssetById(liveOpsBundleDialog_id);
                }
                
                return _liveOpsBundleDialog;
            }
        }
        
        
        /// <summary>
        /// Key 250; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string liveOpsAllianceBundleDialog_id = string.Empty;
        
        private UnityAsset _liveOpsAllianceBundleDialog;
        
        [JsonIgnore]
        public UnityAsset liveOpsAllianceBundleDialog
        {
            get 
            {
                if (_IsPropertyDirty(_liveOpsAllianceBundleDialog, liveOpsAllianceBundleDialog_id))
                {
                    _liveOpsAllianceBundleDialog = GetDb<GameConfig>().GetUnityAssetById(liveOpsAllianceBundleDialog_id);
                }
                
                return _liveOpsAllianceBundleDialog;
            }
        }
        
        
        /// <summary>
        /// Key 251; resolved into liveOpsBundleShopItem on read.
        /// </summary>
        [DefaultValue("")]
        public string liveOpsBundleShopItem_id = string.Empty;
        
        private UnityAsset _liveOpsBundleShopItem;
        
        [JsonIgnore]
        public UnityAsset liveOpsBundleShopItem
        {
            get 
            {
                if (_IsPropertyDirty(_liveOpsBundleShopItem, liveOpsBundleShopItem_id))
                {
                    _liveOpsBundleShopItem = GetDb<GameConfig>().GetUnityAssetById(liveOpsBundleShopItem_id);
                }
                
                return _liveOpsBundleShopItem;
            }
        }
        
        
        /// <summary>
        /// Key 252; resolved to a ScalingSprite through GetScalingSpriteById.
        /// </summary>
        [DefaultValue("")]
        public string giftingReceivedGenericImage_id = string.Empty;
        
        private ScalingSprite _giftingReceivedGenericImage;
        
        [JsonIgnore]
        public ScalingSprite giftingReceivedGenericImage
        {
            get 
            {
                if (_IsPropertyDirty(_giftingReceivedGenericImage, giftingReceivedGenericImage_id))
                {
                    _giftingReceivedGenericImage = GetDb<GameConfig>().GetScalingSpriteById(giftingReceivedGenericImage_id);
                }
                
                return _giftingReceivedGenericImage;
            }
        }
        
        
        /// <summary>
        /// Key 253, a plain string with no lookup. Write compares it by value to the initializer
        /// literal, so any other value is written: an empty string is written and then read back as
        /// empty rather than as the literal.
        /// </summary>
        [DefaultValue("FF329905")]
        public string chatReplayButtonColor = "FF329905";
        
        /// <summary>
        /// Key 254; resolved to a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string prestigeResetPortait_id = string.Empty;
        
        private ScalingSprite _prestigeResetPortait;
        
        [JsonIgnore]
        public ScalingSprite prestigeResetPortait
        {
            get 
            {
                if (_IsPropertyDirty(_prestigeResetPortait, prestigeResetPortait_id))
                {
                    _prestigeResetPortait = GetDb<GameConfig>().GetScalingSpriteById(prestigeResetPortait_id);
                }
                
                return _prestigeResetPortait;
            }
        }
        
        /// <summary>
        /// Key 255; resolved into a UnityAsset, while prestigeResetPortait_id at key 254 resolves
        /// to a ScalingSprite.
        /// </summary>
        [DefaultValue("")]
        public string prestigeResetIcon_id = string.Empty;
        
        private UnityAsset _prestigeResetIcon;
        
        [JsonIgnore]
        public UnityAsset prestigeResetIcon
        {
            get 
            {
                if (_IsPropertyDirty(_prestigeResetIcon, prestigeResetIcon_id))
                {
                    _prestigeResetIcon = GetDb<GameConfig>().GetUnityAssetById(prestigeResetIcon_id);
                }
                
                return _prestigeResetIcon;
            }
        }
        
        /// <summary>
        /// Key 256; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string prestigeConfirmDialog_id = string.Empty;
        
        private UnityAsset _prestigeConfirmDialog;
        
        [JsonIgnore]
        public UnityAsset prestigeConfirmDialog
        {
            get 
            {
                if (_IsPropertyDirty(_prestigeConfirmDialog, prestigeConfirmDialog_id))
                {
                    _prestigeConfirmDialog = GetDb<GameConfig>().GetUnityAssetById(prestigeConfirmDialog_id);
                }
                
                return _prestigeConfirmDialog;
            }
        }
        
        /// <summary>
        /// Key 257. Object array read with ReadObjects and cast; passed to Write whenever non-null.
        /// </summary>
        public TitanPortraitRarityAddition[] titanRarityAdditions = new TitanPortraitRarityAddition[]{};
        
        /// <summary>
        /// Key 258, same read and write pattern as key 257.
        /// </summary>
        public MythicBackgroundForElement[] mythicBackgroundForElement = new MythicBackgroundForElement[]{};
        
        /// <summary>
        /// Key 259; resolved into screenRecordingDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string screenRecordingDialog_id = string.Empty;
        
        private UnityAsset _screenRecordingDialog;
        
        [JsonIgnore]
        public UnityAsset screenRecordingDialog
        {
            get 
            {
                if (_IsPropertyDirty(_screenRecordingDialog, screenRecordingDialog_id))
                {
                    _screenRecordingDialog = GetDb<GameConfig>().GetUnityAssetById(screenRecordingDialog_id);
                }
                
                return _screenRecordingDialog;
            }
        }
        
        
        /// <summary>
        /// Key 260; cached in _spellTowerAncientInfoDialog.
        /// </summary>
        [DefaultValue("")]
        public string spellTowerAncientInfoDialog_id = string.Empty;
        
        private UnityAsset _spellTowerAncientInfoDialog;
        
        [JsonIgnore]
        public UnityAsset spellTowerAncientInfoDialog
        {
            get 
            {
                if (_IsPropertyDirty(_spellTowerAncientInfoDialog, spellTowerAncientInfoDialog_id))
                {
                    _spellTowerAncientInfoDialog = GetDb<GameConfig>().GetUnityAssetById(spellTowerAncientInfoDialog_id);
                }
                
                return _spellTowerAncientInfoDialog;
            }
        }
        
        
        /// <summary>
        /// Key 261; the prefab id for the group of fields on keys 261 to 265.
        /// </summary>
        [DefaultValue("")]
        public string randomChanceCanvasAnimationPrefab_id = string.Empty;
        
        private UnityAsset _randomChanceCanvasAnimationPrefab;
        
        [JsonIgnore]
        public UnityAsset randomChanceCanvasAnimationPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_randomChanceCanvasAnimationPrefab, randomChanceCanvasAnimationPrefab_id))
                {
                    _randomChanceCanvasAnimationPrefab = GetDb<GameConfig>().GetUnityAssetById(randomChanceCanvasAnimationPrefab_id);
                }
                
                return _randomChanceCanvasAnimationPrefab;
            }
        }
        
        /// <summary>
        /// Key 262. No initializer, so it starts at 0f and is written only when nonzero.
        /// </summary>
        [DefaultValue(0f)]
        public float randomChanceCanvasAnimationTimeAfterSuccess;
        
        /// <summary>
        /// Key 263, same 0f rule as key 262.
        /// </summary>
        [DefaultValue(0f)]
        public float randomChanceCanvasAnimationTimeAfterFail;
        
        /// <summary>
        /// Key 264, written only when nonzero; the code here does not limit its range.
        /// </summary>
        [DefaultValue(0f)]
        public float randomChanceCanvasAnimationChance;
        
        /// <summary>
        /// Key 265. Resolves to a TitanTemplate through GetTitanById.
        /// </summary>
        [DefaultValue("")]
        public string randomChanceCanvasAnimationTitanBlock_id = string.Empty;
        
        private TitanTemplate _randomChanceCanvasAnimationTitanBlock;
        
        [JsonIgnore]
        public TitanTemplate randomChanceCanvasAnimationTitanBlock
        {
            get 
            {
                // GetTitanById replaces the cache when _IsPropertyDirty asks for it; the single
                // result is cached like the other references.
                if (_IsPropertyDirty(_randomChanceCanvasAnimationTitanBlock, randomChanceCanvasAnimationTitanBlock_id))
                {
                    _randomChanceCanvasAnimationTitanBlock = GetDb<GameConfig>().GetTitanById(randomChanceCanvasAnimationTitanBlock_id);
                }
                
                return _randomChanceCanvasAnimationTitanBlock;
            }
        }
        
        /// <summary>
        /// Key 266. Written only when true, so false is both the starting value and the value for a
        /// stream without the key.
        /// </summary>
        [DefaultValue(false)]
        public bool useEmptyStateInNewInventory = false;
        
        /// <summary>
        /// Key 267; resolved into titanDialogPrefab by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string titanDialogPrefab_id = string.Empty;
        
        private UnityAsset _titanDialogPrefab;
        
        [JsonIgnore]
        public UnityAsset titanDialogPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_titanDialogPrefab, titanDialogPrefab_id))
                {
                    _titanDialogPrefab = GetDb<GameConfig>().GetUnityAssetById(titanDialogPrefab_id);
                }
                
                return _titanDialogPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 268; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string titanGearGearOverlayPrefab_id = string.Empty;
        
        private UnityAsset _titanGearGearOverlayPrefab;
        
        [JsonIgnore]
        public UnityAsset titanGearGearOverlayPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_titanGearGearOverlayPrefab, titanGearGearOverlayPrefab_id))
                {
                    _titanGearGearOverlayPrefab = GetDb<GameConfig>().GetUnityAssetById(titanGearGearOverlayPrefab_id);
                }
                
                return _titanGearGearOverlayPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 269; cached in _titanGearPickerPrefab.
        /// </summary>
        [DefaultValue("")]
        public string titanGearPickerPrefab_id = string.Empty;
        
        private UnityAsset _titanGearPickerPrefab;
        
        [JsonIgnore]
        public UnityAsset titanGearPickerPrefab
        {
            get 
            {
                if (_IsPropertyDirty(_titanGearPickerPrefab, titanGearPickerPrefab_id))
                {
                    _titanGearPickerPrefab = GetDb<GameConfig>().GetUnityAssetById(titanGearPickerPrefab_id);
                }
                
                return _titanGearPickerPrefab;
            }
        }
        
        
        /// <summary>
        /// Key 270; resolved into astraliteIcon on read.
        /// </summary>
        [DefaultValue("")]
        public string astraliteIcon_id = string.Empty;
        
        private UnityAsset _astraliteIcon;
        
        [JsonIgnore]
        public UnityAsset astraliteIcon
        {
            get 
            {
                if (_IsPropertyDirty(_astraliteIcon, astraliteIcon_id))
                {
                    _astraliteIcon = GetDb<GameConfig>().GetUnityAssetById(astraliteIcon_id);
                }
                
                return _astraliteIcon;
            }
        }
        
        
        /// <summary>
        /// Key 271; resolved to a ScalingSprite through GetScalingSpriteById.
        /// </summary>
        [DefaultValue("")]
        public string astralitePortait_id = string.Empty;
        
        private ScalingSprite _astralitePortait;
        
        [JsonIgnore]
        public ScalingSprite astralitePortait
        {
            get 
            {
                if (_IsPropertyDirty(_astralitePortait, astralitePortait_id))
                {
                    _astralitePortait = GetDb<GameConfig>().GetScalingSpriteById(astralitePortait_id);
                }
                
                return _astralitePortait;
            }
        }
        
        
        /// <summary>
        /// Key 272. Resolves to a TutorialSlide through GetTutorialSlideById.
        /// </summary>
        [DefaultValue("")]
        public string titanGearTutorialSlide_id = string.Empty;
        
        private TutorialSlide _titanGearTutorialSlide;
        
        [JsonIgnore]
        public TutorialSlide titanGearTutorialSlide
        {
            get 
            {
                // Uses GetTutorialSlideById under the same dirty check as the other single-id
                // getters.
                if (_IsPropertyDirty(_titanGearTutorialSlide, titanGearTutorialSlide_id))
                {
                    _titanGearTutorialSlide = GetDb<GameConfig>().GetTutorialSlideById(titanGearTutorialSlide_id);
                }
                
                return _titanGearTutorialSlide;
            }
        }
        
        /// <summary>
        /// Key 273. Unlike its neighbours this string has no _id suffix and no resolving property;
        /// ReadKey and Write copy it as is.
        /// </summary>
        [DefaultValue("")]
        public string titanGearInformationDialog = string.Empty;
        
        /// <summary>
        /// Key 274. Defaults to true, so Write inverts the usual test and emits it only when false;
        /// a stream without the key yields true.
        /// </summary>
        [DefaultValue(true)]
        public bool shouldUnloadAssetsWhenChangingAncients = true;
        
        /// <summary>
        /// Key 275, same inverted rule as key 274: only false is written.
        /// </summary>
        [DefaultValue(true)]
        public bool shouldUnloadBundlesWhenChangingAncients = true;
        
        /// <summary>
        /// Key 276. Nested object read by ReadObject and cast; null unless present, and written
        /// only when non-null.
        /// </summary>
        [DefaultValue(null)]
        public TempleOfAstralisConfig templeOfAstralisConfig;
        
        /// <summary>
        /// Key 277; resolved into newCraftingDialog by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string newCraftingDialog_id = string.Empty;
        
        private UnityAsset _newCraftingDialog;
        
        [JsonIgnore]
        public UnityAsset newCraftingDialog
        {
            get 
            {
                if (_IsPropertyDirty(_newCraftingDialog, newCraftingDialog_id))
                {
                    _newCraftingDialog = GetDb<GameConfig>().GetUnityAssetById(newCraftingDialog_id);
                }
                
                return _newCraftingDialog;
            }
        }
        
        
        /// <summary>
        /// Key 278; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string titanStatsDialog_id = string.Empty;
        
        private UnityAsset _titanStatsDialog;
        
        [JsonIgnore]
        public UnityAsset titanStatsDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanStatsDialog, titanStatsDialog_id))
                {
                    _titanStatsDialog = GetDb<GameConfig>().GetUnityAssetById(titanStatsDialog_id);
                }
                
                return _titanStatsDialog;
            }
        }
        
        
        /// <summary>
        /// Key 279; separate from titanElementBrowserDialog_id at key 280.
        /// </summary>
        [DefaultValue("")]
        public string titanBrowserDialog_id = string.Empty;
        
        private UnityAsset _titanBrowserDialog;
        
        [JsonIgnore]
        public UnityAsset titanBrowserDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanBrowserDialog, titanBrowserDialog_id))
                {
                    _titanBrowserDialog = GetDb<GameConfig>().GetUnityAssetById(titanBrowserDialog_id);
                }
                
                return _titanBrowserDialog;
            }
        }
        
        
        /// <summary>
        /// Key 280; cached in _titanElementBrowserDialog.
        /// </summary>
        [DefaultValue("")]
        public string titanElementBrowserDialog_id = string.Empty;
        
        private UnityAsset _titanElementBrowserDialog;
        
        [JsonIgnore]
        public UnityAsset titanElementBrowserDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanElementBrowserDialog, titanElementBrowserDialog_id))
                {
                    _titanElementBrowserDialog = GetDb<GameConfig>().GetUnityAssetById(titanElementBrowserDialog_id);
                }
                
                return _titanElementBrowserDialog;
            }
        }
        
        /// <summary>
        /// Key 281; resolved into titanHubDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string titanHubDialog_id = string.Empty;
        
        private UnityAsset _titanHubDialog;
        
        [JsonIgnore]
        public UnityAsset titanHubDialog
        {
            get 
            {
                if (_IsPropertyDirty(_titanHubDialog, titanHubDialog_id))
                {
                    _titanHubDialog = GetDb<GameConfig>().GetUnityAssetById(titanHubDialog_id);
                }
                
                return _titanHubDialog;
            }
        }
        
        /// <summary>
        /// Key 282, first of three titan collection ids on keys 282 to 284.
        /// </summary>
        [DefaultValue("")]
        public string titanCollectionLeaderboard_id = string.Empty;
        
        private UnityAsset _titanCollectionLeaderboard;
        
        [JsonIgnore]
        public UnityAsset titanCollectionLeaderboard
        {
            get 
            {
                if (_IsPropertyDirty(_titanCollectionLeaderboard, titanCollectionLeaderboard_id))
                {
                    _titanCollectionLeaderboard = GetDb<GameConfig>().GetUnityAssetById(titanCollectionLeaderboard_id);
                }
                
                return _titanCollectionLeaderboard;
            }
        }
        
        
        /// <summary>
        /// Key 283; written only when non-empty.
        /// </summary>
        [DefaultValue("")]
        public string titanCollectionLevelUp_id = string.Empty;
        
        private UnityAsset _titanCollectionLevelUp;
        
        [JsonIgnore]
        public UnityAsset titanCollectionLevelUp
        {
            get 
            {
                if (_IsPropertyDirty(_titanCollectionLevelUp, titanCollectionLevelUp_id))
                {
                    _titanCollectionLevelUp = GetDb<GameConfig>().GetUnityAssetById(titanCollectionLevelUp_id);
                }
                
                return _titanCollectionLevelUp;
            }
        }
        
        
        /// <summary>
        /// Key 284; resolved into titanCollectionRankings by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string titanCollectionRankings_id = string.Empty;
        
        private UnityAsset _titanCollectionRankings;
        
        [JsonIgnore]
        public UnityAsset titanCollectionRankings
        {
            get 
            {
                if (_IsPropertyDirty(_titanCollectionRankings, titanCollectionRankings_id))
                {
                    _titanCollectionRankings = GetDb<GameConfig>().GetUnityAssetById(titanCollectionRankings_id);
                }
                
                return _titanCollectionRankings;
            }
        }
        
        /// <summary>
        /// Key 285; cached in _beastSelect.
        /// </summary>
        [DefaultValue("")]
        public string beastSelect_id = string.Empty;
        
        private UnityAsset _beastSelect;
        
        [JsonIgnore]
        public UnityAsset beastSelect
        {
            get 
            {
                if (_IsPropertyDirty(_beastSelect, beastSelect_id))
                {
                    _beastSelect = GetDb<GameConfig>().GetUnityAssetById(beastSelect_id);
                }
                
                return _beastSelect;
            }
        }
        
        
        /// <summary>
        /// Key 286; resolved into beastInfoDialog on read.
        /// </summary>
        [DefaultValue("")]
        public string beastInfoDialog_id = string.Empty;
        
        private UnityAsset _beastInfoDialog;
        
        [JsonIgnore]
        public UnityAsset beastInfoDialog
        {
            get 
            {
                if (_IsPropertyDirty(_beastInfoDialog, beastInfoDialog_id))
                {
                    _beastInfoDialog = GetDb<GameConfig>().GetUnityAssetById(beastInfoDialog_id);
                }
                
                return _beastInfoDialog;
            }
        }
        
        
        /// <summary>
        /// Key 287; written only when set.
        /// </summary>
        [DefaultValue("")]
        public string beastAlert_id = string.Empty;
        
        private UnityAsset _beastAlert;
        
        [JsonIgnore]
        public UnityAsset beastAlert
        {
            get 
            {
                if (_IsPropertyDirty(_beastAlert, beastAlert_id))
                {
                    _beastAlert = GetDb<GameConfig>().GetUnityAssetById(beastAlert_id);
                }
                
                return _beastAlert;
            }
        }
        
        
        /// <summary>
        /// Key 288; resolved into gachaDetails by GetUnityAssetById.
        /// </summary>
        [DefaultValue("")]
        public string gachaDetails_id = string.Empty;
        
        private UnityAsset _gachaDetails;
        
        [JsonIgnore]
        public UnityAsset gachaDetails
        {
            get 
            {
                if (_IsPropertyDirty(_gachaDetails, gachaDetails_id))
                {
                    _gachaDetails = GetDb<GameConfig>().GetUnityAssetById(gachaDetails_id);
                }
                
                return _gachaDetails;
            }
        }
        
        /// <summary>
        /// Key 289; separate from gdprDialog_id at key 290.
        /// </summary>
        [DefaultValue("")]
        public string privacyPolicyDialog_id = string.Empty;
        
        private UnityAsset _privacyPolicyDialog;
        
        [JsonIgnore]
        public UnityAsset privacyPolicyDialog
        {
            get 
            {
                if (_IsPropertyDirty(_privacyPolicyDialog, privacyPolicyDialog_id))
                {
                    _privacyPolicyDialog = GetDb<GameConfig>().GetUnityAssetById(privacyPolicyDialog_id);
                }
                
                return _privacyPolicyDialog;
            }
        }
		
        /// <summary>
        /// Key 290, the highest key handled by ReadKey and the last one Write emits.
        /// </summary>
        [DefaultValue("")]
        public string gdprDialog_id = string.Empty;
        
        private UnityAsset _gdprDialog;
        
        [JsonIgnore]
        public UnityAsset gdprDialog
        {
            get 
            {
                if (_IsPropertyDirty(_gdprDialog, gdprDialog_id))
                {
                    _gdprDialog = GetDb<GameConfig>().GetUnityAssetById(gdprDialog_id);
                }
                
                return _gdprDialog;
            }
        }
        
        /// <summary>
        /// Parameterless constructor; every field then holds its initializer value, which is also
        /// what a read leaves for keys that are absent.
        /// </summary>
        public UIConfig() { }
        
        /// <summary>
        /// Passes the root to RakshaItem; the getters in this class reach the GameConfig database
        /// through the inherited GetDb.
        /// </summary>
        public UIConfig(RakshaRoot root) : base(root) { }
        /// <summary>
        /// Handles one key per call. Each case reads exactly one value of the kind Write used for
        /// the same key, assigns it, and breaks. The numbers are the stored format: renumbering a
        /// case without its Write call, or the reverse, sends stored data to the wrong field or to
        /// Skip.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            // Keys are matched one at a time, so their order in the stream does not matter. A key
            // absent from the stream leaves its field at the initializer value, and a repeated key
            // overwrites the earlier value.
            switch(_key)
            {
                // This switch has no case for key 1; the first field handled is goldIcon_id at key
                // 2.
                case 2:
                    goldIcon_id = _input.ReadString();
                    break;
                case 3:
                    platinumIcon_id = _input.ReadString();
                    break;
                case 4:
                    premiumIcon_id = _input.ReadString();
                    break;
                case 5:
                    honorIcon_id = _input.ReadString();
                    break;
                case 6:
                    stonesIcon_id = _input.ReadString();
                    break;
                case 7:
                    moraleIcon_id = _input.ReadString();
                    break;
                case 9:
                    honorGuardianIcon_id = _input.ReadString();
                    break;
                case 10:
                    // Floats use ReadFloat here and plain Write in Write; the numeric fields on
                    // keys 10, 17, 112, 183, 184, 247 and 262 to 264 share this pairing.
                    resourceAnimation = _input.ReadFloat();
                    break;
                case 11:
                    goldBarColor = _input.ReadString();
                    break;
                case 12:
                    verifiedAllianceIcon_id = _input.ReadString();
                    break;
                case 13:
                    // ReadObject is given the concrete type and its result is cast; keys 155 and
                    // 276 read their nested objects the same way.
                    canvasHudConfig = (CanvasHudConfig)_input.ReadObject(typeof(CanvasHudConfig));
                    break;
                case 14:
                    // ReadStrings replaces the whole array. ReadKey does not touch
                    // _guildHallRoles, so a role array cached before this read stays as it was.
                    guildHallRoles_id = _input.ReadStrings();
                    break;
                case 15:
                    throneRoomRoles_id = _input.ReadStrings();
                    break;
                case 16:
                    // Bools use ReadBool; keys 16, 266, 274 and 275 are read this way.
                    hideKeyboardInputPreview = _input.ReadBool();
                    break;
                case 17:
                    // Assigned whatever ReadFloat returns; no range check is applied here.
                    hideKeyboardInputAboveScreenRatio = _input.ReadFloat();
                    break;
                // The next handled key after 17 is 48; anything numbered in between reaches the
                // default branch.
                case 48:
                    arenaSeasonPointsIcon_id = _input.ReadString();
                    break;
                case 49:
                    floatingTooltipOverlay_id = _input.ReadString();
                    break;
                case 50:
                    harvestOverlayUI_id = _input.ReadString();
                    break;
                case 51:
                    harvestManaOverlayUI_id = _input.ReadString();
                    break;
                case 52:
                    underconstructionOverlayUI_id = _input.ReadString();
                    break;
                case 57:
                    onyxIcon_id = _input.ReadString();
                    break;
                case 58:
                    allianceMapPrefab_id = _input.ReadString();
                    break;
                case 59:
                    warMapPrefab_id = _input.ReadString();
                    break;
                case 60:
                    dailyPlatinumResultDialog_id = _input.ReadString();
                    break;
                case 61:
                    leaderboardDialog_id = _input.ReadString();
                    break;
                case 62:
                    singleLeaderboardDialog_id = _input.ReadString();
                    break;
                case 63:
                    flagSelectorUI_id = _input.ReadString();
                    break;
                case 64:
                    allianceInfoDialog_id = _input.ReadString();
                    break;
                case 65:
                    highlightArrow_id = _input.ReadString();
                    break;
                case 66:
                    warLeaderboard_id = _input.ReadString();
                    break;
                case 67:
                    messengerPanel_id = _input.ReadString();
                    break;
                case 68:
                    contestFinishedDialog_id = _input.ReadString();
                    break;
                case 69:
                    kingdomLeagueLeaderboard_id = _input.ReadString();
                    break;
                case 70:
                    leagueChangedDialog_id = _input.ReadString();
                    break;
                case 71:
                    searchAllianceDialog_id = _input.ReadString();
                    break;
                case 72:
                    contestPointsIcon_id = _input.ReadString();
                    break;
                case 73:
                    chargeBuildingOverlayUI_id = _input.ReadString();
                    break;
                case 74:
                    battleStoneUsedDialog_id = _input.ReadString();
                    break;
                case 75:
                    campaignMapPrefab_id = _input.ReadString();
                    break;
                case 76:
                    blacksmithOverlay_id = _input.ReadString();
                    break;
                case 77:
                    troopUpgradesDialog_id = _input.ReadString();
                    break;
                case 78:
                    changeNameDialog_id = _input.ReadString();
                    break;
                case 79:
                    inventoryDialog_id = _input.ReadString();
                    break;
                case 80:
                    troopUpgradedDialog_id = _input.ReadString();
                    break;
                case 81:
                    blacksmithUpgradingContextImg_id = _input.ReadString();
                    break;
                case 82:
                    reportOffenceDialog_id = _input.ReadString();
                    break;
                case 83:
                    removingOverlayUI_id = _input.ReadString();
                    break;
                case 84:
                    // As with key 14, the id array is replaced but _kingdomLeagueIcons keeps any
                    // array already resolved.
                    kingdomLeagueIcons_id = _input.ReadStrings();
                    break;
                case 85:
                    kingdomLeagueInactiveDialog_id = _input.ReadString();
                    break;
                case 86:
                    kingdomLeagueWaitingDialog_id = _input.ReadString();
                    break;
                case 87:
                    kingdomLeagueStartedDialog_id = _input.ReadString();
                    break;
                case 88:
                    kingdomLeagueInprogressDialog_id = _input.ReadString();
                    break;
                case 89:
                    kingdomLeagueEndedDialog_id = _input.ReadString();
                    break;
                case 90:
                    kingdomLeaguePostDialog_id = _input.ReadString();
                    break;
                case 91:
                    resumeBattleDialog_id = _input.ReadString();
                    break;
                case 92:
                    // The only ReadObjects call here that passes a creation callback; each element
                    // is built by BaseAction.ReadAndCreate, and the result is cast to
                    // BaseAction[].
                    resumeBattleActions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
                    break;
                case 94:
                    diamondConfirmDialog_id = _input.ReadString();
                    break;
                case 95:
                    alliancePortalDialog_id = _input.ReadString();
                    break;
                case 96:
                    donateTroopDialog_id = _input.ReadString();
                    break;
                case 97:
                    chatTroopRequest_id = _input.ReadString();
                    break;
                // Case 98 is absent, so key 97 is followed directly by 99.
                case 99:
                    chatMessageButtonUI_id = _input.ReadString();
                    break;
                case 100:
                    chatMessageUI_id = _input.ReadString();
                    break;
                case 101:
                    overlaySprite_id = _input.ReadString();
                    break;
                case 102:
                    newsFeedPrefab_id = _input.ReadString();
                    break;
                case 103:
                    questDialog_id = _input.ReadString();
                    break;
                case 104:
                    questAvailableItem_id = _input.ReadString();
                    break;
                case 105:
                    questCompleteItem_id = _input.ReadString();
                    break;
                case 106:
                    // ReadIntZ must match the WriteZ used for key 106; keys 111, 185 and 187 use
                    // the same pair.
                    suggestedQuestsPerCategory = _input.ReadIntZ();
                    break;
                case 107:
                    boostSelectorDialog_id = _input.ReadString();
                    break;
                case 108:
                    worldMapPrefab_id = _input.ReadString();
                    break;
                case 109:
                    chatRequestJoinUI_id = _input.ReadString();
                    break;
                case 110:
                    tooltipOverlayPrefab_id = _input.ReadString();
                    break;
                case 111:
                    maximumSuggestedQuests = _input.ReadIntZ();
                    break;
                case 112:
                    questNotificationDelay = _input.ReadFloat();
                    break;
                case 113:
                    defaultTooltipPrefab_id = _input.ReadString();
                    break;
                case 114:
                    troopDetailDialogPrefab_id = _input.ReadString();
                    break;
                case 115:
                    // ReadObjects given only the element type, result cast to the array type; keys
                    // 140, 146, 201, 257 and 258 follow the same pattern.
                    statRangeNames = (StatRangeName[])_input.ReadObjects(typeof(StatRangeName));
                    break;
                case 116:
                    allianceButtonRequirement_id = _input.ReadString();
                    break;
                case 117:
                    showQuestRequirement_id = _input.ReadString();
                    break;
                case 118:
                    demonstrateDragPrefab_id = _input.ReadString();
                    break;
                case 119:
                    profileConflictDialog_id = _input.ReadString();
                    break;
                case 120:
                    hubDialog_id = _input.ReadString();
                    break;
                case 121:
                    settingsDialog_id = _input.ReadString();
                    break;
                case 122:
                    profileConflictConfirmDialog_id = _input.ReadString();
                    break;
                case 123:
                    chestDialog_id = _input.ReadString();
                    break;
                case 124:
                    rewardDialog_id = _input.ReadString();
                    break;
                case 125:
                    troopUpgradeDialogPrefab_id = _input.ReadString();
                    break;
                case 126:
                    defaultResourceRequirementDialog_id = _input.ReadString();
                    break;
                case 127:
                    battleStoneRequirementDialog_id = _input.ReadString();
                    break;
                case 128:
                    imageResourceRequirementDialog_id = _input.ReadString();
                    break;
                case 129:
                    goldPortrait_id = _input.ReadString();
                    break;
                case 130:
                    platinumPortrait_id = _input.ReadString();
                    break;
                case 131:
                    premiumPortrait_id = _input.ReadString();
                    break;
                // No case for key 132 exists, so the switch goes from 131 to 133.
                case 133:
                    stonesPortrait_id = _input.ReadString();
                    break;
                case 134:
                    loyaltyPortrait_id = _input.ReadString();
                    break;
                case 135:
                    kingdomLockedDialog_id = _input.ReadString();
                    break;
                case 136:
                    titleScreenTexture_id = _input.ReadString();
                    break;
                case 137:
                    enhanceTitanDialog_id = _input.ReadString();
                    break;
                case 138:
                    allianceProjectContextMenu_id = _input.ReadString();
                    break;
                case 139:
                    allianceHubMenu_id = _input.ReadString();
                    break;
                case 140:
                    rewardDialogsByType = (RewardDialogByType[])_input.ReadObjects(typeof(RewardDialogByType));
                    break;
                case 141:
                    manaTargetOverlayUI_id = _input.ReadString();
                    break;
                case 142:
                    titanEnhanceLevelUpDialog_id = _input.ReadString();
                    break;
                case 143:
                    notificationsDialog_id = _input.ReadString();
                    break;
                case 144:
                    allianceProjectCompleteDialog_id = _input.ReadString();
                    break;
                case 145:
                    duplicateTitanDialog_id = _input.ReadString();
                    break;
                case 146:
                    elementSpritesByType = (ElementSpriteByType[])_input.ReadObjects(typeof(ElementSpriteByType));
                    break;
                case 147:
                    upgradeOverlayUI_id = _input.ReadString();
                    break;
                case 148:
                    titanShrineOverlayUI_id = _input.ReadString();
                    break;
                case 149:
                    titanCollectionDialog_id = _input.ReadString();
                    break;
                case 150:
                    spellTooltip_id = _input.ReadString();
                    break;
                case 151:
                    titanManaSprite_id = _input.ReadString();
                    break;
                case 152:
                    kingdomMapPrefab_id = _input.ReadString();
                    break;
                case 153:
                    statTooltipPrefab_id = _input.ReadString();
                    break;
                case 154:
                    kingdomRaidPrefab_id = _input.ReadString();
                    break;
                case 155:
                    // Replaces chestContents with the object read; a previously held object is
                    // simply dropped by this assignment.
                    chestContents = (ChestContentConfig)_input.ReadObject(typeof(ChestContentConfig));
                    break;
                case 156:
                    materialRewardDialog_id = _input.ReadString();
                    break;
                case 157:
                    deployManaOverlayUI_id = _input.ReadString();
                    break;
                case 158:
                    findAllianceDialog_id = _input.ReadString();
                    break;
                case 159:
                    selectAvatarDialog_id = _input.ReadString();
                    break;
                case 160:
                    repairingOverlayUI_id = _input.ReadString();
                    break;
                case 161:
                    defenceResultDialog_id = _input.ReadString();
                    break;
                case 162:
                    alliancePortalOverlay_id = _input.ReadString();
                    break;
                case 163:
                    donatedTroopsPortrait_id = _input.ReadString();
                    break;
                case 164:
                    faqCategoriesDialog_id = _input.ReadString();
                    break;
                case 165:
                    faqCategoryDialog_id = _input.ReadString();
                    break;
                case 166:
                    redeemPromoCodeDialog_id = _input.ReadString();
                    break;
                case 167:
                    titanCollectionSingleTitanDialog_id = _input.ReadString();
                    break;
                case 168:
                    joinAllianceShowRequirement_id = _input.ReadString();
                    break;
                case 169:
                    obstacleOverlay_id = _input.ReadString();
                    break;
                case 170:
                    customJapanFont_id = _input.ReadString();
                    break;
                case 171:
                    // ReadStrings for the font id list; the cached _defaultUIFonts is not reset
                    // here.
                    defaultUIFonts_id = _input.ReadStrings();
                    break;
                case 172:
                    titanLevelsDialog_id = _input.ReadString();
                    break;
                case 173:
                    customKoreanFont_id = _input.ReadString();
                    break;
                case 174:
                    dailyRewardDialog_id = _input.ReadString();
                    break;
                case 175:
                    titanRewardDialog_id = _input.ReadString();
                    break;
                case 176:
                    battleWinFX_id = _input.ReadString();
                    break;
                case 177:
                    battleLoseFX_id = _input.ReadString();
                    break;
                case 178:
                    rewardSplashVFX_id = _input.ReadString();
                    break;
                case 179:
                    boostChest_id = _input.ReadString();
                    break;
                case 180:
                    dailyCampaignDialog_id = _input.ReadString();
                    break;
                case 181:
                    // ReadStrings for the titan id list; the cached _previewTitans is not reset
                    // here.
                    previewTitans_id = _input.ReadStrings();
                    break;
                case 182:
                    boostRewardFrame_id = _input.ReadString();
                    break;
                case 183:
                    newsFeedButtonRotateTime = _input.ReadFloat();
                    break;
                case 184:
                    chatRotatorRotateTime = _input.ReadFloat();
                    break;
                case 185:
                    chatRotatorMinLevelForRotate = _input.ReadIntZ();
                    break;
                case 186:
                    boostClientChest_id = _input.ReadString();
                    break;
                case 187:
                    // ReadIntZ for key 187; the next handled key is 189.
                    timeLimitedBundleHUDRefreshTime = _input.ReadIntZ();
                    break;
                // Key 188 has no case, and key 190 is missing after this one as well.
                case 189:
                    timeLimitedBundleShopDefaultSprite_id = _input.ReadString();
                    break;
                case 191:
                    allianceProjectLevelsDialog_id = _input.ReadString();
                    break;
                case 192:
                    tavernCollectDialog_id = _input.ReadString();
                    break;
                case 193:
                    tavernConnectDialog_id = _input.ReadString();
                    break;
                case 194:
                    timeLimitedLargeSpriteDefault_id = _input.ReadString();
                    break;
                case 195:
                    tempAllianceProjectAlert_id = _input.ReadString();
                    break;
                case 196:
                    boostResourceIcon_id = _input.ReadString();
                    break;
                case 197:
                    statueBrowseDialog_id = _input.ReadString();
                    break;
                // Keys 198, 199 and 200 have no case, so key 197 is followed directly by 201.
                case 201:
                    statueRarityInfos = (StatueRarityInfo[])_input.ReadObjects(typeof(StatueRarityInfo));
                    break;
                case 202:
                    buildingResourceIcon_id = _input.ReadString();
                    break;
                case 203:
                    statueUpgradeDialog_id = _input.ReadString();
                    break;
                case 204:
                    titanResourceIcon_id = _input.ReadString();
                    break;
                case 205:
                    statueIcon_id = _input.ReadString();
                    break;
                case 206:
                    totaliserDialog_id = _input.ReadString();
                    break;
                case 207:
                    buyPointsDialog_id = _input.ReadString();
                    break;
                case 208:
                    spellTowerTargetOverlayUI_id = _input.ReadString();
                    break;
                case 209:
                    titanTrialsDialog_id = _input.ReadString();
                    break;
                case 210:
                    titanTrialsDetailDialog_id = _input.ReadString();
                    break;
                case 211:
                    evolveTitanDialog_id = _input.ReadString();
                    break;
                case 212:
                    nameChangeImage_id = _input.ReadString();
                    break;
                case 213:
                    honourPortrait_id = _input.ReadString();
                    break;
                case 214:
                    mithrilIcon_id = _input.ReadString();
                    break;
                case 215:
                    mithrilSelectDialog_id = _input.ReadString();
                    break;
                case 216:
                    mithrilClearImage_id = _input.ReadString();
                    break;
                case 217:
                    mithrilInstalledOverlay_id = _input.ReadString();
                    break;
                case 218:
                    mithrilCollectionDialog_id = _input.ReadString();
                    break;
                case 219:
                    mithrilPortrait_id = _input.ReadString();
                    break;
                case 220:
                    mithrilResetTokenPortrait_id = _input.ReadString();
                    break;
                case 221:
                    relicWarRaidPrefab_id = _input.ReadString();
                    break;
                case 222:
                    relicBiddingLostDialog_id = _input.ReadString();
                    break;
                case 223:
                    relicWarContestFinishedDialog_id = _input.ReadString();
                    break;
                case 224:
                    relicWarBiddingStartedDialog_id = _input.ReadString();
                    break;
                case 225:
                    searchPlayerDialog_id = _input.ReadString();
                    break;
                case 226:
                    giftSelectDialog_id = _input.ReadString();
                    break;
                case 227:
                    giftSentDialog_id = _input.ReadString();
                    break;
                case 228:
                    giftReceivedDialog_id = _input.ReadString();
                    break;
                case 229:
                    chatGiftMessageUI_id = _input.ReadString();
                    break;
                case 230:
                    mithrilMaxedDialog_id = _input.ReadString();
                    break;
                case 231:
                    craftingDialog_id = _input.ReadString();
                    break;
                case 232:
                    giftPlayerSelectDialog_id = _input.ReadString();
                    break;
                case 233:
                    alchemyHutOverlay_id = _input.ReadString();
                    break;
                case 234:
                    craftingElementDialog_id = _input.ReadString();
                    break;
                case 235:
                    itemExpiredDialog_id = _input.ReadString();
                    break;
                case 236:
                    kingdomColorChangeImage_id = _input.ReadString();
                    break;
                case 237:
                    chatAllianceInviteMessageUI_id = _input.ReadString();
                    break;
                case 238:
                    recipeRewardImage_id = _input.ReadString();
                    break;
                // Key 239 has no case, so key 238 is followed directly by 240.
                case 240:
                    giftAllianceSelectDialog_id = _input.ReadString();
                    break;
                case 241:
                    giftAllianceBundleDialog_id = _input.ReadString();
                    break;
                case 242:
                    chatAllianceGiftMessageUI_id = _input.ReadString();
                    break;
                case 243:
                    loadingIconSquareSmall_id = _input.ReadString();
                    break;
                case 244:
                    loadingIconTallSmall_id = _input.ReadString();
                    break;
                case 245:
                    liveImageMissingGeneric_id = _input.ReadString();
                    break;
                case 246:
                    liveImageMissingGenericTall_id = _input.ReadString();
                    break;
                case 247:
                    troopDetailMaximumSize = _input.ReadFloat();
                    break;
                case 248:
                    promoCodeFailDialog_id = _input.ReadString();
                    break;
                case 249:
                    liveOpsBundleDialog_id = _input.ReadString();
                    break;
                case 250:
                    liveOpsAllianceBundleDialog_id = _input.ReadString();
                    break;
                case 251:
                    liveOpsBundleShopItem_id = _input.ReadString();
                    break;
                case 252:
                    giftingReceivedGenericImage_id = _input.ReadString();
                    break;
                case 253:
                    // Read as a plain string that replaces the initializer literal, including when
                    // the stream holds an empty string.
                    chatReplayButtonColor = _input.ReadString();
                    break;
                case 254:
                    prestigeResetPortait_id = _input.ReadString();
                    break;
                case 255:
                    prestigeResetIcon_id = _input.ReadString();
                    break;
                case 256:
                    prestigeConfirmDialog_id = _input.ReadString();
                    break;
                case 257:
                    titanRarityAdditions = (TitanPortraitRarityAddition[])_input.ReadObjects(typeof(TitanPortraitRarityAddition));
                    break;
                case 258:
                    mythicBackgroundForElement = (MythicBackgroundForElement[])_input.ReadObjects(typeof(MythicBackgroundForElement));
                    break;
                case 259:
                    screenRecordingDialog_id = _input.ReadString();
                    break;
                case 260:
                    spellTowerAncientInfoDialog_id = _input.ReadString();
                    break;
                case 261:
                    randomChanceCanvasAnimationPrefab_id = _input.ReadString();
                    break;
                case 262:
                    randomChanceCanvasAnimationTimeAfterSuccess = _input.ReadFloat();
                    break;
                case 263:
                    randomChanceCanvasAnimationTimeAfterFail = _input.ReadFloat();
                    break;
                case 264:
                    randomChanceCanvasAnimationChance = _input.ReadFloat();
                    break;
                case 265:
                    randomChanceCanvasAnimationTitanBlock_id = _input.ReadString();
                    break;
                case 266:
                    useEmptyStateInNewInventory = _input.ReadBool();
                    break;
                case 267:
                    titanDialogPrefab_id = _input.ReadString();
                    break;
                case 268:
                    titanGearGearOverlayPrefab_id = _input.ReadString();
                    break;
                case 269:
                    titanGearPickerPrefab_id = _input.ReadString();
                    break;
                case 270:
                    astraliteIcon_id = _input.ReadString();
                    break;
                case 271:
                    astralitePortait_id = _input.ReadString();
                    break;
                case 272:
                    titanGearTutorialSlide_id = _input.ReadString();
                    break;
                case 273:
                    // Stored as read with no lookup, since this field has no resolving property.
                    titanGearInformationDialog = _input.ReadString();
                    break;
                case 274:
                    // A stream only carries this key when Write found the value false, but
                    // whatever bool is read is assigned.
                    shouldUnloadAssetsWhenChangingAncients = _input.ReadBool();
                    break;
                case 275:
                    shouldUnloadBundlesWhenChangingAncients = _input.ReadBool();
                    break;
                case 276:
                    // Cast after ReadObject, like keys 13 and 155.
                    templeOfAstralisConfig = (TempleOfAstralisConfig)_input.ReadObject(typeof(TempleOfAstralisConfig));
                    break;
                case 277:
                    newCraftingDialog_id = _input.ReadString();
                    break;
                case 278:
                    titanStatsDialog_id = _input.ReadString();
                    break;
                case 279:
                    titanBrowserDialog_id = _input.ReadString();
                    break;
                case 280:
                    titanElementBrowserDialog_id = _input.ReadString();
                    break;
                case 281:
                    titanHubDialog_id = _input.ReadString();
                    break;
                case 282:
                    titanCollectionLeaderboard_id = _input.ReadString();
                    break;
                case 283:
                    titanCollectionLevelUp_id = _input.ReadString();
                    break;
                case 284:
                    titanCollectionRankings_id = _input.ReadString();
                    break;
                case 285:
                    beastSelect_id = _input.ReadString();
                    break;
                case 286:
                    beastInfoDialog_id = _input.ReadString();
                    break;
                case 287:
                    beastAlert_id = _input.ReadString();
                    break;
                case 288:
                    gachaDetails_id = _input.ReadString();
                    break;
                case 289:
                    privacyPolicyDialog_id = _input.ReadString();
                    break;
                case 290:
                    gdprDialog_id = _input.ReadString();
                    break;
                // Any key without a case goes to Skip, including the numbers left out between
                // cases: 1, 8, 18 to 47, 53 to 56, 93, 98, 132, 188, 190, 198 to 200 and 239.
                default:
                    _input.Skip();
                    break;
            }
        }
        
        /// <summary>
        /// Emits fields in ascending key order, each behind a test against its value right after
        /// construction. A freshly constructed UIConfig therefore reaches twelve Write calls: the
        /// five string-id arrays on keys 14, 15, 84, 171 and 181, which are unconditional, and the
        /// seven object arrays initialized to empty, which are non-null.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output)
        {
            // Strings use IsNullOrEmpty, so null and empty are treated alike and neither is
            // written; on reading, the absent key leaves string.Empty.
            if (!string.IsNullOrEmpty(goldIcon_id))
            {
                _output.Write(2, goldIcon_id);
            }
            if (!string.IsNullOrEmpty(platinumIcon_id))
            {
                _output.Write(3, platinumIcon_id);
            }
            if (!string.IsNullOrEmpty(premiumIcon_id))
            {
                _output.Write(4, premiumIcon_id);
            }
            if (!string.IsNullOrEmpty(honorIcon_id))
            {
                _output.Write(5, honorIcon_id);
            }
            if (!string.IsNullOrEmpty(stonesIcon_id))
            {
                _output.Write(6, stonesIcon_id);
            }
            if (!string.IsNullOrEmpty(moraleIcon_id))
            {
                _output.Write(7, moraleIcon_id);
            }
            if (!string.IsNullOrEmpty(honorGuardianIcon_id))
            {
                _output.Write(9, honorGuardianIcon_id);
            }
            // Float tests are exact; any value other than 0f is written.
            if (resourceAnimation != 0f)
            {
                _output.Write(10, resourceAnimation);
            }
            if (!string.IsNullOrEmpty(goldBarColor))
            {
                _output.Write(11, goldBarColor);
            }
            if (!string.IsNullOrEmpty(verifiedAllianceIcon_id))
            {
                _output.Write(12, verifiedAllianceIcon_id);
            }
            // Nested objects are written only when non-null; the reader then leaves the field null
            // when the key is absent.
            if (canvasHudConfig != null)
            {
                _output.Write(13, canvasHudConfig);
            }
            // The string-id arrays have no guard and are written on every call, empty or not.
            _output.Write(14, guildHallRoles_id);
            _output.Write(15, throneRoomRoles_id);
            // Written only when true, the opposite of false as the starting value.
            if (hideKeyboardInputPreview)
            {
                _output.Write(16, hideKeyboardInputPreview);
            }
            // Exact comparison against 0.6f: 0.6000001f differs and is written, while 0.6f is left
            // to the reader's initializer.
            if (hideKeyboardInputAboveScreenRatio != 0.6f)
            {
                _output.Write(17, hideKeyboardInputAboveScreenRatio);
            }
            // Key numbers jump from 17 to 48 here, matching the gap in ReadKey.
            if (!string.IsNullOrEmpty(arenaSeasonPointsIcon_id))
            {
                _output.Write(48, arenaSeasonPointsIcon_id);
            }
            if (!string.IsNullOrEmpty(floatingTooltipOverlay_id))
            {
                _output.Write(49, floatingTooltipOverlay_id);
            }
            if (!string.IsNullOrEmpty(harvestOverlayUI_id))
            {
                _output.Write(50, harvestOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(harvestManaOverlayUI_id))
            {
                _output.Write(51, harvestManaOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(underconstructionOverlayUI_id))
            {
                _output.Write(52, underconstructionOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(onyxIcon_id))
            {
                _output.Write(57, onyxIcon_id);
            }
            if (!string.IsNullOrEmpty(allianceMapPrefab_id))
            {
                _output.Write(58, allianceMapPrefab_id);
            }
            if (!string.IsNullOrEmpty(warMapPrefab_id))
            {
                _output.Write(59, warMapPrefab_id);
            }
            if (!string.IsNullOrEmpty(dailyPlatinumResultDialog_id))
            {
                _output.Write(60, dailyPlatinumResultDialog_id);
            }
            if (!string.IsNullOrEmpty(leaderboardDialog_id))
            {
                _output.Write(61, leaderboardDialog_id);
            }
            if (!string.IsNullOrEmpty(singleLeaderboardDialog_id))
            {
                _output.Write(62, singleLeaderboardDialog_id);
            }
            if (!string.IsNullOrEmpty(flagSelectorUI_id))
            {
                _output.Write(63, flagSelectorUI_id);
            }
            if (!string.IsNullOrEmpty(allianceInfoDialog_id))
            {
                _output.Write(64, allianceInfoDialog_id);
            }
            if (!string.IsNullOrEmpty(highlightArrow_id))
            {
                _output.Write(65, highlightArrow_id);
            }
            if (!string.IsNullOrEmpty(warLeaderboard_id))
            {
                _output.Write(66, warLeaderboard_id);
            }
            if (!string.IsNullOrEmpty(messengerPanel_id))
            {
                _output.Write(67, messengerPanel_id);
            }
            if (!string.IsNullOrEmpty(contestFinishedDialog_id))
            {
                _output.Write(68, contestFinishedDialog_id);
            }
            if (!string.IsNullOrEmpty(kingdomLeagueLeaderboard_id))
            {
                _output.Write(69, kingdomLeagueLeaderboard_id);
            }
            if (!string.IsNullOrEmpty(leagueChangedDialog_id))
            {
                _output.Write(70, leagueChangedDialog_id);
            }
            if (!string.IsNullOrEmpty(searchAllianceDialog_id))
            {
                _output.Write(71, searchAllianceDialog_id);
            }
            if (!string.IsNullOrEmpty(contestPointsIcon_id))
            {
                _output.Write(72, contestPointsIcon_id);
            }
            if (!string.IsNullOrEmpty(chargeBuildingOverlayUI_id))
            {
                _output.Write(73, chargeBuildingOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(battleStoneUsedDialog_id))
            {
                _output.Write(74, battleStoneUsedDialog_id);
            }
            if (!string.IsNullOrEmpty(campaignMapPrefab_id))
            {
                _output.Write(75, campaignMapPrefab_id);
            }
            if (!string.IsNullOrEmpty(blacksmithOverlay_id))
            {
                _output.Write(76, blacksmithOverlay_id);
            }
            if (!string.IsNullOrEmpty(troopUpgradesDialog_id))
            {
                _output.Write(77, troopUpgradesDialog_id);
            }
            if (!string.IsNullOrEmpty(changeNameDialog_id))
            {
                _output.Write(78, changeNameDialog_id);
            }
            if (!string.IsNullOrEmpty(inventoryDialog_id))
            {
                _output.Write(79, inventoryDialog_id);
            }
            if (!string.IsNullOrEmpty(troopUpgradedDialog_id))
            {
                _output.Write(80, troopUpgradedDialog_id);
            }
            if (!string.IsNullOrEmpty(blacksmithUpgradingContextImg_id))
            {
                _output.Write(81, blacksmithUpgradingContextImg_id);
            }
            if (!string.IsNullOrEmpty(reportOffenceDialog_id))
            {
                _output.Write(82, reportOffenceDialog_id);
            }
            if (!string.IsNullOrEmpty(removingOverlayUI_id))
            {
                _output.Write(83, removingOverlayUI_id);
            }
            // Written with no guard, like the role id arrays on keys 14 and 15.
            _output.Write(84, kingdomLeagueIcons_id);
            if (!string.IsNullOrEmpty(kingdomLeagueInactiveDialog_id))
            {
                _output.Write(85, kingdomLeagueInactiveDialog_id);
            }
            if (!string.IsNullOrEmpty(kingdomLeagueWaitingDialog_id))
            {
                _output.Write(86, kingdomLeagueWaitingDialog_id);
            }
            if (!string.IsNullOrEmpty(kingdomLeagueStartedDialog_id))
            {
                _output.Write(87, kingdomLeagueStartedDialog_id);
            }
            if (!string.IsNullOrEmpty(kingdomLeagueInprogressDialog_id))
            {
                _output.Write(88, kingdomLeagueInprogressDialog_id);
            }
            if (!string.IsNullOrEmpty(kingdomLeagueEndedDialog_id))
            {
                _output.Write(89, kingdomLeagueEndedDialog_id);
            }
            if (!string.IsNullOrEmpty(kingdomLeaguePostDialog_id))
            {
                _output.Write(90, kingdomLeaguePostDialog_id);
            }
            if (!string.IsNullOrEmpty(resumeBattleDialog_id))
            {
                _output.Write(91, resumeBattleDialog_id);
            }
            // Guarded only against null, so an empty array still reaches Write.
            if (resumeBattleActions != null)
            {
                _output.Write(92, resumeBattleActions);
            }
            if (!string.IsNullOrEmpty(diamondConfirmDialog_id))
            {
                _output.Write(94, diamondConfirmDialog_id);
            }
            if (!string.IsNullOrEmpty(alliancePortalDialog_id))
            {
                _output.Write(95, alliancePortalDialog_id);
            }
            if (!string.IsNullOrEmpty(donateTroopDialog_id))
            {
                _output.Write(96, donateTroopDialog_id);
            }
            if (!string.IsNullOrEmpty(chatTroopRequest_id))
            {
                _output.Write(97, chatTroopRequest_id);
            }
            if (!string.IsNullOrEmpty(chatMessageButtonUI_id))
            {
                _output.Write(99, chatMessageButtonUI_id);
            }
            if (!string.IsNullOrEmpty(chatMessageUI_id))
            {
                _output.Write(100, chatMessageUI_id);
            }
            if (!string.IsNullOrEmpty(overlaySprite_id))
            {
                _output.Write(101, overlaySprite_id);
            }
            if (!string.IsNullOrEmpty(newsFeedPrefab_id))
            {
                _output.Write(102, newsFeedPrefab_id);
            }
            if (!string.IsNullOrEmpty(questDialog_id))
            {
                _output.Write(103, questDialog_id);
            }
            if (!string.IsNullOrEmpty(questAvailableItem_id))
            {
                _output.Write(104, questAvailableItem_id);
            }
            if (!string.IsNullOrEmpty(questCompleteItem_id))
            {
                _output.Write(105, questCompleteItem_id);
            }
            // WriteZ pairs with ReadIntZ for key 106; 1 is the unwritten default.
            if (suggestedQuestsPerCategory != 1)
            {
                _output.WriteZ(106, suggestedQuestsPerCategory);
            }
            if (!string.IsNullOrEmpty(boostSelectorDialog_id))
            {
                _output.Write(107, boostSelectorDialog_id);
            }
            if (!string.IsNullOrEmpty(worldMapPrefab_id))
            {
                _output.Write(108, worldMapPrefab_id);
            }
            if (!string.IsNullOrEmpty(chatRequestJoinUI_id))
            {
                _output.Write(109, chatRequestJoinUI_id);
            }
            if (!string.IsNullOrEmpty(tooltipOverlayPrefab_id))
            {
                _output.Write(110, tooltipOverlayPrefab_id);
            }
            // WriteZ for key 111; 3 is the unwritten default.
            if (maximumSuggestedQuests != 3)
            {
                _output.WriteZ(111, maximumSuggestedQuests);
            }
            // Exact float test against 2f, the initializer value.
            if (questNotificationDelay != 2f)
            {
                _output.Write(112, questNotificationDelay);
            }
            if (!string.IsNullOrEmpty(defaultTooltipPrefab_id))
            {
                _output.Write(113, defaultTooltipPrefab_id);
            }
            if (!string.IsNullOrEmpty(troopDetailDialogPrefab_id))
            {
                _output.Write(114, troopDetailDialogPrefab_id);
            }
            // Object arrays starting as empty arrays pass this null test on a fresh instance.
            if (statRangeNames != null)
            {
                _output.Write(115, statRangeNames);
            }
            if (!string.IsNullOrEmpty(allianceButtonRequirement_id))
            {
                _output.Write(116, allianceButtonRequirement_id);
            }
            if (!string.IsNullOrEmpty(showQuestRequirement_id))
            {
                _output.Write(117, showQuestRequirement_id);
            }
            if (!string.IsNullOrEmpty(demonstrateDragPrefab_id))
            {
                _output.Write(118, demonstrateDragPrefab_id);
            }
            if (!string.IsNullOrEmpty(profileConflictDialog_id))
            {
                _output.Write(119, profileConflictDialog_id);
            }
            if (!string.IsNullOrEmpty(hubDialog_id))
            {
                _output.Write(120, hubDialog_id);
            }
            if (!string.IsNullOrEmpty(settingsDialog_id))
            {
                _output.Write(121, settingsDialog_id);
            }
            if (!string.IsNullOrEmpty(profileConflictConfirmDialog_id))
            {
                _output.Write(122, profileConflictConfirmDialog_id);
            }
            if (!string.IsNullOrEmpty(chestDialog_id))
            {
                _output.Write(123, chestDialog_id);
            }
            if (!string.IsNullOrEmpty(rewardDialog_id))
            {
                _output.Write(124, rewardDialog_id);
            }
            if (!string.IsNullOrEmpty(troopUpgradeDialogPrefab_id))
            {
                _output.Write(125, troopUpgradeDialogPrefab_id);
            }
            if (!string.IsNullOrEmpty(defaultResourceRequirementDialog_id))
            {
                _output.Write(126, defaultResourceRequirementDialog_id);
            }
            if (!string.IsNullOrEmpty(battleStoneRequirementDialog_id))
            {
                _output.Write(127, battleStoneRequirementDialog_id);
            }
            if (!string.IsNullOrEmpty(imageResourceRequirementDialog_id))
            {
                _output.Write(128, imageResourceRequirementDialog_id);
            }
            if (!string.IsNullOrEmpty(goldPortrait_id))
            {
                _output.Write(129, goldPortrait_id);
            }
            if (!string.IsNullOrEmpty(platinumPortrait_id))
            {
                _output.Write(130, platinumPortrait_id);
            }
            if (!string.IsNullOrEmpty(premiumPortrait_id))
            {
                _output.Write(131, premiumPortrait_id);
            }
            if (!string.IsNullOrEmpty(stonesPortrait_id))
            {
                _output.Write(133, stonesPortrait_id);
            }
            if (!string.IsNullOrEmpty(loyaltyPortrait_id))
            {
                _output.Write(134, loyaltyPortrait_id);
            }
            if (!string.IsNullOrEmpty(kingdomLockedDialog_id))
            {
                _output.Write(135, kingdomLockedDialog_id);
            }
            if (!string.IsNullOrEmpty(titleScreenTexture_id))
            {
                _output.Write(136, titleScreenTexture_id);
            }
            if (!string.IsNullOrEmpty(enhanceTitanDialog_id))
            {
                _output.Write(137, enhanceTitanDialog_id);
            }
            if (!string.IsNullOrEmpty(allianceProjectContextMenu_id))
            {
                _output.Write(138, allianceProjectContextMenu_id);
            }
            if (!string.IsNullOrEmpty(allianceHubMenu_id))
            {
                _output.Write(139, allianceHubMenu_id);
            }
            if (rewardDialogsByType != null)
            {
                _output.Write(140, rewardDialogsByType);
            }
            if (!string.IsNullOrEmpty(manaTargetOverlayUI_id))
            {
                _output.Write(141, manaTargetOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(titanEnhanceLevelUpDialog_id))
            {
                _output.Write(142, titanEnhanceLevelUpDialog_id);
            }
            if (!string.IsNullOrEmpty(notificationsDialog_id))
            {
                _output.Write(143, notificationsDialog_id);
            }
            if (!string.IsNullOrEmpty(allianceProjectCompleteDialog_id))
            {
                _output.Write(144, allianceProjectCompleteDialog_id);
            }
            if (!string.IsNullOrEmpty(duplicateTitanDialog_id))
            {
                _output.Write(145, duplicateTitanDialog_id);
            }
            if (elementSpritesByType != null)
            {
                _output.Write(146, elementSpritesByType);
            }
            if (!string.IsNullOrEmpty(upgradeOverlayUI_id))
            {
                _output.Write(147, upgradeOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(titanShrineOverlayUI_id))
            {
                _output.Write(148, titanShrineOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(titanCollectionDialog_id))
            {
                _output.Write(149, titanCollectionDialog_id);
            }
            if (!string.IsNullOrEmpty(spellTooltip_id))
            {
                _output.Write(150, spellTooltip_id);
            }
            if (!string.IsNullOrEmpty(titanManaSprite_id))
            {
                _output.Write(151, titanManaSprite_id);
            }
            if (!string.IsNullOrEmpty(kingdomMapPrefab_id))
            {
                _output.Write(152, kingdomMapPrefab_id);
            }
            if (!string.IsNullOrEmpty(statTooltipPrefab_id))
            {
                _output.Write(153, statTooltipPrefab_id);
            }
            if (!string.IsNullOrEmpty(kingdomRaidPrefab_id))
            {
                _output.Write(154, kingdomRaidPrefab_id);
            }
            if (chestContents != null)
            {
                _output.Write(155, chestContents);
            }
            if (!string.IsNullOrEmpty(materialRewardDialog_id))
            {
                _output.Write(156, materialRewardDialog_id);
            }
            if (!string.IsNullOrEmpty(deployManaOverlayUI_id))
            {
                _output.Write(157, deployManaOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(findAllianceDialog_id))
            {
                _output.Write(158, findAllianceDialog_id);
            }
            if (!string.IsNullOrEmpty(selectAvatarDialog_id))
            {
                _output.Write(159, selectAvatarDialog_id);
            }
            if (!string.IsNullOrEmpty(repairingOverlayUI_id))
            {
                _output.Write(160, repairingOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(defenceResultDialog_id))
            {
                _output.Write(161, defenceResultDialog_id);
            }
            if (!string.IsNullOrEmpty(alliancePortalOverlay_id))
            {
                _output.Write(162, alliancePortalOverlay_id);
            }
            if (!string.IsNullOrEmpty(donatedTroopsPortrait_id))
            {
                _output.Write(163, donatedTroopsPortrait_id);
            }
            if (!string.IsNullOrEmpty(faqCategoriesDialog_id))
            {
                _output.Write(164, faqCategoriesDialog_id);
            }
            if (!string.IsNullOrEmpty(faqCategoryDialog_id))
            {
                _output.Write(165, faqCategoryDialog_id);
            }
            if (!string.IsNullOrEmpty(redeemPromoCodeDialog_id))
            {
                _output.Write(166, redeemPromoCodeDialog_id);
            }
            if (!string.IsNullOrEmpty(titanCollectionSingleTitanDialog_id))
            {
                _output.Write(167, titanCollectionSingleTitanDialog_id);
            }
            if (!string.IsNullOrEmpty(joinAllianceShowRequirement_id))
            {
                _output.Write(168, joinAllianceShowRequirement_id);
            }
            if (!string.IsNullOrEmpty(obstacleOverlay_id))
            {
                _output.Write(169, obstacleOverlay_id);
            }
            if (!string.IsNullOrEmpty(customJapanFont_id))
            {
                _output.Write(170, customJapanFont_id);
            }
            // The font id array is written with no guard.
            _output.Write(171, defaultUIFonts_id);
            if (!string.IsNullOrEmpty(titanLevelsDialog_id))
            {
                _output.Write(172, titanLevelsDialog_id);
            }
            if (!string.IsNullOrEmpty(customKoreanFont_id))
            {
                _output.Write(173, customKoreanFont_id);
            }
            if (!string.IsNullOrEmpty(dailyRewardDialog_id))
            {
                _output.Write(174, dailyRewardDialog_id);
            }
            if (!string.IsNullOrEmpty(titanRewardDialog_id))
            {
                _output.Write(175, titanRewardDialog_id);
            }
            if (!string.IsNullOrEmpty(battleWinFX_id))
            {
                _output.Write(176, battleWinFX_id);
            }
            if (!string.IsNullOrEmpty(battleLoseFX_id))
            {
                _output.Write(177, battleLoseFX_id);
            }
            if (!string.IsNullOrEmpty(rewardSplashVFX_id))
            {
                _output.Write(178, rewardSplashVFX_id);
            }
            if (!string.IsNullOrEmpty(boostChest_id))
            {
                _output.Write(179, boostChest_id);
            }
            if (!string.IsNullOrEmpty(dailyCampaignDialog_id))
            {
                _output.Write(180, dailyCampaignDialog_id);
            }
            // The titan id array is written with no guard.
            _output.Write(181, previewTitans_id);
            if (!string.IsNullOrEmpty(boostRewardFrame_id))
            {
                _output.Write(182, boostRewardFrame_id);
            }
            if (newsFeedButtonRotateTime != 0f)
            {
                _output.Write(183, newsFeedButtonRotateTime);
            }
            if (chatRotatorRotateTime != 0f)
            {
                _output.Write(184, chatRotatorRotateTime);
            }
            // Written with WriteZ only when nonzero; 0 is the starting value.
            if (chatRotatorMinLevelForRotate != 0)
            {
                _output.WriteZ(185, chatRotatorMinLevelForRotate);
            }
            if (!string.IsNullOrEmpty(boostClientChest_id))
            {
                _output.Write(186, boostClientChest_id);
            }
            // Written with WriteZ only when it is not 20, the initializer value.
            if (timeLimitedBundleHUDRefreshTime != 20)
            {
                _output.WriteZ(187, timeLimitedBundleHUDRefreshTime);
            }
            if (!string.IsNullOrEmpty(timeLimitedBundleShopDefaultSprite_id))
            {
                _output.Write(189, timeLimitedBundleShopDefaultSprite_id);
            }
            if (!string.IsNullOrEmpty(allianceProjectLevelsDialog_id))
            {
                _output.Write(191, allianceProjectLevelsDialog_id);
            }
            if (!string.IsNullOrEmpty(tavernCollectDialog_id))
            {
                _output.Write(192, tavernCollectDialog_id);
            }
            if (!string.IsNullOrEmpty(tavernConnectDialog_id))
            {
                _output.Write(193, tavernConnectDialog_id);
            }
            if (!string.IsNullOrEmpty(timeLimitedLargeSpriteDefault_id))
            {
                _output.Write(194, timeLimitedLargeSpriteDefault_id);
            }
            if (!string.IsNullOrEmpty(tempAllianceProjectAlert_id))
            {
                _output.Write(195, tempAllianceProjectAlert_id);
            }
            if (!string.IsNullOrEmpty(boostResourceIcon_id))
            {
                _output.Write(196, boostResourceIcon_id);
            }
            if (!string.IsNullOrEmpty(statueBrowseDialog_id))
            {
                _output.Write(197, statueBrowseDialog_id);
            }
            if (statueRarityInfos != null)
            {
                _output.Write(201, statueRarityInfos);
            }
            if (!string.IsNullOrEmpty(buildingResourceIcon_id))
            {
                _output.Write(202, buildingResourceIcon_id);
            }
            if (!string.IsNullOrEmpty(statueUpgradeDialog_id))
            {
                _output.Write(203, statueUpgradeDialog_id);
            }
            if (!string.IsNullOrEmpty(titanResourceIcon_id))
            {
                _output.Write(204, titanResourceIcon_id);
            }
            if (!string.IsNullOrEmpty(statueIcon_id))
            {
                _output.Write(205, statueIcon_id);
            }
            if (!string.IsNullOrEmpty(totaliserDialog_id))
            {
                _output.Write(206, totaliserDialog_id);
            }
            if (!string.IsNullOrEmpty(buyPointsDialog_id))
            {
                _output.Write(207, buyPointsDialog_id);
            }
            if (!string.IsNullOrEmpty(spellTowerTargetOverlayUI_id))
            {
                _output.Write(208, spellTowerTargetOverlayUI_id);
            }
            if (!string.IsNullOrEmpty(titanTrialsDialog_id))
            {
                _output.Write(209, titanTrialsDialog_id);
            }
            if (!string.IsNullOrEmpty(titanTrialsDetailDialog_id))
            {
                _output.Write(210, titanTrialsDetailDialog_id);
            }
            if (!string.IsNullOrEmpty(evolveTitanDialog_id))
            {
                _output.Write(211, evolveTitanDialog_id);
            }
            if (!string.IsNullOrEmpty(nameChangeImage_id))
            {
                _output.Write(212, nameChangeImage_id);
            }
            if (!string.IsNullOrEmpty(honourPortrait_id))
            {
                _output.Write(213, honourPortrait_id);
            }
            if (!string.IsNullOrEmpty(mithrilIcon_id))
            {
                _output.Write(214, mithrilIcon_id);
            }
            if (!string.IsNullOrEmpty(mithrilSelectDialog_id))
            {
                _output.Write(215, mithrilSelectDialog_id);
            }
            if (!string.IsNullOrEmpty(mithrilClearImage_id))
            {
                _output.Write(216, mithrilClearImage_id);
            }
            if (!string.IsNullOrEmpty(mithrilInstalledOverlay_id))
            {
                _output.Write(217, mithrilInstalledOverlay_id);
            }
            if (!string.IsNullOrEmpty(mithrilCollectionDialog_id))
            {
                _output.Write(218, mithrilCollectionDialog_id);
            }
            if (!string.IsNullOrEmpty(mithrilPortrait_id))
            {
                _output.Write(219, mithrilPortrait_id);
            }
            if (!string.IsNullOrEmpty(mithrilResetTokenPortrait_id))
            {
                _output.Write(220, mithrilResetTokenPortrait_id);
            }
            if (!string.IsNullOrEmpty(relicWarRaidPrefab_id))
            {
                _output.Write(221, relicWarRaidPrefab_id);
            }
            if (!string.IsNullOrEmpty(relicBiddingLostDialog_id))
            {
                _output.Write(222, relicBiddingLostDialog_id);
            }
            if (!string.IsNullOrEmpty(relicWarContestFinishedDialog_id))
            {
                _output.Write(223, relicWarContestFinishedDialog_id);
            }
            if (!string.IsNullOrEmpty(relicWarBiddingStartedDialog_id))
            {
                _output.Write(224, relicWarBiddingStartedDialog_id);
            }
            if (!string.IsNullOrEmpty(searchPlayerDialog_id))
            {
                _output.Write(225, searchPlayerDialog_id);
            }
            if (!string.IsNullOrEmpty(giftSelectDialog_id))
            {
                _output.Write(226, giftSelectDialog_id);
            }
            if (!string.IsNullOrEmpty(giftSentDialog_id))
            {
                _output.Write(227, giftSentDialog_id);
            }
            if (!string.IsNullOrEmpty(giftReceivedDialog_id))
            {
                _output.Write(228, giftReceivedDialog_id);
            }
            if (!string.IsNullOrEmpty(chatGiftMessageUI_id))
            {
                _output.Write(229, chatGiftMessageUI_id);
            }
            if (!string.IsNullOrEmpty(mithrilMaxedDialog_id))
            {
                _output.Write(230, mithrilMaxedDialog_id);
            }
            if (!string.IsNullOrEmpty(craftingDialog_id))
            {
                _output.Write(231, craftingDialog_id);
            }
            if (!string.IsNullOrEmpty(giftPlayerSelectDialog_id))
            {
                _output.Write(232, giftPlayerSelectDialog_id);
            }
            if (!string.IsNullOrEmpty(alchemyHutOverlay_id))
            {
                _output.Write(233, alchemyHutOverlay_id);
            }
            if (!string.IsNullOrEmpty(craftingElementDialog_id))
            {
                _output.Write(234, craftingElementDialog_id);
            }
            if (!string.IsNullOrEmpty(itemExpiredDialog_id))
            {
                _output.Write(235, itemExpiredDialog_id);
            }
            if (!string.IsNullOrEmpty(kingdomColorChangeImage_id))
            {
                _output.Write(236, kingdomColorChangeImage_id);
            }
            if (!string.IsNullOrEmpty(chatAllianceInviteMessageUI_id))
            {
                _output.Write(237, chatAllianceInviteMessageUI_id);
            }
            if (!string.IsNullOrEmpty(recipeRewardImage_id))
            {
                _output.Write(238, recipeRewardImage_id);
            }
            if (!string.IsNullOrEmpty(giftAllianceSelectDialog_id))
            {
                _output.Write(240, giftAllianceSelectDialog_id);
            }
            if (!string.IsNullOrEmpty(giftAllianceBundleDialog_id))
            {
                _output.Write(241, giftAllianceBundleDialog_id);
            }
            if (!string.IsNullOrEmpty(chatAllianceGiftMessageUI_id))
            {
                _output.Write(242, chatAllianceGiftMessageUI_id);
            }
            if (!string.IsNullOrEmpty(loadingIconSquareSmall_id))
            {
                _output.Write(243, loadingIconSquareSmall_id);
            }
            if (!string.IsNullOrEmpty(loadingIconTallSmall_id))
            {
                _output.Write(244, loadingIconTallSmall_id);
            }
            if (!string.IsNullOrEmpty(liveImageMissingGeneric_id))
            {
                _output.Write(245, liveImageMissingGeneric_id);
            }
            if (!string.IsNullOrEmpty(liveImageMissingGenericTall_id))
            {
                _output.Write(246, liveImageMissingGenericTall_id);
            }
            // Exact float test against 3.5f, the initializer value.
            if (troopDetailMaximumSize != 3.5f)
            {
                _output.Write(247, troopDetailMaximumSize);
            }
            if (!string.IsNullOrEmpty(promoCodeFailDialog_id))
            {
                _output.Write(248, promoCodeFailDialog_id);
            }
            if (!string.IsNullOrEmpty(liveOpsBundleDialog_id))
            {
                _output.Write(249, liveOpsBundleDialog_id);
            }
            if (!string.IsNullOrEmpty(liveOpsAllianceBundleDialog_id))
            {
                _output.Write(250, liveOpsAllianceBundleDialog_id);
            }
            if (!string.IsNullOrEmpty(liveOpsBundleShopItem_id))
            {
                _output.Write(251, liveOpsBundleShopItem_id);
            }
            if (!string.IsNullOrEmpty(giftingReceivedGenericImage_id))
            {
                _output.Write(252, giftingReceivedGenericImage_id);
            }
            // Compared by value with the initializer literal; an empty string differs and is
            // therefore written.
            if (chatReplayButtonColor != "FF329905")
            {
                _output.Write(253, chatReplayButtonColor);
            }
            if (!string.IsNullOrEmpty(prestigeResetPortait_id))
            {
                _output.Write(254, prestigeResetPortait_id);
            }
            if (!string.IsNullOrEmpty(prestigeResetIcon_id))
            {
                _output.Write(255, prestigeResetIcon_id);
            }
            if (!string.IsNullOrEmpty(prestigeConfirmDialog_id))
            {
                _output.Write(256, prestigeConfirmDialog_id);
            }
            if (titanRarityAdditions != null)
            {
                _output.Write(257, titanRarityAdditions);
            }
            if (mythicBackgroundForElement != null)
            {
                _output.Write(258, mythicBackgroundForElement);
            }
            if (!string.IsNullOrEmpty(screenRecordingDialog_id))
            {
                _output.Write(259, screenRecordingDialog_id);
            }
            if (!string.IsNullOrEmpty(spellTowerAncientInfoDialog_id))
            {
                _output.Write(260, spellTowerAncientInfoDialog_id);
            }
            if (!string.IsNullOrEmpty(randomChanceCanvasAnimationPrefab_id))
            {
                _output.Write(261, randomChanceCanvasAnimationPrefab_id);
            }
            if (randomChanceCanvasAnimationTimeAfterSuccess != 0f)
            {
                _output.Write(262, randomChanceCanvasAnimationTimeAfterSuccess);
            }
            if (randomChanceCanvasAnimationTimeAfterFail != 0f)
            {
                _output.Write(263, randomChanceCanvasAnimationTimeAfterFail);
            }
            if (randomChanceCanvasAnimationChance != 0f)
            {
                _output.Write(264, randomChanceCanvasAnimationChance);
            }
            if (!string.IsNullOrEmpty(randomChanceCanvasAnimationTitanBlock_id))
            {
                _output.Write(265, randomChanceCanvasAnimationTitanBlock_id);
            }
            if (useEmptyStateInNewInventory)
            {
                _output.Write(266, useEmptyStateInNewInventory);
            }
            if (!string.IsNullOrEmpty(titanDialogPrefab_id))
            {
                _output.Write(267, titanDialogPrefab_id);
            }
            if (!string.IsNullOrEmpty(titanGearGearOverlayPrefab_id))
            {
                _output.Write(268, titanGearGearOverlayPrefab_id);
            }
            if (!string.IsNullOrEmpty(titanGearPickerPrefab_id))
            {
                _output.Write(269, titanGearPickerPrefab_id);
            }
            if (!string.IsNullOrEmpty(astraliteIcon_id))
            {
                _output.Write(270, astraliteIcon_id);
            }
            if (!string.IsNullOrEmpty(astralitePortait_id))
            {
                _output.Write(271, astralitePortait_id);
            }
            if (!string.IsNullOrEmpty(titanGearTutorialSlide_id))
            {
                _output.Write(272, titanGearTutorialSlide_id);
            }
            // A plain string under key 273, written only when non-empty like the ids.
            if (!string.IsNullOrEmpty(titanGearInformationDialog))
            {
                _output.Write(273, titanGearInformationDialog);
            }
            // Inverted test: this bool starts true, so only false is written.
            if (!shouldUnloadAssetsWhenChangingAncients)
            {
                _output.Write(274, shouldUnloadAssetsWhenChangingAncients);
            }
            // Same inverted test as key 274.
            if (!shouldUnloadBundlesWhenChangingAncients)
            {
                _output.Write(275, shouldUnloadBundlesWhenChangingAncients);
            }
            // Written only when non-null, matching ReadObject under key 276.
            if (templeOfAstralisConfig != null)
            {
                _output.Write(276, templeOfAstralisConfig);
            }
            if (!string.IsNullOrEmpty(newCraftingDialog_id))
            {
                _output.Write(277, newCraftingDialog_id);
            }
            if (!string.IsNullOrEmpty(titanStatsDialog_id))
            {
                _output.Write(278, titanStatsDialog_id);
            }
            if (!string.IsNullOrEmpty(titanBrowserDialog_id))
            {
                _output.Write(279, titanBrowserDialog_id);
            }
            if (!string.IsNullOrEmpty(titanElementBrowserDialog_id))
            {
                _output.Write(280, titanElementBrowserDialog_id);
            }
            if (!string.IsNullOrEmpty(titanHubDialog_id))
            {
                _output.Write(281, titanHubDialog_id);
            }
            if (!string.IsNullOrEmpty(titanCollectionLeaderboard_id))
            {
                _output.Write(282, titanCollectionLeaderboard_id);
            }
            if (!string.IsNullOrEmpty(titanCollectionLevelUp_id))
            {
                _output.Write(283, titanCollectionLevelUp_id);
            }
            if (!string.IsNullOrEmpty(titanCollectionRankings_id))
            {
                _output.Write(284, titanCollectionRankings_id);
            }
            if (!string.IsNullOrEmpty(beastSelect_id))
            {
                _output.Write(285, beastSelect_id);
            }
            if (!string.IsNullOrEmpty(beastInfoDialog_id))
            {
                _output.Write(286, beastInfoDialog_id);
            }
            if (!string.IsNullOrEmpty(beastAlert_id))
            {
                _output.Write(287, beastAlert_id);
            }
            if (!string.IsNullOrEmpty(gachaDetails_id))
            {
                _output.Write(288, gachaDetails_id);
            }
            if (!string.IsNullOrEmpty(privacyPolicyDialog_id))
            {
                _output.Write(289, privacyPolicyDialog_id);
            }
            // The last field written, key 290; Write writes nothing after it.
            if (!string.IsNullOrEmpty(gdprDialog_id))
            {
                _output.Write(290, gdprDialog_id);
            }
        }
    }
}
