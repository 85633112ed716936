/*
 * Reward entry referring to a reward subscription template by id. The template is fetched from
 * GameConfig when the property is read and the cached copy is reported stale. The id is serialized
 * nested under tag 32 of the base message.
 */
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class RewardSubscriptionReward : BaseReward
    {
      public RewardSubscriptionReward() {}
      public RewardSubscriptionReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    rewardSubscription_id = string.Empty;

      private RewardSubscriptionTemplate _rewardSubscription;
      [JsonIgnore]
      public RewardSubscriptionTemplate rewardSubscription {
          get {
              // When _IsPropertyDirty reports no change, the cached template is returned without a
              // new lookup.
              if(_IsPropertyDirty(_rewardSubscription, rewardSubscription_id)) {
                  _rewardSubscription = GetDb<GameConfig>().GetRewardSubscriptionById(rewardSubscription_id);
              }
              return _rewardSubscription;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.rewardSubscription_id = _input.ReadString();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 32) {
          _rwself = true;
          _input.ReadObject((ProtoItem)this);
          _rwself = false;
        } else {
          base.ReadKey(_key, _input);
        }
      }
    }

    public override void Write(ProtoOutput _output) {
        // Base fields go out before tag 32. _rwself is set only around the nested write, so that
        // pass emits key 1 and skips a null or empty id.
        if(!_rwself) {
          base.Write(_output);
          _rwself = true;
          _output.Write(32, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.rewardSubscription_id)) {
              _output.Write(1, this.rewardSubscription_id);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
