namespace com.torvinex.wolf.config {
  using System;
  using ProtoBuf;


  
  //@GeneratedFrom("FriendConfig.wolf.pb")
  
  [Serializable()]
  [ProtoContract()]
  public class FriendConfigTO : IExtensible {
    
    // Fields />
    
    private IExtension extensionObject;

    /// Refresh interval for server friends, ms
    
    [ProtoMember(1, IsRequired=false, Name=@"updateFriendsRefreshInterval", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long updateFriendsRefreshInterval = 79200000L;
    
    /// Maximum number of server friends
    
    [ProtoMember(2, IsRequired=false, Name=@"serverFriendsLimit", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int serverFriendsLimit = 25;
    
    /// Time server friend remains active, ms
    
    [ProtoMember(3, IsRequired=false, Name=@"friendActive", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long friendActive = 604800000L;
    
    /// Minimum castle level to start harvesting
    
    [ProtoMember(4, IsRequired=false, Name=@"harvestBaseCastleLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int harvestBaseCastleLevel = 4;
    
    /// Number of castle levels to increment harvest levels
    
    [ProtoMember(5, IsRequired=false, Name=@"harvestCastleLevelIncrement", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int harvestCastleLevelIncrement = 1;
    
    /// Maximum counts for harvesting given of a given castle level for top N server friends.
    [ProtoMember(6, IsRequired=false, Name=@"harvestTopFriendsMax", DataFormat = ProtoBuf.DataFormat.Default)]
    public EnvironmentIntTO[] harvestTopFriendsMax = new EnvironmentIntTO[0];
    
    /// Refresh interval for harvesting friends, ms
    
    [ProtoMember(7, IsRequired=false, Name=@"harvestFriendsRefreshInterval", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long harvestFriendsRefreshInterval = 79200000L;
    
    // Constructors />
    
    public FriendConfigTO() {
    }

    /// <summary>
    /// Keeps fields that this contract does not know, so they are written out again.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
  } // FriendConfigTO
  
} // package
