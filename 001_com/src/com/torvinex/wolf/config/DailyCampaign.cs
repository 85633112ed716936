/*
 * Holds the settings of one daily campaign entry and converts them to and from the keyed stream
 * that RakshaItem uses. Plain fields carry text, numbers and the id strings of other config
 * entries. Each [JsonIgnore] property turns one of those ids into the referenced object by asking
 * the GameConfig from GetDb, and keeps the result in a private cache field. ReadKey fills one
 * field per key, and Write emits the fields under the same key numbers while leaving out most
 * empty, zero or false values.
 */
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DailyCampaign : RakshaItem {
        public DailyCampaign () {}
        public DailyCampaign (RakshaRoot root) : base (root) {}

        /// <summary>
        /// id has no DefaultValue attribute, and Write emits it under key 1 even when it is empty,
        /// unlike every other string here.
        /// </summary>
        public string id = string.Empty;
        [DefaultValue("")] public string name = string.Empty;

        /// <summary>
        /// There is no initializer, so the field starts at the enum's zero value; Write leaves out
        /// zero, so reading back into a new instance gives the same value.
        /// </summary>
        [DefaultValue(TitanElementType.TitanElementFire)] public TitanElementType elementType;

        /// <summary>
        /// Holds the id of a RequirementTemplate; when it is empty, Write leaves key 4 out.
        /// </summary>
        [DefaultValue("")] public string showRequirement_id = string.Empty;
        /// <summary>
        /// Calls GetRequirementById only when _IsPropertyDirty flags the cached _showRequirement
        /// against showRequirement_id; otherwise it returns the cached reference with no lookup.
        /// </summary>
        [JsonIgnore]
        public RequirementTemplate showRequirement {get {
            if (_IsPropertyDirty(_showRequirement, showRequirement_id))
                _showRequirement = GetDb<GameConfig>().GetRequirementById(showRequirement_id);
            return _showRequirement;}
        }
        private RequirementTemplate _showRequirement;

        [DefaultValue("")] public string playRequirement_id = string.Empty;
        /// <summary>
        /// Uses the same dirty check and cache as showRequirement, for the id read under key 5.
        /// </summary>
        [JsonIgnore]
        public RequirementTemplate playRequirement {get {
            if (_IsPropertyDirty(_playRequirement, playRequirement_id))
                _playRequirement = GetDb<GameConfig>().GetRequirementById(playRequirement_id);
            return _playRequirement;}
        }
        private RequirementTemplate _playRequirement;

        [DefaultValue("")] public string overlayColour = string.Empty;
        [DefaultValue("")] public string canvas_id = string.Empty;
        /// <summary>
        /// Resolved by GameConfig.GetCanvaseById, with the same dirty check and cache as the
        /// requirement properties.
        /// </summary>
        [JsonIgnore]
        public CanvasConfig canvas {get {
            if (_IsPropertyDirty(_canvas, canvas_id))
                _canvas = GetDb<GameConfig>().GetCanvaseById(canvas_id);
            return _canvas;}
        }
        private CanvasConfig _canvas;

        [DefaultValue("")] public string infoSlide_id = string.Empty;
        [JsonIgnore]
        public TutorialSlide infoSlide {get {
            if (_IsPropertyDirty(_infoSlide, infoSlide_id))
                _infoSlide = GetDb<GameConfig>().GetTutorialSlideById(infoSlide_id);
            return _infoSlide;}
        }
        private TutorialSlide _infoSlide;

        [DefaultValue("")] public string description = string.Empty;

        /// <summary>
        /// A coordinate of exactly 0 is not written, so it reads back as the field's starting value
        /// of 0.
        /// </summary>
        [DefaultValue(0f)] public float mapPositionX;
        [DefaultValue(0f)] public float mapPositionY;

        /// <summary>
        /// Starts as an empty array rather than null, so Write emits key 12 even when there are no
        /// rewards.
        /// </summary>
        public BaseReward[] rewards = new BaseReward[]{};

        [DefaultValue(false)] public bool enabled;

        /// <summary>
        /// Write emits key 14 every time, even for an empty array.
        /// </summary>
        public string[] completedPerks_id = new string[]{};
        /// <summary>
        /// Unlike the single-id properties, this list is looked up only while _completedPerks is
        /// null, so once it has been filled, later changes to completedPerks_id do not reach it.
        /// </summary>
        [JsonIgnore]
        public PerkTemplate[] completedPerks {get {
            if (_completedPerks == null)
                _completedPerks = GetDb<GameConfig>().GetPerksList(completedPerks_id);
            return _completedPerks;}}
        private PerkTemplate[] _completedPerks = null;

        [DefaultValue("")] public string overrideWall_id = string.Empty;
        /// <summary>
        /// This property and the next three UnityAsset properties share one pattern:
        /// GetUnityAssetById runs again only when _IsPropertyDirty flags the cache against the
        /// matching id.
        /// </summary>
        [JsonIgnore]
        public UnityAsset overrideWall {get {
            if (_IsPropertyDirty(_overrideWall, overrideWall_id))
                _overrideWall = GetDb<GameConfig>().GetUnityAssetById(overrideWall_id);
            return _overrideWall;}
        }
        private UnityAsset _overrideWall;

        [DefaultValue("")] public string alertImage_id = string.Empty;
        [JsonIgnore]
        public UnityAsset alertImage {get {
            if (_IsPropertyDirty(_alertImage, alertImage_id))
                _alertImage = GetDb<GameConfig>().GetUnityAssetById(alertImage_id);
            return _alertImage;}
        }
        private UnityAsset _alertImage;

        [DefaultValue("")] public string alertBackground_id = string.Empty;
        [JsonIgnore]
        public UnityAsset alertBackground {get {
            if (_IsPropertyDirty(_alertBackground, alertBackground_id))
                _alertBackground = GetDb<GameConfig>().GetUnityAssetById(alertBackground_id);
            return _alertBackground;}
        }
        private UnityAsset _alertBackground;

        /// <summary>
        /// Plain display text with no lookup; each field is written only when it is not empty.
        /// </summary>
        [DefaultValue("")] public string alertHeading = string.Empty;
        [DefaultValue("")] public string alertText = string.Empty;

        [DefaultValue("")] public string avatarImage_id = string.Empty;
        [JsonIgnore]
        public UnityAsset avatarImage {get {
            if (_IsPropertyDirty(_avatarImage, avatarImage_id))
                _avatarImage = GetDb<GameConfig>().GetUnityAssetById(avatarImage_id);
            return _avatarImage;}
        }
        private UnityAsset _avatarImage;

        [DefaultValue("")] public string titanReward_id = string.Empty;
        /// <summary>
        /// Resolved by GetTitanById, which runs again only when the cached _titanReward is flagged
        /// dirty.
        /// </summary>
        [JsonIgnore]
        public TitanTemplate titanReward {get {
            if (_IsPropertyDirty(_titanReward, titanReward_id))
                _titanReward = GetDb<GameConfig>().GetTitanById(titanReward_id);
            return _titanReward;}
        }
        private TitanTemplate _titanReward;

        /// <summary>
        /// Follows the same zero-value rule as elementType and is written under key 22.
        /// </summary>
        [DefaultValue(TitanElementType.TitanElementFire)] public TitanElementType griffinElementType;

        /// <summary>
        /// The key numbers must match Write. Each case overwrites its field, and enums arrive as
        /// unsigned ints and are cast. Any key not listed is skipped, so extra fields in the input
        /// do not stop the read.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: id = _input.ReadString(); break;
                case 2: name = _input.ReadString(); break;
                // A number outside the enum's named values still casts without error.
                case 3: elementType = (TitanElementType)_input.ReadUint(); break;
                case 4: showRequirement_id = _input.ReadString(); break;
                case 5: playRequirement_id = _input.ReadString(); break;
                case 6: overlayColour = _input.ReadString(); break;
                case 7: canvas_id = _input.ReadString(); break;
                case 8: infoSlide_id = _input.ReadString(); break;
                case 9: description = _input.ReadString(); break;
                case 10: mapPositionX = _input.ReadFloat(); break;
                case 11: mapPositionY = _input.ReadFloat(); break;
                // BaseReward.ReadAndCreate is passed to ReadObjects as the factory for each
                // element, so that factory decides the type of each reward.
                case 12: rewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate); break;
                case 13: enabled = _input.ReadBool(); break;
                // ReadStrings replaces the whole id array; it does not append to it.
                case 14: completedPerks_id = _input.ReadStrings(); break;
                case 15: overrideWall_id = _input.ReadString(); break;
                case 16: alertImage_id = _input.ReadString(); break;
                case 17: alertBackground_id = _input.ReadString(); break;
                case 18: alertHeading = _input.ReadString(); break;
                case 19: alertText = _input.ReadString(); break;
                case 20: avatarImage_id = _input.ReadString(); break;
                case 21: titanReward_id = _input.ReadString(); break;
                case 22: griffinElementType = (TitanElementType)_input.ReadUint(); break;
                default: _input.Skip(); break;
            }
        }

        /// <summary>
        /// Emits fields in key order. A string id is skipped when null or empty, a number when zero
        /// and a bool when false; these are the values a new instance starts with.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            _output.Write(1, id);
            if (name != string.Empty) _output.Write(2, name);
            // Enums are written as unsigned ints, which is the form ReadKey reads back.
            if (elementType != 0) _output.Write(3, (uint)elementType);
            if (showRequirement_id != null && showRequirement_id != string.Empty) _output.Write(4, showRequirement_id);
            if (playRequirement_id != null && playRequirement_id != string.Empty) _output.Write(5, playRequirement_id);
            if (overlayColour != null && overlayColour != string.Empty) _output.Write(6, overlayColour);
            if (canvas_id != null && canvas_id != string.Empty) _output.Write(7, canvas_id);
            if (infoSlide_id != null && infoSlide_id != string.Empty) _output.Write(8, infoSlide_id);
            if (description != string.Empty) _output.Write(9, description);
            if (mapPositionX != 0) _output.Write(10, mapPositionX);
            if (mapPositionY != 0) _output.Write(11, mapPositionY);
            if (rewards != null) _output.Write(12, rewards);
            if (enabled) _output.Write(13, enabled);
            // Written with no check, so an empty array still produces key 14.
            _output.Write(14, completedPerks_id);
            if (overrideWall_id != null && overrideWall_id != string.Empty) _output.Write(15, overrideWall_id);
            if (alertImage_id != null && alertImage_id != string.Empty) _output.Write(16, alertImage_id);
            if (alertBackground_id != null && alertBackground_id != string.Empty) _output.Write(17, alertBackground_id);
            if (alertHeading != string.Empty) _output.Write(18, alertHeading);
            if (alertText != string.Empty) _output.Write(19, alertText);
            if (avatarImage_id != null && avatarImage_id != string.Empty) _output.Write(20, avatarImage_id);
            if (titanReward_id != null && titanReward_id != string.Empty) _output.Write(21, titanReward_id);
            if (griffinElementType != 0) _output.Write(22, (uint)griffinElementType);
        }
    }
}
