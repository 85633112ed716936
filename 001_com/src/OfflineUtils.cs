/// <summary>
/// Tells the player that something needed the server and the server could not be reached.
/// </summary>
public static class OfflineUtils
{
    public static void ShowOfflineDialog()
    {
        BasicDialog.Show(Lang.Tran("offline-dialog-body", "Unable to connect to the server. Please check your connection and try again."));
    }

    public static void ShowDonationOfflineFail()
    {
        BasicDialog.Show(Lang.Tran("donation-offline-fail", "Your donation could not be sent as you are offline. Please try again when connected."));
    }
}
