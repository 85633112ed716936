/// <summary>
/// A base dialog that closes itself on either a back click or a close click.
/// </summary>
public class BattleSetupExtraDialog : BaseDialog
{
    public virtual void Awake()
    {
        Dialog.BackClicked = Close;
        Dialog.CloseClicked = () => { Close(); };
    }
}
