/*
 * Describes one troop donation: the sender's senderClide value, the sender's name, the troop id,
 * whether it has been spent and an optional PersonalFlag, under keys 1 to 5. The three strings are
 * always written, while spent and the flag are written only when they are set.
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
  ///   A generic container to transfer troop donation.
  /// </summary>
  [global::System.Serializable]
  public class TroopDonationTO : global::raksha.ProtoItem {
    public string senderClide = string.Empty;
    public string senderName = string.Empty;
    public string troopId = string.Empty;
    /// <summary>
    /// The initializer sets false; the attribute only records it as metadata.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(false)]
    public bool spent = false;
    /// <summary>
    /// senderFlag may be null. It is then omitted, and a reader keeps null.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::com.torvinex.wolf.config.PersonalFlag senderFlag = null;
    public TroopDonationTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: senderClide = _input.ReadString(); break;
      case 2: senderName = _input.ReadString(); break;
      case 3: troopId = _input.ReadString(); break;
      case 4: spent = _input.ReadBool(); break;
      // The flag is decoded by PersonalFlag's own reading through ReadObject with its type.
      case 5: senderFlag = (global::com.torvinex.wolf.config.PersonalFlag)_input.ReadObject(typeof(global::com.torvinex.wolf.config.PersonalFlag)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// spent goes out only when true. A donation with spent false writes keys 1 to 3 plus key 5 if
    /// a flag exists, and a reader fills spent with false from the initializer.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, senderClide);
      _output.Write(2, senderName);
      _output.Write(3, troopId);
      if (spent) _output.Write(4, spent);
      if (senderFlag != null) _output.Write(5, senderFlag);
    }
    }
  }
