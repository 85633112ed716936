/*
 * Reward carrying a crafting recipe id. The id is stored in a nested message under key 29 beside
 * the base fields and resolved on demand to a CraftingRecipeTemplate through the config database.
 */
using System.ComponentModel;

using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
  public class CraftingRecipeReward : BaseReward {
    [DefaultValueAttribute("")]
    public string craftingRecipe_id = string.Empty;

    CraftingRecipeTemplate _craftingRecipe;


    /// <summary>
    /// Set only during the nested read or write, so the same ReadKey and Write methods serve both
    /// levels.
    /// </summary>
    private bool _rwself = false;

    [JsonIgnore]
    public CraftingRecipeTemplate craftingRecipe {
      get {
        // Looks the recipe up only when _IsPropertyDirty reports the cache stale for
        // craftingRecipe_id.
        if( _IsPropertyDirty( _craftingRecipe, craftingRecipe_id ) ) {
          _craftingRecipe = GetDb<GameConfig>().GetCraftingRecipeById( craftingRecipe_id );
        }
        return _craftingRecipe;
      }
    }

    public CraftingRecipeReward() {}

    public CraftingRecipeReward( RakshaRoot root ) : base( root ) {}

    protected override void ReadKey( int _key, ProtoInput _input ){
      if( _rwself ){
        switch( _key ){
        case 1: // craftingRecipe
          craftingRecipe_id = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      else if( _key == 29 ){
        _rwself = true;
        _input.ReadObject( this );
        _rwself = false;
      }
      else {
        base.ReadKey( _key, _input );
      }
    }

    public override void Write( ProtoOutput _output ) {
      // Top-level write: base fields first, then this object again as the key 29 nested item.
      // Because the flag is set, that inner Write call lands in the else branch.
      if( !_rwself ){
        base.Write( _output );
        _rwself = true;
        _output.Write( ( uint )29, ( ProtoItem )this );    // (29,false)
        _rwself = false;
      }
      else {
        if( !string.IsNullOrEmpty( craftingRecipe_id ) ) {
          _output.Write( ( uint )1, ( string )craftingRecipe_id );  // (1,false)
        }
      }
    }
  } // class CraftingRecipeReward
} // package com.torvinex.wolf.config
