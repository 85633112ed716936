/*
 * Holds four numeric settings under keys 1 to 4: a count, a level offset, and minimum and maximum
 * mana costs. Each is omitted from Write when zero, so the reader keeps the zero initializer.
 */
using JsonFx.Json;
using raksha;
using System.ComponentModel;
using System.Linq;
using UnityEngine;


namespace com.torvinex.wolf.config
{
public class StealTowerSpellAbility : RakshaItem
{
  [DefaultValue(0U)]
  public uint numOfSpellsToSteal = 0;
  [DefaultValue(0)]
  public int spellLevelOffest = 0;
  [DefaultValue(0)]
  public int minManaCost = 0;
  [DefaultValue(0)]
  public int maxManaCost = 0;
  
  public StealTowerSpellAbility()
  {
  }

  public StealTowerSpellAbility(RakshaRoot root): base(root)
  {
  }

  protected override void ReadKey(int _key, ProtoInput _input)
  {
    switch (_key)
    {
      case 1:
      {
        // The count is unsigned and uses ReadUint, paired with the uint Write overload; the three
        // signed fields use ReadIntZ and WriteZ.
        numOfSpellsToSteal = _input.ReadUint();
        break;
      }
      
      case 2:
      {
        spellLevelOffest = _input.ReadIntZ();
        break;
      }
      
      case 3:
      {
        minManaCost = _input.ReadIntZ();
        break;
      }
      
      case 4:
      {
        maxManaCost = _input.ReadIntZ();
        break;
      }
      
      default:
      {
        _input.Skip();
        break;
      }
    }
  }

  /// <summary>
  /// Omitting zeros loses nothing, because every field starts at zero; for example, a minManaCost
  /// of 0 writes nothing and reads back as 0.
  /// </summary>
  public override void Write(ProtoOutput _output)
  {
    if (this.numOfSpellsToSteal != 0U)
    {
      _output.Write(1, this.numOfSpellsToSteal);
    }
    if (this.spellLevelOffest != 0)
    {
      _output.WriteZ(2, this.spellLevelOffest);
    }
    if (this.minManaCost != 0)
    {
      _output.WriteZ(3, this.minManaCost);
    }
    if (this.maxManaCost != 0)
    {
      _output.WriteZ(4, this.maxManaCost);
    }
  }
}

}
