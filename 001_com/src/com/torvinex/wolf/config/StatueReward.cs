/*
 * Reward entry naming a statue by id, resolved lazily to a Statue from GameConfig, with the id
 * serialized as a nested message under tag 20 of the base message.
 */
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class StatueReward : BaseReward
    {
      public StatueReward() {}
      public StatueReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    statue_id = string.Empty;

      private Statue _statue;
      [JsonIgnore]
      public Statue statue {
          get {
              // Runs the GameConfig lookup only when the cached statue is reported stale for
              // statue_id.
              if(_IsPropertyDirty(_statue, statue_id)) {
                  _statue = GetDb<GameConfig>().GetStatueById(statue_id);
              }
              return _statue;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.statue_id = _input.ReadString();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        // Tag 20 holds this class's nested message. Inside it, key 1 sets statue_id and any other
        // key is passed to Skip.
        if(_key == 20) {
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
          _output.Write(20, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.statue_id)) {
              _output.Write(1, this.statue_id);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
