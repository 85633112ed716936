/*
 * Lists every session login conflict as a row whose button opens the confirmation dialog for that
 * conflict. When that confirmation completes, this list closes.
 */
using UnityEngine;
using System.Linq;

public class ProfileConflictDialog : BaseDialog {

	[SerializeField]
	private ProfileConflictProfile ConflictPrefab;

	[SerializeField]
	private SAUIGrid ConflictsGrid;

	public static bool ShouldShowConflicts()
	{
		var conflicts = Session.Instance.ProfileConflicts;
		string myClide = Session.Instance.Profile.Clide;
		return
			conflicts != null &&
			conflicts.Count > 1 &&
			conflicts.Any(c => c.clide == myClide);
	}

	public static void Show()
	{
		var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.profileConflictDialog);
		var dialog = RootUI.AddDialogPrefab<ProfileConflictDialog>(prefab);
		dialog.SetupConflicts();
	}

	private void SetupConflicts()
	{
		ConflictsGrid.Populate<ProfileConflictProfile, com.torvinex.rpc.userservice.LoginConflict>(
			ConflictPrefab, 
			Session.Instance.ProfileConflicts,
			(ui, conflict) => 
			{
				// Passing null as the second handler gives each row a single button.
				ui.Setup(conflict, () => { Close(); }, null, ui.UseThisVillage, null);
			});
	}

	/// <summary>
	/// These empty overrides mean that background taps and the escape key do not close the list.
	/// </summary>
	public override void CloseFromBackground() {}
	public override void CloseFromEscKey() {}
}
