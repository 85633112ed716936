/*
 * Links a resource type to a UI sprite asset id, and resolves that id to a UnityAsset from the
 * game config when the sprite is requested. Both fields are flat keys 1 and 2, with no nested
 * message.
 */
using System;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config {
  public class ResourceAsset : RakshaItem {
    [System.ComponentModel.DefaultValueAttribute(ResourceType.NA)]
    public ResourceType type = 0;
    private UnityAsset _uiSprite;
    [System.ComponentModel.DefaultValueAttribute("")]
    public System.String uiSprite_id = "";
    //=======================================================
    // Public Members
    //=======================================================
    public ResourceAsset(): base() {}
    public ResourceAsset(RakshaRoot root): base(root) {}
    [JsonIgnore]
    public UnityAsset uiSprite {
      get {
        // Looks the asset up again only when the base helper reports the cache dirty against
        // uiSprite_id.
        if (_IsPropertyDirty(_uiSprite, uiSprite_id)) {
          _uiSprite = GetDb<GameConfig>().GetUnityAssetById(uiSprite_id);
        }
        return _uiSprite;
      }
    }
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1: type = (ResourceType) _input.ReadUint(); break;
        case 2: uiSprite_id = _input.ReadString(); break;
        default: _input.Skip(); break;
      }
    }
    public override void Write(ProtoOutput _output) {
      if (type != 0) {
        _output.Write(1, (UInt32) type);
      }
      // Null and empty ids are not written, so both read back as the empty-string initializer.
      if (!string.IsNullOrEmpty(uiSprite_id)) {
        _output.Write(2, uiSprite_id);
      }
    }
  }
}
