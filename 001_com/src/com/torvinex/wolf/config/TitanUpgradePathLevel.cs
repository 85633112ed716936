/*
 * Describes one step of an upgrade path: a Resource cost, extra mana, experience, per-spell
 * levels, offensive power values and three lists of effect ids. The effect id lists become
 * EffectTemplate arrays through GameConfig.GetEffectsList on first access and are kept from then
 * on. ReadKey and Write map fields to keys 1–4 and 6–12; key 5 has no case.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class TitanUpgradePathLevel : RakshaItem
	{
		[DefaultValue(null)] public Resource cost = null;
		[DefaultValue(0)] public int extraMana = 0;
		[DefaultValue(0L)] public uint experience = 0;
		private EffectTemplate[] _defenceBuildingEffects;
		public string[] defenceBuildingEffects_id = { };
		private EffectTemplate[] _battleTroopEffects;
		public string[] battleTroopEffects_id = { };
		private EffectTemplate[] _battleSquadEffects;
		public string[] battleSquadEffects_id = { };
		[DefaultValue(0L)] public uint battleTroopOffensivePower = 0;
		[DefaultValue(0L)] public uint ancientOffensivePower = 0;
		[DefaultValue(null)] public Resource costPerEnhanceMaterialXP = null;
		/// <summary>
		/// The default is 1, and Write emits key 12 only when the value differs from 1f, so an
		/// absent key reads back as 1.
		/// </summary>
		[DefaultValue(1f)] public float costPerEnhanceMaterialXPMultiplier = 1f;
		/// <summary>
		/// Read and written under key 3, ahead of experience on key 4, although declared last; it
		/// is written even when empty.
		/// </summary>
		public uint[] spellLevels = { };

		public TitanUpgradePathLevel() {}
		public TitanUpgradePathLevel(RakshaRoot root) : base(root) {}


		/// <summary>
		/// Cached on first access only, so _defenceBuildingEffects must be null before a change to
		/// defenceBuildingEffects_id takes effect; the two properties below follow the same rule.
		/// </summary>
		[JsonIgnore]
		public EffectTemplate[] defenceBuildingEffects {
			get {
				if (_defenceBuildingEffects == null)
					_defenceBuildingEffects = GetDb<GameConfig>().GetEffectsList(defenceBuildingEffects_id);
				return _defenceBuildingEffects;
			}
		}

		[JsonIgnore]
		public EffectTemplate[] battleTroopEffects {
			get {
				if (_battleTroopEffects == null)
					_battleTroopEffects = GetDb<GameConfig>().GetEffectsList(battleTroopEffects_id);
				return _battleTroopEffects;
			}
		}

		[JsonIgnore]
		public EffectTemplate[] battleSquadEffects {
			get {
				if (_battleSquadEffects == null)
					_battleSquadEffects = GetDb<GameConfig>().GetEffectsList(battleSquadEffects_id);
				return _battleSquadEffects;
			}
		}


		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				// Both Resource fields are read by type; an absent key leaves null, and Write
				// skips null.
				case 1: cost = (Resource) _input.ReadObject(typeof(Resource)); break;
				case 2: extraMana = _input.ReadIntZ(); break;
				case 3: spellLevels = _input.ReadUints(); break;
				case 4: experience = _input.ReadUint(); break;
				case 6: defenceBuildingEffects_id = _input.ReadStrings(); break;
				case 7: battleTroopEffects_id = _input.ReadStrings(); break;
				case 8: battleSquadEffects_id = _input.ReadStrings(); break;
				case 9: battleTroopOffensivePower = _input.ReadUint(); break;
				case 10: ancientOffensivePower = _input.ReadUint(); break;
				case 11: costPerEnhanceMaterialXP = (Resource) _input.ReadObject(typeof(Resource)); break;
				case 12: costPerEnhanceMaterialXPMultiplier = _input.ReadFloat(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (cost != null) {
				_output.Write(1, cost);
			}
			if (extraMana != 0) {
				_output.WriteZ(2, extraMana);
			}
			// The arrays on keys 3, 6, 7 and 8 are written every time, while scalar fields are
			// left out at their defaults.
			_output.Write(3, spellLevels);
			if (experience != 0) {
				_output.Write(4, experience);
			}
			_output.Write(6, defenceBuildingEffects_id);
			_output.Write(7, battleTroopEffects_id);
			_output.Write(8, battleSquadEffects_id);
			if (battleTroopOffensivePower != 0) {
				_output.Write(9, battleTroopOffensivePower);
			}
			if (ancientOffensivePower != 0) {
				_output.Write(10, ancientOffensivePower);
			}
			if (costPerEnhanceMaterialXP != null) {
				_output.Write(11, costPerEnhanceMaterialXP);
			}
			if (costPerEnhanceMaterialXPMultiplier != 1f) {
				_output.Write(12, costPerEnhanceMaterialXPMultiplier);
			}
		}
	}
}
