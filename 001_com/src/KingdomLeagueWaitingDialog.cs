/*
 * Waiting-room dialog that shows how many participants have joined out of the room maximum. It
 * closes itself once the league leaves the waiting stage and marks the waiting stage as seen when
 * it closes.
 */
using System.Collections.Generic;
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class KingdomLeagueWaitingDialog : KingdomLeagueBaseDialog {

	[SerializeField] private UILabel foundLabel;

	private KingdomLeagueWaiting waitingLeague;

	public override void Populate(KingdomLeagueStage leagueStage, string _relicId = null) {
		base.Populate(leagueStage, _relicId);

		foundLabel.text = Lang.Tran(
			"kl-waiting-progress",
			new Dictionary<string, string> {
				{"current", leagueStage.Progresses.Length.ToString() },
				{"total", leagueStage.ContestTemplate.maxParticipantsPerRoom.ToString() } },
			null);
	}

    protected override void Update() {
		base.Update(); 
		if (IsClosed) {
			return;
		}
        
        // Cached each frame for Close; it stays null, and no seen flag is set, if Close runs
        // before Update has found a waiting stage.
        waitingLeague = this.GetLeagueStage() as KingdomLeagueWaiting;
		if (waitingLeague == null) {			
			Logger.InfoCh("UI", "Auto closing KingdomLeagueWaitingDialog due to being on wrong stage.");
			Close();
		}
	}

	public override void Close()
	{ 
		if (waitingLeague != null) {
			waitingLeague.UserHaveSeen = true;	
		}
		base.Close();
	}	

}
