/*
 * Carries a TimeLockedChestEntryTO array under key 1. Each entry holds one chest id and its last
 * collection time.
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
  ///   A generic container to transfer the collection of time locked chests
  /// </summary>
  [global::System.Serializable]
  public class TimeLockedChestTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.TimeLockedChestEntryTO[] chests = new global::com.torvinex.wolf.model.TimeLockedChestEntryTO[]{};
    public TimeLockedChestTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are read through TimeLockedChestEntryTO's ReadKey, and the array replaces the
      // initializer.
      case 1: chests = (global::com.torvinex.wolf.model.TimeLockedChestEntryTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.TimeLockedChestEntryTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null chests array is left out, and reading back gives an empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (chests != null) _output.Write(1, chests);
    }
    }
  }
