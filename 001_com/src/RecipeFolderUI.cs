/*
 * Shows one folder entry for crafting: the folder's translated name and icon, plus a disabled
 * button and a coming-soon marker when the folder is locked. Setup keeps the Crafting.Folder it is
 * given, and FolderClicked sends it, together with this component, in an OnFolderSelected event
 * through the session's UI events. Appear, Disappear and OnDisable handle the fade the same way as
 * the recipe rows, killing any running tween before starting a new one.
 */
using Holoville.HOTween;
using UnityEngine;
using com.torvinex.wolf.config;

public class RecipeFolderUI : MonoBehaviour
{
	public const float APPEAR_TIME = 0.3f;
	public const float DISAPPEAR_TIME = 0.3f;
	public const float TIME_BETWEEN_APPEARING = 0.1f;

	#pragma warning disable 649
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private GameObject comingSoonRoot;
	[SerializeField] private ButtonSymbol button;
	[SerializeField] private UIWidget widget;
    [SerializeField] private UIScalingSprite iconSprite;
	#pragma warning restore 649

    public ButtonSymbol Button
    {
        get { return button; }
    }

    /// <summary>
    /// Read only by FolderClicked, which passes it on in the selection event.
    /// </summary>
    private Crafting.Folder folderContent;

	/// <summary>
	/// The folder is locked when the caller asks for it or when the template is marked unavailable.
	/// A null template gives an empty name, no icon and no highlight, so the lock depends only on
	/// lockFolder.
	/// </summary>
	public void Setup(CraftingFolderTemplate craftingFolderTemplate, bool lockFolder, Crafting.Folder folder)
	{
        string name = string.Empty;
		bool locked = lockFolder;

        folderContent = folder;

        if (craftingFolderTemplate != null)
        {
            name = Lang.Tran(craftingFolderTemplate.name);

            if (!craftingFolderTemplate.available)
            {
                locked = true;
            }
        }
        PopulateUtil.Populate(this.nameLabel, name);

        // The icon check and the highlight key below both need the template, which may be null
        // above.
        if (iconSprite != null && craftingFolderTemplate != null && craftingFolderTemplate.uiImage != null)
        {
            ResourceLoader.Instance.LoadInto(iconSprite, craftingFolderTemplate.uiImage, true);
        }

        if (this.button != null)
		{
			this.button.Enabled = !locked;
		}
		// The coming-soon marker is visible exactly when the button is disabled.
		GameObjectUtils.SetActiveIfExists(this.comingSoonRoot, locked);

        if (craftingFolderTemplate != null)
        {
            var highlight = gameObject.AddMissingComponent<ActionHighlightUi>();
            highlight.HighlightType = ActionHighlightType.DownArrow;
            highlight.HighlightOffset = new Vector3(0, 45);
            // A folder id of 7 gives the highlight key "recipe-folder-7". AddMissingComponent
            // reuses a highlight component that is already there.
            highlight.SetHighlightKey("recipe-folder-" + craftingFolderTemplate.id);
        }

        if (this.widget != null)
		{
			this.widget.alpha = 0.0f;
		}
		// Starting at alpha 0 makes each Setup fade the folder in over 0.3 s.
		this.Appear(0.0f);
	}

	public void Appear(float delay)
	{
		if (this.widget != null)
		{
			HOTween.Kill(this.widget);
			TweenParms parms = new TweenParms();
			parms.NewProp("alpha", 1.0f);
			parms.Ease(EaseType.EaseOutCubic);
			parms.Delay(delay);
			HOTween.To(this.widget, RecipeFolderUI.APPEAR_TIME, parms);
		}
	}

	public void Disappear(float delay)
	{
		if (this.widget != null)
		{
			// Resetting alpha to 1 first means the fade always starts from fully visible.
			this.widget.alpha = 1.0f;
			HOTween.Kill(this.widget);
			TweenParms parms = new TweenParms();
			parms.NewProp("alpha", 0.0f);
			parms.Ease(EaseType.EaseOutCubic);
			parms.Delay(delay);
			HOTween.To(this.widget, RecipeFolderUI.DISAPPEAR_TIME, parms);
		}
	}

	public void OnDisable()
	{
		if (this.widget != null)
		{
			// A folder disabled in the middle of a fade comes back at full alpha with no tween
			// still running.
			this.widget.alpha = 1.0f;
			HOTween.Kill(this.widget);
		}
	}

	public void FolderClicked()
    {
        if (Session.HasInstance)
        {
            Session.Instance.UiEvents.Fire(new Crafting.OnFolderSelected(this, folderContent));
        }
	}

}
