/*
 * Declares the protobuf-net contract for a formation: a required string id, a repeated list of
 * position messages, and key/value extensions. Unknown fields are kept through the extension
 * object.
 */
namespace com.torvinex.wolf.config {
  using System;
  using ProtoBuf;


  
  //@GeneratedFrom("Formation.wolf.pb")
  
  [Serializable()]
  [ProtoContract()]
  public class FormationTO : IExtensible {
    
    // Fields />
    
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired=true, Name=@"id", DataFormat = ProtoBuf.DataFormat.Default)]
    public string id = @"";
    
    /// <summary>
    /// Defaults to an empty array, so Formation.Populate finds a non-null array and builds an empty
    /// positions list.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name=@"positions", DataFormat = ProtoBuf.DataFormat.Default)]
    public FormationPositionTO[] positions = new FormationPositionTO[0];
    
    [ProtoMember(3, IsRequired=false, Name=@"extensions", DataFormat = ProtoBuf.DataFormat.Default)]
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    
    // Constructors />
    
    public FormationTO() {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
  } // FormationTO
  
} // package
