/*
 * Declares the protobuf-net contract for a formation point, with x as tag 1 and y as tag 2, both
 * optional. Unknown fields are kept through the extension object.
 */
namespace com.torvinex.wolf.config {
  using System;
  using ProtoBuf;


  
  //@GeneratedFrom("Formation.wolf.pb")
  
  [Serializable()]
  [ProtoContract()]
  public class FormationPositionTO : IExtensible {
    
    // Fields />
    
    private IExtension extensionObject;

    
    /// <summary>
    /// Both the initializer and DefaultValue are 0, so an absent tag reads back as 0. protobuf-net
    /// also skips writing a value that equals DefaultValue.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name=@"x", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float x = 0;
    
    [ProtoMember(2, IsRequired=false, Name=@"y", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float y = 0;
    
    
    // Constructors />
    
    public FormationPositionTO() {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
  } // FormationPositionTO
  
} // package
