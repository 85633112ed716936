/*
 * Reward for a kingdom name color that lasts a number of seconds. Both values live in a nested
 * message under key 30, following the base fields.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class KingdomNameColorReward : BaseReward {
    [DefaultValueAttribute("")]
    public string color = string.Empty;
    /// <summary>
    /// Read with ReadUint and left out of the stream when 0.
    /// </summary>
    [DefaultValueAttribute(0L)]
    public uint durationSeconds;


    private bool _rwself = false;

    public KingdomNameColorReward() {}

    public KingdomNameColorReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // color
          color = _input.ReadString();
          break;
        case 2: // durationSeconds
          durationSeconds = _input.ReadUint();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 30 ){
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
        _output.Write( ( uint )30, ( ProtoItem )this );    // (30,false)
        _rwself = false;
      }
      else {
        // An empty color is not written, and a reader keeps string.Empty.
        if( !string.IsNullOrEmpty( color ) ) {
          _output.Write( ( uint )1, ( string )color );  // (1,false)
        }
        if( durationSeconds != 0u ) {
          _output.Write( ( uint )2, ( uint )durationSeconds );  // (2,false)
        }
      }
    }
  } // class KingdomNameColorReward
} // package com.torvinex.wolf.config
