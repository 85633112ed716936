/*
 * Two native dialog modes, numbered zero and one in declaration order.
 */
namespace NativeDialogModes 
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG
	}
}
