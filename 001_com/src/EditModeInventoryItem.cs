/*
 * Fills an edit-mode inventory slot with a building template and quantity, or shows an empty state
 * for null. A tap places the building at the ground point under the screen centre. A press starts
 * a per-frame coroutine that waits for the pointer to rise above the button, then turns off scroll
 * dragging and places the building under the pointer in drag mode.
 */
using Fabric;
using UnityEngine;
using System.Collections;
using com.torvinex.wolf.config;
using Bounds = UnityEngine.Bounds;

public class EditModeInventoryItem : MonoBehaviour
{
	[SerializeField]
	GameObject emptyNode;
	[SerializeField]
	GameObject populateNode;
	[SerializeField]
	PortraitPanelSymbol portrait;
	[SerializeField]
	UILabel quantityLabel;
	[SerializeField]
	ButtonSymbol button;
	
	BuildingTemplate buildingTemplate = null;
	Coroutine dragCoroutine;
	UIDragScrollView uidragger = null;
	
	void Awake()
	{
		if(button != null)
		{
			button.OnPress += OnPress;
		}
	}
	
	void OnDestroy()
	{
		if(button != null)
		{
			button.OnPress -= OnPress;
		}
	}
	
	public void Populate(BuildingTemplate template, int quantity)
	{
		// Both nodes are switched off first and exactly one is switched back on.
		GameObjectUtils.SetAllActive(false, emptyNode, populateNode);
		buildingTemplate = template;
		if (button != null)
		{
			WolfButton wolfButton = button.GetComponent<WolfButton>();
			if (wolfButton != null)
			{
				wolfButton.FadeOverlayOut();
			}
		}
		
		if(template == null)
		{
			GameObjectUtils.SetActiveIfExists(emptyNode, true);
			return;
		}
		
		GameObjectUtils.SetActiveIfExists(populateNode, true);
		
		if (uidragger == null)
		{
			uidragger = GetComponentInChildren<UIDragScrollView>();
		}
		if (uidragger != null)
		{
			uidragger.enabled = true;
		}
		if(portrait != null)
		{
			portrait.SetTemplate(template);
		}
		// The quantity label is filled only for counts above 1 and is cleared otherwise.
		if(quantity > 1)
		{
			PopulateUtil.Populate(quantityLabel, Lang.Tran("x-number", "Number", StringUtils.AddCommasToNumber(quantity)));
		}
		else
		{
			PopulateUtil.Populate(quantityLabel, string.Empty);
		}
	}
	
	public void OnClick()
	{
		Vector3 position = WorldView.Current.GetGroundPointFromScreenCenter();
		TileWorld.Primary.Editor.PlaceInventoryBulidingOnCanvas(buildingTemplate, position, true, false);
	}
	
	void OnPress(ButtonSymbol button, bool pressed)
	{
		// Any earlier watcher is stopped, so a release ends the watch without placing anything.
		if (dragCoroutine != null)
		{
			StopCoroutine(dragCoroutine);
			dragCoroutine = null;
		}
		
		if (pressed)
		{
			dragCoroutine = StartCoroutine(UpdateDrag());
		}
	}
	
	IEnumerator UpdateDrag()
	{
		while(true)
		{
			Vector3 mouseUIPosition = RootUI.Instance.ScreenPositionToUIPosition(Input.mousePosition);
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(RootUI.Instance.transform, button.transform);
			// The pointer must pass the button's top edge plus half the root UI height.
			float compareY = bounds.max.y + (RootUI.Instance.Height * 0.5f);
			if (mouseUIPosition.y > compareY)
			{
				if (uidragger != null)
				{
					uidragger.enabled = false;
				}

                Vector3 groundPosition = WorldView.Current.GetGroundPointFromScreen(Input.mousePosition);
                TileWorld.Primary.Editor.PlaceInventoryBulidingOnCanvas(buildingTemplate, groundPosition, true, true);
                
				// One placement per press, after which the coroutine ends.
				yield break;
			}
			yield return null;
		}
	}
}
