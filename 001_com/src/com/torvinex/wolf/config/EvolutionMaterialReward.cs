/*
 * Reward granting an evolution material and a quantity. Both sit in a nested message under key 21
 * after the base fields. The id resolves lazily to an EvolutionMaterialTemplate and is cached on
 * the instance.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class EvolutionMaterialReward : BaseReward {
    [DefaultValueAttribute("")]
    public string evolutionMaterial_id = string.Empty;
    /// <summary>
    /// Defaults to 1, which is never written, so an absent quantity key reads back as 1.
    /// </summary>
    [DefaultValueAttribute(1)]
    public int quantity = 1;

    EvolutionMaterialTemplate _evolutionMaterial;


    private bool _rwself = false;

    [JsonIgnore]
    public EvolutionMaterialTemplate evolutionMaterial {
      get {
        if( _IsPropertyDirty( _evolutionMaterial, evolutionMaterial_id ) ) {
          _evolutionMaterial = GetDb<GameConfig>().GetEvolutionMaterialById( evolutionMaterial_id );
        }
        return _evolutionMaterial;
      }
    }

    public EvolutionMaterialReward() {}

    public EvolutionMaterialReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // evolutionMaterial
          evolutionMaterial_id = _input.ReadString();
          break;
        // Quantity uses nested key 100 rather than 2, and both the reader and the writer must
        // agree on 100.
        case 100: // quantity
          quantity = _input.ReadIntZ();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 21 ){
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
        _output.Write( ( uint )21, ( ProtoItem )this );    // (21,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( evolutionMaterial_id ) ) {
          _output.Write( ( uint )1, ( string )evolutionMaterial_id );  // (1,false)
        }
        // Example: a quantity of 3 writes key 100 with WriteZ, while a quantity of 1 writes
        // nothing.
        if( quantity != 1 ) {
          _output.WriteZ( ( uint )100, ( int )quantity );  // (100,false)
        }
      }
    }
  } // class EvolutionMaterialReward
} // package com.torvinex.wolf.config
