/*
 * Holds one array of leaderboard event rewards and moves it through ProtoInput and ProtoOutput
 * under numbered key 1. ReadKey fills the array from key 1 and hands any other key to Skip. Write
 * leaves the array out when it is null.
 */
namespace com.torvinex.wolf.liveconfig {
  using raksha;
  
  
  public class GuardianModeLiveConfig : RakshaItem {
    
    public com.torvinex.wolf.config.LeaderboardEventReward[] snapshotRewards = new com.torvinex.wolf.config.LeaderboardEventReward[0];
    
    public GuardianModeLiveConfig() {
    }
    
    public GuardianModeLiveConfig(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
          case 1:
            this.snapshotRewards = ((com.torvinex.wolf.config.LeaderboardEventReward[])(_input.ReadObjects(typeof(com.torvinex.wolf.config.LeaderboardEventReward))));
            break;
          default:
            _input.Skip();
            break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      if ((this.snapshotRewards != null)) {
        _output.Write(1, this.snapshotRewards);
      }
    }
  }
}
