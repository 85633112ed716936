using UnityEngine;
using Bounds = UnityEngine.Bounds;
using com.torvinex.wolf.config;

public class WolfUIInput : MonoBehaviour
{
	UIInput input;
	
	void Start()
	{
		input = GetComponent<UIInput>();
		
		if (input && input.label)
		{
			//don't change the letters the user inputs
			input.label.localisationExempt = true;
			
			// Localisation exemption is set before this return, so it applies even when no UI
			// config is loaded.
			if (Config.UIConfig == null)
			{
				return;
			}
			
			float limit = Config.UIConfig.hideKeyboardInputAboveScreenRatio;
			
			//-1 means it will hide any input, goofy but whatever
			if (limit < 1 && RootUI.Exists == true && RootUI.Instance.Camera != null)
			{
				Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(input.label.transform);
				float bottom = bounds.min.y;
				
				//just to get pose 4 wins to work in the candy puzzle, account for twice the font size, since this is for up to 2 lines
				if (input.label.height > input.label.fontSize*2)
				{
					bottom = bounds.center.y;
				}
				
				if (bottom >= limit)
				{
					input.hideInput = true;
				}
			}
		}
	}
	
	public static void Register(UIInput input)
	{
		if (input)
		{
			// AddMissingComponent keeps registration idempotent when called again on the same
			// input.
			input.gameObject.AddMissingComponent<WolfUIInput>();
		}
	}
}
