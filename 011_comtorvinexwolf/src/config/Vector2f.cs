/*
 * Read-through wrapper over a Vector2fTO. x and y come from whichever transfer object was last
 * passed to the constructor or Populate, with nothing copied or cached.
 */
namespace com.torvinex.wolf.config
{
	public class Vector2f
	{
		protected GameConfig root;
		public Vector2fTO vector2fTO;
		
		protected Vector2f( GameConfig root, Vector2fTO vector2fTO )
		{
			this.root = root;
			this.vector2fTO = vector2fTO;
		}
		
		public float x
		{
			get { return vector2fTO.x; }
		}

		public float y
		{
			get { return vector2fTO.y; }
		}

		public static Vector2f CreateStub( GameConfig root, Vector2fTO vector2fTO )
		{
			return new Vector2f( root, vector2fTO );
		}
		
		public void Populate( Vector2fTO vector2fTO )
		{
			this.vector2fTO = vector2fTO;
		}
	}
	
}
