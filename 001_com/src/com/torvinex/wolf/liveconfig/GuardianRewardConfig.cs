/*
 * Carries a reward tier made of an id, a starting honour value and per-difficulty reward lists,
 * read and written under numbered keys 1 to 3. Write leaves out each field that still equals its
 * initializer. A reader that starts from the same initializers therefore rebuilds the same values.
 */
namespace com.torvinex.wolf.liveconfig {
  using raksha;
  using System.ComponentModel;
  
  
  public class GuardianRewardConfig : RakshaItem {
    
    [DefaultValueAttribute("")]
    public string id = string.Empty;
    
    [DefaultValueAttribute(100)]
    public int fromHonour = 100;
    
    public GuardianRewardDifficultyConfig[] rewardsForDifficulty = new GuardianRewardDifficultyConfig[0];
    
    public GuardianRewardConfig() {
    }
    
    public GuardianRewardConfig(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
          case 1:
            this.id = _input.ReadString();
            break;
          case 2:
            this.fromHonour = _input.ReadIntZ();
            break;
          case 3:
            this.rewardsForDifficulty = ((GuardianRewardDifficultyConfig[])(_input.ReadObjects(typeof(GuardianRewardDifficultyConfig))));
            break;
          default:
            _input.Skip();
            break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      if (!string.IsNullOrEmpty(this.id)) {
        _output.Write(1, this.id);
      }
      // 100 is both the initializer and the value left out: fromHonour 100 writes nothing and
      // reads back as 100, while 0 is written under key 2.
      if ((this.fromHonour != 100)) {
        _output.WriteZ(2, this.fromHonour);
      }
      if ((this.rewardsForDifficulty != null)) {
        _output.Write(3, this.rewardsForDifficulty);
      }
    }
  }
}
