/*
 * Records where a piece of gear is equipped, as a titan id under key 1 and a slot index under key
 * 2.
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
  ///   An entry in the equip
  /// </summary>
  [global::System.Serializable]
  public class TitanGearEquippedTO : global::raksha.ProtoItem {
    public string equippedTitanId = string.Empty;
    /// <summary>
    /// The slot index is written even when it is 0, so slot 0 is always sent explicitly.
    /// </summary>
    public int equippedInSlotIndex = 0;
    public TitanGearEquippedTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: equippedTitanId = _input.ReadString(); break;
      case 2: equippedInSlotIndex = _input.ReadInt(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Both fields are always written in key order.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, equippedTitanId);
      _output.Write(2, equippedInSlotIndex);
    }
    }
  }
