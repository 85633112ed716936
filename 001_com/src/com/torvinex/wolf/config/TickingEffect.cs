/*
 * Holds an interval in seconds, an optional DamageInfo, ability references, a caster flag, a life
 * steal value and two boolean flags, serialized under keys 1 to 7. abilities_id is resolved on
 * first use through GetDb<GameConfig>() and cached in _abilities. Write omits fields equal to
 * their initializers, including useOriginalCaster, whose default is true.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;
using UnityEngine;


namespace com.torvinex.wolf.config
{
public class TickingEffect : RakshaItem
{
  [DefaultValue(0.0f)]
  public float intervalSeconds = 0.0f;
  [DefaultValue(null)]
  public DamageInfo damage = null;
  public string[] abilities_id = new string[0];
  [JsonIgnore]
  public AbilityTemplate[] abilities { get { if (_abilities == null) { _abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id); } return _abilities; } }
  [DefaultValue(true)]
  public bool useOriginalCaster = true;
  [DefaultValue(0.0f)]
  public float lifeSteal = 0.0f;
  [DefaultValue(false)]
  public bool checkForBusy = false;
  [DefaultValue(false)]
  public bool waitForAttackerInput = false;
  
  public TickingEffect()
  {
  }

  public TickingEffect(RakshaRoot root): base(root)
  {
  }

  private AbilityTemplate[] _abilities;

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        intervalSeconds = _input.ReadFloat();
        break;
      }
      
      case 2:
      {
        // Read as one nested DamageInfo and left null when key 2 is absent, matching Write, which
        // skips a null damage.
        damage = (DamageInfo)_input.ReadObject(typeof(DamageInfo));
        break;
      }
      
      case 3:
      {
        abilities_id = _input.ReadStrings();
        break;
      }
      
      case 4:
      {
        useOriginalCaster = _input.ReadBool();
        break;
      }
      
      case 5:
      {
        lifeSteal = _input.ReadFloat();
        break;
      }
      
      case 6:
      {
        checkForBusy = _input.ReadBool();
        break;
      }
      
      case 7:
      {
        waitForAttackerInput = _input.ReadBool();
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
    if (this.intervalSeconds != 0.0f)
    {
      _output.Write(1, this.intervalSeconds);
    }
    if (this.damage != null)
    {
      _output.Write(2, this.damage);
    }
    _output.Write(3, this.abilities_id);
    // The only field whose default is true: false is written under key 4, while true is omitted
    // and restored by the initializer on read.
    if (this.useOriginalCaster != true)
    {
      _output.Write(4, this.useOriginalCaster);
    }
    if (this.lifeSteal != 0.0f)
    {
      _output.Write(5, this.lifeSteal);
    }
    if (this.checkForBusy != false)
    {
      _output.Write(6, this.checkForBusy);
    }
    if (this.waitForAttackerInput != false)
    {
      _output.Write(7, this.waitForAttackerInput);
    }
  }
}

}
