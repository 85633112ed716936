/*
 * Carries a TitanTrialTO array under key 1. Each element holds one trial's id and its last reward
 * threshold.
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
  ///   A generic container to transfer collection of titan trials.
  /// </summary>
  [global::System.Serializable]
  public class TitanTrialCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.TitanTrialTO[] trials = new global::com.torvinex.wolf.model.TitanTrialTO[]{};
    public TitanTrialCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are read through TitanTrialTO's ReadKey, and the array replaces the initializer.
      case 1: trials = (global::com.torvinex.wolf.model.TitanTrialTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.TitanTrialTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null trials array is left out and comes back as an empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (trials != null) _output.Write(1, trials);
    }
    }
  }
