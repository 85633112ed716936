/*
 * Holds a requirement on owned mithril as a minimum and maximum pair. The pair is written in a
 * nested message under key 40 after the base requirement fields and is read back the same way.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class MithrilOwnedRangeRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 minMithrilRequired = 0;
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 maxMithrilRequired = 0;
    /// <summary>
    /// Guards the nested key-40 message: while it is true, keys 1 and 2 mean the min and max
    /// bounds.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public MithrilOwnedRangeRequirement(): base() {}
    public MithrilOwnedRangeRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          // Both bounds use ReadIntZ, which must stay paired with the WriteZ calls below.
          case 1: minMithrilRequired = _input.ReadIntZ(); break;
          case 2: maxMithrilRequired = _input.ReadIntZ(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 40) {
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
        _output.Write(40, this);
        _rwself = false;
      } else {
        // Each bound is written only when non-zero; for example, min 5 with max 0 writes just key
        // 1, and a reader then leaves max at 0.
        if (minMithrilRequired != 0) {
          _output.WriteZ(1, minMithrilRequired);
        }
        if (maxMithrilRequired != 0) {
          _output.WriteZ(2, maxMithrilRequired);
        }
      }
    }
  }
}
