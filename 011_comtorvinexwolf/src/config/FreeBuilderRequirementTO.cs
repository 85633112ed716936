/*
 * Declares the protobuf-net contract for the free-builder sub-message, which holds one optional
 * unsigned count as tag 1. The initializer 1 is what a reader sees when the tag is absent.
 */
namespace com.torvinex.wolf.config {
  using System;
  using ProtoBuf;


  
  //@GeneratedFrom("FreeBuilderRequirement.wolf.pb")
  
  [Serializable()]
  [ProtoContract()]
  public class FreeBuilderRequirementTO : IExtensible {
    
    // Fields />
    
    private IExtension extensionObject;

    /// Number of free builders
    
    [ProtoMember(1, IsRequired=false, Name=@"numberOfBuilders", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(uint))]
    public uint numberOfBuilders = 1;
    
    
    // Constructors />
    
    public FreeBuilderRequirementTO() {
    }

    /// <summary>
    /// Lazily backs the IExtensible store, so unknown fields survive a round trip.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
  } // FreeBuilderRequirementTO
  
} // package
