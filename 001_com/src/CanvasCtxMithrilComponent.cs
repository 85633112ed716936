/*
 * Switches the mithril part of an upgrade panel between its normal Content and a mithril upgrade
 * view. The owning panel calls SetParent in Awake and Populate for each entity, and MithrilButton
 * shows only when the entity has mithril state. If no mithril type is chosen,
 * ShowMithrilSelectDialog opens the selection dialog, and the next OnEnable shows the upgrade view
 * if a level above zero was set. If a type is already chosen, the view is shown at once.
 */
using System;
using UnityEngine;

[Serializable]
public class CanvasCtxMithrilComponent
{
    public GameObject Content = null;
    public CanvasCtxMithrilUpgrade MithrilPrefab = null;
    public GameObject MithrilButton = null;

    private GameObject ParentGameObject = null;
    private CanvasCtxMithrilUpgrade MithrilInstance = null;
    private bool ReturningFromMithrilSelect = false;

    private TileEntity CurrentEntity
    {
        get;
        set;
    }

    public void SetParent(GameObject parentGameObject)
    {
        ParentGameObject = parentGameObject;
    }

    public void OnEnable()
    {
        if (CurrentEntity == null)
            return;

        if (ReturningFromMithrilSelect)
        {
            ReturningFromMithrilSelect = false;
            if (CurrentEntity.Mithril != null && CurrentEntity.Mithril.Level > 0)
            {
                ShowMithrilUpgradeUI();
            }
        }
    }

    public void Populate(TileEntity entity)
    {
        CurrentEntity = entity;

        GameObjectUtils.SetActiveIfExists(MithrilButton, (CurrentEntity.Mithril != null));
    }

    public void ShowMithrilSelectDialog()
    {
        if (CurrentEntity.Mithril.Data == null)
        {
            ReturningFromMithrilSelect = true;
            MithrilSelectDialog.Show(CurrentEntity);
        }
        else
        {
            ShowMithrilUpgradeUI();
        }
    }

    void ShowMithrilUpgradeUI()
    {
        // The view is created once under ParentGameObject and then reused, so SetParent must have
        // run before this first call.
        if (MithrilInstance == null && MithrilPrefab != null)
        {
            GameObject goMithril = NGUITools.AddChild(ParentGameObject, MithrilPrefab.gameObject);
            MithrilInstance = goMithril.GetComponent<CanvasCtxMithrilUpgrade>();
        }

        if (MithrilInstance == null)
            return;

        GameObjectUtils.SetActiveIfExists(Content, false);
        GameObjectUtils.SetActiveIfExists(MithrilInstance, true);
        MithrilInstance.Populate(CurrentEntity);
        // This lets the upgrade view call ReturnToNormalUpgradeUI on this component after the
        // mithril is removed.
        MithrilInstance.Parent = this;
    }

    public void ReturnToNormalUpgradeUI()
    {
        GameObjectUtils.SetActiveIfExists(Content, true);
        GameObjectUtils.SetActiveIfExists(MithrilInstance, false);
    }
}
