/*
 * Defines serializable config records, each a RakshaItem that fills its public fields from
 * numbered keys in ReadKey and writes them back under the same numbers in Write. String fields
 * ending in _id hold references to other records or assets. A JsonIgnore property beside each one
 * resolves it on first read through GetDb<GameConfig>() and caches the result in a private field.
 * Some records nest arrays of others: collection points hold badges, gear templates hold effect
 * modifiers, mastery paths hold stars, and suppression configs hold per-rarity entries. Reading
 * and writing only meet through the key numbers, so the two switch blocks of a class must stay
 * aligned.
 */
using System.Linq;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
  /// <summary>
  /// Holds a theme kind, a loading screen asset reference and a colour string, stored under keys 1,
  /// 2 and 3.
  /// </summary>
  public class TimedThemeGameConfig  : RakshaItem
  {
    [DefaultValue(TimedThemeType.Halloween)]
    public TimedThemeType themeType = TimedThemeType.Halloween;
    /// <summary>
    /// Cache for the asset resolved from loadingScreen_id; only the loadingScreen getter assigns
    /// it.
    /// </summary>
    UnityAsset _loadingScreen;
    [DefaultValue("")]
    public string loadingScreen_id = string.Empty;
    [JsonIgnore]
    public UnityAsset loadingScreen
    {
      get
      {
        // Looks the asset up again only when _IsPropertyDirty flags the cache for the current id;
        // otherwise the cached object is returned as is.
        if(_IsPropertyDirty(_loadingScreen, loadingScreen_id))
          _loadingScreen = GetDb<GameConfig>().GetUnityAssetById(loadingScreen_id);
        return _loadingScreen;
      }
    }

    /// <summary>
    /// The literal "ffffffff" appears three times: in the attribute, in the initializer and in the
    /// comparison in Write. All three must change together, or a default value will be written out
    /// or lost on reload.
    /// </summary>
    [DefaultValue("ffffffff")]
    public string upgradeFurnitureBGColour = "ffffffff";


    public TimedThemeGameConfig() : base() {}
    public TimedThemeGameConfig(RakshaRoot root) : base(root) {}
    /// <summary>
    /// Handles one key per call. Unknown keys are skipped, so a stream carrying extra keys still
    /// loads and leaves the fields it does not recognise untouched.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          // The raw uint is cast straight to the enum with no range check, so an undefined number
          // still becomes a TimedThemeType value.
          themeType = (TimedThemeType)_input.ReadUint();
          break;
        case 2: 
          loadingScreen_id = _input.ReadString();
          break;
        case 3: 
          upgradeFurnitureBGColour = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    /// <summary>
    /// Omits any field that still equals its initializer. A key left out is never read back, so the
    /// initializer value survives the round trip.
    /// </summary>
    public override void Write(ProtoOutput _output)
    {
      // Halloween is the initializer value, so it is never written; the reader restores it by
      // leaving themeType alone.
      if(themeType != TimedThemeType.Halloween)
      {
        _output.Write(1, (uint)themeType);
      }
      if(!string.IsNullOrEmpty(loadingScreen_id))
      {
        _output.Write(2, loadingScreen_id);
      }
      // The comparison is ordinal. "FFFFFFFF" differs from the default string, so it is written
      // under key 3, while "ffffffff" is not.
      if(upgradeFurnitureBGColour != "ffffffff")
      {
        _output.Write(3, upgradeFurnitureBGColour);
      }
    }
  }

  /// <summary>
  /// Pairs an id with a shop chest reference and an array of EnvironmentInt values read under key
  /// 3.
  /// </summary>
  public class TimeLockedChestTemplate  : RakshaItem
  {
    /// <summary>
    /// Cache for the chest resolved from chest_id through GetShopChestById.
    /// </summary>
    ShopChestItem _chest;
    [DefaultValue("")]
    public string id = string.Empty;
    [DefaultValue("")]
    public string chest_id = string.Empty;
    [JsonIgnore]
    public ShopChestItem chest
    {
      get
      {
        if(_IsPropertyDirty(_chest, chest_id))
          _chest = GetDb<GameConfig>().GetShopChestById(chest_id);
        return _chest;
      }
    }

    /// <summary>
    /// Starts as an empty array rather than null, so code reading an instance that never received
    /// key 3 can iterate it safely.
    /// </summary>
    public EnvironmentInt[] canBuyEveryPeriod = new EnvironmentInt[0];

    public TimeLockedChestTemplate() : base() {}
    public TimeLockedChestTemplate(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          id = _input.ReadString();
          break;
        case 2: 
          chest_id = _input.ReadString();
          break;
        case 3: 
          // Replaces the whole array with the objects read for key 3 rather than appending to the
          // previous contents.
          canBuyEveryPeriod = (EnvironmentInt[])_input.ReadObjects(typeof(EnvironmentInt));
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(id))
      {
        _output.Write(1, id);
      }
      if(!string.IsNullOrEmpty(chest_id))
      {
        _output.Write(2, chest_id);
      }
      // Only null is filtered here, so an empty array is still passed to the output.
      if(canBuyEveryPeriod != null)
      {
        _output.Write(3, canBuyEveryPeriod);        
      }
    }
  }

  /// <summary>
  /// Holds timing values, two flags and a command tag. The key numbers do not follow declaration
  /// order: commandTag is key 1 and recLength is key 2.
  /// </summary>
  public class TimeReverserEffect  : RakshaItem
  {
    [DefaultValue(0f)]
    public float recLength = 0f;
    [DefaultValue(0f)]
    public float recFreq = 0f;
    [DefaultValue(false)]
    public bool reverseHealth = false;
    [DefaultValue(false)]
    public bool reversePos = false;
    [DefaultValue("")]
    public string commandTag = string.Empty;

    public TimeReverserEffect() : base() {}
    public TimeReverserEffect(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        // Key 1 maps to commandTag, matching the first check in Write; renumbering either side
        // breaks existing data.
        case 1: 
          commandTag = _input.ReadString();
          break;
        case 2: 
          recLength = _input.ReadFloat();
          break;
        case 3: 
          recFreq = _input.ReadFloat();
          break;
        case 4: 
          reverseHealth = _input.ReadBool();
          break;
        case 5: 
          reversePos = _input.ReadBool();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(commandTag))
      {
        _output.Write(1, commandTag);
      }
      // Exact float comparison: -0f equals 0f and is omitted, while NaN is not equal to 0f and is
      // written.
      if(recLength != 0f)
      {
        _output.Write(2, recLength);        
      }
      if(recFreq != 0f)
      {
        _output.Write(3, recFreq);        
      }
      // Only true is written; an absent key 4 leaves the field at its false initializer.
      if(reverseHealth)
      {
        _output.Write(4, reverseHealth);        
      }
      if(reversePos)
      {
        _output.Write(5, reversePos);        
      }
    }
  }

  /// <summary>
  /// Holds one reward and a uint limit under keys 1 and 2.
  /// </summary>
  public class TitanBattleWinReward  : RakshaItem
  {
    [DefaultValue(null)]
    public BaseReward reward = null;
    [DefaultValue(0L)]
    public uint craftingResourceInventoryLimit = 0u;

    public TitanBattleWinReward() : base() {}
    public TitanBattleWinReward(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          // Built with BaseReward.ReadAndCreate instead of ReadObject, so the creation of the
          // concrete object is left to BaseReward.
          reward = BaseReward.ReadAndCreate(_input);
          break;
        case 2: 
          craftingResourceInventoryLimit = _input.ReadUint();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(reward != null)
      {
        _output.Write(1, reward);        
      }
      // The uint is widened for the comparison with 0L, so any nonzero limit, up to uint.MaxValue,
      // is written.
      if(craftingResourceInventoryLimit != 0L)
      {
        _output.Write(2, craftingResourceInventoryLimit);        
      }
    }
  }

  /// <summary>
  /// Holds two point values, an int array of levels and an array of TitanCollectionBadge records.
  /// </summary>
  public class TitanCollectionPoints  : RakshaItem
  {
    [DefaultValue(0)]
    public int pointsPerLevel = 0;
    [DefaultValue(0)]
    public int pointsPerTitan = 0;

    public int[] collectionLevels = new int[0];
    public TitanCollectionBadge[] badges = new TitanCollectionBadge[0];

    public TitanCollectionPoints() : base() {}
    public TitanCollectionPoints(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          pointsPerLevel = _input.ReadInt();
          break;
        case 2: 
          pointsPerTitan = _input.ReadInt();
          break;
        case 3: 
          // Replaces collectionLevels with the ints read for key 3.
          collectionLevels = _input.ReadInts();
          break;
        case 4: 
          badges = (TitanCollectionBadge[])_input.ReadObjects(typeof(TitanCollectionBadge));
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(pointsPerLevel != 0)
      {
        _output.Write(1, pointsPerLevel);        
      }
      if(pointsPerTitan != 0)
      {
        _output.Write(2, pointsPerTitan);        
      }
      // Written without any guard, unlike badges below, so this call receives the array even when
      // it is empty.
      _output.Write(3, collectionLevels);            
      if(badges != null)
      {
        _output.Write(4, badges);        
      }
    }
  }

  /// <summary>
  /// Holds a position pair, an id, a badge asset reference, a name and a colour string under keys 1
  /// to 6.
  /// </summary>
  public class TitanCollectionBadge  : RakshaItem
  {
    [DefaultValue(0)]
    public int fromPosition = 0;
    [DefaultValue(0)]
    public int toPosition = 0;
    UnityAsset _badge;
    [DefaultValue("")]
    public string id = string.Empty;
    [DefaultValue("")]
    public string badge_id = string.Empty;
    [JsonIgnore]
    public UnityAsset badge
    {
      get
      {
        // Re-resolves the badge asset only when _IsPropertyDirty flags _badge for badge_id.
        if(_IsPropertyDirty(_badge, badge_id))
          _badge = GetDb<GameConfig>().GetUnityAssetById(badge_id);
        return _badge;
      }
    }

    [DefaultValue("")]
    public string name = string.Empty;
    [DefaultValue("")]
    public string color = string.Empty;

    public TitanCollectionBadge() : base() {}
    public TitanCollectionBadge(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          id = _input.ReadString();
          break;
        case 2: 
          fromPosition = _input.ReadInt();
          break;
        case 3: 
          toPosition = _input.ReadInt();
          break;
        case 4: 
          badge_id = _input.ReadString();
          break;
        case 5: 
          name = _input.ReadString();
          break;
        case 6: 
          color = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(id))
      {
        _output.Write(1, id);
      }
      if(fromPosition != 0)
      {
        _output.Write(2, fromPosition);        
      }
      if(toPosition != 0)
      {
        _output.Write(3, toPosition);        
      }
      if(!string.IsNullOrEmpty(badge_id))
      {
        _output.Write(4, badge_id);
      }
      // Compared with string.Empty instead of IsNullOrEmpty: a null name passes this check and
      // reaches Write, while a null color is filtered below.
      if(name != string.Empty)
      {
        _output.Write(5, name);
      }
      if(!string.IsNullOrEmpty(color))
      {
        _output.Write(6, color);
      }
    }
  }

  /// <summary>
  /// Holds the largest record here, sixteen keys in all. Among them are references resolved lazily
  /// (rarity, two sprites, a boost and a VFX asset), Resource prices read as nested objects, a
  /// title list reference array and nested effect modifiers.
  /// </summary>
  public class TitanGearTemplate  : RakshaItem
  {
    Rarity _rarity;
    [DefaultValue("")]
    public string id = string.Empty;
    [DefaultValue("")]
    public string rarity_id = string.Empty;
    [JsonIgnore]
    public Rarity rarity
    {
      get
      {
        if(_IsPropertyDirty(_rarity, rarity_id))
          _rarity = GetDb<GameConfig>().GetRarityById(rarity_id);
        return _rarity;
      }
    }

    [DefaultValue("")]
    public string name = string.Empty;
    public string[] descriptions = new string[0];
    ScalingSprite _uiScalingSprite;
    [DefaultValue("")]
    public string uiScalingSprite_id = string.Empty;
    [JsonIgnore]
    public ScalingSprite uiScalingSprite
    {
      get
      {
        if(_IsPropertyDirty(_uiScalingSprite, uiScalingSprite_id))
          _uiScalingSprite = GetDb<GameConfig>().GetScalingSpriteById(uiScalingSprite_id);
        return _uiScalingSprite;
      }
    }

    ScalingSprite _uiIconScalingSprite;
    [DefaultValue("")]
    public string uiIconScalingSprite_id = string.Empty;
    [JsonIgnore]
    public ScalingSprite uiIconScalingSprite
    {
      get
      {
        if(_IsPropertyDirty(_uiIconScalingSprite, uiIconScalingSprite_id))
          _uiIconScalingSprite = GetDb<GameConfig>().GetScalingSpriteById(uiIconScalingSprite_id);
        return _uiIconScalingSprite;
      }
    }

    [DefaultValue(null)]
    public Resource sellPrice = null;
    BaseBoost _boostWhenEquipped;
    [DefaultValue("")]
    public string boostWhenEquipped_id = string.Empty;
    [JsonIgnore]
    public BaseBoost boostWhenEquipped
    {
      get
      {
        if(_IsPropertyDirty(_boostWhenEquipped, boostWhenEquipped_id))
          _boostWhenEquipped = GetDb<GameConfig>().GetBoostById(boostWhenEquipped_id);
        return _boostWhenEquipped;
      }
    }

    [DefaultValue(null)]
    public Resource costToEquip = null;
    [DefaultValue(null)]
    public Resource costToUnEquip = null;
    /// <summary>
    /// Cache for the resolved titan list. Unlike the other references it is not checked with
    /// _IsPropertyDirty.
    /// </summary>
    TitanTemplate[] _allowedTitans;
    public string[] allowedTitans_id = new string[0];
    [JsonIgnore]
    public TitanTemplate[] allowedTitans
    {
      get
      {
        // Resolves only while _allowedTitans is null. After the first successful lookup, a later
        // change to allowedTitans_id is not picked up by this getter.
        if(_allowedTitans == null)
          _allowedTitans = GetDb<GameConfig>().GetTitansList(allowedTitans_id);
        return _allowedTitans;
      }
    }

    [DefaultValue(false)]
    public bool allowedAllTitans = false;
    [DefaultValue(false)]
    public bool allowedUnlimitedUses = false;
    /// <summary>
    /// The initializer is 1, not 0, and Write compares against 1. Example: a template with
    /// numberOfUses 1 writes no key 14 and reads back as 1; a template with 3 writes key 14 and
    /// reads back as 3.
    /// </summary>
    [DefaultValue(1)]
    public int numberOfUses = 1;
    UnityAsset _uiVFX;
    [DefaultValue("")]
    public string uiVFX_id = string.Empty;
    [JsonIgnore]
    public UnityAsset uiVFX
    {
      get
      {
        if(_IsPropertyDirty(_uiVFX, uiVFX_id))
          _uiVFX = GetDb<GameConfig>().GetUnityAssetById(uiVFX_id);
        return _uiVFX;
      }
    }

    public TitanGearEffectModifierTemplate[] effectModifiers = new TitanGearEffectModifierTemplate[0];

    public TitanGearTemplate() : base() {}
    public TitanGearTemplate(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          id = _input.ReadString();
          break;
        case 2: 
          rarity_id = _input.ReadString();
          break;
        case 3: 
          name = _input.ReadString();
          break;
        case 4: 
          descriptions = _input.ReadStrings();          
          break;
        case 5: 
          uiScalingSprite_id = _input.ReadString();
          break;
        case 6: 
          uiIconScalingSprite_id = _input.ReadString();
          break;
        case 7: 
          // Each Resource key is read as one nested object and cast; keys 9 and 10 follow the same
          // pattern.
          sellPrice = (Resource)_input.ReadObject(typeof(Resource));
          break;
        case 8: 
          boostWhenEquipped_id = _input.ReadString();
          break;
        case 9: 
          costToEquip = (Resource)_input.ReadObject(typeof(Resource));
          break;
        case 10: 
          costToUnEquip = (Resource)_input.ReadObject(typeof(Resource));
          break;
        case 11: 
          allowedTitans_id = _input.ReadStrings();          
          break;
        case 12: 
          allowedAllTitans = _input.ReadBool();
          break;
        case 13: 
          allowedUnlimitedUses = _input.ReadBool();
          break;
        case 14: 
          // Uses ReadIntZ, paired with WriteZ for key 14 in Write; switching only one side to
          // plain ReadInt or Write would change the value read back.
          numberOfUses = _input.ReadIntZ();
          break;
        case 15: 
          uiVFX_id = _input.ReadString();
          break;
        case 16: 
          // Replaces effectModifiers with a freshly read TitanGearEffectModifierTemplate array.
          effectModifiers = (TitanGearEffectModifierTemplate[])_input.ReadObjects(typeof(TitanGearEffectModifierTemplate));
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(id))
      {
        _output.Write(1, id);
      }
      if(!string.IsNullOrEmpty(rarity_id))
      {
        _output.Write(2, rarity_id);
      }
      if(name != string.Empty)
      {
        _output.Write(3, name);
      }
      // Like allowedTitans_id at key 11, descriptions is written with no null or empty guard.
      _output.Write(4, descriptions);            
      if(!string.IsNullOrEmpty(uiScalingSprite_id))
      {
        _output.Write(5, uiScalingSprite_id);
      }
      if(!string.IsNullOrEmpty(uiIconScalingSprite_id))
      {
        _output.Write(6, uiIconScalingSprite_id);
      }
      if(sellPrice != null)
      {
        _output.Write(7, sellPrice);        
      }
      if(!string.IsNullOrEmpty(boostWhenEquipped_id))
      {
        _output.Write(8, boostWhenEquipped_id);
      }
      if(costToEquip != null)
      {
        _output.Write(9, costToEquip);        
      }
      if(costToUnEquip != null)
      {
        _output.Write(10, costToUnEquip);        
      }
      _output.Write(11, allowedTitans_id);            
      if(allowedAllTitans)
      {
        _output.Write(12, allowedAllTitans);        
      }
      if(allowedUnlimitedUses)
      {
        _output.Write(13, allowedUnlimitedUses);        
      }
      // Written only when it differs from 1, matching the initializer the reader falls back on.
      if(numberOfUses != 1)
      {
        _output.WriteZ(14, numberOfUses);        
      }
      if(!string.IsNullOrEmpty(uiVFX_id))
      {
        _output.Write(15, uiVFX_id);
      }
      if(effectModifiers != null)
      {
        _output.Write(16, effectModifiers);        
      }
    }
  }

  /// <summary>
  /// Names an ability and an effect to modify, plus a modifier kind, a percentage and a tooltip
  /// string.
  /// </summary>
  public class TitanGearEffectModifierTemplate  : RakshaItem
  {
    AbilityTemplate _abilityToModify;
    [DefaultValue("")]
    public string abilityToModify_id = string.Empty;
    [JsonIgnore]
    public AbilityTemplate abilityToModify
    {
      get
      {
        // Each of the two references resolves separately: the ability through GetAbilityById and
        // the effect through GetEffectById.
        if(_IsPropertyDirty(_abilityToModify, abilityToModify_id))
          _abilityToModify = GetDb<GameConfig>().GetAbilityById(abilityToModify_id);
        return _abilityToModify;
      }
    }

    EffectTemplate _effectToModify;
    [DefaultValue("")]
    public string effectToModify_id = string.Empty;
    [JsonIgnore]
    public EffectTemplate effectToModify
    {
      get
      {
        if(_IsPropertyDirty(_effectToModify, effectToModify_id))
          _effectToModify = GetDb<GameConfig>().GetEffectById(effectToModify_id);
        return _effectToModify;
      }
    }

    [DefaultValue(TitanGearEffectModifierType.EffectTickingEffectDamage)]
    public TitanGearEffectModifierType modifierType = TitanGearEffectModifierType.EffectTickingEffectDamage;
    /// <summary>
    /// Defaults to 1f, not 0f. Write skips exactly 1f, so a stored 0f is written and survives
    /// reload.
    /// </summary>
    [DefaultValue(1f)]
    public float percentage = 1f;
    [DefaultValue("")]
    public string tooltipDescription = string.Empty;

    public TitanGearEffectModifierTemplate() : base() {}
    public TitanGearEffectModifierTemplate(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          abilityToModify_id = _input.ReadString();
          break;
        case 2: 
          effectToModify_id = _input.ReadString();
          break;
        case 3: 
          // Read as a uint and cast, as themeType is in TimedThemeGameConfig; Write emits the uint
          // cast under key 3.
          modifierType = (TitanGearEffectModifierType)_input.ReadUint();
          break;
        case 4: 
          percentage = _input.ReadFloat();
          break;
        case 5: 
          tooltipDescription = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(abilityToModify_id))
      {
        _output.Write(1, abilityToModify_id);
      }
      if(!string.IsNullOrEmpty(effectToModify_id))
      {
        _output.Write(2, effectToModify_id);
      }
      if(modifierType != TitanGearEffectModifierType.EffectTickingEffectDamage)
      {
        _output.Write(3, (uint)modifierType);
      }
      if(percentage != 1f)
      {
        _output.Write(4, percentage);        
      }
      if(tooltipDescription != string.Empty)
      {
        _output.Write(5, tooltipDescription);
      }
    }
  }

  /// <summary>
  /// Holds an id and an ordered array of TitanStarTemplate records under key 2.
  /// </summary>
  public class TitanMasteryPath  : RakshaItem
  {
    [DefaultValue("")]
    public string id = string.Empty;
    public TitanStarTemplate[] stars = new TitanStarTemplate[0];

    public TitanMasteryPath() : base() {}
    public TitanMasteryPath(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          id = _input.ReadString();
          break;
        case 2: 
          // The array order is the order the stars were read in; nothing here sorts it.
          stars = (TitanStarTemplate[])_input.ReadObjects(typeof(TitanStarTemplate));
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(id))
      {
        _output.Write(1, id);
      }
      if(stars != null)
      {
        _output.Write(2, stars);        
      }
    }
  }

  /// <summary>
  /// Attaches up to three UnityAsset references and a hide flag to a rarity. Each reference has its
  /// own cache field and dirty check.
  /// </summary>
  public class TitanPortraitRarityAddition  : RakshaItem
  {
    Rarity _rarity;
    [DefaultValue("")]
    public string rarity_id = string.Empty;
    [JsonIgnore]
    public Rarity rarity
    {
      get
      {
        if(_IsPropertyDirty(_rarity, rarity_id))
          _rarity = GetDb<GameConfig>().GetRarityById(rarity_id);
        return _rarity;
      }
    }

    UnityAsset _overlayVFX;
    [DefaultValue("")]
    public string overlayVFX_id = string.Empty;
    [JsonIgnore]
    public UnityAsset overlayVFX
    {
      get
      {
        // Re-resolves only when _IsPropertyDirty flags _overlayVFX for overlayVFX_id; the two
        // background references below work the same way.
        if(_IsPropertyDirty(_overlayVFX, overlayVFX_id))
          _overlayVFX = GetDb<GameConfig>().GetUnityAssetById(overlayVFX_id);
        return _overlayVFX;
      }
    }

    UnityAsset _replacementBG;
    [DefaultValue("")]
    public string replacementBG_id = string.Empty;
    [JsonIgnore]
    public UnityAsset replacementBG
    {
      get
      {
        if(_IsPropertyDirty(_replacementBG, replacementBG_id))
          _replacementBG = GetDb<GameConfig>().GetUnityAssetById(replacementBG_id);
        return _replacementBG;
      }
    }

    UnityAsset _replacementBGAdditionalPrefab;
    [DefaultValue("")]
    public string replacementBGAdditionalPrefab_id = string.Empty;
    [JsonIgnore]
    public UnityAsset replacementBGAdditionalPrefab
    {
      get
      {
        if(_IsPropertyDirty(_replacementBGAdditionalPrefab, replacementBGAdditionalPrefab_id))
          _replacementBGAdditionalPrefab = GetDb<GameConfig>().GetUnityAssetById(replacementBGAdditionalPrefab_id);
        return _replacementBGAdditionalPrefab;
      }
    }

    [DefaultValue(false)]
    public bool titanDetailsHideVFX = false;

    public TitanPortraitRarityAddition() : base() {}
    public TitanPortraitRarityAddition(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          rarity_id = _input.ReadString();
          break;
        case 2: 
          overlayVFX_id = _input.ReadString();
          break;
        case 3: 
          replacementBG_id = _input.ReadString();
          break;
        case 4: 
          replacementBGAdditionalPrefab_id = _input.ReadString();
          break;
        case 5: 
          titanDetailsHideVFX = _input.ReadBool();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(rarity_id))
      {
        _output.Write(1, rarity_id);
      }
      if(!string.IsNullOrEmpty(overlayVFX_id))
      {
        _output.Write(2, overlayVFX_id);
      }
      if(!string.IsNullOrEmpty(replacementBG_id))
      {
        _output.Write(3, replacementBG_id);
      }
      if(!string.IsNullOrEmpty(replacementBGAdditionalPrefab_id))
      {
        _output.Write(4, replacementBGAdditionalPrefab_id);
      }
      if(titanDetailsHideVFX)
      {
        _output.Write(5, titanDetailsHideVFX);        
      }
    }
  }

  /// <summary>
  /// Holds three ints, a description and a reward array. All three ints use the Z read and write
  /// forms.
  /// </summary>
  public class TitanStarTemplate  : RakshaItem
  {
    [DefaultValue(0)]
    public int battlesWon = 0;
    [DefaultValue(0)]
    public int titanLevel = 0;
    [DefaultValue(0)]
    public int starNumber = 0;
    [DefaultValue("")]
    public string rewardDesc = string.Empty;

    public BaseReward[] rewards = new BaseReward[0];

    public TitanStarTemplate() : base() {}
    public TitanStarTemplate(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          battlesWon = _input.ReadIntZ();
          break;
        case 2: 
          titanLevel = _input.ReadIntZ();
          break;
        case 3: 
          starNumber = _input.ReadIntZ();
          break;
        case 4: 
          rewardDesc = _input.ReadString();
          break;
        case 5: 
          // Passes BaseReward.ReadAndCreate so each element is built the same way as the single
          // reward in TitanBattleWinReward, not through a plain typed read.
          rewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      // WriteZ pairs with ReadIntZ for keys 1 to 3. A zero value is omitted and comes back as 0
      // from the initializer.
      if(battlesWon != 0)
      {
        _output.WriteZ(1, battlesWon);        
      }
      if(titanLevel != 0)
      {
        _output.WriteZ(2, titanLevel);        
      }
      if(starNumber != 0)
      {
        _output.WriteZ(3, starNumber);        
      }
      // Like the name in TitanCollectionBadge, this checks only for string.Empty, so a null
      // rewardDesc is not filtered.
      if(rewardDesc != string.Empty)
      {
        _output.Write(4, rewardDesc);
      }
      if(rewards != null)
      {
        _output.Write(5, rewards);        
      }
    }
  }

  /// <summary>
  /// Holds an id and an array of TitanSuppressionRarityConfig entries under key 2.
  /// </summary>
  public class TitanSuppressionConfig  : RakshaItem
  {
    [DefaultValue("")]
    public string id = string.Empty;
    public TitanSuppressionRarityConfig[] raritySuppressions = new TitanSuppressionRarityConfig[0];

    public TitanSuppressionConfig() : base() {}
    public TitanSuppressionConfig(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          id = _input.ReadString();
          break;
        case 2: 
          // Replaces the whole array; entries are kept in the order they were read.
          raritySuppressions = (TitanSuppressionRarityConfig[])_input.ReadObjects(typeof(TitanSuppressionRarityConfig));
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(id))
      {
        _output.Write(1, id);
      }
      if(raritySuppressions != null)
      {
        _output.Write(2, raritySuppressions);        
      }
    }
  }

  /// <summary>
  /// Pairs a rarity reference with a uint reduction value.
  /// </summary>
  public class TitanSuppressionRarityConfig  : RakshaItem
  {
    Rarity _rarity;
    [DefaultValue("")]
    public string rarity_id = string.Empty;
    [JsonIgnore]
    public Rarity rarity
    {
      get
      {
        // Resolves the rarity through GetRarityById only when _IsPropertyDirty flags _rarity for
        // rarity_id.
        if(_IsPropertyDirty(_rarity, rarity_id))
          _rarity = GetDb<GameConfig>().GetRarityById(rarity_id);
        return _rarity;
      }
    }

    [DefaultValue(0L)]
    public uint reduction = 0u;

    public TitanSuppressionRarityConfig() : base() {}
    public TitanSuppressionRarityConfig(RakshaRoot root) : base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) 
    {
      switch(_key)
      {
        case 1: 
          rarity_id = _input.ReadString();
          break;
        case 2: 
          reduction = _input.ReadUint();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if(!string.IsNullOrEmpty(rarity_id))
      {
        _output.Write(1, rarity_id);
      }
      // A reduction of 0 is omitted and read back as 0 from the initializer; any other uint is
      // written under key 2.
      if(reduction != 0L)
      {
        _output.Write(2, reduction);        
      }
    }
  }

}
