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

	public EliteModeStage()
	{
	}
	
	public override GameObject ShowMainDialog (string relicId = null)
	{
		// This stage has no main dialog.
		return null;
	}
}
