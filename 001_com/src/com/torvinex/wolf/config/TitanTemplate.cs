/*
 * Holds one titan's configuration as plain fields, which ReadKey fills from numbered keys of a
 * ProtoInput and Write emits to a ProtoOutput under the same numbers. Fields ending in _id hold
 * references by id. The JsonIgnore properties turn those ids into objects through
 * GetDb<GameConfig>() on first use and keep the result in private cache fields. Single-object
 * properties repeat the lookup whenever _IsPropertyDirty(cached, id) returns true, while the two
 * array properties, spells and allTroopEffects, are fetched once and kept. Write leaves out most
 * fields that still hold their initializer, so a fresh instance that reads the output ends with
 * the same values.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class TitanTemplate : RakshaItem
	{
		/// <summary>
		/// id has no DefaultValue attribute, and Write emits it under key 1 every time, so it
		/// appears in every serialized titan even when empty.
		/// </summary>
		public string id = string.Empty;
		[DefaultValue("")] public string type = string.Empty;
		[DefaultValue(0)] public int level = 0;
		[DefaultValue("")] public string name = string.Empty;
		[DefaultValue("")] public string portrait_id = string.Empty;
		[DefaultValue(0)] public int startingMana = 0;
		[DefaultValue(0)] public int maxMana = 0;
		/// <summary>
		/// Cache for the spells property; it stays null until the first read and is not cleared
		/// when spells_id changes afterwards.
		/// </summary>
		private SpellTemplate[] _spells;
		/// <summary>
		/// GameConfig.GetSpellsList resolves these ids into spells; Write emits them under key 8
		/// every time, even when the array is empty.
		/// </summary>
		public string[] spells_id = { };
		[DefaultValue(0)] public int offensivePower = 0;
		[DefaultValue("")] public string backgroundPrefab_id = string.Empty;
		[DefaultValue("")] public string upgradePath_id = string.Empty;
		[DefaultValue("")] public string description = string.Empty;
		public string[] tags = { };
		[DefaultValue("")] public string masteryPath_id = string.Empty;
		[DefaultValue("")] public string defensiveAbility_id = string.Empty;
		[DefaultValue("")] public string backgroundTexture_id = string.Empty;
		/// <summary>
		/// Fire is both the initializer and the value Write leaves out, so a titan read without key
		/// 20 ends up as Fire.
		/// </summary>
		[DefaultValue(TitanElementType.TitanElementFire)] public TitanElementType elementType = TitanElementType.TitanElementFire;
		[DefaultValue("")] public string baseRarity_id = string.Empty;
		[DefaultValue("")] public string duplicateTitanMaterial_id = string.Empty;
		[DefaultValue("")] public string descriptionLong = string.Empty;
		[DefaultValue("")] public string battleTroop_id = string.Empty;
		[DefaultValue("")] public string battleTroopBanner_id = string.Empty;
		[DefaultValue("")] public string colour = string.Empty;
		[DefaultValue("")] public string backgroundSoundKey = string.Empty;
		/// <summary>
		/// Cache for allTroopEffects; it is filled once on first access, like _spells.
		/// </summary>
		private EffectTemplate[] _allTroopEffects;
		public string[] allTroopEffects_id = { };
		public string[] backstory = { };
		[DefaultValue("")] public string obtainLocation = string.Empty;
		[DefaultValue(TitanVisibilityType.Visible)] public TitanVisibilityType visibility = TitanVisibilityType.Visible;
		[DefaultValue("")] public string timeLimitedPortrait_id = string.Empty;
		/// <summary>
		/// These enum values travel as uints under key 34; ReadKey and Write convert each element
		/// on its own.
		/// </summary>
		public TitanElementType[] allowedElementsForEnhance = { };
		[DefaultValue("")] public string spellTreeDescriptionOverride = string.Empty;
		/// <summary>
		/// The two reward arrays below are written only when non-null, unlike the id arrays, which
		/// are always written.
		/// </summary>
		public BaseReward[] alternativeDuplicateRewards = { };
		public TitanBattleWinReward[] titanBattleWinRewards = { };
		[DefaultValue("")] public string titanSuppressionConfig_id = string.Empty;
		/// <summary>
		/// The default is 1 rather than 0, and Write leaves out key 39 only when the value is 1; a
		/// titan with 0 slots is written out explicitly, while 1 round-trips by being absent.
		/// </summary>
		[DefaultValue(1)] public int numberOfGearSlots = 1;
		[DefaultValue("")] public string maxRarity_id = string.Empty;
		[DefaultValue(false)] public bool isTemporaryBattleTroop = false;
		[DefaultValue("")] public string roostSelectPortrait_id = string.Empty;
		[DefaultValue("")] public string streamingSmallIcon_id = string.Empty;
		[DefaultValue("")] public string streamingLargePortrait_id = string.Empty;

		public TitanTemplate() {}
		public TitanTemplate(RakshaRoot root) : base(root) {}


		private ScalingSprite _portrait;
		/// <summary>
		/// Resolves portrait_id to a ScalingSprite through GameConfig; the lookup runs again only
		/// when _IsPropertyDirty returns true for the cached sprite and the current id, and
		/// otherwise the stored sprite is returned.
		/// </summary>
		[JsonIgnore] public ScalingSprite portrait {
			get {
				if (_IsPropertyDirty(_portrait, portrait_id))
					_portrait = GetDb<GameConfig>().GetScalingSpriteById(portrait_id);
				return _portrait;
			}
		}

		/// <summary>
		/// Unlike the single-object properties, this checks only for null; once resolved, later
		/// edits to spells_id have no effect until _spells is null again.
		/// </summary>
		[JsonIgnore]
		public SpellTemplate[] spells {
			get {
				if (_spells == null)
					_spells = GetDb<GameConfig>().GetSpellsList(spells_id);
				return _spells;
			}
		}

		private UnityAsset _backgroundPrefab;
		/// <summary>
		/// backgroundPrefab and backgroundTexture both go through GetUnityAssetById, each with its
		/// own id and cache field.
		/// </summary>
		[JsonIgnore] public UnityAsset backgroundPrefab {
			get {
				if (_IsPropertyDirty(_backgroundPrefab, backgroundPrefab_id))
					_backgroundPrefab = GetDb<GameConfig>().GetUnityAssetById(backgroundPrefab_id);
				return _backgroundPrefab;
			}
		}

		private TitanUpgradePath _upgradePath;
		[JsonIgnore] public TitanUpgradePath upgradePath {
			get {
				if (_IsPropertyDirty(_upgradePath, upgradePath_id))
					_upgradePath = GetDb<GameConfig>().GetTitanUpgradePathById(upgradePath_id);
				return _upgradePath;
			}
		}

		private TitanMasteryPath _masteryPath;
		[JsonIgnore] public TitanMasteryPath masteryPath {
			get {
				if (_IsPropertyDirty(_masteryPath, masteryPath_id))
					_masteryPath = GetDb<GameConfig>().GetTitanMasteryPathById(masteryPath_id);
				return _masteryPath;
			}
		}

		private DefensiveAbilityTemplate _defensiveAbility;
		[JsonIgnore] public DefensiveAbilityTemplate defensiveAbility {
			get {
				if (_IsPropertyDirty(_defensiveAbility, defensiveAbility_id))
					_defensiveAbility = GetDb<GameConfig>().GetDefensiveAbilityById(defensiveAbility_id);
				return _defensiveAbility;
			}
		}

		private UnityAsset _backgroundTexture;
		[JsonIgnore] public UnityAsset backgroundTexture {
			get {
				if (_IsPropertyDirty(_backgroundTexture, backgroundTexture_id))
					_backgroundTexture = GetDb<GameConfig>().GetUnityAssetById(backgroundTexture_id);
				return _backgroundTexture;
			}
		}

		private Rarity _baseRarity;
		/// <summary>
		/// baseRarity and maxRarity share the GetRarityById lookup but keep separate ids and
		/// caches.
		/// </summary>
		[JsonIgnore] public Rarity baseRarity {
			get {
				if (_IsPropertyDirty(_baseRarity, baseRarity_id))
					_baseRarity = GetDb<GameConfig>().GetRarityById(baseRarity_id);
				return _baseRarity;
			}
		}

		private EnhanceMaterialTemplate _duplicateTitanMaterial;
		[JsonIgnore] public EnhanceMaterialTemplate duplicateTitanMaterial {
			get {
				if (_IsPropertyDirty(_duplicateTitanMaterial, duplicateTitanMaterial_id))
					_duplicateTitanMaterial = GetDb<GameConfig>().GetEnhanceMaterialById(duplicateTitanMaterial_id);
				return _duplicateTitanMaterial;
			}
		}

		private TroopTemplate _battleTroop;
		[JsonIgnore] public TroopTemplate battleTroop {
			get {
				if (_IsPropertyDirty(_battleTroop, battleTroop_id))
					_battleTroop = GetDb<GameConfig>().GetTroopById(battleTroop_id);
				return _battleTroop;
			}
		}

		private BannerTemplate _battleTroopBanner;
		[JsonIgnore] public BannerTemplate battleTroopBanner {
			get {
				if (_IsPropertyDirty(_battleTroopBanner, battleTroopBanner_id))
					_battleTroopBanner = GetDb<GameConfig>().GetBannerById(battleTroopBanner_id);
				return _battleTroopBanner;
			}
		}

		/// <summary>
		/// Cached on first access only, the same rule as spells.
		/// </summary>
		[JsonIgnore]
		public EffectTemplate[] allTroopEffects {
			get {
				if (_allTroopEffects == null)
					_allTroopEffects = GetDb<GameConfig>().GetEffectsList(allTroopEffects_id);
				return _allTroopEffects;
			}
		}

		private ScalingSprite _timeLimitedPortrait;
		[JsonIgnore] public ScalingSprite timeLimitedPortrait {
			get {
				if (_IsPropertyDirty(_timeLimitedPortrait, timeLimitedPortrait_id))
					_timeLimitedPortrait = GetDb<GameConfig>().GetScalingSpriteById(timeLimitedPortrait_id);
				return _timeLimitedPortrait;
			}
		}

		private TitanSuppressionConfig _titanSuppressionConfig;
		/// <summary>
		/// Resolved through GetTitanSuppressionById and rechecked with _IsPropertyDirty like the
		/// other single-object properties.
		/// </summary>
		[JsonIgnore] public TitanSuppressionConfig titanSuppressionConfig {
			get {
				if (_IsPropertyDirty(_titanSuppressionConfig, titanSuppressionConfig_id))
					_titanSuppressionConfig = GetDb<GameConfig>().GetTitanSuppressionById(titanSuppressionConfig_id);
				return _titanSuppressionConfig;
			}
		}

		private Rarity _maxRarity;
		[JsonIgnore] public Rarity maxRarity {
			get {
				if (_IsPropertyDirty(_maxRarity, maxRarity_id))
					_maxRarity = GetDb<GameConfig>().GetRarityById(maxRarity_id);
				return _maxRarity;
			}
		}

		private ScalingSprite _roostSelectPortrait;
		[JsonIgnore] public ScalingSprite roostSelectPortrait {
			get {
				if (_IsPropertyDirty(_roostSelectPortrait, roostSelectPortrait_id))
					_roostSelectPortrait = GetDb<GameConfig>().GetScalingSpriteById(roostSelectPortrait_id);
				return _roostSelectPortrait;
			}
		}

		private ScalingSprite _streamingSmallIcon;
		[JsonIgnore] public ScalingSprite streamingSmallIcon {
			get {
				if (_IsPropertyDirty(_streamingSmallIcon, streamingSmallIcon_id))
					_streamingSmallIcon = GetDb<GameConfig>().GetScalingSpriteById(streamingSmallIcon_id);
				return _streamingSmallIcon;
			}
		}

		private ScalingSprite _streamingLargePortrait;
		[JsonIgnore] public ScalingSprite streamingLargePortrait {
			get {
				if (_IsPropertyDirty(_streamingLargePortrait, streamingLargePortrait_id))
					_streamingLargePortrait = GetDb<GameConfig>().GetScalingSpriteById(streamingLargePortrait_id);
				return _streamingLargePortrait;
			}
		}


		/// <summary>
		/// Called once for each key found in the input. Each case reads with the method that pairs
		/// with Write's encoding: ReadIntZ for WriteZ ints, ReadUint for enums, ReadStrings for id
		/// arrays. Changing the encoding on one side needs the same change on the other.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: id = _input.ReadString(); break;
				case 2: type = _input.ReadString(); break;
				case 3: level = _input.ReadIntZ(); break;
				case 4: name = _input.ReadString(); break;
				case 5: portrait_id = _input.ReadString(); break;
				case 6: startingMana = _input.ReadIntZ(); break;
				case 7: maxMana = _input.ReadIntZ(); break;
				case 8: spells_id = _input.ReadStrings(); break;
				case 11: offensivePower = _input.ReadIntZ(); break;
				case 12: backgroundPrefab_id = _input.ReadString(); break;
				case 13: upgradePath_id = _input.ReadString(); break;
				case 14: description = _input.ReadString(); break;
				case 16: tags = _input.ReadStrings(); break;
				case 17: masteryPath_id = _input.ReadString(); break;
				case 18: defensiveAbility_id = _input.ReadString(); break;
				case 19: backgroundTexture_id = _input.ReadString(); break;
				// The uint is cast without a range check, so a number with no named member becomes
				// an unnamed TitanElementType value.
				case 20: elementType = (TitanElementType) _input.ReadUint(); break;
				case 21: baseRarity_id = _input.ReadString(); break;
				case 22: duplicateTitanMaterial_id = _input.ReadString(); break;
				case 23: descriptionLong = _input.ReadString(); break;
				case 24: battleTroop_id = _input.ReadString(); break;
				case 25: battleTroopBanner_id = _input.ReadString(); break;
				case 26: colour = _input.ReadString(); break;
				case 27: backgroundSoundKey = _input.ReadString(); break;
				case 28: allTroopEffects_id = _input.ReadStrings(); break;
				case 29: backstory = _input.ReadStrings(); break;
				case 30: obtainLocation = _input.ReadString(); break;
				case 32: visibility = (TitanVisibilityType) _input.ReadUint(); break;
				case 33: timeLimitedPortrait_id = _input.ReadString(); break;
				// Reads every uint for key 34 at once and builds an enum array of the same length.
				// The loop runs backward but copies each index to the same index, so order is
				// kept; for example [2,0] becomes [(TitanElementType)2, (TitanElementType)0].
				case 34: {
					var t_temp_34 = _input.ReadUints();
					allowedElementsForEnhance = new TitanElementType[t_temp_34.Length];
					for (int i = allowedElementsForEnhance.Length - 1; i >= 0; i--) {
						allowedElementsForEnhance[i] = (TitanElementType) t_temp_34[i];
					}
					break;
				}
				case 35: spellTreeDescriptionOverride = _input.ReadString(); break;
				// Each element is built through BaseReward.ReadAndCreate, whereas key 37 reads
				// TitanBattleWinReward by type alone.
				case 36: alternativeDuplicateRewards = (BaseReward[]) _input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate); break;
				case 37: titanBattleWinRewards = (TitanBattleWinReward[]) _input.ReadObjects(typeof(TitanBattleWinReward)); break;
				case 38: titanSuppressionConfig_id = _input.ReadString(); break;
				case 39: numberOfGearSlots = _input.ReadIntZ(); break;
				case 40: maxRarity_id = _input.ReadString(); break;
				case 41: isTemporaryBattleTroop = _input.ReadBool(); break;
				case 42: roostSelectPortrait_id = _input.ReadString(); break;
				case 43: streamingSmallIcon_id = _input.ReadString(); break;
				case 44: streamingLargePortrait_id = _input.ReadString(); break;
				// Keys with no case, including the unused numbers 9, 10, 15 and 31, go to Skip();
				// any field whose key never arrives keeps its initializer.
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Writes fields in ascending key order. Most fields are written only when they differ from
		/// their initializer, which leaves ReadKey's defaults in place for keys that are left out.
		/// id and the string arrays on keys 8, 16, 28 and 29 are written every time.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(type)) {
				_output.Write(2, type);
			}
			if (level != 0) {
				_output.WriteZ(3, level);
			}
			// name, description, descriptionLong, obtainLocation and spellTreeDescriptionOverride
			// are compared with string.Empty, while the _id fields use string.IsNullOrEmpty.
			if (name != string.Empty) {
				_output.Write(4, name);
			}
			if (!string.IsNullOrEmpty(portrait_id)) {
				_output.Write(5, portrait_id);
			}
			if (startingMana != 0) {
				_output.WriteZ(6, startingMana);
			}
			if (maxMana != 0) {
				_output.WriteZ(7, maxMana);
			}
			_output.Write(8, spells_id);
			if (offensivePower != 0) {
				_output.WriteZ(11, offensivePower);
			}
			if (!string.IsNullOrEmpty(backgroundPrefab_id)) {
				_output.Write(12, backgroundPrefab_id);
			}
			if (!string.IsNullOrEmpty(upgradePath_id)) {
				_output.Write(13, upgradePath_id);
			}
			if (description != string.Empty) {
				_output.Write(14, description);
			}
			_output.Write(16, tags);
			if (!string.IsNullOrEmpty(masteryPath_id)) {
				_output.Write(17, masteryPath_id);
			}
			if (!string.IsNullOrEmpty(defensiveAbility_id)) {
				_output.Write(18, defensiveAbility_id);
			}
			if (!string.IsNullOrEmpty(backgroundTexture_id)) {
				_output.Write(19, backgroundTexture_id);
			}
			// Fire is left out as the default, matching the initializer.
			if (elementType != TitanElementType.TitanElementFire) {
				_output.Write(20, (uint) elementType);
			}
			if (!string.IsNullOrEmpty(baseRarity_id)) {
				_output.Write(21, baseRarity_id);
			}
			if (!string.IsNullOrEmpty(duplicateTitanMaterial_id)) {
				_output.Write(22, duplicateTitanMaterial_id);
			}
			if (descriptionLong != string.Empty) {
				_output.Write(23, descriptionLong);
			}
			if (!string.IsNullOrEmpty(battleTroop_id)) {
				_output.Write(24, battleTroop_id);
			}
			if (!string.IsNullOrEmpty(battleTroopBanner_id)) {
				_output.Write(25, battleTroopBanner_id);
			}
			if (!string.IsNullOrEmpty(colour)) {
				_output.Write(26, colour);
			}
			if (!string.IsNullOrEmpty(backgroundSoundKey)) {
				_output.Write(27, backgroundSoundKey);
			}
			_output.Write(28, allTroopEffects_id);
			_output.Write(29, backstory);
			if (obtainLocation != string.Empty) {
				_output.Write(30, obtainLocation);
			}
			if (visibility != TitanVisibilityType.Visible) {
				_output.Write(32, (uint) visibility);
			}
			if (!string.IsNullOrEmpty(timeLimitedPortrait_id)) {
				_output.Write(33, timeLimitedPortrait_id);
			}
			// Each enum goes out as its own key-34 uint, in array order; a null or empty array
			// writes nothing, and the reader keeps its empty initializer.
			if (allowedElementsForEnhance != null && allowedElementsForEnhance.Length > 0) {
				for (int i = 0, c = allowedElementsForEnhance.Length; i < c; ++i) {
					_output.Write(34, (uint) allowedElementsForEnhance[i]);
				}
			}
			if (spellTreeDescriptionOverride != string.Empty) {
				_output.Write(35, spellTreeDescriptionOverride);
			}
			// Only null is skipped here; an empty reward array is still passed to Write.
			if (alternativeDuplicateRewards != null) {
				_output.Write(36, alternativeDuplicateRewards);
			}
			if (titanBattleWinRewards != null) {
				_output.Write(37, titanBattleWinRewards);
			}
			if (!string.IsNullOrEmpty(titanSuppressionConfig_id)) {
				_output.Write(38, titanSuppressionConfig_id);
			}
			// Compared with 1, not 0, to match the initializer.
			if (numberOfGearSlots != 1) {
				_output.WriteZ(39, numberOfGearSlots);
			}
			if (!string.IsNullOrEmpty(maxRarity_id)) {
				_output.Write(40, maxRarity_id);
			}
			// Only true is written; false is what a reader gets when the key is absent.
			if (isTemporaryBattleTroop) {
				_output.Write(41, isTemporaryBattleTroop);
			}
			if (!string.IsNullOrEmpty(roostSelectPortrait_id)) {
				_output.Write(42, roostSelectPortrait_id);
			}
			if (!string.IsNullOrEmpty(streamingSmallIcon_id)) {
				_output.Write(43, streamingSmallIcon_id);
			}
			if (!string.IsNullOrEmpty(streamingLargePortrait_id)) {
				_output.Write(44, streamingLargePortrait_id);
			}
		}
	}
}
