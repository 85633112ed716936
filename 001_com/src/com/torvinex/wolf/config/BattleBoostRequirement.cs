/*
 * Marks a battle-boost requirement that adds no fields of its own beyond the base requirement. It
 * still writes an empty nested message under key 30, and on read key 30 is unpacked into this
 * object, where every key is skipped.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class BattleBoostRequirement : RequirementTemplate {
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public BattleBoostRequirement(): base() {}
    public BattleBoostRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          // With no own fields, every key inside the key-30 message is skipped.
          default: _input.Skip(); break;
        }
      } else if (_key == 30) {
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
        _output.Write(30, this);
        _rwself = false;
      } else {
      }
    }
  }
}
