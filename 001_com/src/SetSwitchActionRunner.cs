/*
 * Sets a profile switch from the action, then invalidates the session context.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using comms;

public class SetSwitchActionRunner
{
	public SetSwitchActionRunner()
	{
	}

	public void Run(SetSwitchAction action)
	{
		Session.Instance.Profile.Info.SetSwitch(action.key_id, action.value, true);
		Session.Instance.Context.InvalidateContext();
	}
}
