/// <summary>
/// Sections panel that forwards Awake, OnEnable and Populate to a CanvasCtxMithrilComponent like
/// the plain mithril panel does. On each Populate it also resets to the normal upgrade view, and
/// when mithrilSectionWhenBuilding is false it hides the mithril content while the building is
/// being built.
/// </summary>
public class CanvasCtxMithrilAndSections : CanvasCtxSections
{
    public CanvasCtxMithrilComponent mithrilComponent = null;
    public bool mithrilSectionWhenBuilding = true;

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
        if (mithrilComponent != null)
        {
            mithrilComponent.Populate(entity);
            mithrilComponent.ReturnToNormalUpgradeUI();
            if (!mithrilSectionWhenBuilding)
            {
                GameObjectUtils.SetActiveIfExists(mithrilComponent.Content, !CurrentEntity.Building.BeingBuilt);
            }
        }
    }

    public void ShowMithrilSelectDialog()
    {
        mithrilComponent.ShowMithrilSelectDialog();
    }
}
