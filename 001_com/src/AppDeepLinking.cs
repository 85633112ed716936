using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using comms;

public class AppDeepLinking {
	/// <summary>
	/// Static, so a link already handled is skipped even by a new AppDeepLinking instance.
	/// </summary>
	private static string lastLink;
	private Dictionary<string, Action<Dictionary<string, string>>> commands;

	public AppDeepLinking() {
		commands = new Dictionary<string, Action<Dictionary<string, string>>>();

		Register("contact", (param) => {
			string category = null;
			if (param != null) {
				// A missing category leaves null, which is passed on as is.
				param.TryGetValue("category", out category);
			}

			ContactUsCommand.StartSendTask(category);
		});

		Register("promo", (param) => {
			string code = null;
			if (param != null) {
				param.TryGetValue("code", out code);
			}

			// Redemption is deferred until no battle is in progress.
			Session.Instance.Queues.QueueNonBattle(() => {
				if (FeatureFlags.CheckFlag("deepLinkPromoCodes", false)) {
					// Fire redeem command if the code is not empty.
					if (!string.IsNullOrEmpty(code)) {
						RedeemPromoCode.Send(code, (result) => {
							// A null result means no server response and is handled as a network
							// failure below.
							if (result.HasValue && result.Value == com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Ok) {
								// Code successfully redeemed, nothing to show.
							}
							else {
								// When the code fails, only show the UI if the feature flag is enabled.
								if (FeatureFlags.CheckFlag("showDeepLinkPromoCodeFail", false) && Config.Shared.uiConfig.promoCodeFailDialog != null) {
									var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.promoCodeFailDialog, false) as UnityEngine.GameObject;
									if (prefab != null) {
										var dialog = RootUI.AddDialogPrefab<PromoCodeErrorDialog>(prefab);
										if (result.HasValue) {
											dialog.Setup(result.Value);
										}
										else {
											// Network error.
											dialog.SetupNetworkFail();
										}
									}
								}
							}
						});
					}
				}
			}, false, 0);
		});

		Register("replay", (param) => {
			string attackClide;
			if (param != null &&
			    param.TryGetValue("id", out var replayId) &&
			    param.TryGetValue("by", out attackClide) &&
			    param.TryGetValue("type", out var typepar)) {
				// Enum.Parse throws on an unknown type; RunCmd catches it and logs the error.
				var battleType = (com.torvinex.wolf.config.BattleType)Enum.Parse(
					typeof(com.torvinex.wolf.config.BattleType),
					typepar
				);

				Session.Instance.Queues.QueueNonBattle(() => {
					ReplayAttackCommand.StartCoroutine(new BattleReplayId {
						AttackClide	 = attackClide,
						battleType	 = battleType,
						ReplayId	 = replayId
					});
				}, false, 0);
			}
		});
	}

	/// <summary>
	/// Registers a callback action that responds to a deep link
	/// command of a certain type. The type is a key in the string
	/// portion of the URL (i.e. everything up until the ? portion).
	///
	/// Example: http://game.example/contact
	/// The commandKey would be "contact"
	/// 
	/// Example: http://game.example/something
	/// The commandKey would be "something"
	/// </summary>
	public void Register(string cmdKey, Action<Dictionary<string, string>> callback) {
		// Keys are stored lower case, but RunCmd looks keys up exactly, so a mixed-case command in
		// a link does not match.
		commands[cmdKey.ToLower()] = callback;
	}

	public void Process() {
		// Experimental, requires backend support for Facebook.
		if (!FeatureFlags.CheckFlag("deepLinking", true)) {
			return;
		}
		// We can't process deep links until the profile is loaded,
		// this is the minimum requirement for processing them.
		// For example a developer might ask a player to rename themselves
		// if their name contains a swear word.
		// This wouldn't work until the profile had been deserialized.
		if (!Session.HasProfile) {
			return;
		}

		if (!UnityEngine.Application.isEditor) {
			Facebook.Unity.FB.GetAppLink((result) =>
			{
				if (result != null)
				{
					Logger.Log("Deep link RawResult = " + result.RawResult);
					Logger.Log("Deep link TargetUrl = " + result.TargetUrl);
					Logger.Log("Deep link Url = " + result.Url);
				}
				else
				{
					Logger.Log("Deep link Result is null");
				}

				if (result != null && !string.IsNullOrEmpty(result.Url)) {
					var uri = result.Url;
					// Repeated delivery of the same URL, for example on every resume, runs its
					// command only once.
					if (!string.IsNullOrEmpty(uri) && uri != lastLink) {
						lastLink = uri;
						ProcessUri(uri);
					} else {
						Logger.Log("Deep link ignored uri " + uri);
					}
				}
			});
		}
	}

	private void ProcessUri(string uri) {
		Logger.Info("Deep link process uri " + uri);

		var mytourUrl = Regex.Match(uri, @"([\w|\.]+)\:\/\/(\w*)\??(.*)");
		if (mytourUrl.Success) {
			if (mytourUrl.Groups != null) {
				var i = 0;
				foreach (var g in mytourUrl.Groups) {
					Logger.Info("Group " + i + ": " + g.ToString());
					i++;
				}
			}

			string cmd = mytourUrl.Groups[2].ToString();
			if (!string.IsNullOrEmpty(cmd)) {
				// Unescape the string
				cmd = UnityEngine.WWW.UnEscapeURL(cmd);

				string paramString = mytourUrl.Groups[3].ToString();

				Dictionary<string, string> param = new Dictionary<string, string>();

				string[] items = paramString.Split('&');
				foreach (string item in items) {
					if (!string.IsNullOrEmpty(item)) {
						// Names must be word characters; items without "=" are dropped, and a
						// repeated name keeps the last value.
						var paramUrl = Regex.Match(item, @"(\w+)=(.*)");

						if (paramUrl.Success) {
							string paramName = paramUrl.Groups[1].ToString();
							string paramValue = UnityEngine.WWW.UnEscapeURL(paramUrl.Groups[2].ToString());

							if (!string.IsNullOrEmpty(paramName)) {
								param[paramName] = paramValue;
							}
						}
					}
				}

				RunCmd(cmd, param);
			} else {
				Logger.Warn("Deep link url empty cmd: " + uri);
			}
		} else {
			Logger.Warn("Deep link url matching failed: " + uri);
		}
	}

	public void RunCmd(string key, Dictionary<string, string> param) {
		// If that command is registered, fire the callback
		if (commands.ContainsKey(key)) {
			// Unregistered or null commands are ignored without logging.
			if (commands[key] != null) {
				try {
					commands[key](param);
				} catch (Exception e) {
					Logger.Error(ErrorCodes.DeepLinking, "Error processing deep link cmd: " + e);
				}
			}
		}
	}
}
