/*
 * A protobuf-net admin message listing report ids together with a required reason enum.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDeleteReports")]
  public class ReqDeleteReports : global::ProtoBuf.IExtensible
  {
    public ReqDeleteReports() {}
    
    /// <summary>
    /// The list is read-only with no setter, so the reader adds to the existing instance. Each id
    /// goes out as its own field 1 entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _ids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ids
    {
      get { return _ids; }
    }
  
    /// <summary>
    /// The reason is an enum written as a signed varint and is marked required.
    /// </summary>
    private com.torvinex.wolf.commands.ReportReason _reason;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.wolf.commands.ReportReason reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
