using System.ComponentModel;
using UnityEngine;
using raksha;
using JsonFx.Json;
using Fabric;

namespace com.torvinex.wolf.config
{
  /// <summary>
  /// <para>A root class for boosts.</para>
  /// <para>[Parameters]</para>
  /// <para>[&nbsp;&nbsp;1 ] <i>id</i>: Immutable identifier used throughout logs and code..</para>
  /// <para>[&nbsp;&nbsp;2 ] <i>rarity</i>: A representation of this powerup's rarity: common, uncommon, rare, or legendary. The UI displays the rarity of various gear with icons based on numbers: 0 = common, 1 = uncommon, 2 = rare, 3 = legendary..</para>
  /// <para>[&nbsp;&nbsp;3 ] <i>name</i>: The English-language name of this gear..</para>
  /// <para>[&nbsp;&nbsp;4 ] <i>description</i>: The English-language description of this gear..</para>
  /// <para>[&nbsp;&nbsp;9 ] <i>uiImage</i>: The icon image that will be applied to the UI when displaying this gear..</para>
  /// <para>[&nbsp;10 ] <i>baseRarity</i>: The rarity item (still UI item) associated to this boost. The rarity item sprite will appear behind the boost UI item..</para>
  /// <para>[&nbsp;12 ] <i>sellPrice</i>: How much this mod costs when selling..</para>
  /// </summary>
  public class BaseBoost : RakshaItem, DerivedRakshaItem
  {
    [DefaultValue("")] public string id = string.Empty;
    /// <summary>
    /// Encoded with the zigzag variant (ReadIntZ and WriteZ) so negative values stay compact; both
    /// sides must use it.
    /// </summary>
    [DefaultValue(0)] public int rarity;
    [DefaultValue("")] public string name = string.Empty;
    [DefaultValue("")] public string description = string.Empty;
    [DefaultValue("")] public string uiImage_id = string.Empty;
    private ScalingSprite _uiImage;
    [DefaultValue("")] public string baseRarity_id = string.Empty;
    private Rarity _baseRarity;
    [DefaultValue(null)] public Resource sellPrice;

    public BaseBoost() : base()
    {
    }

    public BaseBoost(RakshaRoot root) : base(root)
    {
    }

    /// <summary>
    /// Resolved lazily from uiImage_id and cached until the id changes.
    /// </summary>
    [JsonIgnore]
    public ScalingSprite uiImage { get {
      if (_IsPropertyDirty(_uiImage, uiImage_id)) {
        _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
      }
      return _uiImage;
    } }

