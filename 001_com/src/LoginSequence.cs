/*
 * Runs the login flow as Unity coroutines. LoginTask shows a transition screen and waits for a
 * startup permissions check. It then starts CommsLoginTask and AssetLoginTask side by side on the
 * session and polls their completion flags until both are set. CommsLoginTask connects,
 * authenticates and syncs, applies or downloads config, fills the profile and stores any active
 * attack. AssetLoginTask preloads assets and prefabs into the resource pool. Once both finish,
 * LoginTask may block on a terms dialog, enters either the restored battle or the home scene, and
 * starts post-login work.
 */
using com.torvinex.wolf.commands;
using System;
using System.Collections;
using Wolf;

public class LoginSequence
{
    /// <summary>
    /// Copied into the SyncCommand before it executes, so it travels with the sync request.
    /// </summary>
    public int OverrideTutorialGroup;
    /// <summary>
    /// Chooses the analytics record name ("login-first" or "login") and, when true, also sends the
    /// boot-time event at the end of LoginTask.
    /// </summary>
    public bool IsFirstAppLoad;

    /// <summary>
    /// Set by CommsLoginTask and AssetLoginTask, and polled by LoginTask. Nothing here resets these
    /// flags.
    /// </summary>
    private bool commsLoginFinished;
    private bool assetLoginFinished;
    /// <summary>
    /// Set by the permissions callback whether or not the check succeeded.
    /// </summary>
    private bool permissionsCheckFinished;
    /// <summary>
    /// Filled from the sync response. It is restored only when it is non-null and the
    /// "restoreOngoingBattle" flag is on.
    /// </summary>
    private PlayerToAttackTO activeAttack;
    /// <summary>
    /// Used to measure the whole login in seconds for the boot-time event.
    /// </summary>
    private DateTime startTime;
    
    /// <summary>
    /// Besides holding the transition lock, its being non-null blocks a second LoginTask run,
    /// because nothing sets it back to null.
    /// </summary>
    private Transition.Lock transition;

    /// <summary>
    /// Set by the one-shot listener when the terms dialog is accepted; LoginTask polls it.
    /// </summary>
    private bool termsAndConditionsAccepted;

