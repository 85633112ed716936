/*
 * Holds one titan's progression: id, level, stars, times, experience, rarity, temporary rarity and
 * level, and prestige data, under keys 1 to 12. Only titanId and level are always written. Every
 * other field is sent only when it differs from its initializer, and ReadKey restores the
 * initializer for any key that is absent.
 */
namespace com.torvinex.wolf.model {
  using global::System;
  using global::System.Collections;
  using global::System.Collections.Generic;
  using global::System.Text;
  using global::System.IO;
  using global::System.Reflection;
  using global::System.Threading;
  using global::System.Threading.Tasks;

  using global::raksha;

  /// <summary>
  ///   A generic container to transfer titan level.
  /// </summary>
  [global::System.Serializable]
  public class TitanLevelTO : global::raksha.ProtoItem {
    public string titanId = string.Empty;
    public int level = 0;
    /// <summary>
    /// stars starts at 1, not 0. Write compares against 1, so a reader that receives no key 3 gets
    /// back 1 from this initializer.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(1)]
    public int stars = 1;
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    public long unlockedTime = 0;
    [global::System.ComponentModel.DefaultValueAttribute(0)]
    public int experience = 0;
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    public long lastUsed = 0;
    /// <summary>
    /// The empty string is the default for rarity and tempRarity. Write tests for null or empty, so
    /// a null rarity is also left out and comes back as empty.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string rarity = string.Empty;
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string tempRarity = string.Empty;
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    public long tempRarityEndTime = 0;
    [global::System.ComponentModel.DefaultValueAttribute(0)]
    public int tempLevel = 0;
    [global::System.ComponentModel.DefaultValueAttribute(0)]
    public int numPrestiges = 0;
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    public long prestigeStartTime = 0;
    public TitanLevelTO() {}
    /// <summary>
    /// Each case assigns one field, so keys may arrive in any order. Any number outside 1 to 12
    /// goes to Skip.
    /// </summary>
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: titanId = _input.ReadString(); break;
      case 2: level = _input.ReadInt(); break;
      case 3: stars = _input.ReadInt(); break;
      case 4: unlockedTime = _input.ReadLong(); break;
      case 5: experience = _input.ReadInt(); break;
      case 6: lastUsed = _input.ReadLong(); break;
      case 7: rarity = _input.ReadString(); break;
      case 8: tempRarity = _input.ReadString(); break;
      case 9: tempRarityEndTime = _input.ReadLong(); break;
      case 10: tempLevel = _input.ReadInt(); break;
      case 11: numPrestiges = _input.ReadInt(); break;
      case 12: prestigeStartTime = _input.ReadLong(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Fields equal to their initializer are left out. For example, a titan with stars 1,
    /// experience 250 and every other optional field at its default writes only keys 1, 2 and 5; a
    /// reader then restores stars as 1 and the rest as 0 or empty.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, titanId);
      _output.Write(2, level);
      // The check here is against 1, matching the initializer. If it were 0, a titan with one star
      // would be written while a zero-star titan would be read back as 1.
      if (stars != 1) _output.Write(3, stars);
      if (unlockedTime != 0) _output.Write(4, unlockedTime);
      if (experience != 0) _output.Write(5, experience);
      if (lastUsed != 0) _output.Write(6, lastUsed);
      if (!String.IsNullOrEmpty(rarity)) _output.Write(7, rarity);
      if (!String.IsNullOrEmpty(tempRarity)) _output.Write(8, tempRarity);
      if (tempRarityEndTime != 0) _output.Write(9, tempRarityEndTime);
      if (tempLevel != 0) _output.Write(10, tempLevel);
      if (numPrestiges != 0) _output.Write(11, numPrestiges);
      if (prestigeStartTime != 0) _output.Write(12, prestigeStartTime);
    }
    }
  }
