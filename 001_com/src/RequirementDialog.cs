/*
 * Shows a requirement with an optional cost, image and top-up choice, and reports the player's
 * answer through Callback. Show loads the prefab named in the data, adds it through RootUI and
 * runs Setup, which settles on one active button and labels it. Callback is cleared after its
 * first call, so it fires once per dialog.
 */
using UnityEngine;
using System;

public class RequirementDialog : BaseDialog
{
	public ButtonSymbol Button;
	public UILabel DescLabel;
	public GameObject FreeTopup;
	public GameObject PaidTopup;
	public ResourceAmountSymbol[] ResourceCosts;
	public Action<bool> Callback;

	[SerializeField] private UIScalingSprite image;

	protected override void CloseClicked ()
	{
		// Cancelling reports false, and clearing Callback afterwards means a later close cannot
		// report again.
		base.CloseClicked ();
		if (Callback != null) {
			Callback (false);
			Callback = null;
		}
	}

	public void CTAClicked() {
		Close();
		if (Callback != null) {
			Callback (true);
			Callback = null;
		}
	}

	/// <summary>
	/// A tap on the dimmed background counts as a cancel.
	/// </summary>
	public override void CloseFromBackground() {
		CloseClicked();
	}

	// call this to make a dialog
	public static RequirementDialog Show(RequirementDialogData data)
	{
	    UnityEngine.Object prefab = ResourceLoader.Instance.Load(data.Dialog);
	    RequirementDialog requirementDialog = RootUI.AddDialogPrefab<RequirementDialog>(prefab);
	    requirementDialog.Setup(data);
	    return requirementDialog;
	}
	
	protected virtual void Setup(RequirementDialogData data) {
		Dialog.Title = data.Title;
		DescLabel.text = data.Desc;
		Callback = data.Callback;

		// hide all buttons except the appropriate ones
		ButtonSymbol activeButton = Button;
		// With a cost, each non-null symbol is shown and priced; any symbol that carries a
		// ButtonSymbol hides the previous active button and replaces it, so the last such symbol
		// wins. Without a cost, all symbols are hidden.
		if (ResourceCosts != null) {
			if (data.ResourceCost != null) {
				// prepare and activate the right one
				foreach (ResourceAmountSymbol resourceAmountSymbol in this.ResourceCosts) {
					if (!resourceAmountSymbol) {
						continue;
					}

					resourceAmountSymbol.gameObject.SetActive(true);

					resourceAmountSymbol.SetCost(data.ResourceCost, false);

					ButtonSymbol symbolButton = resourceAmountSymbol.GetComponent<ButtonSymbol>();
					
					if (symbolButton != null) {
						if (activeButton) {
							activeButton.gameObject.SetActive(false);
						}
						activeButton = symbolButton;
						activeButton.gameObject.SetActive(true);
					}
				}
			} else {
				foreach (ResourceAmountSymbol resourceAmountSymbol in this.ResourceCosts) {
					if (resourceAmountSymbol) {
						resourceAmountSymbol.gameObject.SetActive(false);
					}
				}
			}
		}
		
		// An image asset takes priority over a building portrait; with neither, the image is
		// hidden.
		if (image) {
			if (data.imageAsset != null) {
				ResourceLoader.Instance.LoadInto((UISprite) image, data.imageAsset, true);
			} else if (data.buildingTemplate != null) {
				BuildingPortraitMaker.LoadInto(image, data.buildingTemplate);
			} else {
				image.gameObject.SetActive(false);
			}
		}
		
		// hide free topup
		if (FreeTopup != null) {
			// Free and paid top-ups are toggled by the same flag, so only one of them shows, and
			// the shown one's ButtonSymbol replaces the active button.
			FreeTopup.SetActive(data.FreeTopup);
			
			if (data.FreeTopup && FreeTopup.GetComponent<ButtonSymbol>() != null) {
				activeButton = FreeTopup.GetComponent<ButtonSymbol>();
			}
		}
		
		// hide paid topup
		if (PaidTopup != null) {
			PaidTopup.SetActive(!data.FreeTopup);
			
			if (!data.FreeTopup && PaidTopup.GetComponent<ButtonSymbol>() != null) {
				activeButton = PaidTopup.GetComponent<ButtonSymbol>();
			}
		}

		// setup the active button
		if (activeButton) {
			activeButton.gameObject.SetActive(true);
			// An empty or null CTA falls back to the translated Continue label.
			activeButton.SetText(string.IsNullOrEmpty(data.CTA) ? Lang.Tran("button-continue", "Continue") : data.CTA);
		}
	}
	
	public static bool CanPointToWorldEntity()
	{
		return Session.Instance.Scenes.AtHomeLand();
	}

	public static void PointToWorldEntity(TileEntity entity)
	{
		// Only at the home land: closes the dialogs, highlights the entity for 3 seconds and pans
		// the camera to its centre.
		if (RequirementDialog.CanPointToWorldEntity()) {
		    RootUI.Instance.CloseAllDialogs();
			ActionHighlightOverlay highlight = ActionHighlightOverlay.CreateForWorld(entity, UnityEngine.Vector3.zero);
			highlight.LifeLeft = 3f;
			WorldView.Current.Camera.PanToPosition(entity.CenterPosition.x, entity.CenterPosition.y);
		}
	}
}
