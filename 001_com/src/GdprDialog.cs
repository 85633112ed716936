/*
 * Consent dialog whose buttons open the configured terms and privacy links and, on acceptance,
 * fire an event and close.
 */
using UnityEngine;

public class GdprDialog : BaseDialog {
	public void ShowTermsOfService() {
		EnvironmentStringUtils.OpenAsUrl(Config.Globals.termsOfServiceLink);
	}

	public void ShowPrivacyPolicy() {
		EnvironmentStringUtils.OpenAsUrl(Config.Globals.privacyPolicyLink);
	}

	public void AcceptAndContinue() {
		// Without a session the event cannot be fired, so the dialog stays open.
		if (!Session.HasInstance)
			return;

		Session.Instance.UiEvents.Fire(new OnAcceptedTermAndConditions());
		Close();
	}
}
