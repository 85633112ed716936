/*
 * Carries a TitanGearTO array under key 1. Each element holds one piece of gear and its optional
 * equip entry.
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
  ///   A container for information about Titan equip
  /// </summary>
  [global::System.Serializable]
  public class TitanGearInformationTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.TitanGearTO[] gears = new global::com.torvinex.wolf.model.TitanGearTO[]{};
    public TitanGearInformationTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are read through TitanGearTO's ReadKey, and the resulting array replaces the
      // initializer.
      case 1: gears = (global::com.torvinex.wolf.model.TitanGearTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.TitanGearTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null gears array is left out and comes back as an empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (gears != null) _output.Write(1, gears);
    }
    }
  }
