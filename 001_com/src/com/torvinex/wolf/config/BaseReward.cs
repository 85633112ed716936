/*
 * Holds the fields shared by every reward kind and turns a tagged binary stream into the right
 * reward subclass. ReadAndCreate scans a message's keys for a subtype key, which is any of 4
 * through 35 except 7, 11, 13, 17, 18 and 19. It builds the matching subclass, rewinds, and reads
 * the whole message into that instance. Base fields sit at the top level of the message, while
 * each subclass writes its own fields inside one nested message under its subtype key. The image
 * and shop chest ids are resolved into config objects through GetDb<GameConfig>() only when they
 * are read, and the result is cached on the instance.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  /// <summary>
  /// Base class for the reward kinds. A plain BaseReward is what ReadAndCreate returns when a
  /// message carries no recognised subtype key.
  /// </summary>
  public class BaseReward : RakshaItem, DerivedRakshaItem {
    /// <summary>
    /// Each DefaultValueAttribute here names the same default as the field's initializer, and that
    /// default is also the value Write leaves out of the stream.
    /// </summary>
    [DefaultValueAttribute("")]
    public string message = string.Empty;
    [DefaultValueAttribute(0f)]
    public float weight;
    [DefaultValueAttribute("")]
    public string sourceId = string.Empty;
    [DefaultValueAttribute("")]
    public string sourceShopChestId_id = string.Empty;
    [DefaultValueAttribute("")]
    public string imageSmall_id = string.Empty;
    [DefaultValueAttribute("")]
    public string imageLarge_id = string.Empty;
    /// <summary>
    /// Both rank bounds go through ReadIntZ and WriteZ, at keys 3 and 7. Because 0 is never
    /// written, a read without those keys leaves them at 0.
    /// </summary>
    [DefaultValueAttribute(0)]
    public int minRank;
    [DefaultValueAttribute(0)]
    public int maxRank;
    /// <summary>
    /// Goes on the wire as its uint value at key 11. UnknownRewardSourceType is the default that
    /// Write omits.
    /// </summary>
    [DefaultValueAttribute(RewardSourceType.UnknownRewardSourceType)]
    public RewardSourceType sourceType;

    /// <summary>
    /// Cache behind imageSmall. It is filled on first access and refilled whenever _IsPropertyDirty
    /// reports it out of step with imageSmall_id.
    /// </summary>
    UnityAsset _imageSmall;

    UnityAsset _imageLarge;

    /// <summary>
    /// Holds the ShopChestItem resolved from sourceShopChestId_id by the sourceShopChestId
    /// property.
    /// </summary>
    ShopChestItem _sourceShopChestId;

    /// <summary>
    /// JsonIgnore keeps the resolved objects out of JSON, so only the *_id strings carry these
    /// references there.
    /// </summary>
    [JsonIgnore]
    public UnityAsset imageSmall {
      get {
        // Reaches the config database only when _IsPropertyDirty reports the cache stale for the
        // current id; otherwise the cached asset is returned as is.
        if( _IsPropertyDirty( _imageSmall, imageSmall_id ) ) {
          _imageSmall = GetDb<GameConfig>().GetUnityAssetById( imageSmall_id );
        }
        return _imageSmall;
      }
    }

    [JsonIgnore]
    public UnityAsset imageLarge {
      get {
        if( _IsPropertyDirty( _imageLarge, imageLarge_id ) ) {
          _imageLarge = GetDb<GameConfig>().GetUnityAssetById( imageLarge_id );
        }
        return _imageLarge;
      }
    }

    [JsonIgnore]
    public ShopChestItem sourceShopChestId {
      get {
        // Same lazy lookup as the images, using GetShopChestById on sourceShopChestId_id.
        if( _IsPropertyDirty( _sourceShopChestId, sourceShopChestId_id ) ) {
          _sourceShopChestId = GetDb<GameConfig>().GetShopChestById( sourceShopChestId_id );
        }
        return _sourceShopChestId;
      }
    }


    /// <summary>
    /// Parameterless constructor, used by ReadAndCreate when no subtype key is found.
    /// </summary>
    public BaseReward() {}

    public BaseReward( RakshaRoot root ) : base( root ) {}

    /// <summary>
    /// Handles one top-level key. Base fields are stored directly, while subtype keys are normally
    /// claimed by a subclass override before the call gets here.
    /// </summary>
    protected override void ReadKey( int _key, ProtoInput _input ){
      switch( _key ){
      case 1: // weight
        weight = _input.ReadFloat();
        break;
      case 2: // message
        message = _input.ReadString();
        break;
      case 3: // minRank
        minRank = _input.ReadIntZ();
        break;
      // Subtype keys reach this switch only when no override claimed them, as on a plain
      // BaseReward or when a subclass meets another subclass's key. The nested message is then
      // read into this same object, and its keys go through ReadKey as top-level keys.
      case 4: // titan
        _input.ReadObject( this );
        break;
      case 5: // currency
        _input.ReadObject( this );
        break;
      case 6: // battleBooster
        _input.ReadObject( this );
        break;
      case 7: // maxRank
        maxRank = _input.ReadIntZ();
        break;
      case 8: // allianceRole
        _input.ReadObject( this );
        break;
      case 9: // league
        _input.ReadObject( this );
        break;
      case 10: // chest
        _input.ReadObject( this );
        break;
      case 11: // sourceType
        // The uint from the stream is cast straight to the enum without a range check, so a number
        // with no named member becomes an unnamed enum value.
        sourceType = ( RewardSourceType )_input.ReadUint();
        break;
      case 12: // playerNameChange
        _input.ReadObject( this );
        break;
      case 13: // sourceId
        sourceId = _input.ReadString();
        break;
      case 14: // building
        _input.ReadObject( this );
        break;
      case 15: // material
        _input.ReadObject( this );
        break;
      case 16: // switch
        _input.ReadObject( this );
        break;
      case 17: // imageSmall
        imageSmall_id = _input.ReadString();
        break;
      case 18: // imageLarge
        imageLarge_id = _input.ReadString();
        break;
      case 19: // sourceShopChest
        sourceShopChestId_id = _input.ReadString();
        break;
      case 20: // statue
        _input.ReadObject( this );
        break;
      case 21: // evolutionMaterial
        _input.ReadObject( this );
        break;
      case 22: // allianceHeld
        _input.ReadObject( this );
        break;
      case 23: // relic
        _input.ReadObject( this );
        break;
      case 24: // bundle
        _input.ReadObject( this );
        break;
      case 25: // gift
        _input.ReadObject( this );
        break;
      case 26: // craftingResource
        _input.ReadObject( this );
        break;
      case 27: // timeLimitedPerk
        _input.ReadObject( this );
        break;
      case 28: // timeLimitedEvolutionMaterial
        _input.ReadObject( this );
        break;
      case 29: // craftingRecipe
        _input.ReadObject( this );
        break;
      case 30: // kingdomNameColor
        _input.ReadObject( this );
        break;
      case 31: // timeLimitedAncientEvolutionMaterial
        _input.ReadObject( this );
        break;
      case 32: // rewardSubscription
        _input.ReadObject( this );
        break;
      case 33: // titanGear
        _input.ReadObject( this );
        break;
      case 34: // timeLimitedCurrency
        _input.ReadObject( this );
        break;
      case 35: // timeLimitedGriffin
        _input.ReadObject( this );
        break;
      // Any key not listed is skipped rather than failing the read.
      default:
        _input.Skip();
        break;
      }
    }

    /// <summary>
    /// Factory for polymorphic reads. It peeks through the message to choose the concrete type,
    /// then reads the message from its start into that instance. Example: for keys 1, 2 and 10 in
    /// that order, keys 1 and 2 are skipped, key 10 creates a ChestReward, the input rewinds, and
    /// ReadObject reads keys 1, 2 and 10 into it.
    /// </summary>
    public new static BaseReward ReadAndCreate( ProtoInput _input ) {
      // Saves the position before scanning so the scan can be undone once the type is chosen.
      ProtoInput.CheckpointItem _cpsave = _input.StartCheckPoint();
      BaseReward _item = null;
      // Stops at the first subtype key. That key's nested payload is not consumed here, because
      // the rewind below makes it unnecessary.
      while( _item == null ) {
        int _key = _input.ReadFieldHeader();
        // A key of 0 ends the scan with no subtype found.
        if( _key == 0 ) break;
        switch( _key ){
        case 4: // titan
          _item = new TitanLevelReward();
          break;
        case 5: // currency
          _item = new CurrencyReward();
          break;
        case 6: // battleBooster
          _item = new BattleBoosterReward();
          break;
        case 8: // allianceRole
          _item = new AllianceRoleReward();
          break;
        case 9: // league
          _item = new LeagueLevelReward();
          break;
        case 10: // chest
          _item = new ChestReward();
          break;
        case 12: // playerNameChange
          _item = new PlayerNameChangeReward();
          break;
        case 14: // building
          _item = new BuildingReward();
          break;
        case 15: // material
          _item = new MaterialReward();
          break;
        case 16: // switch
          _item = new SwitchReward();
          break;
        case 20: // statue
          _item = new StatueReward();
          break;
        case 21: // evolutionMaterial
          _item = new EvolutionMaterialReward();
          break;
        case 22: // allianceHeld
          _item = new AllianceCurrencyReward();
          break;
        case 23: // relic
          _item = new RelicReward();
          break;
        case 24: // bundle
          _item = new BundleReward();
          break;
        case 25: // gift
          _item = new GiftReward();
          break;
        case 26: // craftingResource
          _item = new CraftingResourceReward();
          break;
        case 27: // timeLimitedPerk
          _item = new TimeLimitedPerkReward();
          break;
        case 28: // timeLimitedEvolutionMaterial
          _item = new TimeLimitedEvolutionMaterialReward();
          break;
        case 29: // craftingRecipe
          _item = new CraftingRecipeReward();
          break;
        case 30: // kingdomNameColor
          _item = new KingdomNameColorReward();
          break;
        case 31: // timeLimitedAncientEvolutionMaterial
          _item = new TimeLimitedAncientReward();
          break;
        case 32: // rewardSubscription
          _item = new RewardSubscriptionReward();
          break;
        case 33: // titanGear
          _item = new TitanGearReward();
          break;
        case 34: // timeLimitedCurrency
          _item = new TimeLimitedCurrencyReward();
          break;
        case 35: // timeLimitedGriffin
          _item = new TimeLimitedGriffinReward();
          break;
        // Base-field keys and unknown keys are skipped while searching.
        default:
          _input.Skip();
          break;
        }
      }
      // No subtype key anywhere in the message, so a plain BaseReward holds the base fields.
      if( _item == null ) {
        _item = new BaseReward();
      }
      // Rewinding lets ReadObject see every key, including base fields that came before the
      // subtype key, so none are lost to the scan.
      _input.RestoreCheckpoint( _cpsave );
      _input.ReadObject( _item );
      return _item;
    }

    /// <summary>
    /// Writes only the base fields, and each one only when it differs from its default. Subclasses
    /// call this first and then add their nested message.
    /// </summary>
    public override void Write( ProtoOutput _output ) {
      // Zero, empty and Unknown values are left out, and the reader's initializers restore them. A
      // reward with only weight 2.5 set therefore writes a single field.
      if( weight != 0f ) {
        _output.Write( ( uint )1, ( float )weight );  // (1,false)
      }
      if( !string.IsNullOrEmpty( message ) ) {
        _output.Write( ( uint )2, ( string )message );  // (2,false)
      }
      if( minRank != 0 ) {
        _output.WriteZ( ( uint )3, ( int )minRank );  // (3,false)
      }
      if( maxRank != 0 ) {
        _output.WriteZ( ( uint )7, ( int )maxRank );  // (7,false)
      }
      if( sourceType != RewardSourceType.UnknownRewardSourceType ) {
        _output.Write( ( uint )11, ( uint )sourceType );  // (11,false)
      }
      if( !string.IsNullOrEmpty( sourceId ) ) {
        _output.Write( ( uint )13, ( string )sourceId );  // (13,false)
      }
      if( !string.IsNullOrEmpty( imageSmall_id ) ) {
        _output.Write( ( uint )17, ( string )imageSmall_id );  // (17,false)
      }
      if( !string.IsNullOrEmpty( imageLarge_id ) ) {
        _output.Write( ( uint )18, ( string )imageLarge_id );  // (18,false)
      }
      if( !string.IsNullOrEmpty( sourceShopChestId_id ) ) {
        _output.Write( ( uint )19, ( string )sourceShopChestId_id );  // (19,false)
      }
    }
  } // class BaseReward
} // package com.torvinex.wolf.config
