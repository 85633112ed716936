/*
 * Reward entry naming a relic by string id, resolved to a RelicData from GameConfig on demand and
 * serialized as a nested message under tag 23 of the base message.
 */
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class RelicReward : BaseReward
    {
      public RelicReward() {}
      public RelicReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    relicId_id = string.Empty;

      private RelicData _relicId;
      [JsonIgnore]
      public RelicData relicId {
          get {
              // The lookup runs only when _IsPropertyDirty reports the cached relic stale for
              // relicId_id.
              if(_IsPropertyDirty(_relicId, relicId_id)) {
                  _relicId = GetDb<GameConfig>().GetRelicById(relicId_id);
              }
              return _relicId;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.relicId_id = _input.ReadString();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        // Outside the nested pass, tag 23 switches _rwself on for the nested read of key 1 and off
        // again after it. All other outer keys go to the base.
        if(_key == 23) {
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
          _output.Write(23, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.relicId_id)) {
              _output.Write(1, this.relicId_id);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
