/*
 * Client context variant whose own settings live in the MyCanvasContext sub-message of a
 * ClientContextTO. CreateAndPopulate builds and fills in one step, while CreateStub only builds,
 * so Populate must follow before any property is read. Populate fills the base context first, then
 * stores the sub-message and turns its selector message into a BuildingSelector wrapper.
 */
namespace com.torvinex.wolf.config
{
	public class MyCanvasContext : ClientContext
	{
		
		public MyCanvasContextTO myCanvasContextTO;
		
		private BuildingSelector _buildingSelectedTest;
		
		protected MyCanvasContext(GameConfig root, ClientContextTO _base) : base(root, _base)
		{
		}
		
		/* If the building is being selected
		*/		
		public bool editMode {
			get { return myCanvasContextTO.editMode; }
			// Writes straight into the held message, so anything else holding the same
			// MyCanvasContextTO sees the change.
			set { myCanvasContextTO.editMode = value; }
		}
		
		/* If the building is selected currently
		*/		
		public BooleanOrDontCare selected {
			get { return myCanvasContextTO.selected; }
			set { myCanvasContextTO.selected = value; }
		}
		
		/* Switch for which tab (editeditem, newitem etc) to pass
		* if <= 0, go to default tab editselecteditem
		*/		
		public int contextTab {
			get { return myCanvasContextTO.contextTab; }
			set { myCanvasContextTO.contextTab = value; }
		}
		
		/// <summary>
		/// Setting this changes only the wrapper field, not the message's buildingSelectedTest; a
		/// later Populate whose message has a selector replaces it.
		/// </summary>
		public BuildingSelector buildingSelectedTest {
			get { return _buildingSelectedTest; }
			set { _buildingSelectedTest = value; }
		}
		
		public static MyCanvasContext CreateStub(GameConfig root, ClientContextTO _base)
		{ return new MyCanvasContext (root, _base); }
		public static MyCanvasContext CreateAndPopulate(GameConfig root, ClientContextTO _base)
		{
			MyCanvasContext myCanvasContext = new MyCanvasContext(root, _base);
			myCanvasContext.Populate(_base);
			return myCanvasContext;
		}
		
		public override void Populate(ClientContextTO _base)
		{
			base.Populate(_base);
			// The typed properties depend on this sub-message; when it is missing,
			// myCanvasContextTO keeps its earlier value, which is null on a fresh object.
			if (_base != null && _base.MyCanvasContext != null)
				Populate(_base.MyCanvasContext);
		}
		
		public void Populate(MyCanvasContextTO myCanvasContextTO)
		{
			this.myCanvasContextTO = myCanvasContextTO;
			if (myCanvasContextTO.buildingSelectedTest != null)
				_buildingSelectedTest = BuildingSelector.CreateStub(
					root, myCanvasContextTO.buildingSelectedTest);
			
			if (_buildingSelectedTest != null)
				_buildingSelectedTest.Populate(myCanvasContextTO.buildingSelectedTest);
		}
	}
}