    public IEnumerator LoginTask(Session session, string environment)
    {
        // A second call on the same instance logs an error and stops, leaving the first run
        // undisturbed.
        if (transition != null)
        {
            UnityEngine.Debug.LogError("Why are you logging in twice?");
            yield break;
        }

        startTime = DateTime.UtcNow;
        Logger.InfoCh("config", "LoginSequence using environment ", environment);
        EnvironmentPrefs.environment = environment;

        //technically doesn't matter what policy we use here, but change it if you like.
        //(if you want to flip back to plugging in when using comms mocks, you need to change this value)
        DeviceSettings.MockedComms = false;

        // The matching EndAnalyticRecord uses the same name expression, so IsFirstAppLoad must not
        // change during login.
        LoadTimeTracker.StartAnalyticRecord(IsFirstAppLoad ? "login-first" : "login");
        transition = Transition.Show(TransitionType.Wolf);
        Transition.SetText(string.Empty);
        Transition.SetProgress(0.0f);
        WolfDevice.UpdateUsingConfig();

        permissionsCheckFinished = false;
        PermissionsChecker permissionsChecker = new PermissionsChecker();
        // The success argument is ignored; login continues whatever the permissions outcome.
        permissionsChecker.DoStartupPermissionsCheck((success) => 
        {
            permissionsCheckFinished = true;
        });
        while (!permissionsCheckFinished)
        {
            yield return null;
        }
        // Disposed only after its callback has fired.
        permissionsChecker.Dispose();

        // Sets the cache size cap before the bundle cache check and the login bundle load.
        UnityEngine.Caching.maximumAvailableDiskSpace = 805306368L; //768 MB
        BundleLoader.ClearBundleCacheIfRequired();

        ResourceLoader.Instance.Bundles.StartLoginLoadSequence();

        // Both tasks run as separate coroutines, so their steps interleave frame by frame, and
        // either may finish first.
        session.StartCoroutine(CommsLoginTask(session));
        session.StartCoroutine(AssetLoginTask(session));

        while (!assetLoginFinished || !commsLoginFinished)
        {
            yield return null;
        }

        // Comms adds 0.5 in total and assets add 0.3, so the bar reaches about 0.8 from zero
        // before this jumps it to 0.95.
        Transition.SetProgress(0.95f);
        BattleInactivePredicate.SetFakeBattleTime();

        bool restoreAttack = activeAttack != null && FeatureFlags.CheckFlag("restoreOngoingBattle", false);

        Transition.SetText(restoreAttack ? Lang.Tran("loading-previous-attack", "Returning to battle...") : Lang.Tran("loading-world", "Loading homeworld..."));
        // Yields a frame so the new text can be drawn before the lock is released.
        yield return null;

        transition.Release();

        // Shown at most once per device. The one-shot listener is registered before the dialog
        // fires, so acceptance cannot be missed.
        if(!DeviceSettings.HasShowGdprScreen && Config.Shared.globals.showGdprDialog)
        {
            session.UiEvents.AddOneShotListener<OnAcceptedTermAndConditions>(TermsAndConditionsAccepted);
            session.UiEvents.Fire(new OnShowDialog(Config.Shared.uiConfig.gdprDialog));
            while (!termsAndConditionsAccepted)
            {
                yield return null;
            }
            // Saved only after acceptance, so quitting mid-dialog shows it again next time.
            DeviceSettings.HasShowGdprScreen = true;
        }

        if (restoreAttack)
        {
            // Rebuilds the battle world from the attack the sync returned.
            var world = comms.FindPlayerToAttackPvPCommand.RestorePreviousFindPlayerToAttack(activeAttack);
            yield return session.Scenes.GoToWorld(world);
        }
        else
        {
            yield return session.Scenes.GoToHomeOrLastAttack();
        }

        ResourceLoader.Instance.Bundles.LoadAutoDownloadBundles();
        LoadTimeTracker.EndAnalyticRecord(IsFirstAppLoad ? "login-first" : "login");
        if (IsFirstAppLoad)
        {
            // For example, a login started 12.5 seconds ago gives "12.5". ToString uses the
            // current culture's number format.
            var parameters = new System.Collections.Generic.Dictionary<string, string>()
            {
                {"prf_timing", (DateTime.UtcNow - startTime).TotalSeconds.ToString()}
            };
            Analytics.AddDeviceParams(parameters);
            Analytics.TrackEvent("performance.track.boottime", parameters);
        }
        App.Instance.ProcessStartParams();
        
        session.VideoAds.Initialise();
        session.DeepLinking.Process();
        
        // These config preloads run in the background; LoginTask does not wait for them.
        session.StartCoroutine(Config.LiveHandle.PreloadLiveConfig());
        session.StartCoroutine(Config.GameHandle.PreloadGameConfig());
        TimedThemeUtils.SaveCurrentTimedThemes();
    }

    void TermsAndConditionsAccepted(OnAcceptedTermAndConditions msg)
    {
        termsAndConditionsAccepted = true;
    }

