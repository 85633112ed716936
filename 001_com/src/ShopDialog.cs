/*
 * Opens the shop's top-level dialog with one tile per configured shop category, or jumps straight
 * to a single category dialog. Both paths load the dialog prefab from live config, falling back to
 * the baked config, and cache it in a static field. While the shop is open, an InShopContext is
 * pushed and then removed when the dialog closes. ShopDialogCategory tiles open their category as
 * a sub-dialog and show a rooster count from ConfigUtils.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using System.Collections.Generic;

public class ShopDialog : BaseDialog
{
    public UIGrid Grid;
    public ShopDialogCategory CategoryPrefab;
    /// <summary>
    /// Shared across all calls. If the load leaves it null, the next call tries again.
    /// </summary>
    private static GameObject prefab;
    private List<ShopDialogCategory> categoryUis = new List<ShopDialogCategory>();

    public static ShopDialog Show()
    {
        UnityAsset asset = Config.Shared.uiDialogMigration.ShopDialog ?? Config.SharedBaked.uiDialogMigration.ShopDialog;
        if (!prefab)
            prefab = (GameObject)ResourceLoader.Instance.Load(asset);

        ShopDialog dialog = RootUI.AddDialogPrefab<ShopDialog>(prefab);
        dialog.Setup( Config.Shared.shopCategories );
        dialog.ApplyContext();

        return dialog;
    }

    public static ShopCategoryDialog ShowCategory(ShopCategory category)
    {
        SABaseDialog currentDialog = RootUI.Instance.GetCurrentDialog();

        // An open category dialog is closed first, so category dialogs don't stack.
        if( currentDialog != null && currentDialog is ShopCategoryDialog )
        {
            currentDialog.Close();
        }

        UnityAsset asset = Config.Shared.uiDialogMigration.ShopDialog ?? Config.SharedBaked.uiDialogMigration.ShopDialog;
        if (!prefab)
            prefab = (GameObject)ResourceLoader.Instance.Load(asset);

        if (prefab)
        {
            ShopDialog shopDialog = prefab.GetComponent<ShopDialog>();
            if (shopDialog && shopDialog.CategoryPrefab)
            {
                // The category dialog prefab comes from the shop prefab's CategoryPrefab. Null is
                // returned when the prefab or that reference is missing.
                ShopCategoryDialog dialog = RootUI.AddDialogPrefab<ShopCategoryDialog>(shopDialog.CategoryPrefab.CategoryDialogPrefab);
                dialog.Setup(dialog, category);
                return dialog;
            }
        }

        return null;
    }

    protected override string GetTrackingAppFunnelPage()
    {
        return "shop";
    }

    protected override void ApplyContext()
    {
        var context = new InShopContext(Config.GameHandle.Root);

        context.inShopCategory_id = null;
        
        Session.Instance.Context.PushContext(context);
        // Removal is tied to Closed, so the context lasts exactly as long as this dialog.
        Closed += obj => Session.Instance.Context.RemoveContext(context);
    }

    private void Setup(IEnumerable<ShopCategory> categories)
    {
        ContentFiller.ContentFill( Grid.gameObject, CategoryPrefab, categoryUis, categories, delegate(ShopDialogCategory ui,ShopCategory category) {
            ui.Setup( this, category );
        });
    }
    
    public override bool IsBlocking
    {
        get
        {
            return false;
        }
    }

}


public class ShopDialogCategory : MonoBehaviour
{
    public PortraitPanelSymbol Portrait;
    public GameObject CategoryDialogPrefab;
    public ActionHighlightUi Highlight;
    public RoosterSymbol Rooster;

    private ShopCategory category;
    
    void Awake()
    {
        if( Highlight == null )
        {
            Highlight = GetComponentInChildren<ActionHighlightUi>();
        }
    }

    public void Setup(BaseDialog container, ShopCategory category)
    {
        Portrait.SetTemplate( category );
        // Opens the category as a sub-dialog of the container, unlike ShowCategory, which adds it
        // as a standalone dialog.
        Portrait.Button.ResetOnClick( (symbol) =>
        {
            ShopCategoryDialog dialog = container.OpenSubDialog<ShopCategoryDialog>(CategoryDialogPrefab);
            dialog.Setup( container, category );


        });

        if( Highlight != null )
        {
            Highlight.SetHighlightKey( category.id );
        }
        
        this.category = category;
        // Runs after category is stored, because the formula reads that field.
        SetUpRooster();
    }
 
    private void SetUpRooster()
    {
        if (Rooster != null)
        {
            Rooster.SetRoosterFormula(CalcRoosterNumber);
        }
    }

    private int CalcRoosterNumber()
    {
        // Returns zero until Setup assigns a category.
        if (category == null)
        {
            return 0;
        }

        return ConfigUtils.GetRoosterCountForShopCategory(category);
    }

}
