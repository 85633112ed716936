/*
 * Adapts the WorldMapContext part of a ClientContextTO into a ClientContext. CreateStub only
 * constructs the object, while CreateAndPopulate constructs and fills it in one call.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldMapContext : ClientContext
	{
		public WorldMapContextTO worldMapContextTO;
	
		protected WorldMapContext(GameConfig root, ClientContextTO _base) : base(root, _base) {
		}
		
		public static WorldMapContext CreateStub(GameConfig root, ClientContextTO _base)
		{
			return new WorldMapContext(root,_base);
		}
		
		public static WorldMapContext CreateAndPopulate(GameConfig root, ClientContextTO _base)
		{
			WorldMapContext stub = new WorldMapContext(root, _base);
			stub.Populate(_base);
			return stub;
		}
		
		/// <summary>
		/// Base fields come first. worldMapContextTO is replaced only when the wrapper is non-null
		/// and carries the sub-message.
		/// </summary>
		public override void Populate(ClientContextTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldMapContext != null)
				Populate(_base.WorldMapContext);
		}
		
		public void Populate(WorldMapContextTO worldMapContextTO)
		{
			this.worldMapContextTO = worldMapContextTO;
		}
	}
}
