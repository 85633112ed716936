/*
 * Combines other requirements, referenced by id, under a RequirementOperator, with a text shown on
 * failure. The id list is resolved to requirement objects through the game config on first access,
 * and the own fields travel in a nested message under key 6 after the base requirement fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class RequirementCombinator : RequirementTemplate {
    public String[] requirements_id = new String[0];
    public RequirementOperator Operator = 0;
    private RequirementTemplate[] _requirements;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String failText = "";
    /// <summary>
    /// True only during the key-6 message, so keys 1 to 3 map to the operator, the id list and the
    /// fail text.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public RequirementCombinator(): base() {}
    public RequirementCombinator(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public RequirementTemplate[] requirements {
      get {
        // Resolved once: after the first access the cached array is returned even if
        // requirements_id is replaced later, until _requirements is set back to null.
        if (_requirements == null) {
          _requirements = GetDb<GameConfig>().GetRequirementsList(requirements_id);
        }
        return _requirements;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: Operator = (RequirementOperator) _input.ReadUint(); break;
          case 2: requirements_id = _input.ReadStrings(); break;
          case 3: failText = _input.ReadString(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 6) {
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
        _output.Write(6, this);
        _rwself = false;
      } else {
        // Operator and the id list are passed to Write every time, even when the operator is 0 or
        // the list is empty.
        _output.Write(1, (UInt32) Operator);
        _output.Write(2, requirements_id);
        // failText is skipped only when it equals the empty string.
        if (failText != "") {
          _output.Write(3, failText);
        }
      }
    }
  }
}
