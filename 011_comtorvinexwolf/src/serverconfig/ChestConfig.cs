/*
 * Builds a wrapper tree from a ChestConfigTO, turning each reward-set message into a
 * ChestSetConfig that shares this object's root.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;


namespace com.torvinex.wolf.serverconfig
{
  public class ChestConfig
  {
    private ServerConfig root = null;
    public ChestConfigTO chestConfigTO = null;
    public readonly List<ChestSetConfig> rewardSets = new List<ChestSetConfig>();
    
    public ChestConfig(ServerConfig root, ChestConfigTO chestConfigTO)
    {
      // The root is assigned before Populate runs because Populate passes it to every child.
      this.root = root;

      if (chestConfigTO != null) Populate(chestConfigTO);
    }
    
    public static ChestConfig CreateStub(ServerConfig root, ChestConfigTO chestConfigTO)
    {
      ChestConfig chestconfig = new ChestConfig(root, chestConfigTO);
      
      return chestconfig;
    }    


    /// <summary>
    /// Needs a non-null message: only the constructor checks for null.
    /// </summary>
    public void Populate(ChestConfigTO chestConfigTO)
    {
      this.chestConfigTO = chestConfigTO;

      // Clearing first makes Populate repeatable, so calling it again with a two-entry message
      // leaves exactly two wrappers, not four.
      rewardSets.Clear();
      (chestConfigTO.rewardSets).ForEach(value => rewardSets.Add(ChestSetConfig.CreateAndPopulate(root, value)));
    }
  }
}
