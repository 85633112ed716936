/*
 * Reward entry that grants a number of player name changes. The count is kept as one integer
 * defaulting to 0 and serialized nested under tag 12 of the base message, with _rwself choosing
 * between the outer pass and the nested pass.
 */
using System;
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class PlayerNameChangeReward : BaseReward
    {
      public PlayerNameChangeReward() {}
      public PlayerNameChangeReward(RakshaRoot root) : base(root) {}

      [DefaultValue(0)]
    public System.Int32      changes = 0;


    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.changes = _input.ReadIntZ();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 12) {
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
          _output.Write(12, this);
          _rwself = false;
    } else {
    
      // Zero is the default and is not written, so a reader with no key 1 keeps changes at 0. A
      // count of 2 goes out under key 1 through WriteZ, matching ReadIntZ.
      if (this.changes != 0) {
              _output.WriteZ(1, this.changes);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
