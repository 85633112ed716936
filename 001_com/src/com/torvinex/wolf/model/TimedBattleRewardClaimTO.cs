/*
 * Pairs an integer number with a long timestamp under keys 1 and 2.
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
  ///   A reward that's removed after a specific time has passed.
  /// </summary>
  [global::System.Serializable]
  public class TimedBattleRewardClaimTO : global::raksha.ProtoItem {
    /// <summary>
    /// Neither field has a default attribute, and both are written even when they are 0.
    /// </summary>
    public int number = 0;
    public long timestamp = 0;
    public TimedBattleRewardClaimTO() {}
    /// <summary>
    /// Any key other than 1 or 2 goes to Skip, leaving both fields at their current values.
    /// </summary>
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: number = _input.ReadInt(); break;
      case 2: timestamp = _input.ReadLong(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Writes both keys unconditionally in key order.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, number);
      _output.Write(2, timestamp);
    }
    }
  }
