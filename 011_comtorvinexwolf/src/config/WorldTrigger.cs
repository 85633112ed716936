/*
 * Builds a trigger from a WorldTriggerTO. Events and actions are expanded into WorldEvent and
 * BaseAction objects through their factories, while the name and the requirement are read from the
 * message on each access.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldTrigger
	{
		protected GameConfig root;
		public WorldTriggerTO worldTriggerTO;
		
		protected WorldTrigger(GameConfig root, WorldTriggerTO worldTriggerTO)
		{
			this.root = root;
			this.worldTriggerTO = worldTriggerTO;
		}
		
		public static WorldTrigger CreateAndPopulate(GameConfig root, WorldTriggerTO worldTriggerTO)
		{
			WorldTrigger stub = new WorldTrigger(root, worldTriggerTO);
			stub.Populate(worldTriggerTO);
			return stub;
		}
		public string name
		{
			get { return worldTriggerTO.name; }
		}
		
		/// <summary>
		/// Resolves through root.GetRequirementById on every read rather than caching the result; a
		/// null id gives null without a lookup.
		/// </summary>
		public RequirementTemplate requirement
		{
			get { return worldTriggerTO.requirement == null?null: root.GetRequirementById(worldTriggerTO.requirement); }
		}
		
		public WorldEvent[] events;
		public BaseAction[] actions;
		
		public void Populate(WorldTriggerTO worldTriggerTO)
		{
			this.worldTriggerTO = worldTriggerTO;
			
			// Array order is kept, so events[i] comes from eventsTO[i]. A null entry yields a null
			// event, because WorldEvent.CreateAndPopulate returns null for it.
			WorldEventTO[] eventsTO = worldTriggerTO.events;
			if (eventsTO != null) {
				int count = eventsTO.Length;
				events = new WorldEvent[count];
				for (int i = 0; i < count; i++) {
					events[i] = WorldEvent.CreateAndPopulate(root, eventsTO[i]);
				}
			}
			
			BaseActionTO[] actionsTO = worldTriggerTO.actions;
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
