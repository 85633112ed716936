/*
 * Carries a TemporaryGriffinTO array under key 1. Each griffin's id and expiry time are encoded by
 * TemporaryGriffinTO.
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
  ///   A generic container to transfer temporary griffins.
  /// </summary>
  [global::System.Serializable]
  public class TemporaryGriffinsTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.TemporaryGriffinTO[] griffins = new global::com.torvinex.wolf.model.TemporaryGriffinTO[]{};
    public TemporaryGriffinsTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are built through TemporaryGriffinTO's ReadKey, and the resulting array replaces
      // the initializer.
      case 1: griffins = (global::com.torvinex.wolf.model.TemporaryGriffinTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.TemporaryGriffinTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null griffins array is not written, and reading back yields the empty initializer array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (griffins != null) _output.Write(1, griffins);
    }
    }
  }
