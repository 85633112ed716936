/*
 * Runs a context menu that can open one nested sub-menu in its place. Opening a sub-menu hides
 * this menu and subscribes Show to the child's OnClosed, so the parent reappears when the child
 * closes. Destroying the parent closes the child in turn. Close destroys the GameObject rather
 * than deactivating it, so a closed menu cannot be reopened.
 */
using System;
using UnityEngine;

public class AllianceContextMenu : MonoBehaviour
{
    /// <summary>
    /// MapContext should be populated before opening the menu.
    /// </summary>
    public com.torvinex.wolf.config.AllianceMapContext MapContext;

    /// <summary>
    /// Holds only the most recently opened sub-menu; OnDestroy closes it so a child does not
    /// outlive its parent.
    /// </summary>
    private AllianceContextMenu subContextMenu;

    public event Action OnOpened;
    public event Action OnClosed;

    private bool pendingDestruction;

    public bool IsOpen { get; private set; }

    public void Open()
    {
        IsOpen = true;
        gameObject.SetActive(true);

        if (OnOpened != null)
        {
            OnOpened();
        }
    }

    public virtual void Close()
    {
        IsOpen = false;

        if (OnClosed != null)
        {
            OnClosed();
        }

        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Set before the sub-menu is closed: the child's Close raises OnClosed, which calls this
        // menu's Show, and the flag makes Show skip reactivating an object being destroyed.
        pendingDestruction = true;

        if (subContextMenu != null)
        {
            subContextMenu.Close();
        }
    }

    protected T OpenSubContextMenu<T>(T contextMenuPrefab) where T : AllianceContextMenu
    {
        T subContextMenu = null;
        if (contextMenuPrefab != null)
        {
            subContextMenu = RootUI.AddPrefab(contextMenuPrefab.gameObject).GetComponent<T>();
            Hide();
            subContextMenu.Open();
            subContextMenu.OnClosed += Show;
            this.subContextMenu = subContextMenu;
        }
        return subContextMenu;
    }

    private void Show()
    {
        if (this && !pendingDestruction && gameObject != null)
        {
            gameObject.SetActive(true);
        }
    }

    private void Hide()
    {
        if (this && !pendingDestruction && gameObject != null)
        {
            gameObject.SetActive(false);
        }
    }
}
