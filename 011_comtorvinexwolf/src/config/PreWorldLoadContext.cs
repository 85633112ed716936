/*
 * Client context variant exposing a world type from the PreWorldLoadContext sub-message of a
 * ClientContextTO. CreateAndPopulate constructs and fills at once, while CreateStub needs a later
 * Populate before worldType can be read.
 */
namespace com.torvinex.wolf.config
{
	public class PreWorldLoadContext : ClientContext
	{
		
		public PreWorldLoadContextTO preWorldLoadContextTO;
		
		protected PreWorldLoadContext(GameConfig root, ClientContextTO _base) : base(root, _base)
		{
		}
		
		public WorldType worldType {
			get { return preWorldLoadContextTO.worldType; }
		}
		
		public static PreWorldLoadContext CreateStub(GameConfig root, ClientContextTO _base)
		{ return new PreWorldLoadContext (root, _base); }
		public static PreWorldLoadContext CreateAndPopulate(GameConfig root, ClientContextTO _base)
		{
			PreWorldLoadContext preWorldLoadContext = new PreWorldLoadContext(root, _base);
			preWorldLoadContext.Populate(_base);
			return preWorldLoadContext;
		}
		
		public override void Populate(ClientContextTO _base)
		{
			base.Populate(_base);
			// The base context is filled even when this sub-message is missing, in which case
			// preWorldLoadContextTO keeps its earlier value.
			if (_base != null && _base.PreWorldLoadContext != null)
				Populate(_base.PreWorldLoadContext);
		}
		
		public void Populate(PreWorldLoadContextTO preWorldLoadContextTO)
		{
			this.preWorldLoadContextTO = preWorldLoadContextTO;
		}
	}
}
