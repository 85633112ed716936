/*
 * Wraps a FriendConfigTO and exposes its friend refresh interval, friend active time and harvest
 * level settings as read-through properties. It also builds EnvironmentInt wrappers for the
 * per-level harvest limits. Only CreateStub is offered, and it leaves harvestTopFriendsMax null,
 * so callers must run Populate before reading it. The TO's serverFriendsLimit has no property here
 * and is read from friendConfigTO.
 */
namespace com.torvinex.wolf.config {
  using ProtoBuf;


  
  //@GeneratedFrom("FriendConfig.wolf.pb")
  //@WolfPathConfig(path="config.friendConfig", value="null")
  
  public class FriendConfig {
    
    // Fields />
    
    protected GameConfig root;
    
    public FriendConfigTO friendConfigTO;
    
    /// Maximum counts for harvesting given of a given castle level for top N server friends.
    public EnvironmentInt[] harvestTopFriendsMax;
    
    // Constructors />
    
    protected FriendConfig(GameConfig root, FriendConfigTO friendConfigTO) {
      this.root = root;
      this.friendConfigTO = friendConfigTO;
    }
    
    // Properties />
    
    public long updateFriendsRefreshInterval {
      get {
        // The value is in milliseconds. With the TO default of 79200000, that is 79200000 /
        // 3600000 = 22 hours.
        return friendConfigTO.updateFriendsRefreshInterval;
      }
    }
    
    public long friendActive {
      get {
        // The value is in milliseconds. With the default of 604800000, that is 604800000 /
        // 86400000 = 7 days.
        return friendConfigTO.friendActive;
      }
    }
    
    public int harvestBaseCastleLevel {
      get {
        // Returned as stored. The defaults are level 4 for this value and a step of 1 for
        // harvestCastleLevelIncrement.
        return friendConfigTO.harvestBaseCastleLevel;
      }
    }
    
    public int harvestCastleLevelIncrement {
      get {
        return friendConfigTO.harvestCastleLevelIncrement;
      }
    }
    
    public long harvestFriendsRefreshInterval {
      get {
        return friendConfigTO.harvestFriendsRefreshInterval;
      }
    }
    
    // Methods />
    
    /* package */ static public FriendConfig CreateStub(GameConfig root, FriendConfigTO friendConfigTO) {
      return new FriendConfig(root, friendConfigTO);
    }
    
    public void Populate(FriendConfigTO friendConfigTO) {
      this.friendConfigTO = friendConfigTO;
      EnvironmentIntTO[] environmentIntTOArray = friendConfigTO.harvestTopFriendsMax;
      // A null array leaves the earlier wrappers in place. An empty array replaces them with an
      // empty list.
      if (environmentIntTOArray != null) {
        int environmentIntTOArrayLength = environmentIntTOArray.Length;
        harvestTopFriendsMax = new EnvironmentInt[environmentIntTOArrayLength];
        for (int environmentIntTOArrayIndex = 0; environmentIntTOArrayIndex < environmentIntTOArrayLength; ++environmentIntTOArrayIndex) {
          // Each wrapper receives the shared root. Order and length match the transfer array, so
          // three entries give three wrappers.
          harvestTopFriendsMax[environmentIntTOArrayIndex] = EnvironmentInt.CreateAndPopulate(root, environmentIntTOArray[environmentIntTOArrayIndex]);
        } // For arr />
      } // If />
    }
    
    
  } // FriendConfig
  
} // package
