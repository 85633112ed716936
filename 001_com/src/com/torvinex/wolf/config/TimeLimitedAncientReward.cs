/*
 * Reward entry for a time-limited ancient: a titan template id plus duration, maximum inventory
 * time, display name, description and titan level. The template resolves lazily from GameConfig,
 * while the other fields are stored as read. All six fields travel in one nested message under tag
 * 31 of the base message, read and written only while _rwself is set.
 */
using System;
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class TimeLimitedAncientReward : BaseReward
    {
      public TimeLimitedAncientReward() {}
      public TimeLimitedAncientReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    ancient_id = string.Empty;
      [DefaultValue((System.UInt32)0)]
    public System.UInt32     durationSeconds = 0;
      [DefaultValue((System.UInt64)0)]
    public System.UInt64     maxInventorySeconds = 0;
      [DefaultValue("")]
    public string    name = string.Empty;
      [DefaultValue("")]
    public string    description = string.Empty;
      [DefaultValue((System.UInt32)0)]
    public System.UInt32     titanLevel = 0;

      private TitanTemplate _ancient;
      [JsonIgnore]
      public TitanTemplate ancient {
          get {
              // The titan lookup reruns only when _IsPropertyDirty reports the cache stale for
              // ancient_id.
              if(_IsPropertyDirty(_ancient, ancient_id)) {
                  _ancient = GetDb<GameConfig>().GetTitanById(ancient_id);
              }
              return _ancient;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.ancient_id = _input.ReadString();
                  break;
          }

          case 2: {
                  // Duration is an unsigned 32-bit value read with ReadUint, while the inventory
                  // limit at key 3 is 64-bit and read with ReadUlong.
                  this.durationSeconds = _input.ReadUint();
                  break;
          }

          case 3: {
                  this.maxInventorySeconds = _input.ReadUlong();
                  break;
          }

          case 4: {
                  this.name = _input.ReadString();
                  break;
          }

          case 5: {
                  this.description = _input.ReadString();
                  break;
          }

          case 6: {
                  this.titanLevel = _input.ReadUint();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 31) {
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
          _output.Write(31, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.ancient_id)) {
              _output.Write(1, this.ancient_id);
      }

      // Zero values are left out, so a reader missing keys 2, 3 or 6 keeps their zero
      // initializers. For example, titan level 5 goes out under key 6, but level 0 does not.
      if (this.durationSeconds != 0) {
              _output.Write(2, this.durationSeconds);
      }

      if (this.maxInventorySeconds != 0) {
              _output.Write(3, this.maxInventorySeconds);
      }

      // The text fields are compared with the empty string, so an empty name or description is not
      // written, and a missing key leaves it empty.
      if (this.name != string.Empty) {
              _output.Write(4, this.name);
      }

      if (this.description != string.Empty) {
              _output.Write(5, this.description);
      }

      if (this.titanLevel != 0) {
              _output.Write(6, this.titanLevel);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
