using com.torvinex.wolf.config;
using UnityEngine;

public class EliteModeStage : ContestStageBase
{
	/// <summary>
	/// The elite round (day) the contest is in, as the last state gave it.
	/// </summary>
	public int CurrentRound { get; protected set; }

	/// <summary>
	/// The elite mode settings of the contest this stage belongs to; null without them.
	/// </summary>
	public EliteModeConfig EliteConfg
	{
		get { return ContestTemplate != null ? ContestTemplate.contestConfig as EliteModeConfig : null; }
	}

	/// <summary>
	/// The most elite days in a row the player has served, kept in the player's stats.
	/// </summary>
	public int BestStreak
	{
		get { return profile != null ? profile.Stats.GetStat(StatNames.EliteBestStreak) : 0; }
	}

	public EliteModeStage()
	{
	}

	/// <summary>
	/// The stage of a day of the contest: day 1 is its first post stage, day 2 the next, and so
	/// on; null past the last day.
	/// </summary>
	public ContestStage GetContestStageFromRound(int round)
	{
		if (ContestTemplate == null)
		{
			return null;
		}
		ContestStage[] days = System.Array.FindAll(ContestTemplate.stages, s => s.type == ContestStageType.ContestStagePost);
		return round >= 1 && round <= days.Length ? days[round - 1] : null;
	}

	/// <summary>
	/// The honour the player needs today so that the day's honour adjustment leaves them at the
	/// elite threshold.
	/// </summary>
	public int GetRequiredHonor()
	{
		int adjust = StageTemplate != null ? StageTemplate.postHonourAdjust : 0;
		return (int)Config.Globals.eliteModeHonourThreshold - adjust;
	}
	
	/// <summary>
	/// Outside the elite days honour is capped at the elite threshold; a running stage lifts the
	/// cap.
	/// </summary>
	public virtual bool ShouldCapHonor()
	{
		return true;
	}

	public virtual bool ContextualButtonEnabled()
	{
		return false;
	}

	public virtual string GetContextualButtonText()
	{
		return string.Empty;
	}

	public virtual void ContextualButtonClicked()
	{
	}

	/// <summary>
	/// Queues the dialog for the day that just ended: won when a new day is running, lost when
	/// the elite days are over.
	/// </summary>
	protected void QueueFinishedPreviousStageDialog()
	{
		EliteModeConfig config = EliteConfg;
		bool won = this is EliteModeInProgress;
		UnityAsset asset = config == null ? null : (won ? config.wonStageDialog : config.lostStageDialog);
		if (asset == null) return;

		Session.Instance.Queues.QueueNonBattle(() => {
			UnityEngine.Object prefab = ResourceLoader.Instance.Load(asset);
			if (prefab) {
				GameObject go = RootUI.AddDialogPrefab(prefab);
				if (won) {
					EliteModeWonStageDialog dialog = go.GetComponent<EliteModeWonStageDialog>();
					if (dialog) {
						dialog.Populate(this);
					}
				} else {
					EliteModeLostStageDialog dialog = go.GetComponent<EliteModeLostStageDialog>();
					if (dialog) {
						dialog.Populate(this);
					}
				}
			}
		});
	}

	public override GameObject ShowMainDialog (string relicId = null)
	{
		// This stage has no main dialog.
		return null;
	}
}
