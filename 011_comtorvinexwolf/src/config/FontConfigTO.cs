/*
 * Defines a protobuf-net contract for one font record: a required id, an optional name, a
 * character string, style and size lists, and key/value extensions. Field initializers supply the
 * values a reader gets when a tag is absent. Unknown fields are kept in extensionObject through
 * the IExtensible hook, so they are not lost.
 */
namespace com.torvinex.wolf.config {
  using System;
  using ProtoBuf;


  
  //@GeneratedFrom("FontConfig.wolf.pb")
  
  [Serializable()]
  [ProtoContract()]
  public class FontConfigTO : IExtensible {
    
    // Fields />
    
    private IExtension extensionObject;

    /// <summary>
    /// The numbers 1 to 6 are wire tags, so changing or reusing one breaks reading of data already
    /// written. Tag 1 is required.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name=@"id", DataFormat = ProtoBuf.DataFormat.Default)]
    public string id = @"";
    
    [ProtoMember(2, IsRequired=false, Name=@"fontName", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string fontName = @"";
    
    [ProtoMember(3, IsRequired=false, Name=@"characters", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string characters = @"";
    
    /// <summary>
    /// Starts as an empty array, so a message without tag 4 gives callers an empty list rather than
    /// null.
    /// </summary>
    [ProtoMember(4, IsRequired=false, Name=@"styles", DataFormat = ProtoBuf.DataFormat.Default)]
    public string[] styles = new string[0];
    
    [ProtoMember(5, IsRequired=false, Name=@"sizes", DataFormat = ProtoBuf.DataFormat.Default)]
    public int[] sizes = new int[0];
    
    [ProtoMember(6, IsRequired=false, Name=@"extensions", DataFormat = ProtoBuf.DataFormat.Default)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    
    // Constructors />
    
    public FontConfigTO() {
    }

    /// <summary>
    /// Delegates to Extensible, which allocates the extension store only when createIfMissing is
    /// true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
  } // FontConfigTO
  
} // package
