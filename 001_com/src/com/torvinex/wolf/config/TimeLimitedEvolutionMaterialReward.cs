/*
 * Reward granting an evolution material for a limited time. The material id, duration, inventory
 * cap, temporary level, name and description all live in a nested message under key 28, after the
 * base fields. The id resolves lazily to an EvolutionMaterialTemplate through the config database.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class TimeLimitedEvolutionMaterialReward : BaseReward {
    [DefaultValueAttribute("")]
    public string evolutionMaterial_id = string.Empty;
    [DefaultValueAttribute("")]
    public string name = string.Empty;
    [DefaultValueAttribute("")]
    public string description = string.Empty;
    /// <summary>
    /// The durations and the level are unsigned and are written only when non-zero.
    /// </summary>
    [DefaultValueAttribute(0L)]
    public uint durationSeconds;
    /// <summary>
    /// A ulong read with ReadUlong at nested key 3, so it can hold values beyond the uint range
    /// used by durationSeconds.
    /// </summary>
    [DefaultValueAttribute(0f)]
    public ulong maxInventorySeconds;
    [DefaultValueAttribute(0L)]
    public uint temporaryLevel;

    EvolutionMaterialTemplate _evolutionMaterial;


    private bool _rwself = false;

    [JsonIgnore]
    public EvolutionMaterialTemplate evolutionMaterial {
      get {
        // Same lookup as EvolutionMaterialReward, redone only when _IsPropertyDirty reports the
        // cache stale.
        if( _IsPropertyDirty( _evolutionMaterial, evolutionMaterial_id ) ) {
          _evolutionMaterial = GetDb<GameConfig>().GetEvolutionMaterialById( evolutionMaterial_id );
        }
        return _evolutionMaterial;
      }
    }

    public TimeLimitedEvolutionMaterialReward() {}

    public TimeLimitedEvolutionMaterialReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        // Nested key order differs from field order: name and description are keys 5 and 6, after
        // the numeric fields.
        switch( _key ){
        case 1: // evolutionMaterial
          evolutionMaterial_id = _input.ReadString();
          break;
        case 2: // durationSeconds
          durationSeconds = _input.ReadUint();
          break;
        case 3: // maxInventorySeconds
          maxInventorySeconds = _input.ReadUlong();
          break;
        case 4: // temporaryLevel
          temporaryLevel = _input.ReadUint();
          break;
        case 5: // name
          name = _input.ReadString();
          break;
        case 6: // description
          description = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 28 ){
        _rwself = true;
        _input.ReadObject( this );
        _rwself = false;
      }
      else {
        base.ReadKey( _key, _input );
      }
    }

    public override void Write( ProtoOutput _output ) {
      // Base fields go out first, then this object again under key 28, handled by the else branch.
      if( !_rwself ){
        base.Write( _output );
        _rwself = true;
        _output.Write( ( uint )28, ( ProtoItem )this );    // (28,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( evolutionMaterial_id ) ) {
          _output.Write( ( uint )1, ( string )evolutionMaterial_id );  // (1,false)
        }
        if( durationSeconds != 0u ) {
          _output.Write( ( uint )2, ( uint )durationSeconds );  // (2,false)
        }
        if( maxInventorySeconds != 0ul ) {
          _output.Write( ( uint )3, ( ulong )maxInventorySeconds );  // (3,false)
        }
        if( temporaryLevel != 0u ) {
          _output.Write( ( uint )4, ( uint )temporaryLevel );  // (4,false)
        }
        // An empty name or description is left out, matching the string.Empty initializers a
        // reader starts from.
        if( name != string.Empty ) {
          _output.Write( ( uint )5, ( string )name );  // (5,false)
        }
        if( description != string.Empty ) {
          _output.Write( ( uint )6, ( string )description );  // (6,false)
        }
      }
    }
  } // class TimeLimitedEvolutionMaterialReward
} // package com.torvinex.wolf.config
