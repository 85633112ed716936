/*
 * Pairs a griffin id with an expiry time under keys 1 and 2.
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
  ///   A generic container to transfer temporary griffins.
  /// </summary>
  [global::System.Serializable]
  public class TemporaryGriffinTO : global::raksha.ProtoItem {
    public string griffinId = string.Empty;
    /// <summary>
    /// expiryTime has no default attribute and is written even when it is 0.
    /// </summary>
    public long expiryTime = 0;
    public TemporaryGriffinTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: griffinId = _input.ReadString(); break;
      case 2: expiryTime = _input.ReadLong(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Both fields are written unconditionally in key order, so every output carries keys 1 and 2.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, griffinId);
      _output.Write(2, expiryTime);
    }
    }
  }
