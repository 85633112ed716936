using UnityEngine;

/// <summary>
/// Input field -- allows the user to enter text with a keyboard.
/// </summary>

[AddComponentMenu("NGUI/UI/Input Field")]
public class UIInput : UIInputBase {

	/// <summary>
	/// Default text that appears grayed out when the text field isn't selected.
	/// </summary>

	override public string defaultText {
		get {
			// Both accessors run Init first, so the field is never read or set before Init.
			if (mDoInit) Init();
			return mDefaultText;
		}
		set {
			if (mDoInit) Init();
			mDefaultText = value;
			// Refreshes the label so the new placeholder text shows at once.
			UpdateLabel();
		}
	}
}
