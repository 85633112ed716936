/*
 * Pairs a resource type with a requirement id, and resolves that id lazily to a requirement from
 * the game config. The two fields are read and written as top-level keys 1 and 2, with no nested
 * message, and Write calls no base writer.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class ResBarVisibility : RakshaItem {
    [System.ComponentModel.DefaultValueAttribute(ResourceType.NA)]
    public ResourceType type = 0;
    private RequirementTemplate _requirement;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String requirement_id = "";
    //=======================================================
    // Public Members
    //=======================================================
    public ResBarVisibility(): base() {}
    public ResBarVisibility(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public RequirementTemplate requirement {
      get {
        // The requirement is fetched again only when the base helper reports the cache dirty
        // against requirement_id.
        if (_IsPropertyDirty(_requirement, requirement_id)) {
          _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
        }
        return _requirement;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1: type = (ResourceType) _input.ReadUint(); break;
        case 2: requirement_id = _input.ReadString(); break;
        default: _input.Skip(); break;
      }
    }
    public override void Write(ProtoOutput _output) {
      // A type of 0 and an empty requirement_id are omitted and read back as their initializers.
      if (type != 0) {
        _output.Write(1, (UInt32) type);
      }
      if (!string.IsNullOrEmpty(requirement_id)) {
        _output.Write(2, requirement_id);
      }
    }
  }
}
