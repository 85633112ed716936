/*
 * Pairs a trial id under key 1 with a float reward threshold under key 3. Neither method uses key
 * 2.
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
  ///   A generic container to transfer titan trials.
  /// </summary>
  [global::System.Serializable]
  public class TitanTrialTO : global::raksha.ProtoItem {
    public string trialId = string.Empty;
    /// <summary>
    /// The attribute only records 0f as metadata; the initializer provides the value.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(0f)]
    public float lastRewardThreshold = 0f;
    public TitanTrialTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: trialId = _input.ReadString(); break;
      // An incoming key 2 has no case and goes to Skip.
      case 3: lastRewardThreshold = _input.ReadFloat(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// trialId is always written. The threshold is written only when it compares unequal to 0, and
    /// a reader then restores 0 from the initializer.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, trialId);
      if (lastRewardThreshold != 0) _output.Write(3, lastRewardThreshold);
    }
    }
  }
