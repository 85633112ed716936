/*
 * Session that turns off debug-log buffering, shows the visit HUD without waiting, and on exit
 * runs the setup's ExitOverride when set, or the base exit otherwise.
 */
using System.Collections;

public class VisitWorldSession : WorldSession
{
	public VisitWorldSession()
	{
		CanRecordLogs = false;
	}

	public VisitWorldSetup TypedSetup
	{
		get { return (VisitWorldSetup)World.Setup; }
	}

	#region IWorldSession

	public override IEnumerator OnAfterWorldViewLoaded(WorldView worldView)
	{
		worldView.HudUi = VisitHud.Show();
		yield break;
	}

	public override void OnEndOfSession()
	{
		if (TypedSetup.ExitOverride != null)
			TypedSetup.ExitOverride();
		else
			base.OnEndOfSession();
	}
	#endregion
}
