/*
 * Carries a SurvivalEventTO array under key 1. Each event's streak data is encoded by
 * SurvivalEventTO itself.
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
  ///   A container to transfer collection of survival events.
  /// </summary>
  [global::System.Serializable]
  public class SurvivalEventCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.SurvivalEventTO[] survivalEvents = new global::com.torvinex.wolf.model.SurvivalEventTO[]{};
    public SurvivalEventCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are read through SurvivalEventTO's ReadKey, and the whole array replaces the
      // initializer.
      case 1: survivalEvents = (global::com.torvinex.wolf.model.SurvivalEventTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.SurvivalEventTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Only a non-null array is written. With nothing written, a reader keeps the empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (survivalEvents != null) _output.Write(1, survivalEvents);
    }
    }
  }
