/*
 * Lets a player enter a recovery code and exchange it for a stored login. ConfirmClicked rejects
 * blank input with a fading error; otherwise a coroutine sends the trimmed, upper-cased code and
 * holds a transition screen for at least three seconds. On success the device's auth settings are
 * replaced with the returned value and the app restarts; on failure the error label shows an
 * account-not-found message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using com.torvinex.rpc.userservice;

using com.torvinex.wolf.config;

public class RecoveryCodeDialog : BaseDialog
{
	public UIInput input;
	[SerializeField] private ButtonSymbol submitButton;
	public GameObject postNamingDialog;
	
	public UILabel errorText;
	TweenAlpha errorTextTween;

	public static RecoveryCodeDialog Show()
	{
		UnityAsset asset = Config.Shared.uiDialogMigration.RecoveryCodeDialog ?? Config.SharedBaked.uiDialogMigration.RecoveryCodeDialog;
		RecoveryCodeDialog dialog = RootUI.AddDialogPrefab<RecoveryCodeDialog>(ResourceLoader.Instance.Load(asset));
		return dialog;
	}

	protected override void Start()
	{
		base.Start();
		input.characterLimit = 24;
		WolfUIInput.Register(input);

		if (submitButton)
			submitButton.Enabled = true;
	}

	void SetErrorText(string text)
	{
		if (errorText)
		{
			errorText.gameObject.SetActive(true);

			if (errorTextTween != null)
			{
				errorTextTween.ResetToBeginning();
			}

			errorText.alpha = 1;
			errorText.text = text;

			// Fades the label to zero alpha over ten seconds; resetting the previous tween first
			// lets a new error restart the fade.
			errorTextTween = TweenAlpha.Begin(errorText.gameObject, 10 , 0);
		}		
	}

	public void ConfirmClicked()
	{
		string code = input.value;
		bool isValid = code.Trim().Length > 0;
					
		if (!isValid)
		{
			SetErrorText(Lang.Tran("invalid-code", "That code is not valid"));
			return;
		}
		
		// Started on the session, so the request runs on even if this dialog goes away.
		Session.Instance.StartCoroutine(RecoverLoginCoroutine());		
	}
	
	public override void CloseFromBackground()
	{
		//Don't close this dialog.  There's only a single button, and there will always be a response.
	}
	
	protected IEnumerator RecoverLoginCoroutine()
	{
		bool finished = false;
		RecoverLogin recoverLogin = new RecoverLogin(input.value.Trim().ToUpper());
		Session.Instance.StartCoroutine(recoverLogin.ExecuteTask((resp) => {
			if (resp.respRecoverLogin != null && resp.respRecoverLogin.cinta != null)
			{
				DeviceSettings.AuthLoginBy = LoginBy.UNKNOWN;
				DeviceSettings.AuthClide = null;
				DeviceSettings.AuthUsername = null;
				DeviceSettings.AuthCinta = resp.respRecoverLogin.cinta;
				App.Instance.Restart();
			}
			else
			{
				SetErrorText(Lang.Tran("error-recover-account", "Account not found"));
			}
			finished = true;
		}));

		Transition.Lock transition = Transition.Show(TransitionType.Default);
		float waitedSeconds = 0f, waitForAtLeast = 3f; 
		// Exits only once the reply has arrived and three seconds have passed; progress cycles
		// every three seconds, e.g. 4.5 s waited gives (4.5 % 3) / 3 = 0.5.
		while (!finished || waitedSeconds < waitForAtLeast)
		{
			waitedSeconds += Time.deltaTime;
			if (waitedSeconds > 0f)
			{
				Transition.SetText(Lang.Tran("loading-recover-account", "Recovering Account..."));
				Transition.SetProgress((waitedSeconds%3f)/3f);
			}
			yield return null;
		}
		Transition.SetProgress(-1);
		Transition.SetText(string.Empty);
		transition.Release();		
		yield return null;
	}
}
