/*
 * Carries a donation window and its resource amounts as three key-numbered fields, read by ReadKey
 * and written by Write. Both methods must use the same keys: 2 for the Resource array, 3 for the
 * start time and 4 for the end time.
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
  ///   Relic already donated to
  /// </summary>
  [global::System.Serializable]
  public class RelicDonationEventTO : global::raksha.ProtoItem {
    /// <summary>
    /// DefaultValueAttribute only records 0 as metadata. The initializer sets the value, and Write
    /// leaves the field out while it is 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    public long donationStartTime = 0;
    [global::System.ComponentModel.DefaultValueAttribute(0L)]
    public long donationEndTime = 0;
    public global::com.torvinex.wolf.config.Resource[] donationAmount = new global::com.torvinex.wolf.config.Resource[]{};
    public RelicDonationEventTO() {}
    /// <summary>
    /// No case handles key 1, so an incoming key 1 goes to Skip like any other unknown key.
    /// </summary>
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 2: donationAmount = (global::com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.Resource)); break;
      case 3: donationStartTime = _input.ReadLong(); break;
      case 4: donationEndTime = _input.ReadLong(); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Fields go out in key order. A zero time or a null array is left out, and reading that output
    /// back leaves the initializer values of 0 and an empty array.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      if (donationAmount != null) _output.Write(2, donationAmount);
      if (donationStartTime != 0) _output.Write(3, donationStartTime);
      if (donationEndTime != 0) _output.Write(4, donationEndTime);
    }
    }
  }
