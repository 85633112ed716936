/// <summary>
/// Upgrade context panel that hands its Awake, OnEnable and Populate to a shared
/// CanvasCtxMithrilComponent, giving it this GameObject as the parent for any mithril upgrade view
/// it creates.
/// </summary>
public class CanvasCtxMithril : CanvasContextUpgrade
{
    public CanvasCtxMithrilComponent mithrilComponent = null;

    private void Awake()
    {
        mithrilComponent.SetParent(gameObject);
    }

    private void OnEnable()
    {
        mithrilComponent.OnEnable();
    }

    public override void Populate(TileEntity entity)
    {
        base.Populate(entity);
        mithrilComponent.Populate(entity);
    }

    public void ShowMithrilSelectDialog()
    {
        mithrilComponent.ShowMithrilSelectDialog();
    }
}
