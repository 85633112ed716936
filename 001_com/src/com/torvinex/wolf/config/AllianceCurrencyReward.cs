/*
 * Reward entry holding one Resource beside the BaseReward fields. ReadKey and Write use the
 * _rwself flag to split the work into an outer pass over the base fields plus tag 22, and an inner
 * pass, under tag 22, over this class's own field.
 */
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class AllianceCurrencyReward : BaseReward
    {
      public AllianceCurrencyReward() {}
      public AllianceCurrencyReward(RakshaRoot root) : base(root) {}

      [DefaultValue(null)]
    public Resource  resource = null;


    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.resource = (Resource)_input.ReadObject(typeof(Resource));
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 22) {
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
          _output.Write(22, this);
          _rwself = false;
    } else {
    
      // A null resource is not written, so a reader that never sees key 1 keeps the null default.
      if (this.resource != null) {
              _output.Write(1, this.resource);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}
