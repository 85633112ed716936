/*
 * Holds three profile conditions, for name, flag and alliance, as BooleanOrDontCare values. They
 * are written as unsigned numbers in a nested message under key 14, after the base requirement
 * fields, and read back by casting.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class ProfileRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute(BooleanOrDontCare.False)]
    public BooleanOrDontCare hasName = 0;
    [System.ComponentModel.DefaultValueAttribute(BooleanOrDontCare.False)]
    public BooleanOrDontCare hasFlag = 0;
    [System.ComponentModel.DefaultValueAttribute(BooleanOrDontCare.False)]
    public BooleanOrDontCare hasAlliance = 0;
    /// <summary>
    /// Set during the nested key-14 message so that keys 1 to 3 map to the three conditions instead
    /// of base fields.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public ProfileRequirement(): base() {}
    public ProfileRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          // Each value is cast from the unsigned number read, and any number is accepted.
          case 1: hasName = (BooleanOrDontCare) _input.ReadUint(); break;
          case 2: hasFlag = (BooleanOrDontCare) _input.ReadUint(); break;
          case 3: hasAlliance = (BooleanOrDontCare) _input.ReadUint(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 14) {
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
        _output.Write(14, this);
        _rwself = false;
      } else {
        // Only non-zero values are written; a value of 0 is omitted and restored from the 0
        // initializer on read. For example, hasName 0 and hasFlag 2 produce only key 2.
        if (hasName != 0) {
          _output.Write(1, (UInt32) hasName);
        }
        if (hasFlag != 0) {
          _output.Write(2, (UInt32) hasFlag);
        }
        if (hasAlliance != 0) {
          _output.Write(3, (UInt32) hasAlliance);
        }
      }
    }
  }
}
