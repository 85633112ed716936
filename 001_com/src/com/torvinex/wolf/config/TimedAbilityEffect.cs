/*
 * Holds a list of TimedAbilityEffectTiming records and a fallback list of ability ids; the
 * fallbackAbility property resolves the ids through GetDb<GameConfig>() on first use and caches
 * them.
 */
using JsonFx.Json;
using raksha;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class TimedAbilityEffect : RakshaItem
{
  public TimedAbilityEffectTiming[] timings = new TimedAbilityEffectTiming[0];
  public string[] fallbackAbility_id = new string[0];
  [JsonIgnore]
  public AbilityTemplate[] fallbackAbility { get { if (_fallbackAbility == null) { _fallbackAbility = GetDb<GameConfig>().GetAbilitiesList(fallbackAbility_id); } return _fallbackAbility; } }
  
  public TimedAbilityEffect()
  {
  }

  public TimedAbilityEffect(RakshaRoot root): base(root)
  {
  }

  private AbilityTemplate[] _fallbackAbility;

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        // Each timing is read as a nested record, and the array replaces the empty default.
        timings = (TimedAbilityEffectTiming[])_input.ReadObjects(typeof(TimedAbilityEffectTiming));
        break;
      }
      
      case 2:
      {
        fallbackAbility_id = _input.ReadStrings();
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
    if (this.timings != null)
    {
      _output.Write(1, this.timings);
    }
    // The id list is passed to Write unconditionally, while timings is skipped only when null.
    _output.Write(2, this.fallbackAbility_id);
  }
}

}
