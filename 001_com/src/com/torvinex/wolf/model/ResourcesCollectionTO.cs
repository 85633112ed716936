/*
 * Carries a bare Resource array under key 1 and follows the same read and write pattern as the
 * other single-array containers.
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
  ///   A generic container used to transfer collection of resources.
  /// </summary>
  [global::System.Serializable]
  public class ResourcesCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.config.Resource[] items = new global::com.torvinex.wolf.config.Resource[]{};
    public ResourcesCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Resource elements are created from the type alone, with no creation callback, unlike the
      // BaseReward arrays.
      case 1: items = (global::com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.Resource)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null items array is omitted, and a reader then keeps the empty initializer array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (items != null) _output.Write(1, items);
    }
    }
  }
