/*
 * Holds one timing entry: a minimum time, ability ids resolved lazily into AbilityTemplate
 * objects, targetable and non-targetable flag lists, and a targeting range and count. The fields
 * map to keys 1 to 6 in both ReadKey and Write.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class TimedAbilityEffectTiming : RakshaItem
{
  [DefaultValue(0.0f)]
  public float minTime = 0.0f;
  public string[] abilities_id = new string[0];
  [JsonIgnore]
  public AbilityTemplate[] abilities { get { if (_abilities == null) { _abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id); } return _abilities; } }
  public string[] targetableFlags = new string[0];
  [DefaultValue(0.0f)]
  public float targetableRange = 0.0f;
  [DefaultValue(0U)]
  public uint targetableCount = 0U;
  public string[] notTargetableFlags = new string[0];
  
  public TimedAbilityEffectTiming()
  {
  }

  public TimedAbilityEffectTiming(RakshaRoot root): base(root)
  {
  }

  private AbilityTemplate[] _abilities;

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        minTime = _input.ReadFloat();
        break;
      }
      
      case 2:
      {
        abilities_id = _input.ReadStrings();
        break;
      }
      
      case 3:
      {
        targetableFlags = _input.ReadStrings();
        break;
      }
      
      case 4:
      {
        targetableRange = _input.ReadFloat();
        break;
      }
      
      case 5:
      {
        // targetableCount is unsigned; it is read with ReadUint and written with the uint overload
        // only when non-zero.
        targetableCount = _input.ReadUint();
        break;
      }
      
      case 6:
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
    if (this.minTime != 0.0f)
    {
      _output.Write(1, this.minTime);
    }
    // The three string arrays at keys 2, 3 and 6 are always written. minTime, targetableRange and
    // targetableCount are omitted at zero and come back as zero from the initializers.
    _output.Write(2, this.abilities_id);
    _output.Write(3, this.targetableFlags);
    if (this.targetableRange != 0.0f)
    {
      _output.Write(4, this.targetableRange);
    }
    if (this.targetableCount != 0U)
    {
      _output.Write(5, this.targetableCount);
    }
    _output.Write(6, this.notTargetableFlags);
  }
}

}
