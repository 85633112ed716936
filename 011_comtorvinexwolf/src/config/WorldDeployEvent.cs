/*
 * A WorldEvent built from the WorldDeployEvent sub-message. Its isSpell, deployId and worldBound
 * properties are read from the stored message on each access.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldDeployEvent : WorldEvent
	{
		public WorldDeployEventTO worldDeployEventTO;
		
		protected WorldDeployEvent(GameConfig root, WorldEventTO _base) : base(root, _base) {
		}
		public BooleanOrDontCare isSpell
		{
			get { return worldDeployEventTO.isSpell; }
		}
		
		public string deployId
		{
			get { return worldDeployEventTO.deployId; }
		}
		
		public bool worldBound
		{
			get { return worldDeployEventTO.worldBound; }
		}
		
		
		public static WorldDeployEvent CreateStub(GameConfig root, WorldEventTO _base)
		{
			return new WorldDeployEvent(root,_base);
		}
		
		/// <summary>
		/// Reached through WorldEvent.CreateAndPopulate when the factory picked this type, so the
		/// base event message is stored before the deploy-specific one.
		/// </summary>
		public override void Populate(WorldEventTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldDeployEvent != null)
				Populate(_base.WorldDeployEvent);
		}
		
		public void Populate(WorldDeployEventTO worldDeployEventTO)
		{
			this.worldDeployEventTO = worldDeployEventTO;
		}
	}
}
