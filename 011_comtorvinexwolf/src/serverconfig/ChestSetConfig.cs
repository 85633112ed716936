/*
 * Thin wrapper over one weighted reward-set message, created by ChestConfig.Populate through
 * CreateAndPopulate.
 */
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.serverconfig
{
	public class ChestSetConfig
	{
		private ServerConfig root = null;
		public ChestSetConfigTO chestSetConfigTO = null;
    
		public ChestSetConfig(ServerConfig root, ChestSetConfigTO chestSetConfigTO)
		{
			this.root = root;

			if (chestSetConfigTO != null) Populate(chestSetConfigTO);
		}
    
		public static ChestSetConfig CreateAndPopulate(ServerConfig root, ChestSetConfigTO chestSetConfigTO)
		{
			ChestSetConfig chestsetconfig = new ChestSetConfig(root, chestSetConfigTO);
			// Repeats what the constructor already did for a non-null message. For a null message
			// the field stays null, so the result is the same either way.
			chestsetconfig.Populate(chestSetConfigTO);
      
			return chestsetconfig;
		}    
    

		public void Populate(ChestSetConfigTO chestSetConfigTO)
		{
			this.chestSetConfigTO = chestSetConfigTO;
		}
	}
}
