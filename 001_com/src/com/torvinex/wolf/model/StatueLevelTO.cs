/*
 * Pairs a statue id with its experience points under keys 1 and 2.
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
  ///   A generic container to transfer statue level.
  /// </summary>
  [global::System.Serializable]
  public class StatueLevelTO : global::raksha.ProtoItem {
    public string statueId = string.Empty;
    /// <summary>
    /// The initializer, not the attribute, sets 0. Write skips 0, which a reader restores from the
    /// initializer.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(0)]
    public int experience = 0;
    public StatueLevelTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: statueId = _input.ReadString(); break;
      case 2: experience = _input.ReadInt(); break;
      default: _input.Skip(); break;
    }}
    public override void Write( global::raksha.ProtoOutput _output ) {
      // statueId is written even when empty, so every output carries key 1.
      _output.Write(1, statueId);
      if (experience != 0) _output.Write(2, experience);
    }
    }
  }
