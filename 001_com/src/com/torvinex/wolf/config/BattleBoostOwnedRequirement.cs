/*
 * Describes a requirement on owning a battle boost: a boost id, resolved lazily through the game
 * config, and a minimum amount. Base fields are written first, then this class's fields as a
 * nested message under key 45, which ReadKey unpacks the same way.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class BattleBoostOwnedRequirement : RequirementTemplate {
    private BaseBoost _boost;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String boost_id = "";
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 minAmount = 0;
    /// <summary>
    /// Switches ReadKey and Write to this class's field keys for the duration of the nested key-45
    /// message.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public BattleBoostOwnedRequirement(): base() {}
    public BattleBoostOwnedRequirement(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public BaseBoost boost {
      get {
        // Re-resolves only when the base helper reports the cached boost as dirty against
        // boost_id.
        if (_IsPropertyDirty(_boost, boost_id)) {
          _boost = GetDb<GameConfig>().GetBoostById(boost_id);
        }
        return _boost;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: boost_id = _input.ReadString(); break;
          // minAmount uses plain ReadInt here and plain Write below; both sides must keep the same
          // encoding or stored values decode wrongly.
          case 2: minAmount = _input.ReadInt(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 45) {
        _rwself = true;
        _input.ReadObject(this);
        _rwself = false;
      } else {
        base.ReadKey(_key, _input);
      }
    }
    public override void Write(ProtoOutput _output) {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(45, this);
        _rwself = false;
      } else {
        if (!string.IsNullOrEmpty(boost_id)) {
          _output.Write(1, boost_id);
        }
        if (minAmount != 0) {
          // Zero is skipped, so an absent key 2 leaves minAmount at its 0 initializer.
          _output.Write(2, minAmount);
        }
      }
    }
  }
}
