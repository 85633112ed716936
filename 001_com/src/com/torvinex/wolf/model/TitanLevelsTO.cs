/*
 * Carries a TitanLevelTO array under key 1. Each element encodes its own optional fields.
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
  ///   A generic container to transfer collection of titan levels.
  /// </summary>
  [global::System.Serializable]
  public class TitanLevelsTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.TitanLevelTO[] levels = new global::com.torvinex.wolf.model.TitanLevelTO[]{};
    public TitanLevelsTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are built through TitanLevelTO's ReadKey, so each gets that type's initializers,
      // including stars of 1, for any key it lacks.
      case 1: levels = (global::com.torvinex.wolf.model.TitanLevelTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.TitanLevelTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Only a non-null array is written; otherwise a reader keeps the empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (levels != null) _output.Write(1, levels);
    }
    }
  }
