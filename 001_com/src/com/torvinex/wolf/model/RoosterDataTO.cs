/*
 * Pairs a rooster id under key 1 with an integer value under key 2.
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
  ///   A container transfer roosters.
  /// </summary>
  [global::System.Serializable]
  public class RoosterDataTO : global::raksha.ProtoItem {
    public string roosterId = string.Empty;
    /// <summary>
    /// The attribute only records 0 as metadata. Write skips the value while it is 0, and a reader
    /// then keeps the initializer 0, so a value of 0 still comes back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(0)]
    public int roosterValue = 0;
    public RoosterDataTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: roosterId = _input.ReadString(); break;
      case 2: roosterValue = _input.ReadInt(); break;
      default: _input.Skip(); break;
    }}
    public override void Write( global::raksha.ProtoOutput _output ) {
      // roosterId is sent even when empty, whereas roosterValue is sent only when it is nonzero.
      _output.Write(1, roosterId);
      if (roosterValue != 0) _output.Write(2, roosterValue);
    }
    }
  }
