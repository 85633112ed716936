/*
 * Stores an alliance role requirement as a role id and resolves that id to a role object from the
 * game config on demand. Its own field is read and written in a nested message under key 7, after
 * the base fields.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class AllianceRoleRequirement : RequirementTemplate {
    private AllianceRole _role;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String role_id = "";
    /// <summary>
    /// Set around the nested key-7 read or write so that ReadKey and Write handle this class's
    /// field instead of the base ones.
    /// </summary>
    private Boolean _rwself;
    //=======================================================
    // Public Members
    //=======================================================
    public AllianceRoleRequirement(): base() {}
    public AllianceRoleRequirement(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public AllianceRole role {
      get {
        // The role is looked up again only when the base helper reports the cache as dirty against
        // role_id; otherwise the cached object is returned without a config lookup.
        if (_IsPropertyDirty(_role, role_id)) {
          _role = GetDb<GameConfig>().GetAllianceRoleConfigById(role_id);
        }
        return _role;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
          case 1: role_id = _input.ReadString(); break;
          default: _input.Skip(); break;
        }
      } else if (_key == 7) {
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
        _output.Write(7, this);
        _rwself = false;
      } else {
        // A null or empty id is not written, so either one reads back as the empty-string
        // initializer.
        if (!string.IsNullOrEmpty(role_id)) {
          _output.Write(1, role_id);
        }
      }
    }
  }
}
