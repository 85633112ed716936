/*
 * A BaseAction that holds a delay and a nested list of actions. Seconds and worldBound come from
 * the stored message, while the nested BaseActionTO entries become BaseAction objects during
 * Populate.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldWaitAction : BaseAction
	{
		public WorldWaitActionTO worldWaitActionTO;
		
		protected WorldWaitAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
		}
		public float seconds
		{
			get { return worldWaitActionTO.seconds; }
		}
		
		public bool worldBound
		{
			get { return worldWaitActionTO.worldBound; }
		}
		
		public BaseAction[] actions;
		
		
		public static WorldWaitAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new WorldWaitAction(root,_base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldWaitAction != null)
				Populate(_base.WorldWaitAction);
		}
		
		public void Populate(WorldWaitActionTO worldWaitActionTO)
		{
			this.worldWaitActionTO = worldWaitActionTO;
			// Each nested entry goes through BaseAction.CreateAndPopulate in order, so actions can
			// nest further wait actions. The default empty array yields an empty actions array.
			BaseActionTO[] actionsTO = worldWaitActionTO.actions;
			if (actionsTO != null) {
				int count = actionsTO.Length;
				actions = new BaseAction[count];
				for (int i = 0; i < count; i++) {
					actions[i] = BaseAction.CreateAndPopulate(root, actionsTO[i]);
				}
			}
		}
	}
}
