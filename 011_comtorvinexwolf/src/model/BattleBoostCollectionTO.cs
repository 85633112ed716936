/*
 * Wire contract wrapping a list of OwnedBoostTO entries under optional tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
  [Serializable, ProtoContract(Name = @"BattleBoostCollectionTO")]
  public class BattleBoostCollectionTO : IExtensible
  {
    private readonly List<OwnedBoostTO> _boosts = new List<OwnedBoostTO>();
    private IExtension _extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"boosts", DataFormat = DataFormat.Default)]
    public OwnedBoostTO[] boosts
    {
      // Returns a new array on each read. The setter clears the list first, and a null value
      // leaves it empty.
      get { return _boosts == null ? null : _boosts.ToArray(); }
      set
      {
        _boosts.Clear();

        if (value != null)
          _boosts.AddRange(value);
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
    }
  }
}
