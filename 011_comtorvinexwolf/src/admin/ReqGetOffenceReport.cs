/*
 * Describes an offence report request as a protobuf-net contract: which report to build, over what
 * period, in which language and whether white-listed entries are included. Each property wraps a
 * private field, and its attribute fixes the wire key and encoding.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetOffenceReport")]
  public class ReqGetOffenceReport : global::ProtoBuf.IExtensible
  {
    public ReqGetOffenceReport() {}
    
    /// <summary>
    /// Starts at 0, which names no OffenceReportType member, so callers assign reportType before
    /// serializing; being required, it is written even at its default.
    /// </summary>
    private ReqGetOffenceReport.OffenceReportType _reportType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reportType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ReqGetOffenceReport.OffenceReportType reportType
    {
      get { return _reportType; }
      set { _reportType = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue both say LastDay; protobuf-net omits a member equal to
    /// its DefaultValue, so keeping the two equal lets an omitted field read back unchanged.
    /// </summary>
    private TimeSpan _timeSpan = TimeSpan.LastDay;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timeSpan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(TimeSpan.LastDay)]
    public TimeSpan timeSpan
    {
      get { return _timeSpan; }
      set { _timeSpan = value; }
    }
    private string _language = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string language
    {
      get { return _language; }
      set { _language = value; }
    }
    private bool _includeWhiteListed = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"includeWhiteListed", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool includeWhiteListed
    {
      get { return _includeWhiteListed; }
      set { _includeWhiteListed = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Values 1 to 3 are the numbers written on the wire for reportType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OffenceReportType")]
    public enum OffenceReportType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MostReportedPlayerName", Value=1)]
      MostReportedPlayerName = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MostReportedPlayerChat", Value=2)]
      MostReportedPlayerChat = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MostReportedAllianceName", Value=3)]
      MostReportedAllianceName = 3
    }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
