/*
 * Shows one conflicting login as a single row and asks the player to confirm it. Show stores the
 * confirm callback before Setup builds the row. The row's confirm action closes this dialog and
 * then runs that callback, while its cancel action only closes the dialog.
 */
using UnityEngine;
using System;
using System.Linq;

public class ProfileConflictConfirmDialog : BaseDialog 
{
	[SerializeField]
	private ProfileConflictProfile ConflictPrefab;

	[SerializeField]
	private SAUIGrid ConflictsGrid;

	private Action onConfirm;

	/// <summary>
	/// True only when there are at least two conflicts and one of them matches the current
	/// profile's clide. For example, two conflicts with one match gives true, and a single conflict
	/// gives false.
	/// </summary>
	public static bool ShouldShowConflicts()
	{
		var conflicts = Session.Instance.ProfileConflicts;
		string myClide = Session.Instance.Profile.Clide;
		return 
			conflicts != null &&
			conflicts.Count > 1 &&
			conflicts.Any(c => c.clide == myClide);
	}

	public static void Show(com.torvinex.rpc.userservice.LoginConflict conflict, Action onConfirm)
	{
		var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.profileConflictConfirmDialog);
		var dialog = RootUI.AddDialogPrefab<ProfileConflictConfirmDialog>(prefab);
		dialog.onConfirm = onConfirm;
		dialog.Setup(conflict);
	}

	private void Setup(com.torvinex.rpc.userservice.LoginConflict conflict)
	{
		ConflictsGrid.Populate<ProfileConflictProfile, com.torvinex.rpc.userservice.LoginConflict>(
			ConflictPrefab,
			new System.Collections.Generic.List<com.torvinex.rpc.userservice.LoginConflict>() { conflict },
			(ui, c) => 
			{
				// With the flag on, the row gets separate one-time and permanent bind buttons;
				// with it off, it gets only the one-time bind.
				if (FeatureFlags.CheckFlag("loginSelectionPrompt", false)) 
				{
					ui.Setup(conflict, () => { Close(); if (onConfirm != null) onConfirm(); }, ((SABaseDialog)this).Close, ui.BindOnce, ui.BindAlways);
				}
				else
				{
					ui.Setup(conflict, () => { Close(); if (onConfirm != null) onConfirm(); }, ((SABaseDialog)this).Close, ui.BindOnce, null);
				}
			});
	}
}
