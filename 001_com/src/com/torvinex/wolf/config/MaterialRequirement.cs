/*
 * Holds a requirement on a material's element type, carried as an unsigned number in a nested
 * message under key 27 after the base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class MaterialRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute(TitanElementType.TitanElementFire)]
    public TitanElementType materialElement = 0;
    /// <summary>
    /// Set during the nested key-27 message so that ReadKey and Write use this class's field key
    /// instead of the base keys.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public MaterialRequirement(): base() {}
    public MaterialRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          // The element is stored as its unsigned numeric value and cast back; any number read is
          // accepted, even one with no named member.
          case 1: materialElement = (TitanElementType) _input.ReadUint(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 27) {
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
        _output.Write(27, this);
        _rwself = false;
      } else {
        // The numeric value 0 is the skip case: it is not written, and when key 1 is missing the
        // field keeps its 0 initializer.
        if (materialElement != 0) {
          _output.Write(1, (UInt32) materialElement);
        }
      }
    }
  }
}
