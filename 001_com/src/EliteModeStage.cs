using com.torvinex.wolf.config;
using UnityEngine;

public class EliteModeStage : ContestStageBase
{
	public EliteModeStage()
	{
	}
	
	public override GameObject ShowMainDialog (string relicId = null)
	{
		// This stage has no main dialog.
		return null;
	}
}
