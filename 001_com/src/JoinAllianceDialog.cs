/// <summary>
/// JoinAllianceDialog.cs: a UI dialog class
/// </summary>
public class JoinAllianceDialog : BaseDialog
{
    public void JoinClicked()
    {
        FindAllianceDialog.Show();
    }

    public void CreateClicked()
    {
        // Closes this dialog before opening creation so the two are not stacked.
        this.Close();
        CreateAllianceDialog.Show();
    }

    /// <summary>
    /// Call this function to show the dialog,
    /// which is added through RootUI.
    /// </summary>
    public static JoinAllianceDialog Show()
    {
        // Falls back to the baked config when the shared config has no entry for this dialog.
        com.torvinex.wolf.config.UnityAsset dialogConfig = Config.Shared.uiDialogMigration.JoinAllianceDialog ?? Config.SharedBaked.uiDialogMigration.JoinAllianceDialog;
        return RootUI.AddDialogPrefab<JoinAllianceDialog>(ResourceLoader.Instance.Load(dialogConfig));
    }
}
