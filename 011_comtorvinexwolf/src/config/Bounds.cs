/*
 * Wraps a BoundsTO and builds Vector2f wrappers for its min and size points, each created as a
 * stub and then populated with the same data. A null point in the data leaves the matching wrapper
 * as it was, which is null on a fresh instance.
 */
namespace com.torvinex.wolf.config
{
	public class Bounds
	{
		protected GameConfig root;

		public BoundsTO boundsTO;
		private Vector2f _min;
		public Vector2f min
		{
			get { return this._min; }
		}

		private Vector2f _size;
		public Vector2f size
		{
			get { return this._size; }
		}


		protected Bounds(GameConfig root, BoundsTO boundsTO)
		{
			this.root = root;
			this.boundsTO = boundsTO;
		}

		public static Bounds CreateStub(GameConfig root, BoundsTO boundsTO)
		{
			return new Bounds(root, boundsTO);
		}

		public void Populate(BoundsTO boundsTO)
		{
			this.boundsTO = boundsTO;
			if(boundsTO.min != null) _min = Vector2f.CreateStub(this.root, boundsTO.min);
			if(boundsTO.size != null) _size = Vector2f.CreateStub(this.root, boundsTO.size);
			if(_min != null) _min.Populate(boundsTO.min);
			if(_size != null) _size.Populate(boundsTO.size);
		}

	}
}
