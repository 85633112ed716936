/*
 * Wire contract for an alliance project's progress: the template id, the per-player donation
 * entries, a total, a completed flag, the current perk ids and an expiry. All six fields are
 * required.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
[Serializable, ProtoContract(Name=@"AllianceProjectStatusTO")]
public class AllianceProjectStatusTO : IExtensible
{
  /// <summary>
  /// No initializer, so it is null until set.
  /// </summary>
  private string __projectTemplateId;
  
  [ProtoMember(1, IsRequired = true, Name=@"projectTemplateId", DataFormat = DataFormat.Default)]
  public string projectTemplateId
  {
    get { return __projectTemplateId; }
    set { __projectTemplateId = value; }
  }
  
  /// <summary>
  /// Each read of donations returns a new array. The AllianceProjectDonationTO elements inside it
  /// are shared with the list, so changing an element's fields does change the stored entry.
  /// </summary>
  private readonly List<AllianceProjectDonationTO> _donations = new List<AllianceProjectDonationTO>();
  
  [ProtoMember(2, IsRequired = true, Name=@"donations", DataFormat = DataFormat.Default)]
  public AllianceProjectDonationTO[] donations
  {
    get
    {
      return _donations == null ? null : _donations.ToArray();
    }
    set
    {
      _donations.Clear();

      if (value != null)
        _donations.AddRange(value);
    }
  }

  /// <summary>
  /// Held separately from donations; this class does not sum the donation entries to check it.
  /// </summary>
  private int __totalDonated;
  
  [ProtoMember(3, IsRequired = true, Name=@"totalDonated", DataFormat = DataFormat.TwosComplement)]
  public int totalDonated
  {
    get { return __totalDonated; }
    set { __totalDonated = value; }
  }
  
  private bool __completed;
  
  [ProtoMember(4, IsRequired = true, Name=@"completed", DataFormat = DataFormat.Default)]
  public bool completed
  {
    get { return __completed; }
    set { __completed = value; }
  }
  
  private readonly List<string> _currentPerkIds = new List<string>();
  
  [ProtoMember(5, IsRequired = true, Name=@"currentPerkIds", DataFormat = DataFormat.Default)]
  public string[] currentPerkIds
  {
    get
    {
      return _currentPerkIds == null ? null : _currentPerkIds.ToArray();
    }
    set
    {
      _currentPerkIds.Clear();

      if (value != null)
        _currentPerkIds.AddRange(value);
    }
  }

  private IExtension extensionObject;

  /// <summary>
  /// Signed 64-bit with no initializer, so it is 0 until set; its DefaultValue is also 0.
  /// </summary>
  private long __expiry;
  
  [ProtoMember(6, IsRequired = true, Name=@"expiry", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long expiry
  {
    get { return __expiry; }
    set { __expiry = value; }
  }
  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
