/*
 * Wraps a give-squads TO as an action. add is read straight from the TO, while the troop and
 * banner ids are looked up in the GameConfig root on every read. CreateStub builds the object
 * empty, and Populate must attach the TO before any getter is used.
 */
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
	public class GiveSquadsAction : BaseAction
	{
		public GiveSquadsActionTO giveSquadsActionTO;
		
		protected GiveSquadsAction (GameConfig _root, BaseActionTO _base) : base(_root, _base) {}
		
		public bool add
		{
		    get { return giveSquadsActionTO.add; }
		}
		public TroopTemplate troop
		{
		    get { return giveSquadsActionTO.troop == null ? null : root.GetTroopById(giveSquadsActionTO.troop); }
		}
		public BannerTemplate banner
		{
		    get { return giveSquadsActionTO.banner == null ? null : root.GetBannerById(giveSquadsActionTO.banner); }
		}
		
		public static GiveSquadsAction CreateStub (GameConfig _root, BaseActionTO _base)
		{
			return new GiveSquadsAction (_root, _base);
		}
		
		public override void Populate (BaseActionTO _base)
		{
		    base.Populate (_base);
		    // Base fields are filled first; a wrapper without a give-squads part leaves the TO
		    // field as it was.
		    if (_base != null && _base.GiveSquadsAction != null) Populate (_base.GiveSquadsAction);
		}
		public void Populate (GiveSquadsActionTO giveSquadsActionTO)
		{
			this.giveSquadsActionTO = giveSquadsActionTO;
		}
	}
}
