/*
 * Reads and writes a requirement holding a minimum alliance level, layered on the shared
 * requirement fields of its base type. Its own field travels inside a nested message under key 9,
 * while every other top-level key goes to the base reader.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class AllianceLevelRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 minAllianceLevel = 0;
    /// <summary>
    /// True only while the nested key-9 message is being read or written; it switches ReadKey and
    /// Write to this class's own field.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public AllianceLevelRequirement(): base() {}
    public AllianceLevelRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: minAllianceLevel = _input.ReadIntZ(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 9) {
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
        _output.Write(9, this);
        _rwself = false;
      } else {
        // Zero is the field initializer, so it is omitted, and a reader that never sees key 1
        // keeps 0.
        if (minAllianceLevel != 0) {
          _output.WriteZ(1, minAllianceLevel);
        }
      }
    }
  }
}
