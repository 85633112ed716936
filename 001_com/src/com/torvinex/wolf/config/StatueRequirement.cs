/*
 * Holds a requirement on owning statues: a statue id, resolved lazily to a Statue from the game
 * config, and an amount. Both are nested under key 36, after the base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class StatueRequirement : RequirementTemplate {
    private Statue _statue;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String statue_id = "";
    [System.ComponentModel.DefaultValueAttribute(1)]
    public System.Int32 amount = 1;
    /// <summary>
    /// True only inside the key-36 message, routing keys 1 and 2 to statue_id and amount.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public StatueRequirement(): base() {}
    public StatueRequirement(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public Statue statue {
      get {
        // A config lookup happens only when the base helper reports the cache dirty against
        // statue_id.
        if (_IsPropertyDirty(_statue, statue_id)) {
          _statue = GetDb<GameConfig>().GetStatueById(statue_id);
        }
        return _statue;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: statue_id = _input.ReadString(); break;
          case 2: amount = _input.ReadIntZ(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 36) {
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
        _output.Write(36, this);
        _rwself = false;
      } else {
        if (!string.IsNullOrEmpty(statue_id)) {
          _output.Write(1, statue_id);
        }
        // The initializer here is 1, so 1 is the value left out, not 0. An amount of 1 writes
        // nothing and reads back as 1, while an amount of 0 is written explicitly with WriteZ.
        if (amount != 1) {
          _output.WriteZ(2, amount);
        }
      }
    }
  }
}
