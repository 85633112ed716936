/*
 * Pairs an event id with the Resource array gained from that event, putting the array under key 1
 * and the id under key 2.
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

  [global::System.Serializable]
  public class ResourceFromEventTO : global::raksha.ProtoItem {
    /// <summary>
    /// eventId is declared before resources but sent second, because Write follows key order rather
    /// than field order.
    /// </summary>
    public string eventId = string.Empty;
    public global::com.torvinex.wolf.config.Resource[] resources = new global::com.torvinex.wolf.config.Resource[]{};
    public ResourceFromEventTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: resources = (global::com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.Resource)); break;
      case 2: eventId = _input.ReadString(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// eventId is always written, even when empty, while a null resources array is left out.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (resources != null) _output.Write(1, resources);
      _output.Write(2, eventId);
    }
    }
  }
