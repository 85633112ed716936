/*
 * Holds a requirement on a player stat over a number of days, with min and max bounds. The stat id
 * is resolved lazily to a PlayerStat through the game config, and all four fields sit in a nested
 * message under key 35 after the base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class StatByTimeRequirement : RequirementTemplate {
    private PlayerStat _stat;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String stat_id = "";
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 min = 0;
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 days = 0;
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 max = 0;
    /// <summary>
    /// While it is true, ReadKey and Write handle the key-35 message's own keys 1 to 4 instead of
    /// the base keys.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public StatByTimeRequirement(): base() {}
    public StatByTimeRequirement(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public PlayerStat stat {
      get {
        // A fresh lookup runs only when the base helper reports the cache dirty against stat_id.
        if (_IsPropertyDirty(_stat, stat_id)) {
          _stat = GetDb<GameConfig>().GetPlayerStatById(stat_id);
        }
        return _stat;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: stat_id = _input.ReadString(); break;
          // min, days and max all use ReadIntZ, matching the WriteZ calls below.
          case 2: min = _input.ReadIntZ(); break;
          case 3: days = _input.ReadIntZ(); break;
          case 4: max = _input.ReadIntZ(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 35) {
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
        _output.Write(35, this);
        _rwself = false;
      } else {
        if (!string.IsNullOrEmpty(stat_id)) {
          _output.Write(1, stat_id);
        }
        // Each number is written only when non-zero, so an explicit 0 cannot be told apart from a
        // missing value; for example, min 10, days 7 and max 0 write keys 2 and 3 only.
        if (min != 0) {
          _output.WriteZ(2, min);
        }
        if (days != 0) {
          _output.WriteZ(3, days);
        }
        if (max != 0) {
          _output.WriteZ(4, max);
        }
      }
    }
  }
}