    [JsonIgnore]
    public Rarity baseRarity { get {
      if (_IsPropertyDirty(_baseRarity, baseRarity_id)) {
        _baseRarity = GetDb<GameConfig>().GetRarityById(baseRarity_id);
      }
      return _baseRarity;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      switch(_key) {
        case 1:
          this.id = _input.ReadString();
          break;
        case 2:
          this.rarity = _input.ReadIntZ();
          break;
        case 3:
          this.name = _input.ReadString();
          break;
        case 4:
          this.description = _input.ReadString();
          break;
        // Keys 5, 6 and 7 are the nested blocks of the derived boost types; the base reads them
        // into this object, and their inner fields are skipped here because BaseBoost has no
        // _rwself branch.
        case 5:
          _input.ReadObject(this);
          break;
        case 6:
          _input.ReadObject(this);
          break;
        case 7:
          _input.ReadObject(this);
          break;
        case 9:
          this.uiImage_id = _input.ReadString();
          break;
        case 10:
          this.baseRarity_id = _input.ReadString();
          break;
        case 12:
          this.sellPrice = (Resource)_input.ReadObject(typeof(Resource));
          break;
        default:
          _input.Skip();
          break;
      }
    }

    /// <summary>Read class using introspection and create the appropriate derived class.</summary>
    public static BaseBoost ReadAndCreate(ProtoInput _input)
    {
      // The checkpoint lets us scan ahead for the subtype key and then rewind to read the whole
      // object into the chosen type.
      ProtoInput.CheckpointItem chk = _input.StartCheckPoint();
      BaseBoost result = null;
      // Scans until the first subtype key (5, 6 or 7) or the end of the object (header 0); the
      // first matching key wins.
      while (result == null)
      {
        int fieldType = _input.ReadFieldHeader();
        if (fieldType == 0)
          break;
        switch(fieldType) {
        case 5:
          result = new BattleSetupBoost();
          break;
        case 6:
          result = new BattleBoost();
          break;
        case 7:
          result = new BuildingBoost();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      // With no subtype key, a plain BaseBoost is created.
      if (result == null) {
        result = new BaseBoost();
      }
      // Rewind before ReadObject, otherwise fields seen during the scan would be lost.
      _input.RestoreCheckpoint(chk);
      _input.ReadObject(result);
      return result;

    }

    public override void Write(ProtoOutput _output)
    {
      if (!string.IsNullOrEmpty(id)) {
        _output.Write(1u, this.id);
      }
      if (rarity != 0) {
        _output.WriteZ(2u, this.rarity);
      }
      // Compared with string.Empty rather than IsNullOrEmpty, so a null name or description would
      // reach Write.
      if (name != string.Empty) {
        _output.Write(3u, this.name);
      }
      if (description != string.Empty) {
        _output.Write(4u, this.description);
      }
      if (!string.IsNullOrEmpty(uiImage_id)) {
        _output.Write(9u, this.uiImage_id);
      }
      if (!string.IsNullOrEmpty(baseRarity_id)) {
        _output.Write(10u, this.baseRarity_id);
      }
      if (sellPrice != null) {
        _output.Write(12u, this.sellPrice);
      }
    }
  } // class BaseBoost

  /// <summary>
  /// <para>Change the stats of your setup as you are deploying - this takes place before the battle starts.</para>
  /// <para>[Parameters]</para>
  /// <para>[&nbsp;&nbsp;1 ] <i>extraSquad</i>: An extra squad of this type will be spawned (if there is enough mana)..</para>
  /// <para>[&nbsp;&nbsp;3 ] <i>extraMana</i>: More mana is added to your max in all battles..</para>
  /// <para>[&nbsp;&nbsp;4 ] <i>allSquadsSizeBoost</i>: All non-duty-officer squads are +size..</para>
  /// <para>[&nbsp;&nbsp;5 ] <i>extraSquadBanner</i>: The banner used for the extra squad (if any)..</para>
  /// <para>[&nbsp;&nbsp;6 ] <i>globalTroopEffects</i>: Effects added to every squad in your setup..</para>
  /// <para>[&nbsp;&nbsp;7 ] <i>globalBuildingEffects</i>: Effects added to every building..</para>
  /// <para>[&nbsp;&nbsp;8 ] <i>globalBuildingEffectsTags</i>: Effects added to every building with one of these tags..</para>
  /// <para>[&nbsp;&nbsp;9 ] <i>globalTroopEffectsTags</i>: Effects added to every squad with one of these tags..</para>
  /// </summary>
  public class BattleSetupBoost : BaseBoost
  {
    /// <summary>
    /// All *_id fields are config ids; the matching properties resolve and cache the objects.
    /// </summary>
    [DefaultValue("")] public string extraSquad_id = string.Empty;
    private TroopTemplate _extraSquad;
    [DefaultValue(0)] public int extraMana;
    [DefaultValue(0)] public int allSquadsSizeBoost;
    [DefaultValue("")] public string extraSquadBanner_id = string.Empty;
    private BannerTemplate _extraSquadBanner;
    public string[] globalTroopEffects_id = new string[0];
    private EffectTemplate[] _globalTroopEffects;
    public string[] globalBuildingEffects_id = new string[0];
    private EffectTemplate[] _globalBuildingEffects;
    public string[] globalBuildingEffectsTags = new string[0];
    public string[] globalTroopEffectsTags = new string[0];

    private bool _rwself;  // True if we are reading or writing ourselves

    public BattleSetupBoost() : base()
    {
    }

    public BattleSetupBoost(RakshaRoot root) : base(root)
    {
    }

    [JsonIgnore]
    public TroopTemplate extraSquad { get {
      if (_IsPropertyDirty(_extraSquad, extraSquad_id)) {
        _extraSquad = GetDb<GameConfig>().GetTroopById(extraSquad_id);
      }
      return _extraSquad;
    } }

    [JsonIgnore]
    public BannerTemplate extraSquadBanner { get {
      if (_IsPropertyDirty(_extraSquadBanner, extraSquadBanner_id)) {
        _extraSquadBanner = GetDb<GameConfig>().GetBannerById(extraSquadBanner_id);
      }
      return _extraSquadBanner;
    } }

    /// <summary>
    /// Cached on first access and never refreshed, unlike the single references; changing
    /// globalTroopEffects_id afterwards leaves the old list in place.
    /// </summary>
    [JsonIgnore]
    public EffectTemplate[] globalTroopEffects { get {
      if (_globalTroopEffects == null) {
        _globalTroopEffects = GetDb<GameConfig>().GetEffectsList(globalTroopEffects_id);
      }
      return _globalTroopEffects;
    } }

    [JsonIgnore]
    public EffectTemplate[] globalBuildingEffects { get {
      if (_globalBuildingEffects == null) {
        _globalBuildingEffects = GetDb<GameConfig>().GetEffectsList(globalBuildingEffects_id);
      }
      return _globalBuildingEffects;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.extraSquad_id = _input.ReadString();
            break;
          case 3:
            this.extraMana = _input.ReadIntZ();
            break;
          case 4:
            this.allSquadsSizeBoost = _input.ReadIntZ();
            break;
          case 5:
            this.extraSquadBanner_id = _input.ReadString();
            break;
          case 6:
            this.globalTroopEffects_id = _input.ReadStrings();
            break;
          case 7:
            this.globalBuildingEffects_id = _input.ReadStrings();
            break;
          case 8:
            this.globalBuildingEffectsTags = _input.ReadStrings();
            break;
          case 9:
            this.globalTroopEffectsTags = _input.ReadStrings();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Outer key 5 selects this subtype, matching the case 5 in ReadAndCreate; inner key 5 is
        // the banner id.
        case 5:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        // Base fields go first, then this type's block under key 5, the key ReadAndCreate looks
        // for.
        base.Write(_output);
        _rwself = true;
        _output.Write(5u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(extraSquad_id)) {
        _output.Write(1u, this.extraSquad_id);
      }
      if (extraMana != 0) {
        _output.WriteZ(3u, this.extraMana);
      }
      if (allSquadsSizeBoost != 0) {
        _output.WriteZ(4u, this.allSquadsSizeBoost);
      }
      if (!string.IsNullOrEmpty(extraSquadBanner_id)) {
        _output.Write(5u, this.extraSquadBanner_id);
      }
      // The four arrays are always written, even when empty.
      _output.Write(6u, this.globalTroopEffects_id);
      _output.Write(7u, this.globalBuildingEffects_id);
      _output.Write(8u, this.globalBuildingEffectsTags);
      _output.Write(9u, this.globalTroopEffectsTags);
    }
  } // class BattleSetupBoost

  /// <summary>
  /// <para>Adds effects to buildings and/or troop templates when deploying and battling.</para>
  /// <para>[Parameters]</para>
  /// <para>[&nbsp;&nbsp;1 ] <i>permitted</i>: Which factions, etc will this apply to..</para>
  /// <para>[&nbsp;&nbsp;2 ] <i>battleEffect</i>: This is a reference to the effect that will be added into the melee to BE producing from this building..</para>
  /// </summary>
  public class BuildingBoost : BaseBoost
  {
    [DefaultValue(null)] public BuildingSelector permitted;
    [DefaultValue("")] public string battleEffect_id = string.Empty;
    private EffectTemplate _battleEffect;

    private bool _rwself;  // True if we are reading or writing ourselves

    public BuildingBoost() : base()
    {
    }

    public BuildingBoost(RakshaRoot root) : base(root)
    {
    }

    [JsonIgnore]
    public EffectTemplate battleEffect { get {
      if (_IsPropertyDirty(_battleEffect, battleEffect_id)) {
        _battleEffect = GetDb<GameConfig>().GetEffectById(battleEffect_id);
      }
      return _battleEffect;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.permitted = (BuildingSelector)_input.ReadObject(typeof(BuildingSelector));
            break;
          case 2:
            this.battleEffect_id = _input.ReadString();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Outer key 7 selects BuildingBoost, matching ReadAndCreate.
        case 7:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(7u, this);
        _rwself = false;
        return;
      }
      // A null selector is omitted and reads back as null.
      if (permitted != null) {
        _output.Write(1u, this.permitted);
      }
      if (!string.IsNullOrEmpty(battleEffect_id)) {
        _output.Write(2u, this.battleEffect_id);
      }
    }
  } // class BuildingBoost

  /// <summary>
  /// <para>Adds an effect to all buildings on your base.</para>
  /// <para>[Parameters]</para>
  /// <para>[&nbsp;&nbsp;1 ] <i>effect</i>: This is a reference to the effect that will be added into the melee..</para>
  /// </summary>
  public class BattleBoost : BaseBoost
  {
    [DefaultValue("")] public string effect_id = string.Empty;
    private EffectTemplate _effect;

    private bool _rwself;  // True if we are reading or writing ourselves

    public BattleBoost() : base()
    {
    }

    public BattleBoost(RakshaRoot root) : base(root)
    {
    }

    [JsonIgnore]
    public EffectTemplate effect { get {
      if (_IsPropertyDirty(_effect, effect_id)) {
        _effect = GetDb<GameConfig>().GetEffectById(effect_id);
      }
      return _effect;
    } }

   /// <summary>Read the value of a single parameter indicated by _key.</summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      if (_rwself) {
        switch(_key) {
          case 1:
            this.effect_id = _input.ReadString();
            break;
          default: 
            _input.Skip();
            break;
          }
          return;
      }
      switch(_key) {
        // Outer key 6 selects BattleBoost, matching ReadAndCreate.
        case 6:
          _rwself = true;
          _input.ReadObject(this);
          _rwself = false;
          break;
        default:
          base.ReadKey(_key, _input);
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        // Changing this key requires the matching change in ReadAndCreate, or the boost would be
        // rebuilt as another type.
        _output.Write(6u, this);
        _rwself = false;
        return;
      }
      if (!string.IsNullOrEmpty(effect_id)) {
        _output.Write(1u, this.effect_id);
      }
    }
  } // class BattleBoost
} // namespace com.torvinex.wolf.config
