/*
 * Exposes a WorldAbilityActionTO as a BaseAction. Caster and coordinates are read straight from
 * the message, while ability ids are resolved once through the GameConfig into AbilityTemplate
 * objects.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;
	public class WorldAbilityAction : BaseAction
	{
		public WorldAbilityActionTO worldAbilityActionTO;
		
		protected WorldAbilityAction(GameConfig root, BaseActionTO _base) : base(root, _base) {
		}
		/// <summary>
		/// Reads worldAbilityActionTO on each access, so Populate must have received the
		/// WorldAbilityAction sub-message first.
		/// </summary>
		public AbilityTargets caster
		{
			get { return worldAbilityActionTO.caster; }
		}
		
		public float x
		{
			get { return worldAbilityActionTO.x; }
		}
		
		public float y
		{
			get { return worldAbilityActionTO.y; }
		}
		
		public AbilityTemplate[] abilities;
		
		
		public static WorldAbilityAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new WorldAbilityAction(root,_base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.WorldAbilityAction != null)
				Populate(_base.WorldAbilityAction);
		}
		
		public void Populate(WorldAbilityActionTO worldAbilityActionTO)
		{
			this.worldAbilityActionTO = worldAbilityActionTO;
			// Each id is mapped through root.GetAbilityById in order, so abilities[i] matches
			// abilitiesTO[i]. The default empty id array yields an empty abilities array.
			string[] abilitiesTO = worldAbilityActionTO.abilities;
			if (abilitiesTO != null) {
				int count = abilitiesTO.Length;
				abilities = new AbilityTemplate[count];
				for (int i = 0; i < count; i++) {
					abilities[i] = root.GetAbilityById(abilitiesTO[i]);
				}
			}
		}
	}
}
