/*
 * Wraps another reward as a gift, along with giver strings and two flags. Its fields live in a
 * nested message under key 25. The wrapped reward is itself a full reward message read through
 * BaseReward.ReadAndCreate, so it can be any reward kind, including another gift.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class GiftReward : BaseReward {
    /// <summary>
    /// This message hides BaseReward.message. Code in this class sees this field, which is written
    /// at nested key 1, while base.Write still writes the inherited one at top-level key 2.
    /// </summary>
    [DefaultValueAttribute("")]
    public string message = string.Empty;
    [DefaultValueAttribute("")]
    public string giftingClide = string.Empty;
    [DefaultValueAttribute("")]
    public string giftingName = string.Empty;
    [DefaultValueAttribute("")]
    public string giftingAllianceName = string.Empty;
    /// <summary>
    /// Flags are read as whole nested objects and stay null when absent, and null flags are not
    /// written.
    /// </summary>
    [DefaultValueAttribute(null)]
    public PersonalFlag giftingFlag;
    [DefaultValueAttribute(null)]
    public AllianceFlag giftingAllianceFlag;
    /// <summary>
    /// Holds the wrapped reward as its concrete subclass.
    /// </summary>
    [DefaultValueAttribute(null)]
    public BaseReward gift;


    private bool _rwself = false;

    public GiftReward() {}

    public GiftReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // message
          message = _input.ReadString();
          break;
        case 2: // giftingClide
          giftingClide = _input.ReadString();
          break;
        case 3: // giftingName
          giftingName = _input.ReadString();
          break;
        case 4: // giftingAllianceName
          giftingAllianceName = _input.ReadString();
          break;
        case 5: // giftingFlag
          giftingFlag = ( PersonalFlag )_input.ReadObject(typeof(PersonalFlag));
          break;
        case 6: // giftingAllianceFlag
          giftingAllianceFlag = ( AllianceFlag )_input.ReadObject(typeof(AllianceFlag));
          break;
        case 7: // gift
          // ReadAndCreate peeks into the gift's message to pick its class, so a gifted ChestReward
          // comes back as a ChestReward rather than a plain BaseReward.
          gift = BaseReward.ReadAndCreate( _input );
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 25 ){
        _rwself = true;
        _input.ReadObject( this );
        _rwself = false;
      }
      else {
        base.ReadKey( _key, _input );
      }
    }

    public override void Write( ProtoOutput _output ) {
      if( !_rwself ){
        base.Write( _output );
        _rwself = true;
        _output.Write( ( uint )25, ( ProtoItem )this );    // (25,false)
        _rwself = false;
      }
      else {
        // Giver strings are written only when non-empty, so a reader leaves missing ones as empty
        // strings.
        if( !string.IsNullOrEmpty( message ) ) {
          _output.Write( ( uint )1, ( string )message );  // (1,false)
        }
        if( !string.IsNullOrEmpty( giftingClide ) ) {
          _output.Write( ( uint )2, ( string )giftingClide );  // (2,false)
        }
        if( !string.IsNullOrEmpty( giftingName ) ) {
          _output.Write( ( uint )3, ( string )giftingName );  // (3,false)
        }
        if( !string.IsNullOrEmpty( giftingAllianceName ) ) {
          _output.Write( ( uint )4, ( string )giftingAllianceName );  // (4,false)
        }
        if( giftingFlag != null ) {
          _output.Write( ( uint )5, ( ProtoItem )giftingFlag );  // (5,false)
        }
        if( giftingAllianceFlag != null ) {
          _output.Write( ( uint )6, ( ProtoItem )giftingAllianceFlag );  // (6,false)
        }
        if( gift != null ) {
          // Writing the gift runs its own Write, which emits its base fields and its own subtype
          // message inside key 7.
          _output.Write( ( uint )7, ( ProtoItem )gift );  // (7,false)
        }
      }
    }
  } // class GiftReward
} // package com.torvinex.wolf.config
