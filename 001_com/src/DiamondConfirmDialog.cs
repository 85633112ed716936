/*
 * Confirmation dialog for spending diamonds: ShouldShow decides whether an amount needs confirming
 * and Show builds the dialog with the amount in its text. Only ConfirmClicked sets Confirmed to
 * true, so callers read it once the dialog closes.
 */
using UnityEngine;

public class DiamondConfirmDialog : BaseDialog
{
    [SerializeField]
    UILabel textLabel;

    public bool Confirmed { get; private set; }

    public void ConfirmClicked()
    {
        Confirmed = true;
        Close();
    }

    public static bool ShouldShow(int diamondAmount)
    {
        uint minAmountToConfirm = Config.Globals.minDiamondConfirmation;
        // A threshold of 0 turns confirmation off; with 100, spending 99 is not confirmed and 100
        // is.
        return minAmountToConfirm > 0 && diamondAmount >= minAmountToConfirm && Config.UIConfig.diamondConfirmDialog != null;
    }

    public static DiamondConfirmDialog Show(int diamondAmount)
    {
        var prefab = ResourceLoader.Instance.Load(Config.UIConfig.diamondConfirmDialog);
        if (prefab)
        {
            var dlg = RootUI.AddDialogPrefab<DiamondConfirmDialog>(prefab);
            if (dlg && dlg.textLabel)
            {
                // The amount is shown with thousands separators.
                dlg.textLabel.text = Lang.Tran("spend-diamond-confirm", "amount", StringUtils.AddCommasToNumber(diamondAmount), "Do you really want to spend [amount] Diamonds?");
            }
            return dlg;
        }

        // Returns null when the prefab fails to load, so callers must check before subscribing.
        return null;
    }
}
