/*
 * Shows the player's alliance against the rival alliance in a war panel. Names are set once in
 * Start, and the time left, points and levels are refreshed every frame from Stage; the battle
 * button closes the current dialog and opens the war map.
 */
using UnityEngine;
using Wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class WarWithPointsPanelBase : WarRoomSubPanelBase {
	[SerializeField]
	private UILabel MyNameLabel;
	[SerializeField]
	private UILabel MyPointsLabel;
	[SerializeField]
	private UILabel MyLevelLabel;
	
	[SerializeField]
	private UILabel RivalNameLabel;
	[SerializeField]
	private UILabel RivalPointsLabel;
	[SerializeField]
	private UILabel RivalLevelLabel;
	
	Alliance myAlliance;
	Alliance rivalAlliance;
	
	/// <summary>
	/// Both alliances are cached here, so later changes to Session or Stage alliances are not
	/// picked up. Name labels are optional.
	/// </summary>
	protected virtual void Start()
	{
		myAlliance = Session.Instance.MyAlliance;
		rivalAlliance = Stage.GetRivalAlliance();
		
		if(MyNameLabel && myAlliance != null)
		{
			MyNameLabel.text = Session.Instance.MyAlliance.Name; 
		}
		if(RivalNameLabel && rivalAlliance != null)
			RivalNameLabel.text = rivalAlliance.Name;
	}
	
	/// <summary>
	/// Skipped entirely while Stage is null. Points come from Stage by alliance id, and each label
	/// is updated only if assigned.
	/// </summary>
	protected virtual void Update()
	{
		if(Stage == null)
			return;
		
		if(TimeLeft)
		{
			TimeLeft.text = GetTimeRemainingString(Lang.Tran("war-finaltime", "FINAL"));
		}
		
		
		if(myAlliance != null)
		{
			if(MyPointsLabel)
			{
				MyPointsLabel.text = StringUtils.AddCommasToNumber(Stage.GetAlliancePoints(myAlliance.Id) );
			}
			if(MyLevelLabel)
			{
				MyLevelLabel.text = EntityConfigUtils.GetLevelString(myAlliance.Info.TotalLevel);
			}	
		}
		
		if(rivalAlliance != null)
		{
			if(RivalPointsLabel)
			{
				RivalPointsLabel.text = StringUtils.AddCommasToNumber(Stage.GetAlliancePoints(rivalAlliance.Id) );
			}
			if(RivalLevelLabel)
			{
				RivalLevelLabel.text = EntityConfigUtils.GetLevelString(rivalAlliance.Info.TotalLevel);
			}	
		}
	}
	
	public void BattleButtonClicked()
	{
		RootUI.Instance.CloseCurrentDialog();
		Session.Instance.Scenes.GoToWarMap(Stage.ContestType, 0);
	}
}
