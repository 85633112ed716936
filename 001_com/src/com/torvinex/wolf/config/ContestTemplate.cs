/*
 * Holds one contest's configuration and moves it to and from a keyed binary stream. ReadKey is
 * called with each key number found in the input and stores the value in the matching field. Write
 * sends each field back under the same number and leaves out values equal to their defaults.
 * References to requirements and a dialog prefab are kept as id strings, resolved lazily through
 * the GameConfig database and cached in private fields. The resolved properties carry JsonIgnore,
 * so JSON output keeps only the ids.
 */
using com.torvinex.wolf.config;
using JsonFx.Json;
using raksha;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class ContestTemplate : RakshaItem {
        public ContestTemplate() {}
        public ContestTemplate(RakshaRoot root) : base(root) { }
        [DefaultValue("")]
        public string id = string.Empty;
        public ContestStage[] stages = new ContestStage[0];
        [DefaultValue(ResourceType.NA)]
        public ResourceType currency;
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue(ContestType.ContestTypeUnknown)]
        public ContestType type;
        /// <summary>
        /// Cache for enrollRequirements; only its getter fills it, from enrollRequirements_id.
        /// </summary>
        private RequirementTemplate _enrollRequirements;
        [DefaultValue("")]
        public string enrollRequirements_id = string.Empty;
        [JsonIgnore]
        public RequirementTemplate enrollRequirements {
            get {
                // The requirement is looked up again whenever _IsPropertyDirty reports the cache
                // out of step with the id; otherwise the cached object is returned without a
                // database call.
                if (_IsPropertyDirty(_enrollRequirements, enrollRequirements_id)) {
                    _enrollRequirements = GetDb<GameConfig>().GetRequirementById(enrollRequirements_id);
                }
                return _enrollRequirements;
            }
        }
        public BaseReward[] enrollRewards = new BaseReward[0];
        [DefaultValue(null)]
        public ContestConfigTemplate contestConfig;
        private UnityAsset _mainDialogPrefab;
        [DefaultValue("")]
        public string mainDialogPrefab_id = string.Empty;
        [JsonIgnore]
        public UnityAsset mainDialogPrefab {
            get {
                if (_IsPropertyDirty(_mainDialogPrefab, mainDialogPrefab_id)) {
                    _mainDialogPrefab = GetDb<GameConfig>().GetUnityAssetById(mainDialogPrefab_id);
                }
                return _mainDialogPrefab;
            }
        }
        /// <summary>
        /// Set to 1 here because 1 is the value Write omits, so a stream lacking key 10 still reads
        /// back as 1.
        /// </summary>
        [DefaultValue(1)]
        public uint minScoreRequired = 1;
        private RequirementTemplate _displayRequirements;
        [DefaultValue("")]
        public string displayRequirements_id = string.Empty;
        [JsonIgnore]
        public RequirementTemplate displayRequirements {
            get {
                if (_IsPropertyDirty(_displayRequirements, displayRequirements_id)) {
                    _displayRequirements = GetDb<GameConfig>().GetRequirementById(displayRequirements_id);
                }
                return _displayRequirements;
            }
        }
        /// <summary>
        /// Set to 8 for the same reason, matching the check on key 12 in Write.
        /// </summary>
        [DefaultValue(8)]
        public uint maxParticipantsPerRoom = 8;
        public BaseAction[] moreInfoAction = new BaseAction[0];
        public EnvironmentSeconds[] roomOpenTimeSecs = new EnvironmentSeconds[0];
        private RequirementTemplate _warRequirements;
        [DefaultValue("")]
        public string warRequirements_id = string.Empty;
        [JsonIgnore]
        public RequirementTemplate warRequirements {
            get {
                if (_IsPropertyDirty(_warRequirements, warRequirements_id)) {
                    _warRequirements = GetDb<GameConfig>().GetRequirementById(warRequirements_id);
                }
                return _warRequirements;
            }
        }
        /// <summary>
        /// Called once per key present in the input. A key that never appears leaves its field at
        /// the initializer value, and that is what lets Write drop default values without losing
        /// them.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    stages = (ContestStage[])_input.ReadObjects(typeof(ContestStage));
                    break;
                case 3:
                    // The enum is stored as a raw uint, and any number read is cast to it,
                    // including one that has no named ResourceType.
                    currency = (ResourceType)_input.ReadUint();
                    break;
                case 4:
                    name = _input.ReadString();
                    break;
                case 5:
                    type = (ContestType)_input.ReadUint();
                    break;
                case 6:
                    enrollRequirements_id = _input.ReadString();
                    break;
                case 7:
                    contestConfig = ContestConfigTemplate.ReadAndCreate(_input);
                    break;
                case 8:
                    // Each reward is built through BaseReward.ReadAndCreate rather than from the
                    // type alone as stages are; moreInfoAction is read the same way with
                    // BaseAction.ReadAndCreate.
                    enrollRewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
                    break;
                case 9:
                    mainDialogPrefab_id = _input.ReadString();
                    break;
                case 10:
                    minScoreRequired = _input.ReadUint();
                    break;
                case 11:
                    displayRequirements_id = _input.ReadString();
                    break;
                case 12:
                    maxParticipantsPerRoom = _input.ReadUint();
                    break;
                // Keys 13 to 15 have no case here and fall to the default branch.
                case 16:
                    moreInfoAction = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
                    break;
                case 17:
                    roomOpenTimeSecs = (EnvironmentSeconds[])_input.ReadObjects(typeof(EnvironmentSeconds));
                    break;
                case 18:
                    warRequirements_id = _input.ReadString();
                    break;
                default:
                    // Skip passes over the value of a key this class does not handle, so reading
                    // can continue with the next key.
                    _input.Skip();
                    break;
            }
        }
        /// <summary>
        /// Emits only values that differ from the ones ReadKey would leave in place, so reading the
        /// output back gives the same values. Example: maxParticipantsPerRoom 8 writes nothing for
        /// key 12 and reads back as the initializer 8, while 12 is written under key 12 and read
        /// back as 12.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (!String.IsNullOrEmpty(id)) {
                _output.Write(1, id);
            }
            // Arrays are written whenever they are not null, so an empty array still goes to the
            // output; only a null array is left out.
            if (stages != null) {
                _output.Write(2, stages);
            }
            // ResourceType.NA and ContestType.ContestTypeUnknown are the omitted defaults, the
            // same values named in the DefaultValue attributes.
            if (currency != ResourceType.NA) {
                _output.Write(3, (uint)currency);
            }
            if (name != string.Empty) {
                _output.Write(4, name);
            }
            if (type != ContestType.ContestTypeUnknown) {
                _output.Write(5, (uint)type);
            }
            if (!String.IsNullOrEmpty(enrollRequirements_id)) {
                _output.Write(6, enrollRequirements_id);
            }
            if (contestConfig != null) {
                _output.Write(7, contestConfig);
            }
            if (enrollRewards != null) {
                _output.Write(8, enrollRewards);
            }
            if (!String.IsNullOrEmpty(mainDialogPrefab_id)) {
                _output.Write(9, mainDialogPrefab_id);
            }
            if (minScoreRequired != 1) {
                _output.Write(10, minScoreRequired);
            }
            if (!String.IsNullOrEmpty(displayRequirements_id)) {
                _output.Write(11, displayRequirements_id);
            }
            if (maxParticipantsPerRoom != 8) {
                _output.Write(12, maxParticipantsPerRoom);
            }
            if (moreInfoAction != null) {
                _output.Write(16, moreInfoAction);
            }
            if (roomOpenTimeSecs != null) {
                _output.Write(17, roomOpenTimeSecs);
            }
            if (!String.IsNullOrEmpty(warRequirements_id)) {
                _output.Write(18, warRequirements_id);
            }
        }
    }
}
