/*
 * Defines configuration records for canvases, HUD notifications, cast and charge modifiers, chest
 * content, chest drop rates and client chests, plus a family of client-context types. All of them
 * are read from and written to a keyed stream through raksha.RakshaItem overrides. Each ReadKey
 * maps a numeric field key to a field and skips unknown keys, and each Write emits the same keys,
 * mostly leaving out values that equal their initializers so those values read back from the
 * initializer. String *_id fields hold references that lazy properties resolve through
 * GetDb<GameConfig>() and cache. ClientContext.ReadAndCreate picks a subclass from the first
 * variant key in the stream, rewinds, and reads the whole item into that subclass, which nests its
 * own fields under that key using a private _rwself flag.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	///<summary>
	/// class: CanvasConfig
	///</summary>
	public class CanvasConfig: raksha.RakshaItem
	{
		/// <summary>
		/// Written under key 1 on every Write, even when empty, unlike the optional string ids
		/// below, which are left out when null or empty.
		/// </summary>
		public string id = string.Empty;
		/// <summary>
		/// The DefaultValue attributes in this class match the values Write leaves out, so an
		/// omitted key reads back as the initializer shown here.
		/// </summary>
		[DefaultValue("")]
		public string prefab_id = string.Empty;
		/// <summary>
		/// Arrays start empty rather than null, so Write emits them even with no elements, unless
		/// code sets them to null.
		/// </summary>
		public EnvironmentalEffectTemplate[] environmentalEffects = new EnvironmentalEffectTemplate[0];
		[DefaultValue("")]
		public string cameraShader_id = string.Empty;
		public ColorValue[] shaderColors = new ColorValue[0];
		public ThemedCanvasConfig[] themedCanvases = new ThemedCanvasConfig[0];
		[DefaultValue(false)]
		public bool useAsHome = false;
		[DefaultValue("")]
		public string canvasAssetBundle_id = string.Empty;
		
		/// <summary>
		/// Cache for prefab: the getter looks the asset up again through
		/// GetDb&lt;GameConfig&gt;().GetUnityAssetById only when _IsPropertyDirty returns true for
		/// this cache and prefab_id, and otherwise returns the cached value.
		/// </summary>
		private UnityAsset _prefab = null;
		/// <summary>
		/// JsonIgnore keeps the resolved object out of JSON output, so only prefab_id carries the
		/// reference there.
		/// </summary>
		[JsonFx.Json.JsonIgnore]
		public UnityAsset prefab
		{
			get {
				if(_IsPropertyDirty(_prefab, prefab_id))
				{
					_prefab = GetDb< GameConfig>().GetUnityAssetById(prefab_id);
				}
			
				return _prefab;
			}
		}
		/// <summary>
		/// Same lazy pattern as prefab, keyed by cameraShader_id.
		/// </summary>
		private UnityAsset _cameraShader = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset cameraShader
		{
			get {
				if(_IsPropertyDirty(_cameraShader, cameraShader_id))
				{
					_cameraShader = GetDb< GameConfig>().GetUnityAssetById(cameraShader_id);
				}
			
				return _cameraShader;
			}
		}
		/// <summary>
		/// Resolves through GetUnityAssetBundleById rather than the single-asset lookup used by the
		/// two properties above.
		/// </summary>
		private UnityAssetBundle _canvasAssetBundle = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAssetBundle canvasAssetBundle
		{
			get {
				if(_IsPropertyDirty(_canvasAssetBundle, canvasAssetBundle_id))
				{
					_canvasAssetBundle = GetDb< GameConfig>().GetUnityAssetBundleById(canvasAssetBundle_id);
				}
			
				return _canvasAssetBundle;
			}
		}
		
		public CanvasConfig() { }
		public CanvasConfig(raksha.RakshaRoot root): base(root) { }
		/// <summary>
		/// Called for each field key found in the stream. Keys 1 to 8 map to fields in the same
		/// numbering Write uses, and any other key is skipped, so data with extra fields still
		/// loads.
		/// </summary>
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2: prefab_id = _input.ReadString(); break;
				// The result of ReadObjects is cast to the array type named by the typeof
				// argument, so the two must name the same element type.
				case 3: environmentalEffects = (EnvironmentalEffectTemplate[])_input.ReadObjects(typeof(EnvironmentalEffectTemplate)); break;
				case 4: cameraShader_id = _input.ReadString(); break;
				case 5: shaderColors = (ColorValue[])_input.ReadObjects(typeof(ColorValue)); break;
				case 6: themedCanvases = (ThemedCanvasConfig[])_input.ReadObjects(typeof(ThemedCanvasConfig)); break;
				case 7: useAsHome = _input.ReadBool(); break;
				case 8: canvasAssetBundle_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}
		
		/// <summary>
		/// Key numbers here must stay in step with ReadKey; renumbering a field makes previously
		/// written data land in the wrong field or be skipped.
		/// </summary>
		public override void Write(raksha.ProtoOutput _output) {
			_output.Write(1u, id);
			if( !string.IsNullOrEmpty(prefab_id) ) _output.Write(2u, prefab_id);
			if( environmentalEffects != null ) _output.Write(3u, environmentalEffects);
			if( !string.IsNullOrEmpty(cameraShader_id) ) _output.Write(4u, cameraShader_id);
			if( shaderColors != null ) _output.Write(5u, shaderColors);
			if( themedCanvases != null ) _output.Write(6u, themedCanvases);
			// Written only when true; a missing key 7 leaves the false initializer in place.
			if( useAsHome != false ) _output.Write(7u, useAsHome);
			if( !string.IsNullOrEmpty(canvasAssetBundle_id) ) _output.Write(8u, canvasAssetBundle_id);
		}
	}
	///<summary>
	/// class: CanvasHudConfig
	///</summary>
	public class CanvasHudConfig: raksha.RakshaItem
	{
		/// <summary>
		/// Only key 3 is read or written. Every other key is skipped by ReadKey, so a stream
		/// holding keys 1 or 2 still loads.
		/// </summary>
		public DefaultNotification[] notifications = new DefaultNotification[0];
		
		public CanvasHudConfig() { }
		public CanvasHudConfig(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 3: notifications = (DefaultNotification[])_input.ReadObjects(typeof(DefaultNotification)); break;
				default: _input.Skip(); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if( notifications != null ) _output.Write(3u, notifications);
		}
	}
	///<summary>
	/// class: CastModifier
	///</summary>
	public class CastModifier: raksha.RakshaItem
	{
		[DefaultValue("")]
		public string tag = string.Empty;
		/// <summary>
		/// The multipliers default to 1f and are written only when they differ exactly from 1f. For
		/// example, damageMultiplier 1.5 goes out under key 2, while 1.0 is left out and reads back
		/// as 1.0 from the initializer.
		/// </summary>
		[DefaultValue(1f)]
		public float damageMultiplier = 1f;
		[DefaultValue(1f)]
		public float effectTimeMultiplier = 1f;
		/// <summary>
		/// Both id arrays are written under keys 5 and 6 on every Write, with no emptiness check.
		/// Key 4 is not used by this type and would be skipped on read.
		/// </summary>
		public string[] overrideSpawnTroops_id = new string[0];
		public string[] troopSpawnPassiveEffects_id = new string[0];
		
		/// <summary>
		/// Resolved only while the cache is null, unlike the _IsPropertyDirty checks on single ids.
		/// Once built, later changes to overrideSpawnTroops_id are not reflected by this getter.
		/// </summary>
		private TroopTemplate[] _overrideSpawnTroops = null;
		[JsonFx.Json.JsonIgnore]
		public TroopTemplate[] overrideSpawnTroops
		{
			get {
			
				if(_overrideSpawnTroops == null)
				{
					// GetTroopsList turns the whole id array into templates in one call.
					_overrideSpawnTroops = GetDb< GameConfig>().GetTroopsList(overrideSpawnTroops_id);
				}
			
				return _overrideSpawnTroops;
			}
		}
		/// <summary>
		/// Same null-only caching as overrideSpawnTroops, resolved with GetEffectsList.
		/// </summary>
		private EffectTemplate[] _troopSpawnPassiveEffects = null;
		[JsonFx.Json.JsonIgnore]
		public EffectTemplate[] troopSpawnPassiveEffects
		{
			get {
			
				if(_troopSpawnPassiveEffects == null)
				{
					_troopSpawnPassiveEffects = GetDb< GameConfig>().GetEffectsList(troopSpawnPassiveEffects_id);
				}
			
				return _troopSpawnPassiveEffects;
			}
		}
		
		public CastModifier() { }
		public CastModifier(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 1: tag = _input.ReadString(); break;
				case 2: damageMultiplier = _input.ReadFloat(); break;
				case 3: effectTimeMultiplier = _input.ReadFloat(); break;
				// Keys jump from 3 to 5, so a key 4 in the stream falls to the default skip.
				case 5: overrideSpawnTroops_id = _input.ReadStrings(); break;
				case 6: troopSpawnPassiveEffects_id = _input.ReadStrings(); break;
				default: _input.Skip(); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if( !string.IsNullOrEmpty(tag) ) _output.Write(1u, tag);
			if( damageMultiplier != 1f ) _output.Write(2u, damageMultiplier);
			if( effectTimeMultiplier != 1f ) _output.Write(3u, effectTimeMultiplier);
			_output.Write(5u, overrideSpawnTroops_id);
			_output.Write(6u, troopSpawnPassiveEffects_id);
		}
	}
	///<summary>
	/// class: ChargeModifierTemplate
	///</summary>
	public class ChargeModifierTemplate: raksha.RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;
		/// <summary>
		/// Uses ReadIntZ and WriteZ rather than the plain integer calls. The read and write
		/// variants must stay paired, or the stored level decodes to a different number.
		/// </summary>
		[DefaultValue(0)]
		public int affectsLevel = 0;
		[DefaultValue(1f)]
		public float costMultiplier = 1f;
		/// <summary>
		/// Stays null unless key 5 is present. It is built by BuildingCharge.ReadAndCreate from the
		/// stream rather than read into an existing instance, and Write leaves it out while null.
		/// </summary>
		[DefaultValue(null)]
		public BuildingCharge chargeEffect = null;
		
		public ChargeModifierTemplate() { }
		public ChargeModifierTemplate(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2: affectsLevel = _input.ReadIntZ(); break;
				case 3: costMultiplier = _input.ReadFloat(); break;
				case 5: chargeEffect = BuildingCharge.ReadAndCreate(_input); break;
				default: _input.Skip(); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if( !string.IsNullOrEmpty(id) ) _output.Write(1u, id);
			if( affectsLevel != 0 ) _output.WriteZ(2u, affectsLevel);
			if( costMultiplier != 1f ) _output.Write(3u, costMultiplier);
			if( chargeEffect != null ) _output.Write(5u, chargeEffect);
		}
	}
	///<summary>
	/// class: ChestContentConfig
	///</summary>
	public class ChestContentConfig: raksha.RakshaItem
	{
		/// <summary>
		/// The seven string ids below each have a matching lazy UnityAsset property, while the two
		/// arrays are written whenever non-null.
		/// </summary>
		public ElementSpriteByType[] EnhanceElementAssets = new ElementSpriteByType[0];
		[DefaultValue("")]
		public string titanAsset_id = string.Empty;
		public ResourceAsset[] resourceAssets = new ResourceAsset[0];
		[DefaultValue("")]
		public string boostAsset_id = string.Empty;
		[DefaultValue("")]
		public string evolutionMaterialAsset_id = string.Empty;
		[DefaultValue("")]
		public string craftingResourceAsset_id = string.Empty;
		[DefaultValue("")]
		public string timeLimitedPerkResourceAsset_id = string.Empty;
		[DefaultValue("")]
		public string subscriptionRewardResourceAsset_id = string.Empty;
		[DefaultValue("")]
		public string titanGearRewardAsset_id = string.Empty;
		
		/// <summary>
		/// Each asset property in this class refreshes its cache through
		/// GetDb&lt;GameConfig&gt;().GetUnityAssetById when _IsPropertyDirty returns true for the
		/// cache and its id field.
		/// </summary>
		private UnityAsset _titanAsset = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset titanAsset
		{
			get {
				if(_IsPropertyDirty(_titanAsset, titanAsset_id))
				{
					_titanAsset = GetDb< GameConfig>().GetUnityAssetById(titanAsset_id);
				}
			
				return _titanAsset;
			}
		}
		private UnityAsset _boostAsset = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset boostAsset
		{
			get {
				if(_IsPropertyDirty(_boostAsset, boostAsset_id))
				{
					_boostAsset = GetDb< GameConfig>().GetUnityAssetById(boostAsset_id);
				}
			
				return _boostAsset;
			}
		}
		private UnityAsset _evolutionMaterialAsset = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset evolutionMaterialAsset
		{
			get {
				if(_IsPropertyDirty(_evolutionMaterialAsset, evolutionMaterialAsset_id))
				{
					_evolutionMaterialAsset = GetDb< GameConfig>().GetUnityAssetById(evolutionMaterialAsset_id);
				}
			
				return _evolutionMaterialAsset;
			}
		}
		private UnityAsset _craftingResourceAsset = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset craftingResourceAsset
		{
			get {
				if(_IsPropertyDirty(_craftingResourceAsset, craftingResourceAsset_id))
				{
					_craftingResourceAsset = GetDb< GameConfig>().GetUnityAssetById(craftingResourceAsset_id);
				}
			
				return _craftingResourceAsset;
			}
		}
		private UnityAsset _timeLimitedPerkResourceAsset = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset timeLimitedPerkResourceAsset
		{
			get {
				if(_IsPropertyDirty(_timeLimitedPerkResourceAsset, timeLimitedPerkResourceAsset_id))
				{
					_timeLimitedPerkResourceAsset = GetDb< GameConfig>().GetUnityAssetById(timeLimitedPerkResourceAsset_id);
				}
			
				return _timeLimitedPerkResourceAsset;
			}
		}
		private UnityAsset _subscriptionRewardResourceAsset = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset subscriptionRewardResourceAsset
		{
			get {
				if(_IsPropertyDirty(_subscriptionRewardResourceAsset, subscriptionRewardResourceAsset_id))
				{
					_subscriptionRewardResourceAsset = GetDb< GameConfig>().GetUnityAssetById(subscriptionRewardResourceAsset_id);
				}
			
				return _subscriptionRewardResourceAsset;
			}
		}
		private UnityAsset _titanGearRewardAsset = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset titanGearRewardAsset
		{
			get {
				if(_IsPropertyDirty(_titanGearRewardAsset, titanGearRewardAsset_id))
				{
					_titanGearRewardAsset = GetDb< GameConfig>().GetUnityAssetById(titanGearRewardAsset_id);
				}
			
				return _titanGearRewardAsset;
			}
		}
		
		public ChestContentConfig() { }
		public ChestContentConfig(raksha.RakshaRoot root): base(root) { }
		/// <summary>
		/// Keys 1 to 9 cover every field with no gaps.
		/// </summary>
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 1: EnhanceElementAssets = (ElementSpriteByType[])_input.ReadObjects(typeof(ElementSpriteByType)); break;
				case 2: titanAsset_id = _input.ReadString(); break;
				case 3: resourceAssets = (ResourceAsset[])_input.ReadObjects(typeof(ResourceAsset)); break;
				case 4: boostAsset_id = _input.ReadString(); break;
				case 5: evolutionMaterialAsset_id = _input.ReadString(); break;
				case 6: craftingResourceAsset_id = _input.ReadString(); break;
				case 7: timeLimitedPerkResourceAsset_id = _input.ReadString(); break;
				case 8: subscriptionRewardResourceAsset_id = _input.ReadString(); break;
				case 9: titanGearRewardAsset_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}
		
		/// <summary>
		/// Every field is optional. Strings are written when non-empty and arrays when non-null, so
		/// a freshly constructed instance writes only the two empty arrays.
		/// </summary>
		public override void Write(raksha.ProtoOutput _output) {
			if( EnhanceElementAssets != null ) _output.Write(1u, EnhanceElementAssets);
			if( !string.IsNullOrEmpty(titanAsset_id) ) _output.Write(2u, titanAsset_id);
			if( resourceAssets != null ) _output.Write(3u, resourceAssets);
			if( !string.IsNullOrEmpty(boostAsset_id) ) _output.Write(4u, boostAsset_id);
			if( !string.IsNullOrEmpty(evolutionMaterialAsset_id) ) _output.Write(5u, evolutionMaterialAsset_id);
			if( !string.IsNullOrEmpty(craftingResourceAsset_id) ) _output.Write(6u, craftingResourceAsset_id);
			if( !string.IsNullOrEmpty(timeLimitedPerkResourceAsset_id) ) _output.Write(7u, timeLimitedPerkResourceAsset_id);
			if( !string.IsNullOrEmpty(subscriptionRewardResourceAsset_id) ) _output.Write(8u, subscriptionRewardResourceAsset_id);
			if( !string.IsNullOrEmpty(titanGearRewardAsset_id) ) _output.Write(9u, titanGearRewardAsset_id);
		}
	}
	///<summary>
	/// class: ChestDropRateTemplate
	///</summary>
	public class ChestDropRateTemplate: raksha.RakshaItem
	{
		/// <summary>
		/// ClientChestTemplate.dropRate finds this record by id through GetChestDropRateById.
		/// </summary>
		[DefaultValue("")]
		public string id = string.Empty;
		public DropRate[] rates = new DropRate[0];
		
		public ChestDropRateTemplate() { }
		public ChestDropRateTemplate(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2: rates = (DropRate[])_input.ReadObjects(typeof(DropRate)); break;
				default: _input.Skip(); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if( !string.IsNullOrEmpty(id) ) _output.Write(1u, id);
			if( rates != null ) _output.Write(2u, rates);
		}
	}
	///<summary>
	/// class: ClientChestTemplate
	///</summary>
	public class ClientChestTemplate: raksha.RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;
		[DefaultValue("")]
		public string icon_id = string.Empty;
		/// <summary>
		/// name and descr are compared with string.Empty rather than IsNullOrEmpty, so Write
		/// includes them whenever they are not equal to the empty string.
		/// </summary>
		[DefaultValue("")]
		public string name = string.Empty;
		[DefaultValue("")]
		public string descr = string.Empty;
		/// <summary>
		/// A plain string with no resolving property, unlike the *_id fields.
		/// </summary>
		[DefaultValue("")]
		public string chest = string.Empty;
		[DefaultValue("")]
		public string uiImage_id = string.Empty;
		/// <summary>
		/// Travels as an unsigned integer. Write casts it to uint and omits Common, and ReadKey
		/// casts the uint back, so a missing key 7 yields Common.
		/// </summary>
		[DefaultValue(ChestFrequency.Common)]
		public ChestFrequency chestFrequency = ChestFrequency.Common;
		[DefaultValue("")]
		public string prefab_id = string.Empty;
		[DefaultValue("")]
		public string displayRequirement_id = string.Empty;
		[DefaultValue("")]
		public string customChestDialogBackground_id = string.Empty;
		[DefaultValue("")]
		public string dropRate_id = string.Empty;
		
		private UnityAsset _icon = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset icon
		{
			get {
				if(_IsPropertyDirty(_icon, icon_id))
				{
					_icon = GetDb< GameConfig>().GetUnityAssetById(icon_id);
				}
			
				return _icon;
			}
		}
		/// <summary>
		/// Resolves through GetScalingSpriteById rather than the UnityAsset lookup used by the
		/// other properties.
		/// </summary>
		private ScalingSprite _uiImage = null;
		[JsonFx.Json.JsonIgnore]
		public ScalingSprite uiImage
		{
			get {
				if(_IsPropertyDirty(_uiImage, uiImage_id))
				{
					_uiImage = GetDb< GameConfig>().GetScalingSpriteById(uiImage_id);
				}
			
				return _uiImage;
			}
		}
		private UnityAsset _prefab = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset prefab
		{
			get {
				if(_IsPropertyDirty(_prefab, prefab_id))
				{
					_prefab = GetDb< GameConfig>().GetUnityAssetById(prefab_id);
				}
			
				return _prefab;
			}
		}
		/// <summary>
		/// Resolved with GetRequirementById and cached under the same _IsPropertyDirty rule.
		/// </summary>
		private RequirementTemplate _displayRequirement = null;
		[JsonFx.Json.JsonIgnore]
		public RequirementTemplate displayRequirement
		{
			get {
				if(_IsPropertyDirty(_displayRequirement, displayRequirement_id))
				{
					_displayRequirement = GetDb< GameConfig>().GetRequirementById(displayRequirement_id);
				}
			
				return _displayRequirement;
			}
		}
		private UnityAsset _customChestDialogBackground = null;
		[JsonFx.Json.JsonIgnore]
		public UnityAsset customChestDialogBackground
		{
			get {
				if(_IsPropertyDirty(_customChestDialogBackground, customChestDialogBackground_id))
				{
					_customChestDialogBackground = GetDb< GameConfig>().GetUnityAssetById(customChestDialogBackground_id);
				}
			
				return _customChestDialogBackground;
			}
		}
		/// <summary>
		/// Links to a ChestDropRateTemplate by dropRate_id, resolved with GetChestDropRateById.
		/// </summary>
		private ChestDropRateTemplate _dropRate = null;
		[JsonFx.Json.JsonIgnore]
		public ChestDropRateTemplate dropRate
		{
			get {
				if(_IsPropertyDirty(_dropRate, dropRate_id))
				{
					_dropRate = GetDb< GameConfig>().GetChestDropRateById(dropRate_id);
				}
			
				return _dropRate;
			}
		}
		
		public ClientChestTemplate() { }
		public ClientChestTemplate(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2: icon_id = _input.ReadString(); break;
				case 3: name = _input.ReadString(); break;
				case 4: descr = _input.ReadString(); break;
				case 5: chest = _input.ReadString(); break;
				case 6: uiImage_id = _input.ReadString(); break;
				case 7: chestFrequency = (ChestFrequency)_input.ReadUint(); break;
				case 8: prefab_id = _input.ReadString(); break;
				case 9: displayRequirement_id = _input.ReadString(); break;
				case 10: customChestDialogBackground_id = _input.ReadString(); break;
				case 11: dropRate_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if( !string.IsNullOrEmpty(id) ) _output.Write(1u, id);
			if( !string.IsNullOrEmpty(icon_id) ) _output.Write(2u, icon_id);
			if( name != string.Empty ) _output.Write(3u, name);
			if( descr != string.Empty ) _output.Write(4u, descr);
			if( !string.IsNullOrEmpty(chest) ) _output.Write(5u, chest);
			if( !string.IsNullOrEmpty(uiImage_id) ) _output.Write(6u, uiImage_id);
			if( chestFrequency != ChestFrequency.Common ) _output.Write(7u, (uint)chestFrequency);
			if( !string.IsNullOrEmpty(prefab_id) ) _output.Write(8u, prefab_id);
			if( !string.IsNullOrEmpty(displayRequirement_id) ) _output.Write(9u, displayRequirement_id);
			if( !string.IsNullOrEmpty(customChestDialogBackground_id) ) _output.Write(10u, customChestDialogBackground_id);
			if( !string.IsNullOrEmpty(dropRate_id) ) _output.Write(11u, dropRate_id);
		}
	}
	///<summary>
	/// class: ClientContext
	///</summary>
	public class ClientContext: raksha.RakshaItem, raksha.DerivedRakshaItem
	{
		
		/// <summary>
		/// Base of the client-context variants. It has no fields of its own and its Write emits
		/// nothing, so a plain ClientContext is an empty item.
		/// </summary>
		public ClientContext() { }
		public ClientContext(raksha.RakshaRoot root): base(root) { }
		/// <summary>
		/// For each variant key (1, 2 and 4 to 11, with 3 unused), the nested body is read into
		/// this same object, so the body's keys reach this object's ReadKey override. Other keys
		/// are skipped.
		/// </summary>
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			switch (_key) {
				case 1: _input.ReadObject(this); break;
				case 2: _input.ReadObject(this); break;
				case 4: _input.ReadObject(this); break;
				case 5: _input.ReadObject(this); break;
				case 6: _input.ReadObject(this); break;
				case 7: _input.ReadObject(this); break;
				case 8: _input.ReadObject(this); break;
				case 9: _input.ReadObject(this); break;
				case 10: _input.ReadObject(this); break;
				case 11: _input.ReadObject(this); break;
				default: _input.Skip(); break;
			}
		}
		/// <summary>
		/// Builds the right subclass from a stream in which each variant writes itself under its
		/// own key.
		/// </summary>
		public static ClientContext ReadAndCreate(raksha.ProtoInput _input) {
			// Marks where the item starts so the stream can be rewound after the scan for a
			// variant key.
			raksha.ProtoInput.CheckpointItem checkpoint = _input.StartCheckPoint();
			
			ClientContext clientContext = null;
			// Reads field headers until one names a known variant, skipping non-matching fields
			// whole. For example, if key 5 comes first, an InBattleContext is created and the loop
			// stops at once.
			while (clientContext == null) {
				int field = _input.ReadFieldHeader();
				// A header of 0 ends the scan with no variant found.
				if (field == 0) break;
				switch (field) {
					case 1: clientContext = new MyCanvasContext(); break;
					case 2: clientContext = new InShopContext(); break;
					case 4: clientContext = new DialogTypeContext(); break;
					case 5: clientContext = new InBattleContext(); break;
					case 6: clientContext = new PreWorldLoadContext(); break;
					case 7: clientContext = new AllianceMapContext(); break;
					case 8: clientContext = new WarMapContext(); break;
					case 9: clientContext = new WorldMapContext(); break;
					case 10: clientContext = new EnhanceTitanContext(); break;
					case 11: clientContext = new CampaignMapContext(); break;
					default: _input.Skip(); break;
				}
			}
			// With no variant key present, the result is a plain ClientContext.
			if (clientContext == null) clientContext = new ClientContext();
			// Rewinding lets the chosen instance read every field from the start, including the
			// variant key consumed during the scan. Tracing key 5: InBattleContext.ReadKey(5) sets
			// _rwself, reads the body so keys 1 and 2 fill inBattleStage and draggingDeploy, and
			// then clears _rwself.
			_input.RestoreCheckpoint(checkpoint); _input.ReadObject(clientContext);
			
			return clientContext;
		}
		
		/// <summary>
		/// Writes nothing. Each subclass calls it first and then writes its own envelope key.
		/// </summary>
		public override void Write(raksha.ProtoOutput _output) {
		}
	}
	///<summary>
	/// class: WarMapContext
	///</summary>
	public class WarMapContext: ClientContext
	{
		/// <summary>
		/// True only while this object reads or writes its own nested body, so ReadKey and Write
		/// can tell the outer item from the body under key 8.
		/// </summary>
		private bool _rwself = false;
		
		public WarMapContext() { }
		public WarMapContext(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			// WarMapContext has no fields, so every key inside its body is skipped.
			if (_rwself) switch (_key) {
				default: _input.Skip(); break;
			} else switch (_key) {
				// The flag is set around the nested read so the body's keys go to the branch
				// above, then cleared so the next outer read starts in the envelope branch again.
				case 8: _rwself = true; _input.ReadObject(this); _rwself = false; break;
				default: base.ReadKey(_key, _input); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if (!_rwself) {
				base.Write(_output);
				// Writing this object as a nested value under key 8 re-enters Write with _rwself
				// set. The empty body still marks the item as a WarMapContext for ReadAndCreate.
				_rwself = true; _output.Write(8u, this); _rwself = false;
			} else {
			}
		}
	}
	///<summary>
	/// class: InBattleContext
	///</summary>
	public class InBattleContext: ClientContext
	{
		/// <summary>
		/// Both enums travel as uint and are written only when they differ from the initializers
		/// shown, so a missing key reads back as NotStarted or AnyDraggingState.
		/// </summary>
		[DefaultValue(BattleDirectorStage.NotStarted)]
		public BattleDirectorStage inBattleStage = BattleDirectorStage.NotStarted;
		[DefaultValue(BattleDraggingState.AnyDraggingState)]
		public BattleDraggingState draggingDeploy = BattleDraggingState.AnyDraggingState;
		
		/// <summary>
		/// Same re-entry flag as the other contexts; here the envelope key is 5.
		/// </summary>
		private bool _rwself = false;
		
		public InBattleContext() { }
		public InBattleContext(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			if (_rwself) switch (_key) {
				case 1: inBattleStage = (BattleDirectorStage)_input.ReadUint(); break;
				case 2: draggingDeploy = (BattleDraggingState)_input.ReadUint(); break;
				default: _input.Skip(); break;
			} else switch (_key) {
				// Keys 1 and 2 inside the body are read only in the _rwself branch, which keeps
				// them apart from the outer ClientContext keys 1 and 2.
				case 5: _rwself = true; _input.ReadObject(this); _rwself = false; break;
				default: base.ReadKey(_key, _input); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if (!_rwself) {
				base.Write(_output);
				// In the outer write, base adds nothing, then the object nests itself under key 5,
				// and the inner call takes the else branch to emit keys 1 and 2.
				_rwself = true; _output.Write(5u, this); _rwself = false;
			} else {
				if( inBattleStage != BattleDirectorStage.NotStarted ) _output.Write(1u, (uint)inBattleStage);
				if( draggingDeploy != BattleDraggingState.AnyDraggingState ) _output.Write(2u, (uint)draggingDeploy);
			}
		}
	}
	///<summary>
	/// class: InShopContext
	///</summary>
	public class InShopContext: ClientContext
	{
		[DefaultValue("")]
		public string inShopCategory_id = string.Empty;
		
		/// <summary>
		/// Cache for the shop category, resolved with GetShopCategoryById when _IsPropertyDirty
		/// returns true for it and inShopCategory_id.
		/// </summary>
		private ShopCategory _inShopCategory = null;
		[JsonFx.Json.JsonIgnore]
		public ShopCategory inShopCategory
		{
			get {
				if(_IsPropertyDirty(_inShopCategory, inShopCategory_id))
				{
					_inShopCategory = GetDb< GameConfig>().GetShopCategoryById(inShopCategory_id);
				}
			
				return _inShopCategory;
			}
		}
		
		/// <summary>
		/// Re-entry flag for the body nested under envelope key 2.
		/// </summary>
		private bool _rwself = false;
		
		public InShopContext() { }
		public InShopContext(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			if (_rwself) switch (_key) {
				// Key 1 here belongs to the nested body, not to ClientContext's variant key 1; the
				// _rwself branch keeps the two numbering spaces apart.
				case 1: inShopCategory_id = _input.ReadString(); break;
				default: _input.Skip(); break;
			} else switch (_key) {
				case 2: _rwself = true; _input.ReadObject(this); _rwself = false; break;
				default: base.ReadKey(_key, _input); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if (!_rwself) {
				base.Write(_output);
				// The envelope key 2 matches the case in ReadAndCreate that creates an
				// InShopContext.
				_rwself = true; _output.Write(2u, this); _rwself = false;
			} else {
				if( !string.IsNullOrEmpty(inShopCategory_id) ) _output.Write(1u, inShopCategory_id);
			}
		}
	}
	///<summary>
	/// class: DialogTypeContext
	///</summary>
	public class DialogTypeContext: ClientContext
	{
		[DefaultValue("")]
		public string dialogClass = string.Empty;
		[DefaultValue("")]
		public string content = string.Empty;
		
		/// <summary>
		/// Re-entry flag for the body nested under envelope key 4.
		/// </summary>
		private bool _rwself = false;
		
		public DialogTypeContext() { }
		public DialogTypeContext(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			if (_rwself) switch (_key) {
				// Inside the body, keys 1 and 2 carry dialogClass and content, even though the
				// same numbers outside the body select other variants.
				case 1: dialogClass = _input.ReadString(); break;
				case 2: content = _input.ReadString(); break;
				default: _input.Skip(); break;
			} else switch (_key) {
				case 4: _rwself = true; _input.ReadObject(this); _rwself = false; break;
				default: base.ReadKey(_key, _input); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if (!_rwself) {
				base.Write(_output);
				// Both strings are written in the nested call only when non-empty, so an empty
				// DialogTypeContext still writes key 4 with an empty body.
				_rwself = true; _output.Write(4u, this); _rwself = false;
			} else {
				if( !string.IsNullOrEmpty(dialogClass) ) _output.Write(1u, dialogClass);
				if( !string.IsNullOrEmpty(content) ) _output.Write(2u, content);
			}
		}
	}
	///<summary>
	/// class: WorldMapContext
	///</summary>
	public class WorldMapContext: ClientContext
	{
		/// <summary>
		/// Like WarMapContext, it carries no fields, and key 9 alone marks the variant.
		/// </summary>
		private bool _rwself = false;
		
		public WorldMapContext() { }
		public WorldMapContext(raksha.RakshaRoot root): base(root) { }
		protected override void ReadKey(int _key, raksha.ProtoInput _input) {
			if (_rwself) switch (_key) {
				default: _input.Skip(); break;
			} else switch (_key) {
				// The nested body is read only to consume it, since the branch above skips every
				// key.
				case 9: _rwself = true; _input.ReadObject(this); _rwself = false; break;
				default: base.ReadKey(_key, _input); break;
			}
		}
		
		public override void Write(raksha.ProtoOutput _output) {
			if (!_rwself) {
				base.Write(_output);
				// Writes key 9 with an empty body so ReadAndCreate can recreate a WorldMapContext.
				_rwself = true; _output.Write(9u, this); _rwself = false;
			} else {
			}
		}
	}
}
