/*
 * Protobuf-net message with a single optional size limit in kilobytes and an extensions list under
 * tag 99.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, ProtoContract(Name = @"CrmConfigTO")]
  public class CrmConfigTO : IExtensible
  {
    /// <summary>
    /// An omitted field reads as 0, and a stored 0 is not written. TwosComplement encodes the
    /// unsigned value as a plain varint, so 512, for example, takes two bytes.
    /// </summary>
    private uint _maxNewsFeedImageFileSizeKB = 0;
    [ProtoMember(1, IsRequired = false, Name = @"maxNewsFeedImageFileSizeKB", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
    public uint maxNewsFeedImageFileSizeKB
    {
      get { return _maxNewsFeedImageFileSizeKB; }
      set { _maxNewsFeedImageFileSizeKB = value; }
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
