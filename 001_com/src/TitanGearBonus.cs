/*
 * Shows a points-event bonus badge for one piece of titan gear. Setup finds the points event tied
 * to the gear's template, asks that event for the gear's bonus points, and turns the label, icon
 * and banner on or off together. Both helpers return null or zero on a null gear, no profile or an
 * unknown gear id, so the badge is hidden.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.liveconfig;

public class TitanGearBonus : MonoBehaviour
{
	[SerializeField] private UILabel label;
	
	[SerializeField] private UIScalingSprite icon;
	
	[SerializeField] private UISprite banner;
	
	public void Setup(TitanGearTO gearTO)
	{
		PointsEvent pointsEvent = GetEvent(gearTO);
		
		int bonus = GetEventBonus(pointsEvent, gearTO);
		
		// A zero or negative bonus disables all three widgets, so nothing from an earlier Setup
		// stays visible.
		bool enabled = bonus > 0;
		
		label.enabled = enabled;
		icon.enabled = enabled;
		banner.enabled = enabled;
		
		if(enabled)
		{
			// pointsEvent cannot be null here, because GetEventBonus returns 0 whenever it is
			// null.
			UnityAsset asset = pointsEvent.GetScoreIcon();
			ResourceLoader.Instance.LoadInto(icon, asset);

			PopulateUtil.Populate(label, Lang.Tran("event-currency-bonus-amount", "amount", bonus.ToString()));
		}
	}
	
	private PointsEvent GetEvent(TitanGearTO gearTO)
	{
		if(gearTO == null)
		{
			return null;
		}
		
		if(!Session.HasProfile)
		{
			return null;
		}
		
		TitanGearTemplate gearTemplate = Config.Shared.GetTitanGearById(gearTO.titanGearId);
		if(gearTemplate == null)
		{
			return null;
		}
		
		return ResourceDropEventUtils.GetTitanGearPointsEvent(TileWorld.Primary, gearTemplate);
	}
	
	private int GetEventBonus(PointsEvent pointsEvent, TitanGearTO gearTO)
	{
		if(gearTO == null)
		{
			return 0;
		}
		
		TitanGearTemplate gearTemplate = Config.Shared.GetTitanGearById(gearTO.titanGearId);
		if(gearTemplate == null)
		{
			return 0;
		}
		
		if(pointsEvent != null)
		{
			return ResourceDropEventUtils.GetTitanGearPointsEventPoints(pointsEvent, gearTemplate);
		}
		
		return 0;
	}
}
