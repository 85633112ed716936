/*
 * Holds a single required mithril amount, stored in a nested message under key 39 that follows the
 * base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class MithrilOwnedRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 mithrilRequired = 0;
    /// <summary>
    /// True only while the key-39 message is handled, so key 1 there means mithrilRequired and not
    /// a base field.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public MithrilOwnedRequirement(): base() {}
    public MithrilOwnedRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          // Read with ReadIntZ to match the WriteZ used when writing.
          case 1: mithrilRequired = _input.ReadIntZ(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 39) {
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
        _output.Write(39, this);
        _rwself = false;
      } else {
        // A zero amount is omitted, and an absent key 1 keeps the 0 initializer.
        if (mithrilRequired != 0) {
          _output.WriteZ(1, mithrilRequired);
        }
      }
    }
  }
}
