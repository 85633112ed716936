/*
 * Holds one relic's war state: its id, an optional donation event, contest and holder alliance,
 * and the league reward list. Nested objects are read through ReadObject with their own type and
 * written as whole items, so each nested type's own ReadKey and Write decide its contents. Neither
 * method here uses key 2.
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
  ///   Storage for relic weeks
  /// </summary>
  [global::System.Serializable]
  public class RelicWarStateTO : global::raksha.ProtoItem {
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public RelicDonationEventTO donationEvent = null;
    /// <summary>
    /// relicId is the only field Write sends without a check, so it appears in every output even
    /// when empty.
    /// </summary>
    public string relicId = string.Empty;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::com.torvinex.wolf.model.ContestTO league = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::com.torvinex.wolf.model.AllianceTO currentHolder = null;
    public global::com.torvinex.wolf.config.BaseReward[] leagueRewards = new global::com.torvinex.wolf.config.BaseReward[]{};
    public RelicWarStateTO() {}
    /// <summary>
    /// Key 6 passes BaseReward.ReadAndCreate along with the type, so reward elements are built
    /// through that callback rather than from the type alone.
    /// </summary>
    protected override void ReadKey(int _key, global::raksha.ProtoInput _input) { switch(_key) {
      case 1: relicId = _input.ReadString(); break;
      case 3: donationEvent = (global::com.torvinex.wolf.model.RelicDonationEventTO)_input.ReadObject(typeof(global::com.torvinex.wolf.model.RelicDonationEventTO)); break;
      case 4: league = (global::com.torvinex.wolf.model.ContestTO)_input.ReadObject(typeof(global::com.torvinex.wolf.model.ContestTO)); break;
      case 5: currentHolder = (global::com.torvinex.wolf.model.AllianceTO)_input.ReadObject(typeof(global::com.torvinex.wolf.model.AllianceTO)); break;
      case 6: leagueRewards = (global::com.torvinex.wolf.config.BaseReward[])_input.ReadObjects(typeof(global::com.torvinex.wolf.config.BaseReward), global::com.torvinex.wolf.config.BaseReward.ReadAndCreate); break;
      default: _input.Skip(); break;
    }}
    /// <summary>
    /// Each null reference is left out. A reader starting from the initializers then keeps null for
    /// the three objects and an empty array for leagueRewards, so a null array comes back empty
    /// rather than null.
    /// </summary>
    public override void Write( global::raksha.ProtoOutput _output ) {
      _output.Write(1, relicId);
      if (donationEvent != null) _output.Write(3, donationEvent);
      if (league != null) _output.Write(4, league);
      if (currentHolder != null) _output.Write(5, currentHolder);
      if (leagueRewards != null) _output.Write(6, leagueRewards);
    }
    }
  }
