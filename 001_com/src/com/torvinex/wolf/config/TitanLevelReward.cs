/*
 * Reward tied to one titan, named by id in a nested message under key 4 after the base fields. The
 * id is resolved on demand to a TitanTemplate and cached.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class TitanLevelReward : BaseReward {
    [DefaultValueAttribute("")]
    public string titan_id = string.Empty;

    TitanTemplate _titan;


    private bool _rwself = false;

    [JsonIgnore]
    public TitanTemplate titan {
      get {
        // Looks the titan up only when _IsPropertyDirty reports the cache stale for titan_id.
        if( _IsPropertyDirty( _titan, titan_id ) ) {
          _titan = GetDb<GameConfig>().GetTitanById( titan_id );
        }
        return _titan;
      }
    }

    public TitanLevelReward() {}

    public TitanLevelReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // titan
          titan_id = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 4 ){
        _rwself = true;
        _input.ReadObject( this );
        _rwself = false;
      }
      else {
        base.ReadKey( _key, _input );
      }
    }

    public override void Write( ProtoOutput _output ) {
      // Top-level write: base fields first, then this object again under key 4, with the flag set
      // so the inner call writes titan_id.
      if( !_rwself ){
        base.Write( _output );
        _rwself = true;
        _output.Write( ( uint )4, ( ProtoItem )this );    // (4,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( titan_id ) ) {
          _output.Write( ( uint )1, ( string )titan_id );  // (1,false)
        }
      }
    }
  } // class TitanLevelReward
} // package com.torvinex.wolf.config
