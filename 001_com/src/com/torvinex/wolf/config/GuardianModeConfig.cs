/*
 * Holds guardian mode settings: two honour thresholds, battle timing, a daily snapshot count, the
 * guardianPickModeABTest string, and ids of dialogs and a map overlay requirement. ReadKey and
 * Write carry only the plain values and ids, under fixed keys. The UnityAsset and
 * RequirementTemplate objects are never serialized. They are looked up from the GameConfig
 * database through the JsonIgnore properties and cached in the private fields. Write leaves out
 * any value equal to its initializer, so a reader falls back to that initializer.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class GuardianModeConfig : RakshaItem
    {
        [DefaultValue(0L)]
        public uint snapshotsPerDay;
        /// <summary>
        /// Cache for the inviteDialog property; it stays null until that property resolves
        /// inviteDialog_id.
        /// </summary>
        private UnityAsset _inviteDialog;
        private UnityAsset _activeDialog;
        private UnityAsset _demotedDialog;
        private RequirementTemplate _mapOverlayDisplayReq;
        /// <summary>
        /// These defaults must stay equal to the constants compared in Write (5000, 4500, 300).
        /// Those values are never written, so a reader relies on the initializer to restore them.
        /// </summary>
        [DefaultValue(5000)]
        public uint guardianModeHonourThreshold = 5000;
        [DefaultValue(4500)]
        public uint guardianModeDropOutHonourThreshold = 4500;
        [DefaultValue(300)]
        public uint secondsGivenToResolveBattle = 300;
        [DefaultValue(0L)]
        public uint battleTimeSecs;
        [DefaultValue("")]
        public string inviteDialog_id = string.Empty;
        [DefaultValue("")]
        public string activeDialog_id = string.Empty;
        [DefaultValue("")]
        public string demotedDialog_id = string.Empty;
        [DefaultValue("")]
        public string mapOverlayDisplayReq_id = string.Empty;
        private UnityAsset _seasonIntroDialog;
        [DefaultValue("")]
        public string seasonIntroDialog_id = string.Empty;
        [DefaultValue("linear")]
        public string guardianPickModeABTest = "linear";

        public GuardianModeConfig()
            : base()
        {
        }

        public GuardianModeConfig(RakshaRoot root)
            : base(root)
        {
        }

        /// <summary>
        /// Looks the asset up through GetDb&lt;GameConfig&gt;() only when
        /// _IsPropertyDirty(_inviteDialog, inviteDialog_id) holds. Otherwise it returns the cached
        /// reference without a lookup.
        /// </summary>
        [JsonIgnore]
        public UnityAsset inviteDialog
        {
            get
            {
                if (_IsPropertyDirty(_inviteDialog, inviteDialog_id))
                    _inviteDialog = GetDb<GameConfig>().GetUnityAssetById(inviteDialog_id);
                return _inviteDialog;
            }
        }

        [JsonIgnore]
        public UnityAsset activeDialog
        {
            get
            {
                if (_IsPropertyDirty(_activeDialog, activeDialog_id))
                    _activeDialog = GetDb<GameConfig>().GetUnityAssetById(activeDialog_id);
                return _activeDialog;
            }
        }

        [JsonIgnore]
        public UnityAsset demotedDialog
        {
            get
            {
                if (_IsPropertyDirty(_demotedDialog, demotedDialog_id))
                    _demotedDialog = GetDb<GameConfig>().GetUnityAssetById(demotedDialog_id);
                return _demotedDialog;
            }
        }

        /// <summary>
        /// Same lazy lookup as the dialog properties, but against requirements through
        /// GetRequirementById.
        /// </summary>
        [JsonIgnore]
        public RequirementTemplate mapOverlayDisplayReq
        {
            get
            {
                if (_IsPropertyDirty(_mapOverlayDisplayReq, mapOverlayDisplayReq_id))
                    _mapOverlayDisplayReq = GetDb<GameConfig>().GetRequirementById(mapOverlayDisplayReq_id);
                return _mapOverlayDisplayReq;
            }
        }

        [JsonIgnore]
        public UnityAsset seasonIntroDialog
        {
            get
            {
                if (_IsPropertyDirty(_seasonIntroDialog, seasonIntroDialog_id))
                    _seasonIntroDialog = GetDb<GameConfig>().GetUnityAssetById(seasonIntroDialog_id);
                return _seasonIntroDialog;
            }
        }

        /// <summary>
        /// Key numbers are each field's identity in the data and are not contiguous. Renumbering
        /// one would break reading of data already written. Unknown keys are skipped.
        /// </summary>
        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    guardianModeHonourThreshold = _input.ReadUint();
                    break;
                case 2:
                    guardianModeDropOutHonourThreshold = _input.ReadUint();
                    break;
                case 3:
                    secondsGivenToResolveBattle = _input.ReadUint();
                    break;
                case 5:
                    snapshotsPerDay = _input.ReadUint();
                    break;
                // The order of cases has no effect on the data; only the key number ties a value
                // to its field.
                case 20:
                    inviteDialog_id = _input.ReadString();
                    break;
                case 21:
                    activeDialog_id = _input.ReadString();
                    break;
                case 24:
                    demotedDialog_id = _input.ReadString();
                    break;
                case 25:
                    mapOverlayDisplayReq_id = _input.ReadString();
                    break;
                case 26:
                    battleTimeSecs = _input.ReadUint();
                    break;
                case 30:
                    seasonIntroDialog_id = _input.ReadString();
                    break;
                case 31:
                    guardianPickModeABTest = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            // Each check compares against the field's initializer. Id strings are also skipped
            // when null, so a null id reads back as string.Empty.
            if (guardianModeHonourThreshold != 5000)
                _output.Write(1, guardianModeHonourThreshold);
            if (guardianModeDropOutHonourThreshold != 4500)
                _output.Write(2, guardianModeDropOutHonourThreshold);
            if (secondsGivenToResolveBattle != 300)
                _output.Write(3, secondsGivenToResolveBattle);
            if (snapshotsPerDay != 0)
                _output.Write(5, snapshotsPerDay);
            if (inviteDialog_id != null && inviteDialog_id != string.Empty)
                _output.Write(20, inviteDialog_id);
            if (activeDialog_id != null && activeDialog_id != string.Empty)
                _output.Write(21, activeDialog_id);
            if (demotedDialog_id != null && demotedDialog_id != string.Empty)
                _output.Write(24, demotedDialog_id);
            if (mapOverlayDisplayReq_id != null && mapOverlayDisplayReq_id != string.Empty)
                _output.Write(25, mapOverlayDisplayReq_id);
            if (battleTimeSecs != 0)
                _output.Write(26, battleTimeSecs);
            if (seasonIntroDialog_id != null && seasonIntroDialog_id != string.Empty)
                _output.Write(30, seasonIntroDialog_id);
            // Only "linear" is left out. An empty guardianPickModeABTest is therefore written,
            // unlike the empty id fields.
            if (guardianPickModeABTest != "linear")
                _output.Write(31, guardianPickModeABTest);
        }
    }
}
