/*
 * Reward entry that names a player switch by id, resolved on demand from GameConfig into a
 * PlayerSwitch and serialized as a nested message under tag 16 of the base message.
 */
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class SwitchReward : BaseReward
    {
      public SwitchReward() {}
      public SwitchReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    playerSwitch_id = string.Empty;

      private PlayerSwitch _playerSwitch;
      [JsonIgnore]
      public PlayerSwitch playerSwitch {
          get {
              // The cached switch is replaced only when _IsPropertyDirty reports it stale for
              // playerSwitch_id.
              if(_IsPropertyDirty(_playerSwitch, playerSwitch_id)) {
                  _playerSwitch = GetDb<GameConfig>().GetPlayerSwitcheById(playerSwitch_id);
              }
              return _playerSwitch;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.playerSwitch_id = _input.ReadString();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 16) {
          _rwself = true;
          _input.ReadObject((ProtoItem)this);
          _rwself = false;
        } else {
          base.ReadKey(_key, _input);
        }
      }
    }

    public override void Write(ProtoOutput _output) {
        // The outer pass writes the base fields, then tag 16 with _rwself set so the nested pass
        // emits key 1. The flag is reset so the next Write starts from the base again.
        if(!_rwself) {
          base.Write(_output);
          _rwself = true;
          _output.Write(16, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.playerSwitch_id)) {
              _output.Write(1, this.playerSwitch_id);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
