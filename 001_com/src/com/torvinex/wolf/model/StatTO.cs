/*
 * Holds one stat as a string id, an integer value and a long numeric id under keys 1 to 3. Every
 * field is optional on output.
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
  ///   A generic container to transfer stats.
  /// </summary>
  [global::System.Serializable]
  public class StatTO : global::raksha.ProtoItem {
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id = string.Empty;
    [global::System.ComponentModel.DefaultValueAttribute(0)]
    public int value = 0;
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    public long numericId = 0;
    public StatTO() {}
    /// <summary>
    /// Keys may arrive in any order. Each case assigns only its own field, and any other key goes
    /// to Skip.
    /// </summary>
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: id = _input.ReadString(); break;
      case 2: value = _input.ReadInt(); break;
      case 3: numericId = _input.ReadLong(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Each field is written only when it differs from its initializer. A StatTO with id "", value
    /// 0 and numericId 0 therefore writes no fields at all, and reading it back gives the same
    /// three defaults.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (!String.IsNullOrEmpty(id)) _output.Write(1, id);
      if (value != 0) _output.Write(2, value);
      if (numericId != 0) _output.Write(3, numericId);
    }
    }
  }
