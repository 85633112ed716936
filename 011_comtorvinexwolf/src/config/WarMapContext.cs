/*
 * Adapts the WarMapContext part of a ClientContextTO into a ClientContext object. CreateStub only
 * constructs it, while CreateAndPopulate also fills it.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WarMapContext : ClientContext
	{
		public WarMapContextTO warMapContextTO;
	
		protected WarMapContext(GameConfig root, ClientContextTO _base) : base(root, _base) {
		}
		
		public static WarMapContext CreateStub(GameConfig root, ClientContextTO _base)
		{
			return new WarMapContext(root,_base);
		}
		
		public static WarMapContext CreateAndPopulate(GameConfig root, ClientContextTO _base)
		{
			WarMapContext stub = new WarMapContext(root, _base);
			stub.Populate(_base);
			return stub;
		}
		
		/// <summary>
		/// Base fields are filled first. The war-map message is stored only when the wrapper is
		/// non-null and carries one; otherwise warMapContextTO keeps its earlier value.
		/// </summary>
		public override void Populate(ClientContextTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WarMapContext != null)
				Populate(_base.WarMapContext);
		}
		
		public void Populate(WarMapContextTO warMapContextTO)
		{
			this.warMapContextTO = warMapContextTO;
		}
	}
}
