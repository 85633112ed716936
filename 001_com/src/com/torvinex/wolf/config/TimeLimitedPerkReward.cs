/*
 * Reward granting a perk for a limited time. The perk id, duration, inventory cap, name and
 * description sit in a nested message under key 27, after the base fields. The id resolves to a
 * PerkTemplate through the config database only when the perk property is read.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class TimeLimitedPerkReward : BaseReward {
    [DefaultValueAttribute("")]
    public string perk_id = string.Empty;
    [DefaultValueAttribute("")]
    public string name = string.Empty;
    [DefaultValueAttribute("")]
    public string description = string.Empty;
    [DefaultValueAttribute(0L)]
    public uint durationSeconds;
    /// <summary>
    /// Unsigned 64-bit, read with ReadUlong at nested key 3 and written only when non-zero.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong maxInventorySeconds;

    PerkTemplate _perk;


    private bool _rwself = false;

    [JsonIgnore]
    public PerkTemplate perk {
      get {
        // Reaches the database only when _IsPropertyDirty reports the cached perk stale for
        // perk_id.
        if( _IsPropertyDirty( _perk, perk_id ) ) {
          _perk = GetDb<GameConfig>().GetPerkById( perk_id );
        }
        return _perk;
      }
    }

    public TimeLimitedPerkReward() {}

    public TimeLimitedPerkReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // perk
          perk_id = _input.ReadString();
          break;
        case 2: // durationSeconds
          durationSeconds = _input.ReadUint();
          break;
        case 3: // maxInventorySeconds
          maxInventorySeconds = _input.ReadUlong();
          break;
        case 4: // name
          name = _input.ReadString();
          break;
        case 5: // description
          description = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 27 ){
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
        _output.Write( ( uint )27, ( ProtoItem )this );    // (27,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( perk_id ) ) {
          _output.Write( ( uint )1, ( string )perk_id );  // (1,false)
        }
        // Example: a duration of 3600 writes key 2, while 0 is omitted and the reader keeps its
        // default of 0.
        if( durationSeconds != 0u ) {
          _output.Write( ( uint )2, ( uint )durationSeconds );  // (2,false)
        }
        if( maxInventorySeconds != 0ul ) {
          _output.Write( ( uint )3, ( ulong )maxInventorySeconds );  // (3,false)
        }
        // Empty name and description are left out, and readers start from string.Empty.
        if( name != string.Empty ) {
          _output.Write( ( uint )4, ( string )name );  // (4,false)
        }
        if( description != string.Empty ) {
          _output.Write( ( uint )5, ( string )description );  // (5,false)
        }
      }
    }
  } // class TimeLimitedPerkReward
} // package com.torvinex.wolf.config
