using UnityEngine;

/// <summary>
/// Resizes a symbol as a whole: every widget in InternalWidgets takes the new size.
/// </summary>
public class ResizableSymbol : MonoBehaviour, Symbolic
{
	[SymbolInternal]
	public UIWidget[] InternalWidgets;

	public void SetSize(int width, int height)
	{
		if (InternalWidgets == null)
		{
			return;
		}
		foreach (UIWidget widget in InternalWidgets)
		{
			if (widget)
			{
				widget.width = width;
				widget.height = height;
			}
		}
	}
}
