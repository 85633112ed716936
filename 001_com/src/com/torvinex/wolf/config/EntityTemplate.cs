/*
 * Holds an entity's full config: combat and movement numbers, upgrade level and time, costs,
 * display text, tags, stats, threat, prefab and sound ids, and lists of effect and ability ids.
 * ReadKey fills the fields from numbered keys and Write emits them, most of them only when they
 * differ from their initializer. The properties resolve stored ids to GameConfig objects on first
 * use and keep them: single ids are checked through _IsPropertyDirty, and id lists through a null
 * check.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EntityTemplate : RakshaItem {

		[DefaultValue(0)]
		public int hp;
		[DefaultValue(0f)]
		public float speed;
		[DefaultValue(0f)]
		public float physicalRadius;
		[DefaultValue("")]
		public string upgradePath_id = string.Empty;
		[DefaultValue(0)]
		public int level;
		[DefaultValue(0)]
		public int upgradeSecs;
		[DefaultValue("")]
		public string requirement_id = string.Empty;
		[DefaultValue(null)]
		public Resource cost; 
		[DefaultValue("")]
		public string name = string.Empty;
		public string[] tags = new string[0];
		public EntityStat[] stats = new EntityStat[0];
		[DefaultValue("")]
		public string description = string.Empty;
		/// <summary>
		/// Unlike the numeric fields around it, threat defaults to 1, and Write checks it against
		/// 1f to match.
		/// </summary>
		[DefaultValue(1f)]
		public float threat = 1;
		[DefaultValue("")]
		public string specialityText = string.Empty;
		[DefaultValue("")]
		public string soundKey = string.Empty;
		[DefaultValue("")]
		public string prefab_id = string.Empty;
		[DefaultValue(null)]
		public Resource extraCost; 
		public string[] passiveEffects_id = new string[0];
		public string[] abilities_id = new string[0];
		public string[] abilitiesOnDestroy_id = new string[0];
		[DefaultValue("default")]
		public string feedbackLayer_id = "default";
		[DefaultValue(null)]
		public Resource sellValue; 
		[DefaultValue(false)]
		public bool forceTargetable;

		public EntityTemplate() {
		}

		public EntityTemplate(RakshaRoot root)
			: base(root) {
		}

		private UpgradePath _upgradePath;
		[JsonIgnore]
		public UpgradePath upgradePath {
			get {
				if (_IsPropertyDirty(_upgradePath, upgradePath_id)) {
					_upgradePath = GetDb<GameConfig>().GetUpgradePathById(upgradePath_id);
				}
				return _upgradePath;
			}
		}

		private RequirementTemplate _requirement;
		[JsonIgnore]
		public RequirementTemplate requirement {
			get {
				if (_IsPropertyDirty(_requirement, requirement_id)) {
					_requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
				}
				return _requirement;
			}
		}

		private UnityAsset _prefab;
		[JsonIgnore]
		public UnityAsset prefab {
			get {
				if (_IsPropertyDirty(_prefab, prefab_id)) {
					_prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
				}
				return _prefab;
			}
		}

		private EffectTemplate[] _passiveEffects;
		[JsonIgnore]
		public EffectTemplate[] passiveEffects {
			get {
				// Once the list is loaded it is kept. A later change to passiveEffects_id does not
				// reach this property while the cached array is not null.
				if (_passiveEffects == null) {
					_passiveEffects = GetDb<GameConfig>().GetEffectsList(passiveEffects_id);
				}
				return _passiveEffects;
			}
		}

		private AbilityTemplate[] _abilities;
		[JsonIgnore]
		public AbilityTemplate[] abilities {
			get {
				// Follows the same load-once rule as passiveEffects: abilities_id is read only by
				// the first call that finds _abilities null.
				if (_abilities == null) {
					_abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id);
				}
				return _abilities;
			}
		}

		private AbilityTemplate[] _abilitiesOnDestroy;
		[JsonIgnore]
		public AbilityTemplate[] abilitiesOnDestroy {
			get {
				if (_abilitiesOnDestroy == null) {
					_abilitiesOnDestroy = GetDb<GameConfig>().GetAbilitiesList(abilitiesOnDestroy_id);
				}
				return _abilitiesOnDestroy;
			}
		}

		private FeedbackLayer _feedbackLayer;
		[JsonIgnore]
		public FeedbackLayer feedbackLayer {
			get {
				if (_IsPropertyDirty(_feedbackLayer, feedbackLayer_id)) {
					_feedbackLayer = GetDb<GameConfig>().GetFeedbackLayerById(feedbackLayer_id);
				}
				return _feedbackLayer;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				// hp, level and upgradeSecs are read with ReadIntZ and written with WriteZ. The
				// read and write calls for each key must stay paired so both sides use the same
				// encoding.
				case 1: hp = _input.ReadIntZ(); break;
				case 2: speed = _input.ReadFloat(); break;
				case 3: physicalRadius = _input.ReadFloat(); break;
				case 4: upgradePath_id = _input.ReadString(); break;
				case 5: level = _input.ReadIntZ(); break;
				case 6: upgradeSecs = _input.ReadIntZ(); break;
				case 7: requirement_id = _input.ReadString(); break;
				case 8: cost = (Resource)_input.ReadObject(typeof(Resource)); break;
				case 9: name = _input.ReadString(); break;
				case 10: tags = _input.ReadStrings(); break;
				case 11: stats = (EntityStat[])_input.ReadObjects(typeof(EntityStat)); break;
				case 12: description = _input.ReadString(); break;
				case 13: threat = _input.ReadFloat(); break;
				// Keys with no case here, such as 14 to 17 or 22 to 99, are skipped by the default
				// branch.
				case 18: specialityText = _input.ReadString(); break;
				case 19: soundKey = _input.ReadString(); break;
				case 20: prefab_id = _input.ReadString(); break;
				case 21: extraCost = (Resource)_input.ReadObject(typeof(Resource)); break;
				case 100: passiveEffects_id = _input.ReadStrings(); break;
				case 101: abilities_id = _input.ReadStrings(); break;
				case 102: abilitiesOnDestroy_id = _input.ReadStrings(); break;
				case 103: feedbackLayer_id = _input.ReadString(); break;
				case 104: sellValue = (Resource)_input.ReadObject(typeof(Resource)); break;
				case 105: forceTargetable = _input.ReadBool(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (0 != hp)
				_output.WriteZ(1, hp);
			if (0f != speed)
				_output.Write(2, speed);
			if (0f != physicalRadius)
				_output.Write(3, physicalRadius);
			if (!string.IsNullOrEmpty(upgradePath_id))
				_output.Write(4, upgradePath_id);
			if (0 != level)
				_output.WriteZ(5, level);
			if (0 != upgradeSecs)
				_output.WriteZ(6, upgradeSecs);
			if (!string.IsNullOrEmpty(requirement_id))
				_output.Write(7, requirement_id);
			if (null != cost)
				_output.Write(8, cost);
			if (string.Empty != name)
				_output.Write(9, name);
			// tags, like the three id lists at keys 100 to 102, is passed to Write with no null or
			// empty check, unlike the other fields.
			_output.Write(10, tags);
			if (null != stats)
				_output.Write(11, stats);
			if (string.Empty != description)
				_output.Write(12, description);
			// Example: a threat of 1 is not written, and a reader keeps the initializer 1. A
			// threat of 0 differs from 1f, so it is written and read back as 0.
			if (1f != threat)
				_output.Write(13, threat);
			if (string.Empty != specialityText)
				_output.Write(18, specialityText);
			if (!string.IsNullOrEmpty(soundKey))
				_output.Write(19, soundKey);
			if (!string.IsNullOrEmpty(prefab_id))
				_output.Write(20, prefab_id);
			if (null != extraCost)
				_output.Write(21, extraCost);
			_output.Write(100, passiveEffects_id);
			_output.Write(101, abilities_id);
			_output.Write(102, abilitiesOnDestroy_id);
			// An empty feedbackLayer_id is not written, so a reader falls back to the "default"
			// initializer rather than an empty string.
			if (!string.IsNullOrEmpty(feedbackLayer_id))
				_output.Write(103, feedbackLayer_id);
			if (null != sellValue)
				_output.Write(104, sellValue);
			if (forceTargetable)
				_output.Write(105, forceTargetable);
		}
	}
}
