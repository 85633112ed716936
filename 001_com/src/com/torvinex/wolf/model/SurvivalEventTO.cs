/*
 * Holds one survival event's progress: its id, current and best streak, a restart count and the
 * titan ids already used, under keys 1 to 5. Four fields are always written; only the restart
 * count is written conditionally.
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
  ///   A container to transfer survival event.
  /// </summary>
  [global::System.Serializable]
  public class SurvivalEventTO : global::raksha.ProtoItem {
    public string eventId = string.Empty;
    /// <summary>
    /// streak and bestStreak have no default attribute and are written even when 0.
    /// </summary>
    public int streak = 0;
    public int bestStreak = 0;
    /// <summary>
    /// The attribute only records 0 as metadata. Write omits this field at 0, and a reader then
    /// keeps the initializer 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(0)]
    public int streakDisconnectRestarts = 0;
    public string[] usedTitanIds = new string[]{};
    public SurvivalEventTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: eventId = _input.ReadString(); break;
      case 2: streak = _input.ReadInt(); break;
      case 3: bestStreak = _input.ReadInt(); break;
      // Key 4 replaces the whole usedTitanIds array rather than adding to it.
      case 4: usedTitanIds = _input.ReadStrings(); break;
      case 5: streakDisconnectRestarts = _input.ReadInt(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// The order follows key numbers, so usedTitanIds at key 4 precedes streakDisconnectRestarts at
    /// key 5, even though the fields are declared the other way round.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, eventId);
      _output.Write(2, streak);
      _output.Write(3, bestStreak);
      _output.Write(4, usedTitanIds);
      if (streakDisconnectRestarts != 0) _output.Write(5, streakDisconnectRestarts);
    }
    }
  }
