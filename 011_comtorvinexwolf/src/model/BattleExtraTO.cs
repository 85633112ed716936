/*
 * Wire contract carrying an optional list of WorldTriggerTO entries from the config namespace
 * under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
  [Serializable, ProtoContract(Name = @"BattleExtraTO")]
  public class BattleExtraTO : IExtensible
  {
    private IExtension _extensionObject;

    private readonly List<com.torvinex.wolf.config.WorldTriggerTO> _triggers =
      new List<com.torvinex.wolf.config.WorldTriggerTO>();

    [ProtoMember(1, IsRequired = false, Name = @"triggers", DataFormat = DataFormat.Default)]
    public com.torvinex.wolf.config.WorldTriggerTO[] triggers
    {
      // The list is readonly and initialized, so this never returns null; an absent field reads
      // back as an empty array.
      get { return _triggers == null ? null : _triggers.ToArray(); }
      set
      {
        _triggers.Clear();

        if (value != null)
          _triggers.AddRange(value);
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
    }
  }
}
