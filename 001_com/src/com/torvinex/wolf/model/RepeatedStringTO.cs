/*
 * Wraps a string array as key 1 so that a list of strings can be carried as a single item.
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
  ///   A simple container for protocol buffer repeated string types.
  /// </summary>
  [global::System.Serializable]
  public class RepeatedStringTO : global::raksha.ProtoItem {
    public string[] values = new string[]{};
    public RepeatedStringTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // The array returned for key 1 is assigned whole, replacing the empty initializer.
      case 1: values = _input.ReadStrings(); break;
      default: _input.Skip(); break;
    }}
    public override void Write( global::raksha.ProtoOutput _output ) {
      // values is written without a null check, so key 1 is sent even when the array is empty.
      _output.Write(1, values);
    }
    }
  }
