/*
 * Thin wrapper over one environment/flag message, built by Features.Populate through
 * CreateAndPopulate and sharing the root passed to it.
 */
namespace com.torvinex.wolf.serverconfig
{
	public class EnvironmentBool
	{
		private ServerConfig root = null;
		public EnvironmentBoolTO environmentBoolTO = null;
    
		public EnvironmentBool(ServerConfig root, EnvironmentBoolTO environmentBoolTO)
		{
			this.root = root;

			if (environmentBoolTO != null) Populate(environmentBoolTO);
		}
    
		public static EnvironmentBool CreateAndPopulate(ServerConfig root, EnvironmentBoolTO environmentBoolTO)
		{
			EnvironmentBool environmentbool = new EnvironmentBool(root, environmentBoolTO);
			// Repeats the constructor's assignment for non-null input; for null input the field
			// stays null.
			environmentbool.Populate(environmentBoolTO);
      
			return environmentbool;
		}    
    

		public void Populate(EnvironmentBoolTO environmentBoolTO)
		{
			this.environmentBoolTO = environmentBoolTO;
		}
	}
}
