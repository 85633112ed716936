/*
 * Groups a StatTO array under a single long time value, with the time under key 1 and the stats
 * under key 2.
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
  ///   A container to transfer stats by time.
  /// </summary>
  [global::System.Serializable]
  public class StatsByTimeTO : global::raksha.ProtoItem {
    /// <summary>
    /// time has no DefaultValueAttribute and is always written, even when it is 0.
    /// </summary>
    public long time = 0;
    public global::com.torvinex.wolf.model.StatTO[] stat = new global::com.torvinex.wolf.model.StatTO[]{};
    public StatsByTimeTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: time = _input.ReadLong(); break;
      case 2: stat = (global::com.torvinex.wolf.model.StatTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.StatTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Key 1 is sent unconditionally, while a null stat array is skipped and read back as the empty
    /// initializer.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, time);
      if (stat != null) _output.Write(2, stat);
    }
    }
  }
