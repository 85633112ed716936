/*
 * Reward entry granting a chest, which may be named by a client chest id, a shop chest id, or
 * both, with a quantity defaulting to 1. Each id has its own lazily cached lookup in GameConfig.
 * The three fields are serialized as a nested message under tag 10 of the base message. The
 * _rwself flag decides whether a ReadKey or Write call handles the base fields or the nested keys.
 */
using System;
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class ChestReward : BaseReward
    {
      public ChestReward() {}
      public ChestReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    chestId_id = string.Empty;
      [DefaultValue(1)]
    public System.Int32      quantity = 1;
      [DefaultValue("")]
    public string    shopChestId_id = string.Empty;

      private ClientChestTemplate _chestId;
      [JsonIgnore]
      public ClientChestTemplate chestId {
          get {
              // Each property caches its own object and checks it against its own id.
              if(_IsPropertyDirty(_chestId, chestId_id)) {
                  _chestId = GetDb<GameConfig>().GetClientChestById(chestId_id);
              }
              return _chestId;
          }
      }

      private ShopChestItem _shopChestId;
      [JsonIgnore]
      public ShopChestItem shopChestId {
          get {
              if(_IsPropertyDirty(_shopChestId, shopChestId_id)) {
                  _shopChestId = GetDb<GameConfig>().GetShopChestById(shopChestId_id);
              }
              return _shopChestId;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.chestId_id = _input.ReadString();
                  break;
          }

          case 2: {
                  // Quantity is key 2 here, while BattleBoosterReward and MaterialReward use key
                  // 100 for theirs.
                  this.quantity = _input.ReadIntZ();
                  break;
          }

          case 3: {
                  this.shopChestId_id = _input.ReadString();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 10) {
          _rwself = true;
          _input.ReadObject((ProtoItem)this);
          _rwself = false;
        } else {
          base.ReadKey(_key, _input);
        }
      }
    }

    public override void Write(ProtoOutput _output) {
        if(!_rwself) {
          base.Write(_output);
          _rwself = true;
          _output.Write(10, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.chestId_id)) {
              _output.Write(1, this.chestId_id);
      }

      // The default quantity of 1 is left out, and a missing key 2 on read keeps 1. A value such
      // as 0 or 5 is written, paired with ReadIntZ on read.
      if (this.quantity != 1) {
              _output.WriteZ(2, this.quantity);
      }

      if (!string.IsNullOrEmpty(this.shopChestId_id)) {
              _output.Write(3, this.shopChestId_id);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
