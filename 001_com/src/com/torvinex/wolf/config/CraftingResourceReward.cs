/*
 * Reward granting a quantity of one crafting resource. The resource id and the quantity live in a
 * nested message under key 26, after the base fields. The id resolves lazily to a
 * CraftingResourceTemplate and is cached.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class CraftingResourceReward : BaseReward {
    [DefaultValueAttribute("")]
    public string craftingResource_id = string.Empty;
    /// <summary>
    /// Defaults to 1 and is written only when different, so a missing key 2 reads back as 1.
    /// </summary>
    [DefaultValueAttribute(1)]
    public int quantity = 1;

    CraftingResourceTemplate _craftingResource;


    private bool _rwself = false;

    [JsonIgnore]
    public CraftingResourceTemplate craftingResource {
      get {
        if( _IsPropertyDirty( _craftingResource, craftingResource_id ) ) {
          _craftingResource = GetDb<GameConfig>().GetCraftingResourceById( craftingResource_id );
        }
        return _craftingResource;
      }
    }

    public CraftingResourceReward() {}

    public CraftingResourceReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      // Inside the nested message only keys 1 and 2 mean anything, and any other key is skipped.
      if( _rwself ){
        switch( _key ){
        case 1: // craftingResource
          craftingResource_id = _input.ReadString();
          break;
        case 2: // quantity
          quantity = _input.ReadIntZ();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 26 ){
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
        _output.Write( ( uint )26, ( ProtoItem )this );    // (26,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( craftingResource_id ) ) {
          _output.Write( ( uint )1, ( string )craftingResource_id );  // (1,false)
        }
        // Example: a quantity of 5 writes key 2 with WriteZ, while a quantity of 1 writes nothing
        // and the reader's initializer supplies 1 again.
        if( quantity != 1 ) {
          _output.WriteZ( ( uint )2, ( int )quantity );  // (2,false)
        }
      }
    }
  } // class CraftingResourceReward
} // package com.torvinex.wolf.config
