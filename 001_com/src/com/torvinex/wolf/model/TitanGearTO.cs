/*
 * Holds one piece of gear: its id, remaining uses and an optional TitanGearEquippedTO saying where
 * it sits. The keys are 4, 2 and 3 respectively, and neither method handles key 1.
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
  ///   A container for an instance of Titan equip
  /// </summary>
  [global::System.Serializable]
  public class TitanGearTO : global::raksha.ProtoItem {
    public string titanGearId = string.Empty;
    public int usesLeft = 0;
    /// <summary>
    /// A null equipped is not written, so a reader also ends up with null.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::com.torvinex.wolf.model.TitanGearEquippedTO equipped = null;
    public TitanGearTO() {}
    /// <summary>
    /// An incoming key 1 falls to Skip, because no case handles it.
    /// </summary>
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 2: usesLeft = _input.ReadInt(); break;
      case 3: equipped = (global::com.torvinex.wolf.model.TitanGearEquippedTO)_input.ReadObject(typeof(global::com.torvinex.wolf.model.TitanGearEquippedTO)); break;
      case 4: titanGearId = _input.ReadString(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Output follows key order, so titanGearId at key 4 comes last even though it is declared
    /// first. usesLeft is written even when it is 0.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(2, usesLeft);
      if (equipped != null) _output.Write(3, equipped);
      _output.Write(4, titanGearId);
    }
    }
  }
