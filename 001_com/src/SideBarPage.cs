/*
 * Base for pages held in a SideBarContent stack: it stores the stack, sets the widget height, and
 * counts as interactable when no stack is set.
 */
using UnityEngine;

public abstract class SideBarPage : MonoBehaviour
{
	protected SideBarContent pageStack;

	public virtual void SetPageStack(SideBarContent paginator, int height)
	{
		pageStack = paginator;
		var widget = GetComponent<UIWidget>();
		if (widget)
		{
			widget.height = height;
		}
	}	

	public bool Interactable
	{
		get
		{
			return pageStack ? pageStack.CanInteract() : true;
		}
	}

	public virtual void Refresh()
	{ }
}
