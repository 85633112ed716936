/*
 * Asks the player for an email and enables submit only while the trimmed input matches the
 * pattern, rechecked every frame. Confirming records in PlayerPrefs that an email was entered,
 * sends an analytics event, destroys the dialog and calls the success callback. Taps on the
 * background do nothing, so the dialog closes only through a valid confirm.
 */
using System;

using com.torvinex.wolf.config;


public class EmailAccessDialog : BaseDialog
{
	[UnityEngine.SerializeField]
	private UIInput input;
	[UnityEngine.SerializeField]
	private ButtonSymbol submitButton;
	
	System.Action successCallback;
	
	public static EmailAccessDialog Show(System.Action successCallback)
	{
		// The dialog asset comes from live config, falling back to baked config when that is null.
		UnityAsset dialogAsset = Config.Shared.uiDialogMigration.EmailAccessEntryDialog ?? Config.SharedBaked.uiDialogMigration.EmailAccessEntryDialog;
		EmailAccessDialog dialog = RootUI.AddDialogPrefab<EmailAccessDialog>(ResourceLoader.Instance.Load(dialogAsset));
		dialog.successCallback = successCallback;
		return dialog;
	}
	
	private const string PrefKey = "EmailAccessDialogShown";
	public static bool EnteredBefore
	{
		get
		{
			// A missing key reads as 0, so EnteredBefore is false until a confirm succeeds.
			return (UnityEngine.PlayerPrefs.GetInt(PrefKey, 0) == 1);
		}
		set
		{
			UnityEngine.PlayerPrefs.SetInt(PrefKey, value ? 1 : 0);
		}
	}
	
	public void ConfirmClicked()
	{
		if (IsValid())
		{
			string email = input.value.Trim();
			EnteredBefore = true;
			
			Analytics.TrackEvent("email.update", "email1", email);
			
            // Unity defers Destroy to the end of the frame, so the callback still runs here.
            UnityEngine.Object.Destroy(gameObject);
			if (successCallback != null)
			{
				successCallback();
			}
		}
	}
	
	public override void CloseFromBackground()
	{
	}
	
	protected override void Update()
	{
		base.Update();
		if (submitButton)
		{
			submitButton.Enabled = IsValid();
		}
	}
	
	bool IsValid()
	{
		string email = input.value.Trim();
		System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]{2,})@(([\w\-]{2,})\.)+([a-z]{2,5})$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		System.Text.RegularExpressions.Match match = regex.Match(email);
		return match.Success;
	}
}
