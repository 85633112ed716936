/*
 * Tutorial slide dialogs. A clickable collider opens a slide by id, and the dialog loads the
 * slide's prefab and sets a title and a call-to-action button. It lays out one panel per slide
 * item in a table, with cell width derived from how many items should be visible. The
 * call-to-action button either opens a translated link or closes the dialog.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using TorviNex;

/// <summary>
/// Gameobject which activates tutorial slide dialog
/// </summary>
[RequireComponent(typeof(Collider))]
public class TutorialSlideActivator : MonoBehaviour 
{
	/// <summary>
	/// Unique identifier for tutorial slide
	/// </summary>
	public string SlideId;
	
	/// <summary>
	/// Empty ids are ignored; unknown ids do nothing because ShowDialog finds no slide.
	/// </summary>
	private void OnClick()
	{
		if (!string.IsNullOrEmpty(SlideId))
		{
			TutorialSlideDialog.ShowDialog(SlideId);
		}
	}
}

/// <summary>
/// This Dialog is used in conjunction with TutorialSlide.cs component.
/// UI that is shown between scenes in our tutorial - to explain events in the world without showing them.
/// </summary>
public class TutorialSlideDialog : BaseDialog
{
	[SerializeField]
	private UILabel titleLabel;
	
	[SerializeField]
	private ButtonSymbol closeButton;
	
	[SerializeField]
	private ButtonSymbol button;
	
	[SerializeField]
	private SAPooledUITable table;

	private TutorialSlide slide;

	public static void ShowDialog(string slideId)
	{
		var slide = Config.Shared.GetTutorialSlideById(slideId);
		if (slide != null)
		{
			ShowDialog(slide);
		}
	}
	
	public static bool HasDialog(string slideId)
	{
		var slide = Config.Shared.GetTutorialSlideById(slideId);
		return slide != null;
	}

	/// <summary>
	/// The slide must not be null, since its prefab is loaded immediately.
	/// </summary>
	public static void ShowDialog(TutorialSlide slide)
	{
		var dialog = (GameObject)ResourceLoader.Instance.Load(slide.dialogPrefab);
		var go = RootUI.AddDialogPrefab<TutorialSlideDialog>(dialog);
		go.Setup(slide);
	}
	
	private void Setup(TutorialSlide slide)
	{
		this.slide = slide;
		titleLabel.text = Lang.Tran(slide.title);
		button.SetText(Lang.Tran(slide.cta));
		
		UIWidget widget = table.GetComponent<UIWidget>();
		Vector2 size = widget.localSize;
		
		// A visibleItems value of 0 means show every item. A drag collider is requested only when
		// more items exist than fit.
		int maxItems = slide.visibleItems == 0 ? slide.items.Length : slide.visibleItems;
		table.CreateDragCollider = slide.items.Length > maxItems;
		
		maxItems = Mathf.Min(maxItems, slide.items.Length);
		// Cells share the table width after padding gaps. For example, a width of 900, padding of
		// 30 and 3 visible items give (900 - 60) / 3 = 280 per cell.
		Vector2 panelSize = new Vector2((size.x - table.Padding * (maxItems - 1)) / maxItems, size.y);
		table.CellWidth = panelSize.x;
		table.CellHeight = panelSize.y;
		
		// The close button appears only when a link exists, because the continue button then opens
		// the link instead of closing the dialog.
		bool show = !string.IsNullOrEmpty(GetCtaURL());
		GameObjectUtils.SetActiveIfExists(closeButton, show);

		GameObject payload = (GameObject)ResourceLoader.Instance.Load(slide.panelPrefab);
		var prefab = payload.GetComponent<TutorialSlidePanel>();

		table.Populate<TutorialSlidePanel, TutorialSlideItem>(prefab, slide.items, (panel, item) => {
			panel.Setup(panelSize, item);
		});
	}
	
	private string GetCtaURL()
	{
		string url = null;
		if (slide != null)
		{
			// The link is the translation of ctaURL, and it is null when no slide is set or the
			// key has no translation.
			if (Lang.HasTran(slide.ctaURL, false))
			{
				url = Lang.TranWithoutDebug(slide.ctaURL);
			}
		}
		return url;
	}
	
	public void ContinueClicked()
	{
		string url = GetCtaURL();
		Debug.Log("URL = " + url);
		// Only links longer than one character are opened; anything else closes the dialog.
		if (!string.IsNullOrEmpty(url) && url.Length > 1)
		{
			Application.OpenURL(url);
		}
		else
		{
			Close();
		}
	}
}

public class TutorialSlidePanel : MonoBehaviour
{
	[SerializeField]
	private UIWidget containerWidget;
	
	[SerializeField]
	private UILabel titleLabel;
	
	[SerializeField]
	private UILabel descLabel;
	
	[SerializeField]
	private UISprite backgroundImage;

	/// <summary>
	/// Sizes the panel to the computed cell and sets its texts. The background is replaced only
	/// when the item has an image.
	/// </summary>
	public void Setup(Vector2 panelSize, TutorialSlideItem item)
	{
		containerWidget.SetRect(0, 0, panelSize.x, panelSize.y);
		
		titleLabel.text = Lang.Tran(item.title);
		descLabel.text = Lang.Tran(item.desc);
		
		if (item.image != null)
		{
		    ResourceLoader.Instance.LoadInto(backgroundImage, item.image);
		}
	}
}
