/*
 * Extends ClientContext with throne room settings taken from a nested AllianceMapContextTO. These
 * are an open state that may be true, false or don't-care, and a role id resolved through
 * root.GetAllianceRoleConfigById on every read.
 */
namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Overrides client context for the alliance map to allow overriding region layout, set of tiles, etc.
	/// </summary>
	public class AllianceMapContext : ClientContext {

		public AllianceMapContextTO allianceMapContextTO;

		protected AllianceMapContext(GameConfig root, ClientContextTO _base) : base(root, _base)
		{
		}

		/// <summary>
		/// Throne room open state
		/// </summary>
		public BooleanOrDontCare throneRoomOpen
		{
			get
			{
				return allianceMapContextTO.throneRoomOpen;
			}
			// Writes into the stored TO object, so any other holder of that same TO reference sees
			// the new value.
			set
			{
				allianceMapContextTO.throneRoomOpen = value;
			}
		}

		public AllianceRole throneRoomRole
		{
			get
			{
				return allianceMapContextTO.throneRoomRole == null ? null : root.GetAllianceRoleConfigById(allianceMapContextTO.throneRoomRole);
			}
		}

		public static AllianceMapContext CreateStub(GameConfig root, ClientContextTO _base)
		{
			return new AllianceMapContext(root, _base);
		}
	
		public static AllianceMapContext CreateAndPopulate(GameConfig root, ClientContextTO _base)
		{
			// Builds and populates in one call; CreateStub instead leaves the nested TO unset
			// until Populate runs.
			AllianceMapContext item = new AllianceMapContext(root, _base);
			item.Populate(_base);
			return item;
		}
	
		public override void Populate(ClientContextTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.AllianceMapContext != null) Populate(_base.AllianceMapContext);
		}

		public void Populate(AllianceMapContextTO allianceMapContextTO)
		{
			this.allianceMapContextTO = allianceMapContextTO;

		}

	}

}
