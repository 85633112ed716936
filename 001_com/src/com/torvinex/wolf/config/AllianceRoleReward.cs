/*
 * Reward entry that names an alliance role by string id and resolves it lazily from GameConfig.
 * Serialization nests its one field under tag 8 of the base message, using _rwself to tell the
 * inner pass from the outer one.
 */
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class AllianceRoleReward : BaseReward
    {
      public AllianceRoleReward() {}
      public AllianceRoleReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    role_id = string.Empty;

      private AllianceRole _role;
      [JsonIgnore]
      public AllianceRole role {
          get {
              // Looks up the role again only when _IsPropertyDirty reports the cached object stale
              // for the current role_id; otherwise the cached reference is returned.
              if(_IsPropertyDirty(_role, role_id)) {
                  _role = GetDb<GameConfig>().GetAllianceRoleConfigById(role_id);
              }
              return _role;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.role_id = _input.ReadString();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 8) {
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
          _output.Write(8, this);
          _rwself = false;
    } else {
    
      // Null or empty ids are skipped, and on read a missing key 1 leaves role_id empty.
      if (!string.IsNullOrEmpty(this.role_id)) {
              _output.Write(1, this.role_id);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
