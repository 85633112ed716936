/*
 * Base class and factory for world events. CreateAndPopulate inspects a WorldEventTO and lets
 * GetFactory pick the subclass matching its first set sub-message, falling back to a plain
 * WorldEvent. It then calls the virtual Populate so the subclass can store its own part after the
 * base part.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldEvent
	{
		protected GameConfig root;
		public WorldEventTO worldEventTO;
		
		protected WorldEvent(GameConfig root, WorldEventTO worldEventTO)
		{
			this.root = root;
			this.worldEventTO = worldEventTO;
		}
		
		/// <summary>
		/// A null message gives null, not an empty event.
		/// </summary>
		public static WorldEvent CreateAndPopulate(GameConfig root, WorldEventTO worldEventTO)
		{
			WorldEvent ret = null;
			if(worldEventTO != null)
			{
				ret = GetFactory(root, worldEventTO);
				if(ret == null)
				{
					ret = new WorldEvent(root, worldEventTO);
				}
				if(ret != null)
				{
					ret.Populate(worldEventTO);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Checks run in a fixed order and the first non-null sub-message wins. For example, a
		/// message with both WorldEntityEvent and WorldDeployEvent set becomes a WorldEntityEvent.
		/// </summary>
		private static WorldEvent GetFactory(GameConfig root, WorldEventTO worldEventTO)
		{
			if(worldEventTO.WorldGameEvent != null)
			{
				 return WorldGameEvent.CreateStub(root, worldEventTO);
			}
			else if(worldEventTO.WorldEntityEvent != null)
			{
				 return WorldEntityEvent.CreateStub(root, worldEventTO);
			}
			else if(worldEventTO.EvaluateContextEvent != null)
			{
				 return EvaluateContextEvent.CreateStub(root, worldEventTO);
			}
			else if(worldEventTO.WorldDeployEvent != null)
			{
				 return WorldDeployEvent.CreateStub(root, worldEventTO);
			}
			else if(worldEventTO.WorldManaChangeEvent != null)
			{
				 return WorldManaChangeEvent.CreateStub(root, worldEventTO);
			}
			else
				return null;
		}
		
		public virtual void Populate(WorldEventTO worldEventTO)
		{
			this.worldEventTO = worldEventTO;
		}
	}
}
