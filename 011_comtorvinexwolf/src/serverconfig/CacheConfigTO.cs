/*
 * Protobuf-net message with one optional expiry time in seconds and an extensions list under tag
 * 99; fields with unknown tags are kept in the extension object across a round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CacheConfigTO")]
  public class CacheConfigTO : global::ProtoBuf.IExtensible 
  {
    /// <summary>
    /// The initializer matches DefaultValue, so an omitted field reads back as 60 and a value of 60
    /// is never written; changing only one of the two numbers changes what existing data means.
    /// </summary>
    private uint _allianceRecommendationsExpirySeconds = 60;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allianceRecommendationsExpirySeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)60)]
    public uint allianceRecommendationsExpirySeconds
    {
      get { return _allianceRecommendationsExpirySeconds; }
      set { _allianceRecommendationsExpirySeconds = value; }
    }

    private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
    [global::ProtoBuf.ProtoMemberAttribute(99, Name = @"extensions", DataFormat = DataFormat.Default)]
    public List<StringKeyStringValuePair> extensions
    {
      get { return _extensions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
