/*
 * Wire contract pairing a bannerId with a troopId, both required strings that start empty. Their
 * tags are 3 and 4; this class declares no tag 1 or 2, so unknown fields read in are kept in the
 * extension store.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
  [Serializable, ProtoContract(Name = @"BattleBannerSetupTO")]
  public class BattleBannerSetupTO : IExtensible
  {
    private string _bannerId = "";
    private IExtension _extensionObject;
    private string _troopId = "";

    [ProtoMember(3, IsRequired = true, Name = @"bannerId", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string bannerId
    {
      get { return _bannerId; }
      set { _bannerId = value; }
    }

    [ProtoMember(4, IsRequired = true, Name = @"troopId", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string troopId
    {
      get { return _troopId; }
      set { _troopId = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
    }
  }
}
