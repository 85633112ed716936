using UnityEngine;

public class ColorableWolfButton : WolfButton
{
	[SerializeField]
	[SymbolInternal]
	public UIWidget[] widgetsToColor;
	[SerializeField]
	[SymbolInternal]
	public UIButtonColor[] buttonColorsToColor;

	public void SetBGColor(Color color){
		SetColor(0,color);
	}

	/// <summary>
	/// The same index selects an entry in both arrays; an out-of-range index or a null entry is
	/// skipped without error.
	/// </summary>
	public void SetColor(int index, Color color){
		//Change widget color if we have them
		if(widgetsToColor != null && 
		   index >=0 && 
		   index<widgetsToColor.Length && 
		   widgetsToColor[index]!=null) {
			widgetsToColor[index].color = color;
		} 
		
		//Change button default color if we have them
		if( buttonColorsToColor != null && 
		   index >=0 && 
		   index<buttonColorsToColor.Length && 
		   buttonColorsToColor[index]!=null) {
			buttonColorsToColor[index].defaultColor = color;
		}

	}
}
