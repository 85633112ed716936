/*
 * Carries a list of ResourceFromEventTO entries under key 1. Each entry is read and written by its
 * own ReadKey and Write, so this type only frames the array.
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
  public class ResourceFromEventCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.ResourceFromEventTO[] resourcesFromEvents = new global::com.torvinex.wolf.model.ResourceFromEventTO[]{};
    public ResourceFromEventCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // ReadObjects gets the element type, and its result is cast to the typed array, which
      // replaces the empty initializer.
      case 1: resourcesFromEvents = (global::com.torvinex.wolf.model.ResourceFromEventTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.ResourceFromEventTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null array is not written, so a fresh reader keeps the empty array instead.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (resourcesFromEvents != null) _output.Write(1, resourcesFromEvents);
    }
    }
  }
