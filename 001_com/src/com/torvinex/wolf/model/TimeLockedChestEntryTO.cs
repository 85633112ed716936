/*
 * Pairs a time-locked chest id with the time it was last collected under keys 1 and 2.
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
  ///   A time-locked chests holder.
  /// </summary>
  [global::System.Serializable]
  public class TimeLockedChestEntryTO : global::raksha.ProtoItem {
    public string timeLockedChestId = string.Empty;
    /// <summary>
    /// timeLastCollected has no default attribute and is written even when it is 0.
    /// </summary>
    public long timeLastCollected = 0;
    public TimeLockedChestEntryTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: timeLockedChestId = _input.ReadString(); break;
      case 2: timeLastCollected = _input.ReadLong(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Both keys are always written in order, so a reader always receives both values.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, timeLockedChestId);
      _output.Write(2, timeLastCollected);
    }
    }
  }
