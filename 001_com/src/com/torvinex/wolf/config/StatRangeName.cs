/*
 * Holds a stat name, an optional FloatRange and display text, serialized under keys 1 to 3. Write
 * omits empty strings and a null range, so a reader missing those keys keeps the empty or null
 * initializers.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;


namespace com.torvinex.wolf.config
{
public class StatRangeName : RakshaItem
{
  [DefaultValue("")]
  public string statName = string.Empty;
  [DefaultValue(null)]
  public FloatRange valueRange = null;
  [DefaultValue("")]
  public string statValueText = string.Empty;
  
  public StatRangeName()
  {
  }

  public StatRangeName(RakshaRoot root): base(root)
  {
  }

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        statName = _input.ReadString();
        break;
      }
      
      case 2:
      {
        // The nested range is read as a single FloatRange object; when key 2 is absent, valueRange
        // stays null.
        valueRange = (FloatRange)_input.ReadObject(typeof(FloatRange));
        break;
      }
      
      case 3:
      {
        statValueText = _input.ReadString();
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
    if (this.statName != string.Empty)
    {
      _output.Write(1, this.statName);
    }
    if (this.valueRange != null)
    {
      _output.Write(2, this.valueRange);
    }
    if (this.statValueText != string.Empty)
    {
      _output.Write(3, this.statValueText);
    }
  }
}

}
