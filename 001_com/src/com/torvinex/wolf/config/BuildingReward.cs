/*
 * Reward that names a building by id. It extends the base reward with one nested message under key
 * 14 holding building_id, which is resolved on demand to a BuildingTemplate.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class BuildingReward : BaseReward {
    [DefaultValueAttribute("")]
    public string building_id = string.Empty;

    BuildingTemplate _building;


    /// <summary>
    /// True only while this instance reads or writes its own nested message. It switches ReadKey
    /// and Write from base-level handling to the nested fields.
    /// </summary>
    private bool _rwself = false;

    [JsonIgnore]
    public BuildingTemplate building {
      get {
        if( _IsPropertyDirty( _building, building_id ) ) {
          _building = GetDb<GameConfig>().GetBuildingById( building_id );
        }
        return _building;
      }
    }

    public BuildingReward() {}

    public BuildingReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // building
          building_id = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 14 ){
        _rwself = true;
        _input.ReadObject( this );
        _rwself = false;
      }
      else {
        base.ReadKey( _key, _input );
      }
    }

    public override void Write( ProtoOutput _output ) {
      // Top-level write: base fields first, then this object again as the key 14 item, whose Write
      // lands in the else branch.
      if( !_rwself ){
        base.Write( _output );
        _rwself = true;
        _output.Write( ( uint )14, ( ProtoItem )this );    // (14,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( building_id ) ) {
          _output.Write( ( uint )1, ( string )building_id );  // (1,false)
        }
      }
    }
  } // class BuildingReward
} // package com.torvinex.wolf.config
