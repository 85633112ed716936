/*
 * Defines a family of scripted action records and their raksha binary encoding. Each concrete
 * action is stored as a wrapper field whose key names the type, and the nested payload under that
 * key carries the type's own fields. BaseAction.ReadAndCreate scans an encoded action for the
 * first recognized type key and instantiates the matching subclass, or a plain BaseAction if none
 * is found. It then rewinds and reads the whole record into that object. Each subclass uses its
 * private _rwself flag to tell the outer pass, which handles its type key and defers the rest to
 * BaseAction, from the inner pass over its own payload fields. The type keys in the factory
 * switch, in BaseAction.ReadKey and in each subclass must agree.
 */
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Root of the action hierarchy; it carries no fields of its own, so a record with no
	/// recognized type key reads into a BaseAction with nothing set.
	/// </summary>
	public class BaseAction : RakshaItem, DerivedRakshaItem {
	    
        public BaseAction ()
        {
        }
        public BaseAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        /// <summary>
        /// Reached from a subclass for any outer key that subclass does not own. A recognized type
        /// key is consumed as a nested object read into this same instance; with the subclass's
        /// flag clear, those inner fields come back through the outer path, match no type key and
        /// are skipped. Any other key is skipped directly.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            switch (_key) {
                case 10:
                    _input.ReadObject(this);
                    return;
                case 11:
                    _input.ReadObject(this);
                    return;
                case 12:
                    _input.ReadObject(this);
                    return;
                case 13:
                    _input.ReadObject(this);
                    return;
                case 14:
                    _input.ReadObject(this);
                    return;
                case 15:
                    _input.ReadObject(this);
                    return;
                case 16:
                    _input.ReadObject(this);
                    return;
                case 17:
                    _input.ReadObject(this);
                    return;
                case 18:
                    _input.ReadObject(this);
                    return;
                case 19:
                    _input.ReadObject(this);
                    return;
                case 20:
                    _input.ReadObject(this);
                    return;
                case 21:
                    _input.ReadObject(this);
                    return;
                case 22:
                    _input.ReadObject(this);
                    return;
                case 23:
                    _input.ReadObject(this);
                    return;
                case 24:
                    _input.ReadObject(this);
                    return;
                case 25:
                    _input.ReadObject(this);
                    return;
                case 26:
                    _input.ReadObject(this);
                    return;
                case 27:
                    _input.ReadObject(this);
                    return;
                case 28:
                    _input.ReadObject(this);
                    return;
                case 29:
                    _input.ReadObject(this);
                    return;
                case 30:
                    _input.ReadObject(this);
                    return;
                case 31:
                    _input.ReadObject(this);
                    return;
                case 32:
                    _input.ReadObject(this);
                    return;
                case 33:
                    _input.ReadObject(this);
                    return;
                case 34:
                    _input.ReadObject(this);
                    return;
                case 35:
                    _input.ReadObject(this);
                    return;
                case 36:
                    _input.ReadObject(this);
                    return;
                case 37:
                    _input.ReadObject(this);
                    return;
                case 38:
                    _input.ReadObject(this);
                    return;
                case 39:
                    _input.ReadObject(this);
                    return;
                case 40:
                    _input.ReadObject(this);
                    return;
                case 41:
                    _input.ReadObject(this);
                    return;
                case 42:
                    _input.ReadObject(this);
                    return;
                case 43:
                    _input.ReadObject(this);
                    return;
                case 44:
                    _input.ReadObject(this);
                    return;
                case 45:
                    _input.ReadObject(this);
                    return;
                case 46:
                    _input.ReadObject(this);
                    return;
                case 47:
                    _input.ReadObject(this);
                    return;
                case 48:
                    _input.ReadObject(this);
                    return;
                case 49:
                    _input.ReadObject(this);
                    return;
                case 50:
                    _input.ReadObject(this);
                    return;
                case 51:
                    _input.ReadObject(this);
                    return;
                case 52:
                    _input.ReadObject(this);
                    return;
                case 53:
                    _input.ReadObject(this);
                    return;
                case 54:
                    _input.ReadObject(this);
                    return;
                case 60:
                    _input.ReadObject(this);
                    return;
                case 70:
                    _input.ReadObject(this);
                    return;

            }
            _input.Skip();
        }
        /// <summary>
        /// Example: a record whose headers are 99 then 22. Key 99 has no arm, so its field is
        /// skipped; 22 yields a LockCameraAction and the loop ends. The stream rewinds to the
        /// checkpoint, and ReadObject reads both fields again: 99 is skipped by BaseAction.ReadKey,
        /// and 22 opens the locked payload.
        /// </summary>
        public static BaseAction ReadAndCreate(ProtoInput _input) {
            var checkpoint = _input.StartCheckPoint();
            BaseAction action = null;
            while (action == null) {
                var key = _input.ReadFieldHeader();
                // A zero header stops the scan with action still null, which falls through to the
                // plain BaseAction below.
                if (key == 0) break;
                action = key switch
                {
                    10 => new HighlightUiAction(),
                    11 => new HighlightBuildingAction(),
                    12 => new PromptAction(),
                    13 => new SetSwitchAction(),
                    14 => new GotoHomeworldAction(),
                    15 => new GotoCampaignAction(),
                    16 => new SetHudAction(),
                    17 => new WorldAbilityAction(),
                    18 => new WorldVariableAction(),
                    19 => new WorldWaitAction(),
                    20 => new WorldPauseAction(),
                    21 => new PanCameraAction(),
                    22 => new LockCameraAction(),
                    23 => new ShakeCameraAction(),
                    24 => new HighlightWorldAction(),
                    25 => new OpenDialogAction(),
                    26 => new WorldGameEventAction(),
                    27 => new AddUiPrefabAction(),
                    28 => new SetDeployZone(),
                    29 => new ZoomCameraAction(),
                    30 => new SetTitanGivenAction(),
                    31 => new WaitAction(),
                    32 => new InvalidateContextAction(),
                    33 => new RemoveUiPrefabAction(),
                    34 => new ActivateUiAction(),
                    35 => new ManaAction(),
                    36 => new CloseDialogAction(),
                    37 => new ShowNewsFeedStoryAction(),
                    38 => new GotoShopAction(),
                    39 => new AnalyticAction(),
                    40 => new DemonstrateDragAction(),
                    41 => new GotoWorldMapAction(),
                    42 => new UseBoostAction(),
                    43 => new GiveSquadsAction(),
                    44 => new WorldBattleParamsAction(),
                    45 => new ChooseAdvisorAction(),
                    46 => new RandomNameAction(),
                    47 => new EndBattleAction(),
                    48 => new AskForPushPermissionAction(),
                    49 => new GotoURLAction(),
                    50 => new StoreDirectionAction(),
                    51 => new FakeBattleTimeAction(),
                    52 => new ShowReplayAction(),
                    53 => new SpawnCanvasEnvironmentalVfxAction(),
                    54 => new GotoAllianceProjectAction(),
                    60 => new GotoLeaderboardAction(),
                    70 => new GotoCampaignMapAction(),
                    _ => null,
                };
                // Only unrecognized fields are skipped here; a recognized key leaves its value
                // unread, which the checkpoint restore below makes harmless.
                if (action == null) _input.Skip();
            }
            if (action == null) action = new BaseAction();
            // Rewinding means that fields coming before the type key are also fed to the new
            // object's ReadKey, not lost to the scan.
            _input.RestoreCheckpoint(checkpoint);
            _input.ReadObject(action);
            return action;
        }
        /// <summary>
        /// Writes nothing. Each subclass calls it first and then writes its own wrapper, so a plain
        /// BaseAction encodes as an empty record.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output) {
        }
	}
	/// <summary>
	/// Action naming one boost by id, encoded under type key 42 with boost_id as inner key 1.
	/// </summary>
	public class UseBoostAction : BaseAction {
        BaseBoost _boost;
        [DefaultValue("")]
        public string boost_id = string.Empty;
        /// <summary>
        /// False during the outer pass over the record and true only while the nested key-42
        /// payload is being read or written; it is reset after each nested call so the next outer
        /// call wraps again.
        /// </summary>
        bool _rwself;
        
        public UseBoostAction ()
        {
        }
        public UseBoostAction (RakshaRoot root) : base(root)
        {
        }
        
        [JsonIgnore]
        public BaseBoost boost {
            // Resolves boost_id through GameConfig and caches the result, resolving again when
            // _IsPropertyDirty reports that the cache is stale.
            get { if (_IsPropertyDirty(_boost, boost_id)) _boost = GetDb<com.torvinex.wolf.config.GameConfig>().GetBoostById(boost_id); return _boost; }
        }
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            // Inner pass over the key-42 payload; unknown inner keys are skipped.
            if (_rwself)
            {
                switch (_key) {
                    case 1:
                        this.boost_id = _input.ReadString();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            // Outer pass: the own type key opens the payload with the flag set, so nested ReadKey
            // calls land in the inner branch; every other outer key goes to BaseAction.
            if (_key == 42)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            // The first call writes BaseAction's part, which is empty, and then this object as the
            // key-42 payload; the nested call sees the flag set and writes only boost_id, leaving
            // it out when empty.
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(42, this);
                _rwself = false;
                return;
            }
            if(!String.IsNullOrEmpty(this.boost_id))
                _output.Write(1, this.boost_id);
        }
        
	}
	/// <summary>
	/// Type key 22; payload key 1 holds locked.
	/// </summary>
	public class LockCameraAction : BaseAction {
        [DefaultValue(false)]
        public bool locked = false;
        bool _rwself;
        
        public LockCameraAction ()
        {
        }
        public LockCameraAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        /// <summary>
        /// Trace for a LockCameraAction record: the outer pass sees key 22, sets _rwself and reads
        /// the nested payload. The payload's key 1 lands in the inner switch and sets locked, and
        /// the flag is cleared once the nested read returns.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 1:
                        this.locked = _input.ReadBool();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 22)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(22, this);
                _rwself = false;
                return;
            }
            // False is the default, so only true is written; a reader that finds no key 1 keeps
            // false from the initializer.
            if (this.locked)
                _output.Write(1, this.locked);
        }
        
	}
	/// <summary>
	/// Carries no data: type key 32 alone identifies it, and its payload is written empty.
	/// </summary>
	public class InvalidateContextAction : BaseAction {
        bool _rwself;
        
        public InvalidateContextAction ()
        {
        }
        public InvalidateContextAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                // The inner switch has no cases, so any field found in the payload is skipped.
                switch (_key) {
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 32)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(32, this);
                _rwself = false;
                return;
            }
        }
        
	}
	/// <summary>
	/// Type key 24 with a payload of two floats under inner keys 2 and 3; inner key 1 is not used
	/// and would be skipped.
	/// </summary>
	public class HighlightWorldAction : BaseAction {
        [DefaultValue(0f)]
        public float x = 0;
        [DefaultValue(0f)]
        public float y = 0;
        bool _rwself;
        
        public HighlightWorldAction ()
        {
        }
        public HighlightWorldAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 2:
                        this.x = _input.ReadFloat();
                        return;
                    case 3:
                        this.y = _input.ReadFloat();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 24)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(24, this);
                _rwself = false;
                return;
            }
            // Zero is the default for both coordinates. For example, x = 0 and y = 1.5 writes only
            // key 3, and reading it back gives x = 0 from the initializer.
            if (this.x != 0)
                _output.Write(2, this.x);
            if (this.y != 0)
                _output.Write(3, this.y);
        }
        
	}
	/// <summary>
	/// Type key 10; its key string is inner key 1 and is left out when empty.
	/// </summary>
	public class HighlightUiAction : BaseAction {
        [DefaultValue("")]
        public string key = string.Empty;
        bool _rwself;
        
        public HighlightUiAction ()
        {
        }
        public HighlightUiAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 1:
                        this.key = _input.ReadString();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 10)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(10, this);
                _rwself = false;
                return;
            }
            if(!String.IsNullOrEmpty(this.key))
                _output.Write(1, this.key);
        }
        
	}
	public class HighlightBuildingAction : BaseAction {
        [DefaultValue(null)]
        public BuildingSelector selector = null;
        bool _rwself;
        
        public HighlightBuildingAction ()
        {
        }
        public HighlightBuildingAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 1:
                        this.selector = (BuildingSelector)_input.ReadObject(typeof(BuildingSelector));
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 11)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(11, this);
                _rwself = false;
                return;
            }
            if (this.selector != null)
                _output.Write(1, this.selector);
        }
        
	}
	/// <summary>
	/// No payload fields; type key 41 alone marks the record, and any inner field is skipped.
	/// </summary>
	public class GotoWorldMapAction : BaseAction {
        bool _rwself;
        
        public GotoWorldMapAction ()
        {
        }
        public GotoWorldMapAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 41)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(41, this);
                _rwself = false;
                return;
            }
        }
        
	}
	/// <summary>
	/// Type key 19; the payload holds a delay, a nested list of actions and the worldBound flag
	/// under inner keys 1 to 3.
	/// </summary>
	public class WorldWaitAction : BaseAction {
        [DefaultValue(0f)]
        public float seconds = 0;
        /// <summary>
        /// Starts empty rather than null, so a fresh instance writes key 2 with no elements.
        /// </summary>
        public BaseAction[] actions = new BaseAction[0];
        /// <summary>
        /// Default true; Write emits key 3 only when the flag is false.
        /// </summary>
        [DefaultValue(true)]
        public bool worldBound = true;
        bool _rwself;
        
        public WorldWaitAction ()
        {
        }
        public WorldWaitAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 1:
                        this.seconds = _input.ReadFloat();
                        return;
                    case 2:
                        // Each element goes through ReadAndCreate, so the nested list can mix
                        // action subclasses and each comes back as its own type, including further
                        // WorldWaitAction entries.
                        this.actions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
                        return;
                    case 3:
                        this.worldBound = _input.ReadBool();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 19)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(19, this);
                _rwself = false;
                return;
            }
            if (this.seconds != 0)
                _output.Write(1, this.seconds);
            // Only null is checked here, so an empty array is still written, while a zero delay
            // and a true worldBound are left out.
            if (this.actions != null)
                _output.Write(2, this.actions);
            if (!this.worldBound)
                _output.Write(3, this.worldBound);
        }
        
	}
	/// <summary>
	/// Type key 49; url is an array of EnvironmentString objects read under inner key 1 with no
	/// custom factory, so every element is created as EnvironmentString.
	/// </summary>
	public class GotoURLAction : BaseAction {
        public EnvironmentString[] url = new EnvironmentString[0];
        bool _rwself;
        
        public GotoURLAction ()
        {
        }
        public GotoURLAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 1:
                        this.url = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 49)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(49, this);
                _rwself = false;
                return;
            }
            // Only a null array is omitted; because the initializer supplies an empty array, a
            // fresh instance still writes key 1.
            if (this.url != null)
                _output.Write(1, this.url);
        }
        
	}
	/// <summary>
	/// Type key 60, one of the two type keys outside the contiguous 10 to 54 range; inner key 1
	/// carries the event id.
	/// </summary>
	public class GotoLeaderboardAction : BaseAction {
        [DefaultValue("")]
        public string leaderboardEventId = string.Empty;
        bool _rwself;
        
        public GotoLeaderboardAction ()
        {
        }
        public GotoLeaderboardAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 1:
                        this.leaderboardEventId = _input.ReadString();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 60)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(60, this);
                _rwself = false;
                return;
            }
            if(!String.IsNullOrEmpty(this.leaderboardEventId))
                _output.Write(1, this.leaderboardEventId);
        }
        
	}
	/// <summary>
	/// Type key 14 with an empty payload, encoded the same way as the other field-less actions.
	/// </summary>
	public class GotoHomeworldAction : BaseAction {
        bool _rwself;
        
        public GotoHomeworldAction ()
        {
        }
        public GotoHomeworldAction (RakshaRoot root) : base(root)
        {
        }
        
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 14)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(14, this);
                _rwself = false;
                return;
            }
        }
        
	}
	/// <summary>
	/// Type key 70; the campaign id uses inner key 5 rather than 1, which any edit to the inner
	/// switch must keep in step with Write.
	/// </summary>
	public class GotoCampaignMapAction : BaseAction {
        CampaignGroup _campaign;
        [DefaultValue("")]
        public string campaign_id = string.Empty;
        bool _rwself;
        
        public GotoCampaignMapAction ()
        {
        }
        public GotoCampaignMapAction (RakshaRoot root) : base(root)
        {
        }
        
        [JsonIgnore]
        public CampaignGroup campaign {
            // Resolves campaign_id through GetCampaignGroupById and keeps the result until
            // _IsPropertyDirty reports a mismatch.
            get { if (_IsPropertyDirty(_campaign, campaign_id)) _campaign = GetDb<com.torvinex.wolf.config.GameConfig>().GetCampaignGroupById(campaign_id); return _campaign; }
        }
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 5:
                        this.campaign_id = _input.ReadString();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 70)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(70, this);
                _rwself = false;
                return;
            }
            if(!String.IsNullOrEmpty(this.campaign_id))
                _output.Write(5, this.campaign_id);
        }
        
	}
	/// <summary>
	/// Type key 15; level_id sits under inner key 5 and is resolved to a CampaignLevel on access.
	/// </summary>
	public class GotoCampaignAction : BaseAction {
        CampaignLevel _level;
        [DefaultValue("")]
        public string level_id = string.Empty;
        bool _rwself;
        
        public GotoCampaignAction ()
        {
        }
        public GotoCampaignAction (RakshaRoot root) : base(root)
        {
        }
        
        [JsonIgnore]
        public CampaignLevel level {
            // Same lazy pattern as the other id-backed properties, using GetCampaignLevelById; not
            // serialized because of JsonIgnore.
            get { if (_IsPropertyDirty(_level, level_id)) _level = GetDb<com.torvinex.wolf.config.GameConfig>().GetCampaignLevelById(level_id); return _level; }
        }
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 5:
                        this.level_id = _input.ReadString();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 15)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(15, this);
                _rwself = false;
                return;
            }
            if(!String.IsNullOrEmpty(this.level_id))
                _output.Write(5, this.level_id);
        }
        
	}
	/// <summary>
	/// Type key 54, with project_id under inner key 5, resolved through GetUpgradePathById into an
	/// UpgradePath.
	/// </summary>
	public class GotoAllianceProjectAction : BaseAction {
        UpgradePath _project;
        [DefaultValue("")]
        public string project_id = string.Empty;
        bool _rwself;
        
        public GotoAllianceProjectAction ()
        {
        }
        public GotoAllianceProjectAction (RakshaRoot root) : base(root)
        {
        }
        
        [JsonIgnore]
        public UpgradePath project {
            get { if (_IsPropertyDirty(_project, project_id)) _project = GetDb<com.torvinex.wolf.config.GameConfig>().GetUpgradePathById(project_id); return _project; }
        }
        
        
        protected override void ReadKey(int _key, raksha.ProtoInput _input) {
            if (_rwself)
            {
                switch (_key) {
                    case 5:
                        this.project_id = _input.ReadString();
                        return;
                    
                }
                _input.Skip();
                return;
            }
            if (_key == 54)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
                return;
            }
            base.ReadKey(_key, _input);
        }
        
        public override void Write(raksha.ProtoOutput _output) {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(54, this);
                _rwself = false;
                return;
            }
            // An empty id is omitted, so reading it back leaves project_id as the empty string
            // from the initializer.
            if(!String.IsNullOrEmpty(this.project_id))
                _output.Write(5, this.project_id);
        }
        
	}
}
