/*
 * Describes the rewards for one difficulty level: chest names, resource amounts and a gold range
 * held in minGold and maxGold. ReadKey assigns keys 1 to 5 to fields and hands any other key to
 * Skip. Write emits them back in the same key order, dropping integers equal to 0 and a null
 * resource array.
 */
namespace com.torvinex.wolf.liveconfig {
  using raksha;
  using System.ComponentModel;
  
  
  public class GuardianRewardDifficultyConfig : RakshaItem {
    
    [DefaultValueAttribute(0)]
    public int difficultyLevel;
    
    public string[] chestRewards = new string[0];
    
    public com.torvinex.wolf.config.Resource[] resourceRewards = new com.torvinex.wolf.config.Resource[0];
    
    [DefaultValueAttribute(0)]
    public int minGold;
    
    [DefaultValueAttribute(0)]
    public int maxGold;
    
    public GuardianRewardDifficultyConfig() {
    }
    
    public GuardianRewardDifficultyConfig(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
          case 1:
            // Keys 1, 4 and 5 are read with ReadIntZ, which pairs with the WriteZ calls in Write.
            this.difficultyLevel = _input.ReadIntZ();
            break;
          case 2:
            this.chestRewards = _input.ReadStrings();
            break;
          case 3:
            this.resourceRewards = ((com.torvinex.wolf.config.Resource[])(_input.ReadObjects(typeof(com.torvinex.wolf.config.Resource))));
            break;
          case 4:
            this.minGold = _input.ReadIntZ();
            break;
          case 5:
            this.maxGold = _input.ReadIntZ();
            break;
          default:
            _input.Skip();
            break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      if ((this.difficultyLevel != 0)) {
        _output.WriteZ(1, this.difficultyLevel);
      }
      // chestRewards is passed to Write with no check, unlike resourceRewards below, so what
      // appears for key 2 when the array is empty is decided by that overload.
      _output.Write(2, this.chestRewards);
      if ((this.resourceRewards != null)) {
        _output.Write(3, this.resourceRewards);
      }
      if ((this.minGold != 0)) {
        _output.WriteZ(4, this.minGold);
      }
      if ((this.maxGold != 0)) {
        _output.WriteZ(5, this.maxGold);
      }
    }
  }
}
