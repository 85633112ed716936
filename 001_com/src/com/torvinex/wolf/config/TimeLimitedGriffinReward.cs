/*
 * Reward granting a troop for a limited time. The troop id, duration, name and description sit in
 * a nested message under key 35, after the base fields. The id resolves on demand through
 * GetTroopById and is cached.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class TimeLimitedGriffinReward : BaseReward {
    [DefaultValueAttribute("")]
    public string griffin_id = string.Empty;
    [DefaultValueAttribute("")]
    public string name = string.Empty;
    [DefaultValueAttribute("")]
    public string description = string.Empty;
    [DefaultValueAttribute(0L)]
    public uint durationSeconds;

    /// <summary>
    /// Cached TroopTemplate, refilled when _IsPropertyDirty reports it out of step with griffin_id.
    /// </summary>
    TroopTemplate _griffin;


    private bool _rwself = false;

    [JsonIgnore]
    public TroopTemplate griffin {
      get {
        if( _IsPropertyDirty( _griffin, griffin_id ) ) {
          _griffin = GetDb<GameConfig>().GetTroopById( griffin_id );
        }
        return _griffin;
      }
    }

    public TimeLimitedGriffinReward() {}

    public TimeLimitedGriffinReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // griffin
          griffin_id = _input.ReadString();
          break;
        case 2: // durationSeconds
          durationSeconds = _input.ReadUint();
          break;
        // Nested key 3 has no field in this class, so name and description use 4 and 5 and any key
        // 3 in the data falls to the default skip.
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
      else if( _key == 35 ){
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
        _output.Write( ( uint )35, ( ProtoItem )this );    // (35,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( griffin_id ) ) {
          _output.Write( ( uint )1, ( string )griffin_id );  // (1,false)
        }
        // Example: a duration of 86400 writes nested key 2, while 0 writes nothing and reads back
        // as 0.
        if( durationSeconds != 0u ) {
          _output.Write( ( uint )2, ( uint )durationSeconds );  // (2,false)
        }
        if( name != string.Empty ) {
          _output.Write( ( uint )4, ( string )name );  // (4,false)
        }
        if( description != string.Empty ) {
          _output.Write( ( uint )5, ( string )description );  // (5,false)
        }
      }
    }
  } // class TimeLimitedGriffinReward
} // package com.torvinex.wolf.config
