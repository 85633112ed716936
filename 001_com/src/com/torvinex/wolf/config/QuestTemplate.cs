/*
 * Defines the base quest record and the factory that picks its concrete type while reading.
 * ReadAndCreate scans the stream for key 10 or key 17, which RequirementQuest and TimedQuest write
 * after the base fields as their own nested sections. It builds the matching subclass, or a plain
 * QuestTemplate, then rewinds and reads the whole record into it. ReadKey and Write handle the
 * shared fields, and the icon, showSwitch and showRequirement properties resolve their _id strings
 * through GameConfig and cache the result.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class QuestTemplate : global::raksha.RakshaItem, global::raksha.DerivedRakshaItem
    {
        // Default: ""
        [DefaultValue("")]
        public string id = string.Empty;
        // Default: ""
        [DefaultValue("")]
        public string name = string.Empty;
        // Default: ""
        [DefaultValue("")]
        public string desc = string.Empty;
        // Default: 0
        [DefaultValue(0)]
        public int sortOrder;
        // Default: null
        public BaseReward[] rewards = new BaseReward[0];
        // Default: ""
        [DefaultValue("")]
        public string tag = string.Empty;
        // Default: false
        [DefaultValue(false)]
        public bool hidden;
        // Default: null
        public BaseAction[] showActions = new BaseAction[0];
        // Default: ""
        [DefaultValue("")]
        public string icon_id = string.Empty;
        private UnityAsset _icon;
        // Default: ""
        [DefaultValue("")]
        public string upgradePath = string.Empty;
        // Default: null
        public EnvironmentString[] googlePlayId = new EnvironmentString[0];
        // Default: null
        public EnvironmentString[] gameCenterId = new EnvironmentString[0];
        // Default: null
        public uint[] abGroups = new uint[0];
        // Default: "tutorialfinished"
        [DefaultValue("tutorialfinished")]
        public string showSwitch_id = "tutorialfinished";
        /// <summary>
        /// showSwitch_id is the only string field here with a non-empty initializer, so a new
        /// instance already holds that id even when key 15 is absent.
        /// </summary>
        private PlayerSwitch _showSwitch;
        // Default: ""
        [DefaultValue("")]
        public string showRequirement_id = string.Empty;
        private RequirementTemplate _showRequirement;

        public QuestTemplate()
            : base()
        {
        }

        public QuestTemplate(global::raksha.RakshaRoot root)
            : base(root)
        {
        }
        
        /// <summary>
        /// Each of the three lookup properties queries GameConfig only when _IsPropertyDirty
        /// returns true for its cached object and current id. JsonIgnore keeps the resolved objects
        /// out of JSON output.
        /// </summary>
        [global::JsonFx.Json.JsonIgnore]
        public UnityAsset icon {
            get{
                if (this._IsPropertyDirty(_icon, icon_id)) {
                    _icon = this.GetDb<GameConfig>().GetUnityAssetById(icon_id);
                }
                return _icon;
            }
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public PlayerSwitch showSwitch {
            get{
                if (this._IsPropertyDirty(_showSwitch, showSwitch_id)) {
                    _showSwitch = this.GetDb<GameConfig>().GetPlayerSwitcheById(showSwitch_id);
                }
                return _showSwitch;
            }
        }
        
        [global::JsonFx.Json.JsonIgnore]
        public RequirementTemplate showRequirement {
            get{
                if (this._IsPropertyDirty(_showRequirement, showRequirement_id)) {
                    _showRequirement = this.GetDb<GameConfig>().GetRequirementById(showRequirement_id);
                }
                return _showRequirement;
            }
        }
        
        /// <summary>
        /// Fills the shared quest fields by key; each array key assigns a newly read array,
        /// replacing the whole field rather than adding to it.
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
                // Default: ""
                
                name = _input.ReadString();
                break;
            }
            case 3: {
                // Default: ""
                
                desc = _input.ReadString();
                break;
            }
            case 4: {
                // Default: 0
                
                sortOrder = _input.ReadIntZ();
                break;
            }
            // Elements are built through BaseReward.ReadAndCreate, a factory like this class's own
            // ReadAndCreate, whereas the EnvironmentString lists below are read without a factory.
            case 5: {
                // Default: null
                
                rewards = ((BaseReward[])(_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate)));
                break;
            }
            case 6: {
                // Default: ""
                
                tag = _input.ReadString();
                break;
            }
            case 7: {
                // Default: false
                
                hidden = _input.ReadBool();
                break;
            }
            case 8: {
                // Default: null
                
                showActions = ((BaseAction[])(_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate)));
                break;
            }
            case 9: {
                // Default: ""
                
                icon_id = _input.ReadString();
                break;
            }
            // Keys 10 and 17 are the subclass sections; RequirementQuest takes key 10 and
            // TimedQuest takes key 17 in their own ReadKey overrides before other keys reach this
            // method.
            case 10: {
                _input.ReadObject(this);
                break;
            }
            case 11: {
                // Default: ""
                
                upgradePath = _input.ReadString();
                break;
            }
            case 12: {
                // Default: null
                
                googlePlayId = ((EnvironmentString[])(_input.ReadObjects(typeof(EnvironmentString))));
                break;
            }
            case 13: {
                // Default: null
                
                gameCenterId = ((EnvironmentString[])(_input.ReadObjects(typeof(EnvironmentString))));
                break;
            }
            case 14: {
                // Default: null
                
                abGroups = _input.ReadUints();
                break;
            }
            case 15: {
                // Default: ""
                
                showSwitch_id = _input.ReadString();
                break;
            }
            case 16: {
                // Default: ""
                
                showRequirement_id = _input.ReadString();
                break;
            }
            case 17: {
                _input.ReadObject(this);
                break;
            }
            default: {
                _input.Skip();
                break;
            }
            }
        }

        /// <summary>
        /// Chooses the runtime type from the first key 10 or 17 it finds, then reads all fields
        /// into that instance. Example: with keys 1, 2, 5 and 17 in the stream, keys 1, 2 and 5 are
        /// skipped, key 17 creates a TimedQuest, and the checkpoint rewind lets ReadObject read
        /// every key from the start.
        /// </summary>
        public static new QuestTemplate ReadAndCreate(global::raksha.ProtoInput _input)
        {
            global::raksha.ProtoInput.CheckpointItem _cp = _input.StartCheckPoint();
            QuestTemplate _instance = null;
            // The loop stops at the first subclass key, so if both 10 and 17 appear, the one that
            // comes earlier in the stream decides the type.
            while (_instance == null) {
                int _num = _input.ReadFieldHeader();
                // A header of 0 ends the scan; with no subclass key found, the record becomes a
                // plain QuestTemplate.
                if (_num == 0) {
                    break;
                }
                switch(_num) {
                    case 10:
                        _instance = new RequirementQuest();
                        break;
                    case 17:
                        _instance = new TimedQuest();
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            if (_instance == null) {
                _instance = new QuestTemplate();
            }
            // The scan consumed headers and skipped values, so the input must be rewound before
            // the full read, or the fields before the subclass key would be lost.
            _input.RestoreCheckpoint(_cp);
            _input.ReadObject(_instance);
            return _instance;
        }

        /// <summary>
        /// Writes only the shared fields, never key 10 or 17; the subclasses call this first and
        /// then append their section, whose key is what ReadAndCreate looks for.
        /// </summary>
        public override void Write(global::raksha.ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(id)) {
                _output.Write(1, id);
            }
            if(name != string.Empty) {
                _output.Write(2, name);
            }
            if(desc != string.Empty) {
                _output.Write(3, desc);
            }
            if(sortOrder != 0) {
                _output.WriteZ(4, sortOrder);
            }
            // Arrays are written whenever they are non-null, including when empty, while abGroups
            // below is written with no check at all.
            if(rewards != null
                    ) {
                _output.Write(5, rewards);
            }
            if(!string.IsNullOrEmpty(tag)) {
                _output.Write(6, tag);
            }
            if(hidden) {
                _output.Write(7, hidden);
            }
            if(showActions != null
                    ) {
                _output.Write(8, showActions);
            }
            if(!string.IsNullOrEmpty(icon_id)) {
                _output.Write(9, icon_id);
            }
            if(!string.IsNullOrEmpty(upgradePath)) {
                _output.Write(11, upgradePath);
            }
            if(googlePlayId != null
                    ) {
                _output.Write(12, googlePlayId);
            }
            if(gameCenterId != null
                    ) {
                _output.Write(13, gameCenterId);
            }
            _output.Write(14, abGroups);
            // showSwitch_id is skipped only when it equals the initializer, so an empty value
            // reads back as the empty string.
            if(showSwitch_id != null && showSwitch_id != "tutorialfinished") {
                _output.Write(15, showSwitch_id);
            }
            if(!string.IsNullOrEmpty(showRequirement_id)) {
                _output.Write(16, showRequirement_id);
            }
        }
    }
}
