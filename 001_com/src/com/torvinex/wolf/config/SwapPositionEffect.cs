/*
 * Holds a range, a list of AbilityTargets enum values and two flag lists, serialized under keys 1
 * to 4; the enum list is carried as unsigned integers on both sides.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class SwapPositionEffect : RakshaItem
{
  [DefaultValue(0.0f)]
  public float range = 0.0f;
  public AbilityTargets[] targets = new AbilityTargets[0];
  public string[] targetableFlags = new string[0];
  public string[] notTargetableFlags = new string[0];
  
  public SwapPositionEffect()
  {
  }

  public SwapPositionEffect(RakshaRoot root): base(root)
  {
  }

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        range = _input.ReadFloat();
        break;
      }
      
      case 2:
      {
        // The uint array is converted element by element. The cast does not validate, so a number
        // without a named AbilityTargets member is kept as that raw value.
        uint[] array_2 = _input.ReadUints();
        targets = new AbilityTargets[array_2.Length];
        for (int i_2 = targets.Length - 1; i_2 >= 0; --i_2)
        {
          targets[i_2] = (AbilityTargets)array_2[i_2];
        }
        break;
      }
      
      case 3:
      {
        targetableFlags = _input.ReadStrings();
        break;
      }
      
      case 4:
      {
        notTargetableFlags = _input.ReadStrings();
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
    if (this.range != 0.0f)
    {
      _output.Write(1, this.range);
    }
    // Each target is written as its own key-2 uint, in array order; a null or empty list writes
    // nothing for key 2.
    if (this.targets != null && this.targets.Length > 0)
    {
      for (int i_0 = 0, c_0 = targets.Length; i_0 < c_0; ++i_0)
      {
        _output.Write(2, (uint)this.targets[i_0]);
      }
    }
    _output.Write(3, this.targetableFlags);
    _output.Write(4, this.notTargetableFlags);
  }
}

}
