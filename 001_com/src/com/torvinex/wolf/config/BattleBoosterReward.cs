/*
 * Reward entry granting a battle boost, given by id, with a quantity that defaults to 1. The boost
 * object is fetched from GameConfig on demand, and the two fields travel as a nested message under
 * tag 6 of the base message.
 */
using System;
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class BattleBoosterReward : BaseReward
    {
      public BattleBoosterReward() {}
      public BattleBoosterReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    boost_id = string.Empty;
      [DefaultValue(1)]
    public System.Int32      quantity = 1;

      private BaseBoost _boost;
      [JsonIgnore]
      public BaseBoost boost {
          get {
              if(_IsPropertyDirty(_boost, boost_id)) {
                  _boost = GetDb<GameConfig>().GetBoostById(boost_id);
              }
              return _boost;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    /// <summary>
    /// Tag 6 opens this object's nested message. With _rwself set, the nested keys 1 and 100 fill
    /// the fields, other outer keys go to the base, and unknown inner keys are skipped.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.boost_id = _input.ReadString();
                  break;
          }

          case 100: {
                  this.quantity = _input.ReadIntZ();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 6) {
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
          _output.Write(6, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.boost_id)) {
              _output.Write(1, this.boost_id);
      }

      // Quantity 1 is not written, and a reader that misses key 100 keeps its initializer of 1, so
      // the value survives the round trip.
      if (this.quantity != 1) {
              _output.WriteZ(100, this.quantity);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
