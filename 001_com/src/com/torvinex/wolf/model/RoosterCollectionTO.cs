/*
 * Carries a RoosterDataTO array under key 1. RoosterDataTO encodes each rooster's id and value
 * itself.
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
  ///   A generic container used to transfer collection of roosters.
  /// </summary>
  [global::System.Serializable]
  public class RoosterCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.RoosterDataTO[] roosters = new global::com.torvinex.wolf.model.RoosterDataTO[]{};
    public RoosterCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Each element is read through RoosterDataTO's own ReadKey, and the resulting array replaces
      // the initializer.
      case 1: roosters = (global::com.torvinex.wolf.model.RoosterDataTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.RoosterDataTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null roosters array writes nothing, and the reader side ends up with an empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (roosters != null) _output.Write(1, roosters);
    }
    }
  }
