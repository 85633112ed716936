/*
 * Carries a TimelineStatusTO array under key 1. Each element's id, status, step and start time are
 * encoded by TimelineStatusTO.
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
  ///   A generic container to transfer collection of timeline statuses.
  /// </summary>
  [global::System.Serializable]
  public class TimelineStatusesTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.TimelineStatusTO[] statuses = new global::com.torvinex.wolf.model.TimelineStatusTO[]{};
    public TimelineStatusesTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are built through TimelineStatusTO's ReadKey, and the array replaces the empty
      // initializer.
      case 1: statuses = (global::com.torvinex.wolf.model.TimelineStatusTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.TimelineStatusTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Only a non-null array is written. With nothing written, a reader keeps the empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (statuses != null) _output.Write(1, statuses);
    }
    }
  }
