using UnityEngine;
using System;

public static class SymbolUtils {
	
	/// <summary>
	/// Rebases all child widgets so the lowest depth becomes overrideDepth, then adds one more per
	/// widget in array order.
	/// </summary>
	public static void SetOverrideDepth( GameObject rootNode, int overrideDepth ) {
		// get all widgets used in this symbol
		UIWidget[] widgets = rootNode.GetComponentsInChildren<UIWidget>();
		// With no widgets, nothing changes.
		if( widgets.Length > 0 ) {
			// find the original lowest depth of the widgets
			int oldLowest = int.MaxValue;
			foreach( UIWidget widget in widgets ) {
				oldLowest = Mathf.Min( oldLowest, widget.depth );
			}
			// adjust the depths depending on what the new lowest depth value should be
			int adjustment = overrideDepth;
			foreach( UIWidget widget in widgets ) {
				// Example: depths 5 and 7 with overrideDepth 10 become 10 and 13, because the
				// running adjustment also grows by one.
				widget.depth = ( widget.depth - oldLowest ) + adjustment;
				adjustment += 1;
			}
		}
	}
}
/// <summary>
/// Base attribute class for Symbols, generally marking a component for internal use only.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
public class SymbolInternal : Attribute {
	
}
