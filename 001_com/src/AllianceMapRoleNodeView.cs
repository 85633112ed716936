/*
 * Shows an alliance role slot on the alliance map. Awake sets up the node's own portrait from the
 * role config, using its sibling index as the slot order. Start copies that role and order onto
 * the overlay's portrait, and focus changes switch the overlay's selected state.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using Component = UnityEngine.Component;

[RequireComponent(typeof(AllianceRolePortrait))]
[DisallowMultipleComponent]
public class AllianceMapRoleNodeView : BaseMapNodeView 
{
	[SerializeField]
	private AllianceRoleReference role;

	private AllianceRolePortrait portrait;

	enum EState { Locked, Empty, Filled };

	private void Awake()
	{
		portrait = GetComponent<AllianceRolePortrait>();
		// Order comes from the node's position among its siblings, so reordering nodes in the
		// hierarchy changes slot order.
		portrait.Setup(Config.Shared.GetAllianceRoleConfigById(role.id), transform.GetSiblingIndex(), false);
	}

	protected override void Start()
	{
		base.Start();
		//setup the UI slot to mirror this slots role
		overlayUi.GetComponent<AllianceRolePortrait>().Setup(portrait.Role, portrait.order, true);
	}

	public void SetupContextMenu(AllianceRoleSlotContextMenu contextMenu)
	{
		// The context menu gets the same role and order the portrait was built with.
		contextMenu.Setup(portrait.Role, portrait.order);
	}

	public override void GainedFocus()
	{
		base.GainedFocus();
		if (overlayUi != null) (overlayUi as AllianceMapRoleNodeOverlayUI).SetSelectedState(true);
	}

	//removes the selected indicator
	public override void LostFocus()
	{
		base.LostFocus();
		if (overlayUi != null) (overlayUi as AllianceMapRoleNodeOverlayUI).SetSelectedState(false);
	}

	private void SetVisible(bool isVisible)
	{
		gameObject.SetActive(isVisible);
	}

	public AllianceRolePortrait GetPortrait()
	{
		return portrait;
	}
}
