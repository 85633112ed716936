/*
 * A BaseAction that changes a named world variable. Its key, mode and value forward to the
 * WorldVariableAction sub-message on each read, and Populate stores that sub-message after the
 * base fields are filled.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldVariableAction : BaseAction
	{
		public WorldVariableActionTO worldVariableActionTO;
		
		protected WorldVariableAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
		}
		public string key
		{
			get { return worldVariableActionTO.key; }
		}
		
		public WorldVariableMode mode
		{
			get { return worldVariableActionTO.mode; }
		}
		
		/// <summary>
		/// Reads worldVariableActionTO, which is null until Populate receives the sub-message.
		/// </summary>
		public float value
		{
			get { return worldVariableActionTO.value; }
		}
		
		
		public static WorldVariableAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new WorldVariableAction(root,_base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldVariableAction != null)
				Populate(_base.WorldVariableAction);
		}
		
		public void Populate(WorldVariableActionTO worldVariableActionTO)
		{
			this.worldVariableActionTO = worldVariableActionTO;
		}
	}
}