    private IEnumerator CommsLoginTask(Session session)
    {
        // The new profile and event scores are attached to the session before any network work and
        // are filled from the sync later.
        UserProfile profile = new UserProfile();
        session.Profile = profile;
        
        EventScores eventScores = new EventScores();
        session.EventScores = eventScores;

        var net = session.Network;
        net.Purge();
        net.GoOnline();
        WolfSocial.Initialise();
        // Social startup messages go to the transition text, and its progress is discarded.
        yield return session.StartCoroutine(WolfSocial.StartupTask((text) => Transition.SetText(text), (progress) => {}));
        Transition.SetText(Lang.Tran("loading-connect", "Connecting..."));        
        // Only the Connecting state is waited out. Any other status, including a failed one, moves
        // on to Auth.
        while (net.Status == comms.WolfNetwork.WolfNetworkStatus.Connecting)
        {
            yield return null;
        }
        net.Auth();
        Transition.AddProgress(0.1f);
        Transition.SetText(Lang.Tran("loading-auth", "Authenticating..."));
        while (net.Status == comms.WolfNetwork.WolfNetworkStatus.Authenticating)
        {
            yield return null;
        }
        Transition.AddProgress(0.1f);
        Transition.SetText(Lang.Tran("loading-sync", "Syncing..."));
        var syncResult = new WolfServiceResult();
        var cmd = new comms.SyncCommand();
        cmd.overrideTutorialGroup = this.OverrideTutorialGroup;
        // The sync command writes its response into syncResult, which is checked below.
        yield return session.StartCoroutine(cmd.Execute(syncResult));

        float startCmsLoadTime = UnityEngine.Time.time;

        // The success path needs a response, a respSync and a player all present.
        if (syncResult.Response != null && syncResult.Response.respSync != null && syncResult.Response.respSync.player != null)
        {
            Transition.AddProgress(0.1f);
            bool gameConfigReady = false;
            bool langConfigReady = false;

            RespSync sync = syncResult.Response.respSync;

            // The config block runs if any game or lang config field is present, whether inline
            // data or a version string.
            if (sync.langConfig != null || sync.gameConfig != null || sync.langConfigBytes != null || sync.gameConfigBytes != null || sync.gameConfigVersion != null || sync.langConfigVersion != null)
            {
                Transition.SetText(Lang.Tran("loading-config", "Gathering ancient powers"));
                yield return null;

                // For each config: inline data is applied and ready at once. Otherwise a version
                // string starts a CMS download that marks it ready in its callback. Otherwise
                // nothing is needed. Example: null data and bytes with version "v2" take the
                // download path.
                if (sync.gameConfig != null || sync.gameConfigBytes != null)
                {
                    Config.GameHandle.TrySetAndSaveEither(sync.gameConfig, sync.gameConfigBytes);
                    gameConfigReady = true;
                }
                else if(!string.IsNullOrEmpty(sync.gameConfigVersion))
                {
                    session.cmsDownloader.RequestCMSUpdate(Config.GameHandle, sync.gameConfigVersion, sync.gameConfigPriorMD5, sync.gameConfigMD5, () => gameConfigReady = true, true);
                }
                else
                {
                    gameConfigReady = true;
                }

                if (sync.langConfig != null || sync.langConfigBytes != null)
                {
                    Config.LangHandle.TrySetAndSaveEither(sync.langConfig, sync.langConfigBytes);
                    langConfigReady = true;
                }
                else if(!string.IsNullOrEmpty(sync.langConfigVersion))
                {
                    session.cmsDownloader.RequestCMSUpdate(Config.LangHandle, sync.langConfigVersion, sync.langConfigPriorMD5, sync.langConfigMD5, () => langConfigReady = true, true);
                }
                else
                {
                    langConfigReady = true;
                }

                // Waits with no timeout until both configs are ready, since later steps read
                // config.
                while (!gameConfigReady || !langConfigReady)
                {
                    yield return null;
                }

                yield return null;
            }

            // News config follows the same three cases, but nothing waits on it and its download
            // has no callback.
            if (sync.newsConfig != null || sync.newsConfigBytes != null)
            {
                Config.NewsHandle.TrySetAndSaveEither(sync.newsConfig, sync.newsConfigBytes);
            }
            else if (!string.IsNullOrEmpty(sync.newsConfigVersion))
            {
                session.cmsDownloader.RequestCMSUpdate(Config.NewsHandle, sync.newsConfigVersion, sync.newsConfigPriorMD5, sync.newsConfigMD5, null);
            }


            Transition.AddProgress(0.1f);
            Transition.SetText(Lang.Tran("loading-postsync", "Unleashing ancient powers"));
            yield return null;

            // Runs again so device settings reflect any config just applied.
            WolfDevice.UpdateUsingConfig();

            Logger.InfoCh("comms", "Sync profile", sync.player.villageLayout.entities.Length, sync.player.profile.name, sync.player.profile.nameId);
            profile.PopulateFromSync(sync);
            DeviceSettings.RegistrationTimestamp = sync.player.profile.registrationTimestamp;
            eventScores.PopulateFromTO(sync.eventScore);
            WolfIAP.Initialise();
            DailyCampaignUtils.UpdateDailyPlayTime();
            TavernCollectDialog.FacebookReminderShown = false;
            Logger.InfoCh("comms", "Player clide: ", profile.Clide);

            Analytics.StartSession();
            AppCrashDetection.FlushAnalyticReport();

            // Post-login bundles are awaited before the profile-dependent steps below.
            yield return ResourceLoader.Instance.Bundles.LoadRequiredPostLoginBundles();

            // Read by LoginTask after both tasks finish, to decide whether to restore the battle.
            activeAttack = sync.activeAttack;

            // This runs after PopulateFromSync, so the world entities already exist.
            profile.World.Entities.SyncValidatedBuildings();
            // Pre-sync live notifications are flushed before historic and missed ones are added.
            session.Notifications.FlushPreSyncLiveNotifications();
            session.Notifications.Add(sync.historicNotifications, NotificationPeriod.Historic);
            session.Notifications.Add(sync.missedNotifications, NotificationPeriod.AtSync);
            session.Reminders.Invalidate();
            Poller.Create(session);

            PluginListener.Instance.RegisterForPush();

            if (sync.player.profile.debug)
            {
                WolfLogging.StartConsole();
            }

            // Friends load in the background, and UpdateFBFriendsOnServer receives the list.
            session.StartCoroutine(WolfSocial.LoadFacebookFriends(UpdateFBFriendsOnServer));

            Analytics.AdjustInitialise();
            Analytics.AdjustTrackEvent("launch");
            Analytics.AdjustTrackEvent("loggedin");
            Analytics.TrackFBEvent("fb_mobile_activate_app");

            Transition.AddProgress(0.1f);
            yield return null;

            // Expired entries are removed against server time, not device time.
            Session.Instance.Profile.Griffins.RemoveExpired(ServerTime.NowMs);
            if (sync.hasMoreRewards)
            {
                comms.FetchRewardsCommand.CreateAndEnqueue(profile);
            }

            // Set only on this success path. The failure branches below show an offline dialog or
            // raise an error incident and end without setting it.
            commsLoginFinished = true;
        }
        else if (syncResult.Response == null)
        {
            OfflineUtils.ShowOfflineDialog();
            yield break;
        }
        else if(syncResult.Response.status != RespStatus.OK)
        {
            App.Instance.Errors.Throw(new WolfErrorIncident(WolfServerError.CLIENT_ERROR_INVALID_RESPONSE, null, "Sync.status was not ok: " + syncResult.Response.status));
            yield break;
        }
        else if (syncResult.Response.respSync == null || syncResult.Response.respSync.player == null)
        {
            App.Instance.Errors.Throw(new WolfErrorIncident(WolfServerError.CLIENT_ERROR_INVALID_RESPONSE, null, "Sync had null values."));
            yield break;
        }
        else
        {
            OfflineUtils.ShowOfflineDialog();
            yield break;
        }
    }

