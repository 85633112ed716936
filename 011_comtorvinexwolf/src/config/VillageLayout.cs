/*
 * Populate builds one LayoutEntity per LayoutEntityTO in the transfer object and keeps their
 * order, so a layout with three entries yields an entities array of length three. When the
 * transfer object's entities are null, the existing array is left as it was.
 */
namespace com.torvinex.wolf.config
{
	public class VillageLayout
	{
		protected GameConfig root;
		public VillageLayoutTO villageLayoutTO;
		public LayoutEntity[] entities;
		
		protected VillageLayout( GameConfig root, VillageLayoutTO villageLayoutTO )
		{
			this.root = root;
			this.villageLayoutTO = villageLayoutTO;
		}
		
		public static VillageLayout CreateStub( GameConfig root, VillageLayoutTO villageLayoutTO )
		{
			return new VillageLayout( root, villageLayoutTO );
		}
		
		public void Populate( VillageLayoutTO villageLayoutTO )
		{
			this.villageLayoutTO = villageLayoutTO;
			if ( villageLayoutTO.entities != null )
			{
				LayoutEntityTO[] arrayEntities = villageLayoutTO.entities;
				int n = arrayEntities.Length;
				entities = new LayoutEntity[n];
				for ( int i = 0; i < n; i++ ) entities[i] = LayoutEntity.CreateAndPopulate( root, arrayEntities[i] );
			}
		}
	}
	
}
