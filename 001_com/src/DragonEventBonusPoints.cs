/*
 * Shows the points-event bonus a companion troop would earn, with the event's score icon. When the
 * bonus is zero, the label, icon and banner are hidden.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

public class DragonEventBonusPoints : MonoBehaviour {
	
	[SerializeField]
	private UILabel label = null;
	[SerializeField]
	private UIScalingSprite icon = null;
    [SerializeField]
    private UISprite banner = null;
	
	public void Setup(TroopTemplate troop) {
		PointsEvent pointsEvent = GetEvent(troop);
		int eventBonus = GetEventBonus(pointsEvent, troop);
		// Keep everything off if the bonus is zero.
        var visible = eventBonus > 0;
		this.label.enabled = visible;
		this.icon.enabled = visible;
        this.banner.enabled = visible;
		if ( visible ) {
			var icon = PointsEventExtension.GetScoreIcon(pointsEvent);
			ResourceLoader.Instance.LoadInto(this.icon, icon);
			PopulateUtil.Populate(this.label, Lang.Tran("event-currency-bonus-amount",  "amount", eventBonus.ToString()));
		}			
	}
	
	/// <summary>
	/// Returns null without a session profile or a troop. Otherwise it returns the points event
	/// that applies to this troop in the primary tile world.
	/// </summary>
	private PointsEvent GetEvent(TroopTemplate troop) {
		if ( !Session.HasProfile ) {
			return null; 	
		}
		if ( troop == null ) {
			return null;
		}
		PointsEvent pointsEvent = ResourceDropEventUtils.GetTitanTroopPointsEvent(TileWorld.Primary, troop);
		return pointsEvent;
	}

	/// <summary>
	/// Returns 0 when any step is missing: no event, no titan paired with the troop, or no rarity
	/// for that titan in the player's profile. Setup hides the display for 0.
	/// </summary>
	private int GetEventBonus(PointsEvent pointsEvent, TroopTemplate troop) {
		if ( pointsEvent == null || troop == null ) {
			return 0;
		}
		var titan = model.player.PlayerTimeLimitedGriffins.GetCompanion( troop.id, Config.Shared.titans );
		if ( titan == null ) {
			return 0;	
		}
		var titanRarity = Session.Instance.Profile.Titans.GetTitanRarity(titan);
		if ( titanRarity == null ) {
			return 0;
		}
		return ResourceDropEventUtils.GetTitanTroopPointsEventPoints(pointsEvent, troop, titanRarity);	
	}
}