    /// <summary>
    /// Pushes the player's friend list to the server when the stored friends are empty or stale. It
    /// does nothing unless config, friend config, session and server time all exist.
    /// </summary>
    public static void UpdateFBFriendsOnServer(System.Collections.Generic.List<WolfSocial.FBFriendData> friendData)
    {
        if (Config.Shared != null &&
            Config.Globals != null &&
            Config.Globals.friendConfig != null &&
            Session.Instance != null &&
            !ReferenceEquals(ServerTime.Instance, null))
        {
            var needsFriendUpdate = false;

            var profile = Session.Instance.Profile;
            if (profile != null && profile.Friends != null && profile.Friends.friendsTO != null)
            {
                var currentTimeMs = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

                var friendsTO = profile.Friends.friendsTO;

                // An empty stored list always triggers an update, even when friendData is null or
                // empty, which sends an empty ID list.
                if (friendsTO.friends == null || friendsTO.friends.Length <= 0)
                {
                    friendsTO.lastRefreshTime = currentTimeMs;
                    needsFriendUpdate = true;
                }
                else if (friendData != null &&
                    friendData.Count > 0 &&
                    ((currentTimeMs - friendsTO.lastRefreshTime) > Config.Globals.friendConfig.updateFriendsRefreshInterval))
                {
                    // The refresh time is stamped before the server call, so a failed call still
                    // waits a full interval.
                    friendsTO.lastRefreshTime = currentTimeMs;
                    needsFriendUpdate = true;
                }
            }

            if (needsFriendUpdate)
            {
	            Logger.InfoCh("social", "WolfSocial.UpdateFBFriendsOnServer going to update");
                var fbIDToFriendData = new System.Collections.Generic.Dictionary<string, WolfSocial.FBFriendData>();
                var friendIDList = new System.Collections.Generic.List<string>();
                if (friendData != null)
                {
                    foreach (var fd in friendData)
                    {
                        // Dictionary.Add throws if friendData holds the same ID twice.
                        fbIDToFriendData.Add(fd.ID, fd);
                        friendIDList.Add(fd.ID);
                    }
                }

	            // The server maps Facebook IDs to clides. Only the returned matches are sent in
	            // the friend update.
	            GetClidesByFacebookIdCommand.Send(friendIDList, (fbClideTos) => 
	            {
                    if (fbClideTos != null)
                    {
                        Logger.InfoCh("social", "WolfSocial.UpdateFBFriendsOnServer GetClidesByFacebookIdCommand received " 
                            + fbClideTos.Length + " friends");
                        var reqFriends = new System.Collections.Generic.List<FacebookFriendTO>();
                        foreach (var fbClideTo in fbClideTos)
                        {
                            var reqFriend = new FacebookFriendTO();
                            reqFriend.clide = fbClideTo.clide;
                            reqFriend.facebookId = fbClideTo.facebookId;
                            // The name stays empty unless the returned ID is in the local friend
                            // data.
                            reqFriend.facebookName = string.Empty;

                            if (fbIDToFriendData.ContainsKey(fbClideTo.facebookId))
			                {
                                reqFriend.facebookName = fbIDToFriendData[fbClideTo.facebookId].Name;
                            }

                            reqFriends.Add(reqFriend);
                        }
                        comms.ReqUpdateFriendsCommand.Send(reqFriends.ToArray(), (bool success, com.torvinex.wolf.model.FriendsCollectionTO friendCollection) => {
                            Logger.InfoCh("social", "WolfSocial.UpdateFBFriendsOnServer ReqUpdateFriendsCommand complete - result = " + success);
                            if (success)
                            {
                                // The current profile's friends are replaced only on success.
                                UserProfile.Current.Friends.Update(friendCollection);
                            }
                        });
                    }
                    else
                    {
	                    Logger.InfoCh("social", "WolfSocial.UpdateFBFriendsOnServer GetClidesByFacebookIdCommand received no friends"); 
                    }
                });
            }
        }
    }

