/*
 * Reward entry for a time-limited currency: a Resource plus a maximum inventory time in seconds.
 * Both are serialized as a nested message under tag 34 of the base message, with _rwself choosing
 * between the outer base pass and the nested pass.
 */
using System;
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class TimeLimitedCurrencyReward : BaseReward
    {
      public TimeLimitedCurrencyReward() {}
      public TimeLimitedCurrencyReward(RakshaRoot root) : base(root) {}

      [DefaultValue(null)]
    public Resource  resource = null;
      [DefaultValue((System.UInt64)0)]
    public System.UInt64     maxInventorySeconds = 0;


    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  // The resource is read as a nested object of its own, unlike string-id rewards
                  // such as RelicReward.
                  this.resource = (Resource)_input.ReadObject(typeof(Resource));
                  break;
          }

          case 2: {
                  this.maxInventorySeconds = _input.ReadUlong();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 34) {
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
          _output.Write(34, this);
          _rwself = false;
    } else {
    
      // A null resource and a zero inventory time are defaults and are not written, so a reader
      // missing key 1 or 2 keeps null and 0.
      if (this.resource != null) {
              _output.Write(1, this.resource);
      }

      if (this.maxInventorySeconds != 0) {
              _output.Write(2, this.maxInventorySeconds);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
