/*
 * Holds a requirement keyed on a named global: the global's name, a required value, and a flag for
 * matching that value as a tag. These three fields sit in a nested message under key 25, read and
 * written after the base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class GlobalRequirement : RequirementTemplate {
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String globalName = "";
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String requiredValue = "";
    [System.ComponentModel.DefaultValueAttribute(false)]
    public Boolean containsAsTag = false;
    /// <summary>
    /// True only during the nested key-25 read or write, routing keys 1 to 3 to the own fields
    /// rather than to the base reader.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public GlobalRequirement(): base() {}
    public GlobalRequirement(RakshaRoot root): base(root) {}
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: globalName = _input.ReadString(); break;
          case 2: requiredValue = _input.ReadString(); break;
          // Only true is ever written, so a missing key 3 means false.
          case 3: containsAsTag = _input.ReadBool(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 25) {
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
        _output.Write(25, this);
        _rwself = false;
      } else {
        // Null or empty strings are not written and read back as the empty-string initializers, so
        // the difference between null and empty does not survive a round trip.
        if (!string.IsNullOrEmpty(globalName)) {
          _output.Write(1, globalName);
        }
        if (!string.IsNullOrEmpty(requiredValue)) {
          _output.Write(2, requiredValue);
        }
        if (containsAsTag) {
          _output.Write(3, containsAsTag);
        }
      }
    }
  }
}
