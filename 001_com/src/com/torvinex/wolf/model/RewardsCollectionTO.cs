/*
 * Carries a BaseReward array under key 1 so that a set of rewards moves as one item.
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
  ///   A generic container used to transfer collections of baseReward.
  /// </summary>
  [global::System.Serializable]
  public class RewardsCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.config.BaseReward[] rewards = new global::com.torvinex.wolf.config.BaseReward[]{};
    public RewardsCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // The read passes BaseReward.ReadAndCreate with the type, so each element comes from that
      // callback. ResourcesCollectionTO, by contrast, builds its elements from the type alone.
      case 1: rewards = (global::com.torvinex.wolf.config.BaseReward[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.BaseReward), global::com.torvinex.wolf.config.BaseReward.ReadAndCreate); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Only a non-null array is written. When nothing is written, a reader keeps the empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (rewards != null) _output.Write(1, rewards);
    }
    }
  }
