using UnityEngine;

/// <summary>
/// Tavern social prompt. In connect mode its button logs in to Facebook (a successful link
/// restarts the app, as WolfSocial does); in invite mode it sends the Facebook invite.
/// </summary>
public class TavernConnectDialog : BaseDialog
{
	public ButtonSymbol ActionButton;

	private bool inviteMode;

	public static TavernConnectDialog ShowConnect()
	{
		return Show(false);
	}

	public static TavernConnectDialog ShowInvite()
	{
		return Show(true);
	}

	private static TavernConnectDialog Show(bool invite)
	{
		var prefab = ResourceLoader.Instance.Load(Config.UIConfig.tavernConnectDialog) as GameObject;
		TavernConnectDialog dialog = RootUI.AddDialogPrefab<TavernConnectDialog>(prefab);
		if (dialog)
		{
			dialog.inviteMode = invite;
			if (dialog.ActionButton)
			{
				dialog.ActionButton.SetText(invite ? Lang.Tran("button-invite", "Invite") : Lang.Tran("button-connect", "Connect"));
				dialog.ActionButton.ResetOnClick(dialog.ActionClicked);
			}
		}
		return dialog;
	}

	private void ActionClicked(ButtonSymbol button)
	{
		Close();
		if (inviteMode)
		{
			TavernCollectDialog.SendInvite();
		}
		else
		{
			WolfSocial.InGameFacebookLogin();
		}
	}
}
