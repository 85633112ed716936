/*
 * Reward setting a league level, written as a single signed integer inside a nested message under
 * key 9 after the base fields.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class LeagueLevelReward : BaseReward {
    [DefaultValueAttribute(0)]
    public int level;


    private bool _rwself = false;

    public LeagueLevelReward() {}

    public LeagueLevelReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // level
          // Read with ReadIntZ to match the WriteZ used when writing, and 0 is never written.
          level = _input.ReadIntZ();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 9 ){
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
        _output.Write( ( uint )9, ( ProtoItem )this );    // (9,false)
        _rwself = false;
      }
      else {
        // Example: level 4 writes nested key 1, while level 0 writes an empty key 9 message.
        if( level != 0 ) {
          _output.WriteZ( ( uint )1, ( int )level );  // (1,false)
        }
      }
    }
  } // class LeagueLevelReward
} // package com.torvinex.wolf.config
