/*
 * Reward whose payload is a single Resource object, held in a nested message under key 5, while
 * the base fields stay at the top level.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class CurrencyReward : BaseReward {
    [DefaultValueAttribute(null)]
    public Resource resource;


    /// <summary>
    /// Raised only while the key 5 message is being read or written.
    /// </summary>
    private bool _rwself = false;

    public CurrencyReward() {}

    public CurrencyReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // resource
          // The Resource is built by ReadObject from its own nested message. If key 1 is absent,
          // resource stays null.
          resource = ( Resource )_input.ReadObject(typeof(Resource));
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 5 ){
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
        _output.Write( ( uint )5, ( ProtoItem )this );    // (5,false)
        _rwself = false;
      }
      else {
        // With a null resource the key 5 message is still written, just empty.
        if( resource != null ) {
          _output.Write( ( uint )1, ( ProtoItem )resource );  // (1,false)
        }
      }
    }
  } // class CurrencyReward
} // package com.torvinex.wolf.config