    /// <summary>
    /// Preloads assets one at a time, yielding a frame between loads so the work spreads across
    /// frames.
    /// </summary>
    private IEnumerator AssetLoginTask(Session session)
    {
		// Wait a bit before starting the asset loading, just to spread out the CPU load a bit.
		yield return new UnityEngine.WaitForSeconds(0.2f);

        var globals = Config.SharedBaked;
        // Without baked globals it finishes at once. That skips fonts, prefabs and sound init and
        // both of its progress additions.
        if (globals == null || globals.globals == null)
        {
            assetLoginFinished = true;
            yield break;
        }
        foreach (var asset in globals.globals.preloadAssets)
        {
            Preload(asset);
            yield return null;
        }

        yield return null;
        foreach (var building in Config.SharedBaked.globals.preloadBuildings)
        {
            if (building != null)
            {
                Preload(building.prefab);
                yield return null;
                // All sprites of one building load in the same frame.
                foreach (var sprite in building.sprites)
                {
                    Preload(sprite);
                }
                yield return null;
            }
        }

        if (Config.SharedBaked.villagerConfig != null && Config.SharedBaked.villagerConfig.basicVillager != null)
        {
            Preload(Config.SharedBaked.villagerConfig.basicVillager.prefab);
            yield return null;
        }

        RootUI.Instance.PreloadFonts();
        Transition.AddProgress(0.1f);
        yield return null;

        // Each prefab is retained in the pool under a fixed key so it stays loaded for later
        // scenes.
        ResourceLoader.Instance.Pool.Retain("preload_canvas", WorldView.LoadHomeCanvasPrefab());
        yield return null;

        ResourceLoader.Instance.Pool.Retain("preload_tileworld", WorldView.LoadTileWorldPrefab());
        yield return null;

        ResourceLoader.Instance.Pool.Retain("preload_canvadHud", CanvasHud.LoadPrefab());
        yield return null;

        ResourceLoader.Instance.Pool.Retain("preload_sidebar", SideBar.LoadBakedPrefab());
        yield return null;

        Sound.EnsureInitialized();
         
        Transition.AddProgress(0.2f);
        // Set last, after sound init, so LoginTask continues only once everything above is done.
        assetLoginFinished = true;
    }

    /// <summary>
    /// Skips null assets. A load that yields no object (Unity's bool test on Object) is not
    /// retained. Loaded ones are kept under "preload_" plus the asset id.
    /// </summary>
    private void Preload(com.torvinex.wolf.config.UnityAsset asset)
    {
        if (asset == null)
        {
            return;
        }

        var loadedAsset = ResourceLoader.Instance.Load(asset);
        if (loadedAsset)
        {
            ResourceLoader.Instance.Pool.Retain("preload_" + asset.id, loadedAsset);
        }
    }
}
