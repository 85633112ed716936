/*
 * Carries a TroopDonationTO array under key 1. Each element describes one donated troop and its
 * sender.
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
  ///   A generic container to transfer collection of troop donations.
  /// </summary>
  [global::System.Serializable]
  public class TroopDonationCollectionTO : global::raksha.ProtoItem {
    public global::com.torvinex.wolf.model.TroopDonationTO[] donations = new global::com.torvinex.wolf.model.TroopDonationTO[]{};
    public TroopDonationCollectionTO() {}
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      // Elements are built through TroopDonationTO's ReadKey, and the array replaces the empty
      // initializer.
      case 1: donations = (global::com.torvinex.wolf.model.TroopDonationTO[])_input.ReadObjects(typeof(global::com.torvinex.wolf.model.TroopDonationTO)); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// A null donations array is not written, so reading back yields an empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (donations != null) _output.Write(1, donations);
    }
    }
  }
