/*
 * Wraps Google Play Games, Unity's Social local user (Game Center) and the Facebook SDK behind
 * static helpers that read and write each platform's login status in DeviceSettings. StartupTask
 * is a coroutine that tries Google Play authentication, then initialises Facebook and checks or
 * requests its permissions. It waits on each SDK callback under a timeout taken from Config and
 * reports progress as it goes. The id and token getters return null unless both the stored status
 * and the SDK state show a login. The in-game login and logout methods change that status and
 * often call App.Instance.Restart; friend loading and achievements use the same SDK objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.SocialPlatforms;
using Facebook.Unity;
using GooglePlayGames;

using TorviNex.Lang;
using TorviNex.Logger;

using com.torvinex.wolf.config;

public class WolfSocial
{
	#region Properties

	/// <summary>
	/// Together these flags stop FacebookInit from calling FB.Init twice: isFacebookIniting is set
	/// while a call is pending, and wasFacebookInit is set once its callback has run. StartupTask
	/// reads both to wait for init and to judge how it ended.
	/// </summary>
	private static bool isFacebookIniting = false;
	private static bool wasFacebookInit = false;

	/// <summary>
	/// Comma-separated permission list from the shared config. A missing or empty setting yields an
	/// empty string, which GetFBPermissions turns into an empty list and which makes StartupTask
	/// skip its permission check.
	/// </summary>
	public static string FB_PERMISSIONS
	{
		get
		{
			if(!String.IsNullOrEmpty(Config.Shared.globals.facebookPermissionString))
			{
				return Config.Shared.globals.facebookPermissionString;
			}
			return string.Empty;
		}
	}

	///<summary>Will return null if the user is not logged in or the service is not present</summary>
	public static string GetGameCenterId()
	{
        // All three conditions must hold: a dev login or an Unknown Game Center status hides the
        // id even when Unity reports an authenticated user.
        string gsId = (DeviceSettings.DevLogin == false && Social.localUser.authenticated == true && DeviceSettings.GameCenterStatus != DeviceSettings.SocialStatus.Unknown) ? Social.localUser.id : null;
        Logger.InfoCh("social", "GetGameCenterId " + (gsId ?? "NONE"));
        return gsId;
	}

	///<summary>Will return null if the user is not logged in or the service is not present</summary>
	public static string GetGooglePlayId()
	{
		// The localUser null test comes before the authenticated read, so the short-circuiting &&
		// never reads a property of a null user. DevLogin or an Unknown status also give null.
		if(DeviceSettings.DevLogin == false && DeviceSettings.GooglePlayStatus != DeviceSettings.SocialStatus.Unknown && GooglePlayGames.PlayGamesPlatform.Instance.localUser != null && GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated == true)
		{
			Logger.InfoCh("social", "GetGooglePlayId " + GooglePlayGames.PlayGamesPlatform.Instance.localUser.id);
			return GooglePlayGames.PlayGamesPlatform.Instance.localUser.id;
		}
		else
		{
			Logger.InfoCh("social", "GetGooglePlayId NONE");
			return null;
		}
	}

	public static string GooglePlayAuthToken { get; set; }

	///<summary>Will return null if the user is not logged in or the service is not present</summary>
	public static string GetGooglePlayEmail()
	{
		// Same gate as GetGooglePlayId. GetEmail is called twice, once for the log line and once
		// for the result.
		if(DeviceSettings.DevLogin == false && DeviceSettings.GooglePlayStatus != DeviceSettings.SocialStatus.Unknown && GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated == true)
		{
			Logger.InfoCh("social", "GetGooglePlayEmail " + GooglePlayGames.PlayGamesPlatform.Instance.GetEmail());
			return GooglePlayGames.PlayGamesPlatform.Instance.GetEmail();
		}
		else
		{
			Logger.InfoCh("social", "GetGooglePlayEmail NONE");
			return null;
		}
	}

	///<summary>Will return null if the user is not logged in or the service is not present</summary>
	public static string GetFacebookId()
	{
		// Requires the Facebook status to be exactly LoginEnabled, while the Google getters only
		// exclude Unknown. FB.IsLoggedIn must be true before the token's UserId is read.
		if(DeviceSettings.FacebookStatus == DeviceSettings.SocialStatus.LoginEnabled && FB.IsLoggedIn == true && !String.IsNullOrEmpty(AccessToken.CurrentAccessToken.UserId))
		{
			Logger.InfoCh("social", "GetFacebookId " + AccessToken.CurrentAccessToken.UserId);
			return AccessToken.CurrentAccessToken.UserId;
		}
		else
		{
			Logger.InfoCh("social", "GetFacebookId NONE");
			return null;
		}
	}

	///<summary>Will return null if the user is not logged in or the service is not present</summary>
	public static string GetFacebookAccessToken()
	{
		// Only the presence of the token is logged, never its value; the id getter logs the id
		// itself.
		if(DeviceSettings.FacebookStatus == DeviceSettings.SocialStatus.LoginEnabled && FB.IsLoggedIn == true && !String.IsNullOrEmpty(AccessToken.CurrentAccessToken.TokenString))
		{
			Logger.InfoCh("social", "GetFacebookAccessToken present");
			return AccessToken.CurrentAccessToken.TokenString;
		}
		else
		{
			Logger.InfoCh("social", "GetFacebookAccessToken NONE");
			return null;
		}
	}

	///<summary>Will return null if user is not logged in or the service is not present</summary>
	public static string GetUsername()
	{
		return null;
	}

	#endregion

	#region Events

	/// <summary>
	/// User wants to show the achievements
	/// This can error if this is not 'iOS', user has not logged in to GameCenter, the groups list has yet to be downloaded.
	/// Check 'IsAuthenticated()' before calling
	/// </summary>
	public static void ShowAchievementsUI(Action<bool> wasSignedIn)
	{
		Logger.InfoCh("UI", "Show achievement UI");

		// Because this goes through GetGooglePlayId, a DevLogin or an Unknown status sends the
		// call down the login branch even when Play Games is authenticated.
		bool haveGooglePlayId = !string.IsNullOrEmpty(WolfSocial.GetGooglePlayId());

		if(haveGooglePlayId)
		{
			if(wasSignedIn != null)
			{
				// wasSignedIn is only ever called with true, before the UI opens; after a failed
				// login it is not called at all.
				wasSignedIn(true);
			}
			Logger.LogCh("UI", "Google play is authenticated");
			GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI();
		}
		else
		{
			Logger.LogCh("UI", "Google play is not authenticated - Log In");
			// InGameGoogleLogin runs this callback after its authentication attempt, and the UI
			// opens only if Play Games now reports authenticated. A successful login there has
			// already called App.Instance.Restart before this callback runs.
			InGameGoogleLogin(delegate
			{
				if(GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
				{
					if(wasSignedIn != null)
					{
						wasSignedIn(true);
					}
					GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI();
				}
			});
		}
	}

	public static bool CanShowAchievementsUI()
	{
		// Decided only by the googlePlayLoginAndroid feature flag, not by the current
		// authentication state.
		return FeatureFlags.CheckFlag("googlePlayLoginAndroid", false);
	}

	/// <summary>Call this at logout to remove the login scripting state from any social mediums</summary>
	public static void OnUserLogout()
	{
		// LogOut is only attempted once the SDK is initialised and a user is logged in.
		if(FB.IsInitialized == true && FB.IsLoggedIn == true)
		{
			FB.LogOut();
		}
	}

	#endregion

	#region Initialisation

	/// <summary>Start the social api's respecting any device login overrides</summary>
	public static void Initialise()
	{
	}

	public static void FacebookInit()
	{
		// Calls made while an init is pending, or after one has finished, do nothing, so
		// StartupTask can call this on every run.
		if(!wasFacebookInit && !isFacebookIniting)
		{
			isFacebookIniting = true;
			// The callback clears the pending flag and sets the done flag first, which is what
			// ends StartupTask's init wait. ActivateApp is only sent from inside the init
			// callback.
			FB.Init(() => 
			{
				isFacebookIniting = false;
				wasFacebookInit = true;
				Logger.InfoCh("social", "Facebook Init complete, logged in => " + FB.IsLoggedIn);
				Logger.InfoCh("social", "Facebook activating app");
				FB.ActivateApp();
			});
		}
	}

	/// <summary>
	/// Immutable id and name pair for one friend; LoadFriends only builds one when both strings are
	/// non-empty.
	/// </summary>
	public class FBFriendData
	{
		private string fbID;
		private string fbName;

		public FBFriendData(string id, string name)
		{
			fbID = id;
			fbName = name;
		}

		public string ID
		{
			get { return fbID; }
		}

		public string Name
		{
			get { return fbName; }
		}
	};

	/// <summary>
	/// Coroutine that checks every ten seconds until a friend load completes. While Facebook is
	/// logged out it only waits. Once logged in, it starts one LoadFriends request at a time,
	/// guarded by loadingFriends, and retries after a failed result. friendsLoadedAction gets the
	/// list once, and the loop then ends; if login never happens the coroutine keeps waiting.
	/// </summary>
	public static IEnumerator LoadFacebookFriends(Action<List<FBFriendData>> friendsLoadedAction)
	{
		bool friendsLoaded = false;
		bool loadingFriends = false;
		// Remembers which waiting message was last logged (1 logged out, 2 request outstanding),
		// so each message is written once per change rather than on every ten-second pass.
		int state = 0;
		while(!friendsLoaded)
		{
			if(FB.IsLoggedIn && !loadingFriends)
			{
				loadingFriends = true;
				LoadFriends((bool complete, List<FBFriendData> friends) =>
				{
					Logger.InfoCh("social", "WolfSocial.LoadFacebookFriends friend load complete: " + complete);
					if(complete)
					{
						friendsLoaded = true;
						friendsLoadedAction(friends);
					}
					// Reset on failure too, so the next pass of the loop issues a fresh request.
					loadingFriends = false;
				});
			}

			if(!friendsLoaded)
			{
				if(!FB.IsLoggedIn)
				{
					if(state != 1)
					{
						state = 1;
						Logger.InfoCh("social", "Waiting for friend load");
					}
				}
				else
				{
					if(state != 2)
					{
						state = 2;
						Logger.InfoCh("social", "Waiting for Loading friends");
					}
				}
				// Ten seconds between passes, so a failed request is retried at most every ten
				// seconds and a finished load can take up to ten seconds to end the loop.
				yield return new WaitForSeconds(10.0f);
			}
		}

		Logger.InfoCh("social", "WolfSocial.LoadFacebookFriends stopping friend load");
	}

	/// <summary>
	/// Reports through friendLoadComplete: false with null for a missing query string, a null or
	/// errored response, or unparseable JSON. Otherwise it reports true with a list, which is empty
	/// when the expected structure is absent.
	/// </summary>
	private static void LoadFriends(Action<bool, List<FBFriendData>> friendLoadComplete)
	{
		string friendString = Config.Shared.globals.facebookFriendQueryString;
		if(String.IsNullOrEmpty(friendString))
		{
			Logger.InfoCh("social", "Friends result - all is null");
			friendLoadComplete(false, null);
			return;
		}

		Logger.InfoCh("social", "WolfSocial.PostFacebookLogin request friends");
		FB.API(friendString, HttpMethod.GET, result =>
		{
			if(result == null)
			{
				Logger.WarnCh("social", "Friends result - all is null");
				friendLoadComplete(false, null);
				return;
			}

			if(string.IsNullOrEmpty(result.Error) == false)
			{
				Logger.InfoCh("social", "Error getting friends " + result.Error); //like no permissions
				friendLoadComplete(false, null);
				return;
			}

			IDictionary<string, object> resultDict = null;
			try
			{
				resultDict = result.ResultDictionary;
			}
			catch(Exception e)
			{
				Logger.WarnCh("social", "Failed to parse FB friends json " + e + " for " + result.RawResult);
				friendLoadComplete(false, null);
				return;
			}

			List<FBFriendData> fbFriends = new List<FBFriendData>();

			// Expected shape: a top-level friends object holding a data list of objects with id
			// and name. Each missing level only logs and falls through to reporting true with an
			// empty list.
			if(resultDict != null && resultDict.ContainsKey("friends"))
			{
				IDictionary friends = resultDict["friends"] as IDictionary;
				if(friends != null && friends.Contains("data"))
				{
					IList friendData = friends["data"] as IList;
					if(friendData != null)
					{
						Logger.InfoCh("social", "WolfSocial.StartupTask got facebook friends that play the game count = " + friends.Count);
						foreach(var f in friendData)
						{
							IDictionary fd = f as IDictionary;
							string id = string.Empty;
							string name = string.Empty;
							// Values are turned into text with ToString, so a numeric id in the
							// JSON is accepted as well as a string one.
							if(fd != null && fd.Contains("id") && fd["id"] != null 
							   && string.IsNullOrEmpty(fd["id"].ToString()) == false)
							{
								id = fd["id"].ToString();
							}

							if(fd != null && fd.Contains("name") && fd["name"] != null 
							   && string.IsNullOrEmpty(fd["name"].ToString()) == false)
							{
								name = fd["name"].ToString();
							}

							// Entries missing either field are dropped, not added with blanks, and
							// the whole raw response is logged.
							if(string.IsNullOrEmpty(id) == false && string.IsNullOrEmpty(name) == false)
							{
								FBFriendData data = new FBFriendData(id, name);
								fbFriends.Add(data);
							}
							else
							{
								Logger.InfoCh("social", "Friend had no id or no name" + result.RawResult); //Only logging errors I guess, want to know if FB is pulling off any names.
							}
						}
					}
					else
					{
						Logger.InfoCh("social", "Friends result - no friends object as list" + result.RawResult);
					}
				}
				else
				{
					Logger.InfoCh("social", "Friends result - no data object" + result.RawResult);
				}
			}
			else
			{
				Logger.InfoCh("social", "Friends result - no friends object" + result.RawResult);
			}
			friendLoadComplete(true, fbFriends);
		});
	}

	/// <summary>
	/// taskListener receives a localised status line when a login prompt starts, and
	/// progressListener a fraction from 0 to 1 across the enabled methods. Each wait gives up after
	/// timeGiven and logs a warning, and the coroutine then moves on without failing.
	/// </summary>
	public static IEnumerator StartupTask(Action<string> taskListener = null, Action<float> progressListener = null)
	{
		Logger.InfoCh("social", "WolfSocial.StartupTask start");
		// A single timeout length, chosen by HaveCinta, is reused for the Google wait, the
		// Facebook init and permission wait, and the Facebook login wait.
		TimeSpan timeGiven = TimeSpan.FromSeconds(HaveCinta() == true ? Config.Shared.globals.gameCenterLoginTimeoutWithCintaSeconds : Config.Shared.globals.gameCenterLoginTimeoutWithoutCintaSeconds);

		PlayGamesPlatform.DebugLogEnabled = true;

		Logger.InfoCh("social", "StartupTask GooglePlayStatus=" + DeviceSettings.GooglePlayStatus);
		int numMethods = 0;
		// Google is tried unless it is explicitly disabled, so Unknown still counts, whereas
		// Facebook needs LoginEnabled. numMethods counts the enabled ones and is the divisor of
		// the progress fraction.
		bool tryPlayGames = (DeviceSettings.GooglePlayStatus != DeviceSettings.SocialStatus.LoginDisabled);
		if(tryPlayGames == true)
		{
			numMethods++;
		}
		bool tryFacebook = (DeviceSettings.FacebookStatus == DeviceSettings.SocialStatus.LoginEnabled);
		if(tryFacebook == true)
		{
			numMethods++;
		}

		int methodNumber = 0;
		if(tryPlayGames == true)
		{
			Logger.InfoCh("social", "PlayGamesPlatform.Instance.localUser.Authenticate already authenticated=" + GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated);
			if(GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated == false)
			{
				if(taskListener != null)
				{
					taskListener(Lang.Tran("loading-googleplay", "Connecting to Google Play"));
				}

				bool triedAuth = false;
				// The outcome is written into GooglePlayStatus. A failure sets LoginDisabled,
				// which makes later runs of this task skip Google.
				GooglePlayGames.PlayGamesPlatform.Instance.Authenticate(authenticated =>
				{
					Logger.InfoCh("social", "PlayGamesPlatform.Instance.localUser.Authenticate -> " + authenticated);
					if(authenticated == true)
					{
						DeviceSettings.GooglePlayStatus = DeviceSettings.SocialStatus.LoginEnabled;
					}
					else
					{
						DeviceSettings.GooglePlayStatus = DeviceSettings.SocialStatus.LoginDisabled;
					}
					triedAuth = true;
				});
				
				DateTime startAt = DateTime.Now;
				DateTime timeoutAt = startAt + timeGiven;
				// Polls once per frame until the callback has run or the deadline passes. A
				// callback that arrives after the timeout still updates the status later.
				while(triedAuth == false && DateTime.Now < timeoutAt)
				{
					if(progressListener != null)
					{
						// Example: with both methods enabled and 3 of 10 seconds gone, (0 + 0.3) /
						// 2 gives 0.15. After a Google attempt, the Facebook wait reports from 0.5
						// towards 1.
						progressListener((float)(methodNumber + ((DateTime.Now - startAt).TotalSeconds / timeGiven.TotalSeconds)) / numMethods);
					}
					yield return null;
				}

				if(triedAuth == false)
				{
					Logger.WarnCh("social", "Google Play login timed out");
				}
				methodNumber++;
			}
		}

		// Init starts even when Facebook login is not enabled, so the SDK is ready for a later
		// InGameFacebookLogin.
		FacebookInit();
		if(tryFacebook == true)
		{
			Logger.InfoCh("social", "FB.Login attempt FB.IsLoggedIn=" + FB.IsLoggedIn);

			// This one deadline covers both the init wait and the permission check below, so
			// together they get a single timeGiven.
			DateTime initTimeoutAt = DateTime.Now + timeGiven;
			while(isFacebookIniting == true && DateTime.Now < initTimeoutAt)
			{
				yield return null;
			}

			// Three outcomes: init finished, init still pending at the deadline, or init never
			// started. Only the first goes on to login.
			if(wasFacebookInit == true)
			{
				string fbPermissions = FB_PERMISSIONS;
				// Starts false, so a logged-out user goes straight to the login prompt. A
				// logged-in user counts as fully granted unless the permission check below finds
				// otherwise.
				bool allPermissionsGranted = false;

				if(FB.IsLoggedIn == true)
				{
					allPermissionsGranted = true;

					if(String.IsNullOrEmpty(fbPermissions) == false)
					{
						bool checkingPermissions = true;

						//FB.API to determine permissions
						FB.API("me/permissions", HttpMethod.GET, result =>
						{
							// Cleared first, so every return path below ends the wait loop.
							checkingPermissions = false;

							if(result == null)
							{
								Logger.WarnCh("social", "Permission result - all is null");
								return;
							}
							
							if(string.IsNullOrEmpty(result.Error) == false)
							{
								Logger.InfoCh("social", "Error getting permissions " + result.Error); //like no permissions
								return;
							}
							
							IDictionary<string, object> resultDict = null;
							try
							{
								resultDict = result.ResultDictionary;
							}
							catch(Exception e)
							{
								Logger.WarnCh("social", "Failed to parse FB permissions json " + e + " for " + result.RawResult);
								return;
							}
							
							if(resultDict != null && resultDict.ContainsKey("data"))
							{
								// From here the response must show every configured permission as
								// granted. Each granted entry is removed from the required list,
								// and a required one with any other status ends the check with
								// false. Example: required a,b with both granted empties the list
								// and gives true; b declined gives false and forces the login
								// prompt.
								allPermissionsGranted = false;

								// Split keeps spaces and empty pieces, so a required name matches
								// only if it is written exactly as Facebook returns it, between
								// bare commas.
								string[] permissionsArray = fbPermissions.Split(",".ToCharArray());
								List<string> permissions = new List<string>();
								permissions.AddRange(permissionsArray);

								IList resultList = resultDict["data"] as IList;
								if(resultList != null)
								{
									foreach(var i in resultList)
									{
										IDictionary resultData = i as IDictionary;
										// Entries lacking either key, and permissions not in the
										// configured list, are ignored.
										if(resultData.Contains("permission") && resultData.Contains("status"))
										{
											string permission = resultData["permission"] as string;
											string status = resultData["status"] as string;

											int index = permissions.IndexOf(permission);
											if(index >= 0)
											{
												if(status == "granted")
												{
													//Remove entry if granted
													permissions.RemoveAt(index);
												}
												else
												{
													//Do login for declined permission
													allPermissionsGranted = false;
													// The remaining entries go unchecked; false already
													// forces the login prompt.
													return;
												}
											}
										}
									}
									//No we check if we have cleared all the required permissions
									allPermissionsGranted = permissions.Count<=0;
								}
							}
						}, null);

						// Waits for the callback or the shared deadline. On timeout
						// allPermissionsGranted is still true, so login is skipped.
						while(checkingPermissions == true && DateTime.Now < initTimeoutAt)
						{
							yield return null;
						}
					}
				}

				// Login prompt for a user who is logged out or lacks a required permission. The
				// callback sets FacebookStatus from FB.IsLoggedIn, whatever res.Error holds.
				if(!allPermissionsGranted)
				{
					bool awaitingAuth = true;

					if(taskListener != null)
					{
						taskListener(Lang.Tran("loading-facebook", "Connecting to Facebook"));
					}

					// GetFBPermissions drops empty entries, unlike the plain Split used in the
					// check above.
					IEnumerable<string> permissions = WolfSocial.GetFBPermissions(fbPermissions);
					FB.LogInWithReadPermissions(permissions, res =>
					{
						UnityEngine.Debug.Log("Response error=" + res.Error);
						if(FB.IsLoggedIn == true)
						{
							Logger.InfoCh("social", "FB.Login result IsLoggedIn=" + FB.IsLoggedIn + " UserId=" + AccessToken.CurrentAccessToken.UserId);
							DeviceSettings.FacebookStatus = DeviceSettings.SocialStatus.LoginEnabled;
						}
						else
						{
							Logger.InfoCh("social", "FB.Login result IsLoggedIn=" + FB.IsLoggedIn);
							DeviceSettings.FacebookStatus = DeviceSettings.SocialStatus.LoginDisabled;
						}
						awaitingAuth = false;
					});

					DateTime startAt = DateTime.Now;
					DateTime timeoutAt = startAt + timeGiven;
					// Same per-frame wait as the Google step; a late callback still updates
					// FacebookStatus after this loop has given up.
					while(awaitingAuth == true && DateTime.Now < timeoutAt)
					{
						if(progressListener != null)
						{
							progressListener((float)(methodNumber + ((DateTime.Now - startAt).TotalSeconds / timeGiven.TotalSeconds)) / numMethods);
						}
						yield return null;
					}

					if(awaitingAuth == true)
					{
						Logger.WarnCh("social", "Facebook login timed out");
					}
				}
				else
				{
					Logger.InfoCh("social", "Facebook user already logged in");
				}
			}
			else if(isFacebookIniting == true)
			{
				Logger.WarnCh("social", "Facebook init timed out");
			}
			else
			{
				Logger.WarnCh("social", "Facebook was not inited");
			}

			// Counted whatever the Facebook outcome, after the last progress report.
			methodNumber++;
		}

		Logger.InfoCh("social", "StartupTask end");
	}

	/// <summary>
	/// Splits on commas only, without trimming, and keeps each non-empty piece in order; null input
	/// gives an empty list. Example: "a,,b" yields a and b.
	/// </summary>
	public static List<string> GetFBPermissions(string permissionsString)
	{
		List<string> permissions = new List<string>();
		if(permissionsString != null)
		{
			string[] permissionArr = permissionsString.Split(",".ToCharArray());
			if(permissionArr != null)
			{
				for(int i = 0; i < permissionArr.Length; i++)
				{
					if(permissionArr[i] != null && !string.IsNullOrEmpty(permissionArr[i]))
					{
						permissions.Add(permissionArr[i]);
					}
				}
			}
		}
		return permissions;
	}
	
	/// <summary>Logging in with cinta will allow us to be simultaneously logged in to Google and Facebook</summary>
	private static bool HaveCinta()
	{
		// True when the cinta environment preference holds any non-empty string; the empty default
		// means false.
		return !string.IsNullOrEmpty(EnvironmentPrefs.GetString("cinta", string.Empty));
	}
	#endregion
	#region Login

	/// <summary>
	/// If Play Games is authenticated and GetGooglePlayId returns an id, it only raises the status
	/// to LoginEnabled and calls onDone. Otherwise it authenticates: success sets LoginEnabled and
	/// restarts, and failure resets the status to Unknown. Unknown makes GetGooglePlayId return
	/// null, yet StartupTask will still try Google again.
	/// </summary>
	public static void InGameGoogleLogin(Action onDone = null)
	{
		Logger.InfoCh("social", "WolfSocial.InGameGoogleLogin already authenticated=" + GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated);
		if(GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated == true && string.IsNullOrEmpty(WolfSocial.GetGooglePlayId()) == false)
		{
			if(DeviceSettings.GooglePlayStatus != DeviceSettings.SocialStatus.LoginEnabled)
			{
				DeviceSettings.GooglePlayStatus = DeviceSettings.SocialStatus.LoginEnabled;
				// Restarts only when the status actually changed; onDone still runs afterwards.
				App.Instance.Restart();
			}

			if(onDone != null)
			{
				onDone();
			}
		}
		else
		{
			GooglePlayGames.PlayGamesPlatform.Instance.Authenticate(authenticated =>
			{
				if(DeviceSettings.DevLogin == true)
				{
					Logger.WarnCh("social", "WolfSocial.InGameGoogleLogin attempted as a DevLogin. This will probably not work because DevLogins bypass the google play authentication.");
				}

				Logger.InfoCh("social", "WolfSocial.InGameGoogleLogin.Authenticate -> " + authenticated);
				if(authenticated == true)
				{
					DeviceSettings.GooglePlayStatus = DeviceSettings.SocialStatus.LoginEnabled;
					App.Instance.Restart();
				}
				else
				{
					DeviceSettings.GooglePlayStatus = DeviceSettings.SocialStatus.Unknown;
				}
				
				if(onDone != null)
				{
					onDone();
				}
			});
		}
	}

	/// <summary>
	/// Marks Google disabled and, if Google Play was the recorded login method, resets it to
	/// UNKNOWN before restarting, so StartupTask skips Google on the next start.
	/// </summary>
	public static void HasLoggedOutOfGoogleExternally()
	{
		DeviceSettings.GooglePlayStatus = DeviceSettings.SocialStatus.LoginDisabled;
		if(DeviceSettings.AuthLoginBy == com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY)
		{
			DeviceSettings.AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
		}

		App.Instance.Restart();
	}

	public static void InGameGoogleLogout()
	{
		// Unlike the external case, the restart happens only when Play Games is still signed in,
		// after SignOut. The status changes are written either way.
		Logger.InfoCh("social", "WolfSocial.InGameGoogleLogout already authenticated=" + GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated);
		DeviceSettings.GooglePlayStatus = DeviceSettings.SocialStatus.LoginDisabled;
		if(DeviceSettings.AuthLoginBy == com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY)
		{
			DeviceSettings.AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
		}
		if(GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated)
		{
			GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
			App.Instance.Restart();
		}
	}

	/// <summary>
	/// Same flow as InGameGoogleLogin, but for Unity's Social local user and GameCenterStatus.
	/// </summary>
	public static void InGameGameCenterLogin(Action onDone = null)
	{
		Logger.InfoCh("social", "WolfSocial.InGameGameCenterLogin already authenticated=" + Social.localUser.authenticated);
		if(Social.localUser.authenticated == true && string.IsNullOrEmpty(WolfSocial.GetGameCenterId()) == false)
		{
			if(DeviceSettings.GameCenterStatus != DeviceSettings.SocialStatus.LoginEnabled)
			{
				DeviceSettings.GameCenterStatus = DeviceSettings.SocialStatus.LoginEnabled;
				App.Instance.Restart();
			}

			if(onDone != null)
			{
				onDone();
			}
		}
		else
		{
			Social.localUser.Authenticate(authenticated =>
			{
				Logger.InfoCh("social", "Social.localUser.Authenticate -> " + authenticated);
				if(authenticated)
				{
					DeviceSettings.GameCenterStatus = DeviceSettings.SocialStatus.LoginEnabled;
					App.Instance.Restart();
				}
				else
				{
					DeviceSettings.GameCenterStatus = DeviceSettings.SocialStatus.Unknown;
				}

				if(onDone != null)
				{
					onDone();
				}
			});
		}
	}

	public static void InGameGameCenterLogout()
	{
		// No platform sign-out is called here; only the settings change, and the app restarts only
		// when the local user is authenticated.
		Logger.InfoCh("social", "WolfSocial.InGameGameCenterLogout already authenticated=" + Social.localUser.authenticated);
		DeviceSettings.GameCenterStatus = DeviceSettings.SocialStatus.LoginDisabled;
		if(DeviceSettings.AuthLoginBy == com.torvinex.rpc.userservice.LoginBy.GAME_CENTER)
		{
			DeviceSettings.AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
		}
		if(Social.localUser.authenticated)
		{
			App.Instance.Restart();
		}
	}

	/// <summary>
	/// Same shape as the other in-game logins, but a failed Facebook login sets LoginDisabled
	/// rather than Unknown. A success is also tracked as a social.link analytics event before the
	/// restart.
	/// </summary>
	public static void InGameFacebookLogin(Action onDone = null)
	{
		if(FB.IsLoggedIn == true && string.IsNullOrEmpty(AccessToken.CurrentAccessToken.UserId) == false)
		{
			if(DeviceSettings.FacebookStatus != DeviceSettings.SocialStatus.LoginEnabled)
			{
				DeviceSettings.FacebookStatus = DeviceSettings.SocialStatus.LoginEnabled;
				App.Instance.Restart();
			}

			if(onDone != null)
			{
				onDone();
			}
		}
		else
		{
			IEnumerable<string> permissions = WolfSocial.GetFBPermissions(WolfSocial.FB_PERMISSIONS);
			FB.LogInWithReadPermissions(permissions, res =>
			{
				UnityEngine.Debug.Log("Response error=" + res.Error);
				if(FB.IsLoggedIn == true)
				{
					Analytics.TrackEvent("social.link", null);
					DeviceSettings.FacebookStatus = DeviceSettings.SocialStatus.LoginEnabled;
					App.Instance.Restart();
				}
				else
				{
					DeviceSettings.FacebookStatus = DeviceSettings.SocialStatus.LoginDisabled;
				}
				
				if(onDone != null)
				{
					onDone();
				}
			});
		}
	}

	/// <summary>
	/// The status becomes LoginDisabled even when no user was logged in, which makes StartupTask
	/// skip the Facebook login from then on.
	/// </summary>
	public static void InGameFacebookLogout()
	{
		if(FB.IsLoggedIn == true)
		{
			FB.LogOut();
		}
		DeviceSettings.FacebookStatus = DeviceSettings.SocialStatus.LoginDisabled;
	}
	#endregion
	#region Achievements

	/// <summary>
	/// Null templates are ignored. The Google Play id is resolved through ConfigUtils and reported
	/// at 100 percent without first loading the achievement list.
	/// </summary>
	public static void AwardAchievement(QuestTemplate template)
	{
		if(template == null)
			return;

		AwardSocialAchievementBlindly(GooglePlayGames.PlayGamesPlatform.Instance, ConfigUtils.Resolve(template.googlePlayId), template.id);
	}

	/// <summary>Increments an achievement counter by 1 (wrapper for the ISocialPlatform API)
	/// <para>The achievement wont be awarded if it is already 100% complete locally</para></summary>
	private static void AwardSocialAchievement(ISocialPlatform api, string apiAchievementId, string templateId)
	{
		// Loads every achievement description and reports 100 only for the one whose id matches;
		// if none matches, it logs a warning instead.
		if(api.localUser.authenticated == true && !string.IsNullOrEmpty(apiAchievementId))
		{
			api.LoadAchievementDescriptions(achievements =>
			{
				foreach(IAchievementDescription desc in achievements)
				{
					if(desc.id == apiAchievementId)
					{
						Logger.InfoCh("social", "Achievement " + apiAchievementId + " " + templateId + " awarding");
						api.ReportProgress(apiAchievementId, 100,
							delegate(bool success) { Logger.InfoCh("social", "Achievement " + apiAchievementId + " " + templateId + " incremented: " + success); });
						return;
					}
				}

				Logger.WarnCh("social", "Achievement " + templateId + " " + apiAchievementId + " not found");
			});
		}
	}

	private static void AwardSocialAchievementBlindly(ISocialPlatform api, string apiAchievementId, string templateId)
	{
		// Reports 100 percent at once whenever the user is authenticated and the id is non-empty;
		// the platform's success flag is only logged.
		if(api.localUser.authenticated == true && !string.IsNullOrEmpty(apiAchievementId))
		{
			Logger.InfoCh("social", "Achievement " + apiAchievementId + " " + templateId + " awarding");
			api.ReportProgress(apiAchievementId, 100,
			                   delegate(bool success) { Logger.InfoCh("social", "Achievement " + apiAchievementId + " " + templateId + " incremented: " + success); });
		}
	}
	#endregion
}
