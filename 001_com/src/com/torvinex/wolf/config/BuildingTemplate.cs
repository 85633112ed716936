/*
 * Holds one building's configuration and moves it to and from a key-numbered binary stream. Plain
 * fields carry the values, and fields ending in _id carry string keys. The [JsonIgnore] properties
 * turn those keys into config objects by asking GetDb<GameConfig>() on first use, then cache the
 * result in the matching private field. ReadKey and Write use the same key numbers, and Write
 * skips most fields that still hold their initial value, so a reader that never sees a key keeps
 * the initializer. The inherited EntityTemplate fields travel as a nested message under key 2,
 * routed through the _wbase flag.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
using UnityEngine;

namespace com.torvinex.wolf.config
{
	public class BuildingTemplate : EntityTemplate
	{
		public string id = string.Empty;
		[DefaultValue("")]
		public string shopCategory_id = string.Empty;
		[DefaultValue(0)]
		public int defensiveValue;
		[DefaultValue(0)]
		public int width;
		[DefaultValue(0)]
		public int height;
		[DefaultValue("")]
		public string uiImage_id = string.Empty;
		[DefaultValue("")]
		public string providesTroop_id = string.Empty;
		[DefaultValue(0)]
		public int goldStorage;
		[DefaultValue(ResourceType.NA)]
		public ResourceType productionResource;
		[DefaultValue(0.0f)]
		public float productionResourcePerSec;
		[DefaultValue(0)]
		public int productionResourceCap;
		[DefaultValue(0)]
		public int maxTitanLevel;
		public string[] sprites_id = new string[0];
		/// <summary>
		/// The -1 initializer matches both the DefaultValue attribute and the test in Write, so an
		/// unset depth offset is never written and reads back as -1.
		/// </summary>
		[DefaultValue(-1.0f)]
		public float depthOffset = -1;
		[DefaultValue(0.0f)]
		public float turningSpeed;
		[DefaultValue(0.0f)]
		public float defensivePower;
		[DefaultValue("")]
		public string banner_id = string.Empty;
		/// <summary>
		/// Starts at 1, not 0. Write compares against 1, so a template needing exactly one builder
		/// omits key 27 and a reader keeps this initializer.
		/// </summary>
		[DefaultValue(1)]
		public uint requiresBuilder = 1;
		[DefaultValue(0)]
		public uint providesBuilder;
		[DefaultValue(0)]
		public int mana;
		/// <summary>
		/// "default" is not empty, so Write's IsNullOrEmpty test still emits this initial value
		/// under key 29.
		/// </summary>
		[DefaultValue("default")]
		public string fxGroup_id = "default";
		public BuildingCharge[] charges = new BuildingCharge[0];
		[DefaultValue(BuildingType.UndefinedBuildingType)]
		public BuildingType type;
		[DefaultValue(0.0f)]
		public float titanBattleTroopChargeTime;
		[DefaultValue(0.0f)]
		public float portraitZoom;
		[DefaultValue(0.0f)]
		public float portraitYOffset;
		public string[] mithrilUpgradeData_id = new string[0];
		[DefaultValue("")]
		public string tapEffect_id = string.Empty;
		public string[] connectsToUpgradePaths_id = new string[0];
		[DefaultValue(1.0f)]
		public float scale = 1;
		[DefaultValue(0)]
		public int connectionLevel;
		[DefaultValue("")]
		public string craftingFolderFilter_id = string.Empty;
		[DefaultValue(false)]
		public bool addFountainDefenceView;
		[DefaultValue(0.0f)]
		public float xOffset;
		[DefaultValue(0.0f)]
		public float yOffset;
		[DefaultValue(false)]
		public bool addBeaconDefenceView;
		
		public BuildingTemplate() : base()
		{
		}
		
		public BuildingTemplate(RakshaRoot root) : base(root)
		{
		}
		
		[JsonIgnore]
		public ShopCategory shopCategory
		{
			get
			{
				// The lookup runs only when _IsPropertyDirty returns true for the cached object
				// and the current id; otherwise the earlier result is returned. The other
				// single-object properties below follow the same pattern.
				if (_IsPropertyDirty(_shopCategory, shopCategory_id))
				{
					_shopCategory = GetDb<GameConfig>().GetShopCategoryById(shopCategory_id);
				}
				return _shopCategory;
			}
		}
		
		[JsonIgnore]
		public ScalingSprite uiImage
		{
			get
			{
				if (_IsPropertyDirty(_uiImage, uiImage_id))
				{
					_uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
				}
				return _uiImage;
			}
		}
		
		[JsonIgnore]
		public TroopTemplate providesTroop
		{
			get
			{
				if (_IsPropertyDirty(_providesTroop, providesTroop_id))
				{
					_providesTroop = GetDb<GameConfig>().GetTroopById(providesTroop_id);
				}
				return _providesTroop;
			}
		}
		
		[JsonIgnore]
		public UnityAsset[] sprites
		{
			get
			{
				// List-valued properties check only for a null cache, so sprites_id is resolved
				// once on first read and later changes to sprites_id are not seen by this getter.
				// mithrilUpgradeData and connectsToUpgradePaths work the same way.
				if (_sprites == null)
				{
					_sprites = GetDb<GameConfig>().GetUnityAssetsList(sprites_id);
				}
				return _sprites;
			}
		}
		
		[JsonIgnore]
		public BannerTemplate banner
		{
			get
			{
				if (_IsPropertyDirty(_banner, banner_id))
				{
					_banner = GetDb<GameConfig>().GetBannerById(banner_id);
				}
				return _banner;
			}
		}
		
		[JsonIgnore]
		public BuildingFxGroup fxGroup
		{
			get
			{
				if (_IsPropertyDirty(_fxGroup, fxGroup_id))
				{
					_fxGroup = GetDb<GameConfig>().GetBuildingFxById(fxGroup_id);
				}
				return _fxGroup;
			}
		}
		
		[JsonIgnore]
		public MithrilUpgradeData[] mithrilUpgradeData
		{
			get
			{
				if (_mithrilUpgradeData == null)
				{
					_mithrilUpgradeData = GetDb<GameConfig>().GetMithrilUpgradeDataList(mithrilUpgradeData_id);
				}
				return _mithrilUpgradeData;
			}
		}
		
		[JsonIgnore]
		public UnityAsset tapEffect
		{
			get
			{
				if (_IsPropertyDirty(_tapEffect, tapEffect_id))
				{
					_tapEffect = GetDb<GameConfig>().GetUnityAssetById(tapEffect_id);
				}
				return _tapEffect;
			}
		}
		
		[JsonIgnore]
		public UpgradePath[] connectsToUpgradePaths
		{
			get
			{
				if (_connectsToUpgradePaths == null)
				{
					_connectsToUpgradePaths = GetDb<GameConfig>().GetUpgradePathsList(connectsToUpgradePaths_id);
				}
				return _connectsToUpgradePaths;
			}
		}
		
		[JsonIgnore]
		public CraftingFolderFilter craftingFolderFilter
		{
			get
			{
				if (_IsPropertyDirty(_craftingFolderFilter, craftingFolderFilter_id))
				{
					_craftingFolderFilter = GetDb<GameConfig>().GetCraftingFolderFilterById(craftingFolderFilter_id);
				}
				return _craftingFolderFilter;
			}
		}
		
		private ShopCategory _shopCategory;
		
		private ScalingSprite _uiImage;
		
		private TroopTemplate _providesTroop;
		
		private UnityAsset[] _sprites;
		
		private BannerTemplate _banner;
		
		private BuildingFxGroup _fxGroup;
		
		private MithrilUpgradeData[] _mithrilUpgradeData;
		
		private UnityAsset _tapEffect;
		
		private UpgradePath[] _connectsToUpgradePaths;
		
		private CraftingFolderFilter _craftingFolderFilter;
		
		/// <summary>
		/// True only while the inherited fields are being read or written as the nested message
		/// under key 2. While it is set, ReadKey and Write fall through to the EntityTemplate
		/// versions.
		/// </summary>
		private bool _wbase;
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// While the flag is set, each key belongs to the nested base-class message, so it goes
			// to base.ReadKey instead of the switch below.
			if (_wbase)
			{
				base.ReadKey(_key, _input);
			}
			else
			{
				switch (_key)
				{
					case 1: {
						id = _input.ReadString();
						break; }
					case 2: {
						// ReadObject(this) reads the nested message into this same instance.
						// Setting the flag first sends any ReadKey calls made during that read to
						// the base class, and clearing it afterwards restores the building's own
						// keys.
						_wbase = true;
						_input.ReadObject(this);
						_wbase = false;
						break; }
					case 3: {
						// Each int key read here with ReadIntZ is written with WriteZ in Write.
						defensiveValue = _input.ReadIntZ();
						break; }
					case 4: {
						width = _input.ReadIntZ();
						break; }
					case 5: {
						height = _input.ReadIntZ();
						break; }
					case 7: {
						goldStorage = _input.ReadIntZ();
						break; }
					case 11: {
						mana = _input.ReadIntZ();
						break; }
					case 13: {
						shopCategory_id = _input.ReadString();
						break; }
					case 14: {
						uiImage_id = _input.ReadString();
						break; }
					case 16: {
						providesTroop_id = _input.ReadString();
						break; }
					case 18: {
						// Enums travel as their uint value and are cast back without a range
						// check, so a number with no matching member becomes an unnamed
						// ResourceType value.
						productionResource = (ResourceType) _input.ReadUint();
						break; }
					case 19: {
						productionResourcePerSec = _input.ReadFloat();
						break; }
					case 20: {
						productionResourceCap = _input.ReadIntZ();
						break; }
					case 21: {
						maxTitanLevel = _input.ReadIntZ();
						break; }
					case 22: {
						sprites_id = _input.ReadStrings();
						break; }
					case 23: {
						depthOffset = _input.ReadFloat();
						break; }
					case 24: {
						turningSpeed = _input.ReadFloat();
						break; }
					case 25: {
						defensivePower = _input.ReadFloat();
						break; }
					case 26: {
						banner_id = _input.ReadString();
						break; }
					case 27: {
						requiresBuilder = _input.ReadUint();
						break; }
					case 28: {
						providesBuilder = _input.ReadUint();
						break; }
					case 29: {
						fxGroup_id = _input.ReadString();
						break; }
					case 30: {
						// Each element is built through BuildingCharge.ReadAndCreate, which is
						// passed as the factory, and the result is cast to BuildingCharge[].
						charges = (BuildingCharge[]) _input.ReadObjects(typeof(BuildingCharge), BuildingCharge.ReadAndCreate);
						break; }
					case 32: {
						type = (BuildingType) _input.ReadUint();
						break; }
					case 33: {
						titanBattleTroopChargeTime = _input.ReadFloat();
						break; }
					case 34: {
						portraitZoom = _input.ReadFloat();
						break; }
					case 35: {
						portraitYOffset = _input.ReadFloat();
						break; }
					case 36: {
						mithrilUpgradeData_id = _input.ReadStrings();
						break; }
					case 37: {
						tapEffect_id = _input.ReadString();
						break; }
					case 38: {
						connectsToUpgradePaths_id = _input.ReadStrings();
						break; }
					case 39: {
						connectionLevel = _input.ReadIntZ();
						break; }
					case 40: {
						craftingFolderFilter_id = _input.ReadString();
						break; }
					case 41: {
						scale = _input.ReadFloat();
						break; }
					case 42: {
						addFountainDefenceView = _input.ReadBool();
						break; }
					case 43: {
						xOffset = _input.ReadFloat();
						break; }
					case 44: {
						yOffset = _input.ReadFloat();
						break; }
					case 45: {
						addBeaconDefenceView = _input.ReadBool();
						break; }
					// Keys with no case, such as 6, 8 or 31, are skipped so the rest of the stream
					// can still be read.
					default: {
						_input.Skip();
						break; }
				}
			}
		}
		
		/// <summary>
		/// Writes key 1 unconditionally, then the nested base message, then each remaining field in
		/// ascending key order, mostly only when it differs from its initializer.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (_wbase)
			{
				base.Write(_output);
				return;
			}
			// id is always written, even when it is empty.
			_output.Write(1u, id);
			// With the flag set, a Write call made on this object while key 2 is being emitted
			// goes to base.Write, so only inherited fields land in the nested message. The flag is
			// cleared before the building's own fields follow.
			_wbase = true;
			_output.Write(2u, this);
			_wbase = false;
			if (defensiveValue != 0)
			{
				_output.WriteZ(3u, defensiveValue);
			}
			if (width != 0)
			{
				_output.WriteZ(4u, width);
			}
			if (height != 0)
			{
				_output.WriteZ(5u, height);
			}
			if (goldStorage != 0)
			{
				_output.WriteZ(7u, goldStorage);
			}
			if (mana != 0)
			{
				_output.WriteZ(11u, mana);
			}
			if (!string.IsNullOrEmpty(shopCategory_id))
			{
				_output.Write(13u, shopCategory_id);
			}
			if (!string.IsNullOrEmpty(uiImage_id))
			{
				_output.Write(14u, uiImage_id);
			}
			if (!string.IsNullOrEmpty(providesTroop_id))
			{
				_output.Write(16u, providesTroop_id);
			}
			if (productionResource != ResourceType.NA)
			{
				_output.Write(18u, (uint) productionResource);
			}
			if (productionResourcePerSec != 0.0f)
			{
				_output.Write(19u, productionResourcePerSec);
			}
			if (productionResourceCap != 0)
			{
				_output.WriteZ(20u, productionResourceCap);
			}
			if (maxTitanLevel != 0)
			{
				_output.WriteZ(21u, maxTitanLevel);
			}
			// Written with no null or empty check, unlike the scalar fields, so key 22 appears
			// even for an empty array. Keys 36 and 38 below work the same way.
			_output.Write(22u, sprites_id);
			if (depthOffset != -1)
			{
				_output.Write(23u, depthOffset);
			}
			if (turningSpeed != 0.0f)
			{
				_output.Write(24u, turningSpeed);
			}
			if (defensivePower != 0.0f)
			{
				_output.Write(25u, defensivePower);
			}
			if (!string.IsNullOrEmpty(banner_id))
			{
				_output.Write(26u, banner_id);
			}
			// Example: a requiresBuilder of 1 is skipped, while 0 or 2 writes key 27.
			if (requiresBuilder != 1)
			{
				_output.Write(27u, requiresBuilder);
			}
			if (providesBuilder != 0)
			{
				_output.Write(28u, providesBuilder);
			}
			if (!string.IsNullOrEmpty(fxGroup_id))
			{
				_output.Write(29u, fxGroup_id);
			}
			// Only null is tested, so an empty charges array is still written under key 30.
			if (charges != null)
			{
				_output.Write(30u, charges);
			}
			if (type != BuildingType.UndefinedBuildingType)
			{
				_output.Write(32u, (uint) type);
			}
			if (titanBattleTroopChargeTime != 0.0f)
			{
				_output.Write(33u, titanBattleTroopChargeTime);
			}
			if (portraitZoom != 0.0f)
			{
				_output.Write(34u, portraitZoom);
			}
			if (portraitYOffset != 0.0f)
			{
				_output.Write(35u, portraitYOffset);
			}
			_output.Write(36u, mithrilUpgradeData_id);
			if (!string.IsNullOrEmpty(tapEffect_id))
			{
				_output.Write(37u, tapEffect_id);
			}
			_output.Write(38u, connectsToUpgradePaths_id);
			if (connectionLevel != 0)
			{
				_output.WriteZ(39u, connectionLevel);
			}
			if (!string.IsNullOrEmpty(craftingFolderFilter_id))
			{
				_output.Write(40u, craftingFolderFilter_id);
			}
			// scale is compared with its initializer 1, so a scale of 1 is omitted and reads back
			// as 1.
			if (scale != 1)
			{
				_output.Write(41u, scale);
			}
			if (addFountainDefenceView != false)
			{
				_output.Write(42u, addFountainDefenceView);
			}
			if (xOffset != 0.0f)
			{
				_output.Write(43u, xOffset);
			}
			if (yOffset != 0.0f)
			{
				_output.Write(44u, yOffset);
			}
			if (addBeaconDefenceView != false)
			{
				_output.Write(45u, addBeaconDefenceView);
			}
		}
	}
}
