/*
 * Pairs a PositionTO with the shared GameConfig root and exposes its integer x and y; the getters
 * read the held message each time, so Populate with a new message changes them.
 */
namespace com.torvinex.wolf.config
{
	public class Position
	{
		protected GameConfig root;
		
		public PositionTO positionTO;
		
		protected Position(GameConfig root, PositionTO positionTO)
		{
			this.root = root;
			this.positionTO = positionTO;
		}
		
		/* The x coordinate
		*/		
		public int x {
			get { return positionTO.x; }
		}
		
		/* The y coordinate
		*/		
		public int y {
			get { return positionTO.y; }
		}
		
		
		public static Position CreateStub(GameConfig root, PositionTO positionTO)
		{ return new Position (root, positionTO); }
		
		public void Populate(PositionTO positionTO)
		{
			this.positionTO = positionTO;
		}
	}
}
