/*
 * Reward entry granting an enhance material, given by id, in a quantity that defaults to 1. The
 * material template is fetched from GameConfig on demand, and both fields are serialized nested
 * under tag 15 of the base message.
 */
using System;
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class MaterialReward : BaseReward
    {
      public MaterialReward() {}
      public MaterialReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    material_id = string.Empty;
      [DefaultValue(1)]
    public System.Int32      quantity = 1;

      private EnhanceMaterialTemplate _material;
      [JsonIgnore]
      public EnhanceMaterialTemplate material {
          get {
              // Looks up again only when _IsPropertyDirty reports the cached template stale for
              // material_id; otherwise the cached one is reused.
              if(_IsPropertyDirty(_material, material_id)) {
                  _material = GetDb<GameConfig>().GetEnhanceMaterialById(material_id);
              }
              return _material;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.material_id = _input.ReadString();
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
        // Tag 15 marks this class's nested message; every other outer key belongs to BaseReward.
        if(_key == 15) {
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
          _output.Write(15, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.material_id)) {
              _output.Write(1, this.material_id);
      }

      // Quantity 1 is skipped on write and restored by the initializer on read, so only other
      // values, such as 10, appear under key 100.
      if (this.quantity != 1) {
              _output.WriteZ(100, this.quantity);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
