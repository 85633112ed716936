/*
 * Wraps one optional FloatRange under key 1. A null range is not written, and a reader that finds
 * no key 1 leaves knockback null.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;
using UnityEngine;


namespace com.torvinex.wolf.config
{
public class StunEffect : RakshaItem
{
  [DefaultValue(null)]
  public FloatRange knockback = null;
  
  public StunEffect()
  {
  }

  public StunEffect(RakshaRoot root): base(root)
  {
  }

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        // Read as one nested FloatRange object, replacing the null default.
        knockback = (FloatRange)_input.ReadObject(typeof(FloatRange));
        break;
      }
      
      default:
      {
        _input.Skip();
        break;
      }
    }
  }

  public override void Write(ProtoOutput _output)
  {
    if (this.knockback != null)
    {
      _output.Write(1, this.knockback);
    }
  }
}

}
