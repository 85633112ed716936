/*
 * Reward granting a quantity of one titan gear item. The gear id and quantity sit in a nested
 * message under key 33, after the base fields, and the id resolves lazily to a TitanGearTemplate.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class TitanGearReward : BaseReward {
    [DefaultValueAttribute("")]
    public string gear_id = string.Empty;
    /// <summary>
    /// Defaults to 1, which is never written, so a missing quantity key reads back as 1.
    /// </summary>
    [DefaultValueAttribute(1)]
    public int quantity = 1;

    TitanGearTemplate _gear;


    private bool _rwself = false;

    [JsonIgnore]
    public TitanGearTemplate gear {
      get {
        if( _IsPropertyDirty( _gear, gear_id ) ) {
          _gear = GetDb<GameConfig>().GetTitanGearById( gear_id );
        }
        return _gear;
      }
    }

    public TitanGearReward() {}

    public TitanGearReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // gear
          gear_id = _input.ReadString();
          break;
        // Quantity sits at nested key 100, as in EvolutionMaterialReward.
        case 100: // quantity
          quantity = _input.ReadIntZ();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 33 ){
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
        _output.Write( ( uint )33, ( ProtoItem )this );    // (33,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( gear_id ) ) {
          _output.Write( ( uint )1, ( string )gear_id );  // (1,false)
        }
        // Example: a quantity of 2 writes key 100 with WriteZ, while a quantity of 1 writes
        // nothing.
        if( quantity != 1 ) {
          _output.WriteZ( ( uint )100, ( int )quantity );  // (100,false)
        }
      }
    }
  } // class TitanGearReward
} // package com.torvinex.wolf.config
