using com.torvinex.wolf.config;
using UnityEngine;

public class EliteModeStage : ContestStageBase
{
	/// <summary>
	/// The elite round (day) the contest is in, as the last state gave it.
	/// </summary>
	public int CurrentRound { get; protected set; }

	public EliteModeStage()
	{
	}
	
	public override GameObject ShowMainDialog (string relicId = null)
	{
		// This stage has no main dialog.
		return null;
	}
}
