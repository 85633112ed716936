/*
 * Carries a StatsByTimeTO array under key 1, with each element holding its own time and stat list.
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
  ///   A container to transfer collection of stats by time.
  /// </summary>
  [global::System.Serializable]
  public class StatsByTimeCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.StatsByTimeTO[] stats = new global::com.torvinex.wolf.model.StatsByTimeTO[]{};
    public StatsByTimeCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are built through StatsByTimeTO's ReadKey, which in turn reads the nested StatTO
      // arrays.
      case 1: stats = (global::com.torvinex.wolf.model.StatsByTimeTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.StatsByTimeTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Only a non-null array is written; otherwise a reader keeps the empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (stats != null) _output.Write(1, stats);
    }
    }
  }
