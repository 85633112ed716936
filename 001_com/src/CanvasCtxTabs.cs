/*
 * Hosts the tabbed pages of a building panel. On populate it gives each tab button a numbered
 * highlight key, switches to the first tab and creates the upgrade page once from its prefab
 * inside upgradePageArea. It then populates the upgrade page and every tab content's page, routing
 * their Ended events to end this panel. The one-based active tab is written to the world
 * CanvasDirector's context and pushed to the session whenever it changes or the panel is enabled;
 * disabling resets it to 0.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasCtxTabs : CanvasContextBase
{
    [SerializeField]
    private SATabbedUI tabs;

    [SerializeField]
    private CanvasContextUpgrade upgradePrefab;

    [SerializeField]
    private UIWidget upgradePageArea;

    private CanvasContextUpgrade upgradePage;

    private MyCanvasContext canvasContext;

	public override void Populate(TileEntity entity)
    {
		base.Populate(entity);
		
        if(tabs)
        {
            var director = entity.World.FindComponent<CanvasDirector>();
            canvasContext = director == null ? null : director.context; // Can't rely on Session
            // Keys start at 1, so the first tab gets context-tab-1. The counter also advances for
            // empty tab slots, keeping each key matched to its position.
            int i = 1;
            foreach(var tab in tabs.Tabs)
            {
                if (tab)
                {
                    WolfButton button = tab.GetComponent<WolfButton>();
                    if (button)
                    {
                        button.SetHighlightKey("context-tab-" + i);
                    }
                }

                ++i;
            }

            tabs.TabChanged += HandleTabChanged;
            tabs.SetActiveTab(0);            
        }

        if(!upgradePage && upgradePageArea && upgradePrefab)
        {
            var pageObj = NGUITools.AddChild(upgradePageArea.gameObject, upgradePrefab.gameObject);
            upgradePage = pageObj.GetComponent<CanvasContextUpgrade>();
            var upgradeWidget = pageObj.GetComponent<UIWidget>();
            if (upgradeWidget)
            {
                upgradeWidget.SetAnchor(upgradePageArea.gameObject, 0, 0, 0, 0);
            }
        }

        if (upgradePage)
        {
            upgradePage.Ended -= this.HandleTabEnded;
            upgradePage.Ended += this.HandleTabEnded;
            upgradePage.Populate(entity);
        }

        if(tabs)
        {
            foreach (var tabContent in tabs.TabContents)
            {
                if (tabContent)
                {
                    var page = tabContent.GetComponent<CanvasContextBase>();
                    if (page)
                    {
                        page.Ended -= this.HandleTabEnded;
                        page.Ended += this.HandleTabEnded;
                        page.Populate(entity);
                    }
                }
            }
        }
	}

    private void HandleTabChanged(int index)
    {
        UpdateContext();
    }

    void OnEnable()
    {
        UpdateContext();
    }

    void OnDisable()
    {
        if (this.canvasContext != null)
        {
            this.canvasContext.contextTab = 0;
        }
    }

    private void UpdateContext()
    {
        // The stored tab is one-based, so index 0 is pushed as 1. The 0 written on disable
        // guarantees the next enable pushes again.
        var newTab = tabs.ActiveTabIndex + 1;
        if (this.canvasContext != null && this.canvasContext.contextTab != newTab)
        {
            this.canvasContext.contextTab = newTab;
            Session.Instance.Context.PushContext(this.canvasContext);
        }
    }

    private void HandleTabEnded()
    {
        this.End();
    }
}
