/*
 * Holds a requirement on a player stat: a stat id, resolved lazily to a PlayerStat from the game
 * config, and an unsigned value. Both travel in a nested message under key 21, after the base
 * requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class StatRequirement : RequirementTemplate {
    private PlayerStat _stat;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String stat_id = "";
    [System.ComponentModel.DefaultValueAttribute(0L)]
    public System.UInt32 value = 0;
    /// <summary>
    /// Set only during the key-21 message so that keys 1 and 2 there reach stat_id and value.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public StatRequirement(): base() {}
    public StatRequirement(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public PlayerStat stat {
      get {
        // Looks the stat up again only when the base helper reports the cache dirty against
        // stat_id.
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
          // value is unsigned; it is read with ReadUint and written with the Write overload for a
          // UInt32.
          case 2: value = _input.ReadUint(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 21) {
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
        _output.Write(21, this);
        _rwself = false;
      } else {
        if (!string.IsNullOrEmpty(stat_id)) {
          _output.Write(1, stat_id);
        }
        // A value of 0 is skipped and reads back as the 0 initializer.
        if (value != 0) {
          _output.Write(2, value);
        }
      }
    }
  }
}
