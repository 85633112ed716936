/*
 * Wraps a full TitanLevelTO with an expiry time and a separate unique titan id under keys 1 to 3.
 * The nested titan is read and written whole through TitanLevelTO's own methods, including every
 * optional field it carries.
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
  ///   A generic container to transfer temporary titan level.
  /// </summary>
  [global::System.Serializable]
  public class TemporaryTitanLevelTO : global::raksha.ProtoItem {
    /// <summary>
    /// titan may be null. Write then omits key 1, and a reader keeps null.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::com.torvinex.wolf.model.TitanLevelTO titan = null;
    public long expiryTime = 0;
    public string uniqueTitanId = string.Empty;
    public TemporaryTitanLevelTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // ReadObject is given TitanLevelTO's type, so the nested fields are decoded by
      // TitanLevelTO's ReadKey.
      case 1: titan = (global::com.torvinex.wolf.model.TitanLevelTO)_input.ReadObject(typeof(global::com.torvinex.wolf.model.TitanLevelTO)); break;
      case 2: expiryTime = _input.ReadLong(); break;
      case 3: uniqueTitanId = _input.ReadString(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// expiryTime and uniqueTitanId are always written, even when they are 0 or empty.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (titan != null) _output.Write(1, titan);
      _output.Write(2, expiryTime);
      _output.Write(3, uniqueTitanId);
    }
    }
  }
