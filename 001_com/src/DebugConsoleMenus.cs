/*
 * Registers the developer console's menu entries. Each entry is an anonymous action that JBConsole
 * runs when the user picks it, and nothing is registered at all when no console exists. Most
 * actions flip a DeviceSettings flag, call a singleton such as Session.Instance,
 * ResourceLoader.Instance or App.Instance, or write current state to Logger channels. Two private
 * helpers back the memory-fill entries and the replay export. The replay is built from the primary
 * TileWorld only after its battle has finished. Feature flags are read at two points: the Play Ad
 * entry is added only if the videoAds flag is on when registration runs, while the other flag
 * checks happen when an action is picked.
 */
using comms;
using JsonFx.Json;
using SolraRo;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Wolf;

/// <summary>
/// Stateless holder for the console menu setup; every entry is added through RegisterMenus, which
/// also calls the private replay registration at its end.
/// </summary>
public static class DebugConsoleMenus
{
	public static void RegisterMenus()
	{
		// Without a console instance there is nowhere to attach menus, so registration is skipped
		// entirely and no entry from this class exists.
		if (!JBConsole.Exists)
		{
			return;
		}
		JBConsole.AddMenu("dev/Test Logstash", delegate
		{
			// Hides the console first, then sends one test record to the Logstash logger; the null
			// is passed through as a second log argument.
			JBConsole.instance.Visible = false;
			LogstashLogger.Instance.Log(new object[]
			{
				"Testing logstash - blah blah blah",
				null
			});
		});
		JBConsole.AddMenu("Logout", delegate
		{
			// The Exists check runs again here because the delegate executes later, when the menu
			// is picked, not at registration time.
			if (JBConsole.Exists)
			{
				JBConsole.instance.Visible = false;
			}
			// The dev-login flag and the emptied live config are both set before Restart, so the
			// restarted app starts from them.
			DeviceSettings.DevLogin = true;
            Config.LiveHandle.Set(new com.torvinex.wolf.liveconfig.LiveConfig(), null);
			App.Instance.Restart();
        });
		JBConsole.AddMenu("Info", delegate
		{
            // Dumps the full environment config table as pretty-printed JSON, then the default,
            // preferred and selected-group environment values on the config channel.
            Logger.Info("EnvConfigs: " + JsonWriter.Serialize(AppConfig.envConfigs, new JsonWriterSettings
            {
                PrettyPrint = true
            }));
			Logger.InfoCh("config", new object[]
			{
				"Env Properties. Default env:",
				"rivalkingdoms",
				"Env Pref Env:",
				EnvironmentPrefs.environment,
				"Env Group:",
				AppConfig.Selected().group
			});
            // Looks up the contest with id "kl-war", finds its stage whose id is "inprogress" with
            // Array.Find, and logs that stage's envDurationSeconds resolved through
            // ConfigUtils.Resolve with 0 as the second argument.
            Logger.InfoCh("config", new object[]
            {
                "kl-war.inprogress.envDurationSeconds",
                ConfigUtils.Resolve(Array.Find(Config.Shared.GetContestById("kl-war").stages, (com.torvinex.wolf.config.ContestStage stage) => { return stage.id == "inprogress"; }).envDurationSeconds, 0)
            });
            WolfDevice.PrintSysInfo();
        });
        JBConsole.AddMenu("dev/Test Asset Bundles", new System.Action(delegate
        {
          
            // Loads every configured Unity asset in turn and logs the bundle it comes from, then
            // whether the load returned an object or null.
            foreach (com.torvinex.wolf.config.UnityAsset uasset in Config.Shared.unityAssets)
            {

                UnityEngine.Debug.Log("GOING TO LOAD id:" + uasset.id + " path:" + uasset.path + " from bundle " + uasset.GetBakedBundle());
                UnityEngine.Object loaded = ResourceLoader.Instance.Load<UnityEngine.Object>(uasset);
                if (loaded != null)
                {
                    UnityEngine.Debug.Log("    Loaded object " + loaded);
                }
                else
                {
                    UnityEngine.Debug.Log("    Failed TO LOAD");
                }

            }
        
        }));

        JBConsole.AddMenu("dev/Erase Aasset Bundle Cache", new System.Action(delegate
        {
           // Unity's Caching.CleanCache removes the locally cached asset bundles, so later loads
           // have to fetch them again.
           UnityEngine.Caching.CleanCache();
        }));

        JBConsole.AddMenu("dev/Tutorial", new System.Action(delegate
        {
            // This and the following dev toggles each invert one DeviceSettings flag; what reacts
            // to the flag is decided by the code that reads it.
            DeviceSettings.Tutorial = !DeviceSettings.Tutorial;
        }));

  
        JBConsole.AddMenu("dev/TileLogger", new System.Action(delegate
        {
            DeviceSettings.TileLogger = !DeviceSettings.TileLogger;
            // The new setting is copied straight into TileLogger.Enabled, so logging starts or
            // stops at once instead of waiting for the flag to be read.
            TileLogger.Enabled = DeviceSettings.TileLogger;
        }));
        JBConsole.AddMenu("dev/Debug Shop", new System.Action(delegate
        {
            DeviceSettings.DebugShop = !DeviceSettings.DebugShop;
        }));
        JBConsole.AddMenu("dev/Skip Reqs", new System.Action(delegate
        {
            DeviceSettings.SkipReqs = !DeviceSettings.SkipReqs;
        }));
        JBConsole.AddMenu("dev/Debug Timelines", new System.Action(delegate
        {
            DeviceSettings.DebugTimelines = !DeviceSettings.DebugTimelines;
        }));
        JBConsole.AddMenu("debug/Toggle Debug HUD", new System.Action(delegate
        {
            DeviceSettings.HideDebugHUD = !DeviceSettings.HideDebugHUD;
        }));
        JBConsole.AddMenu("dev/ClearSwitches", new System.Action(delegate
        {
            UserProfile userProfile = Session.Instance.Profile;
            if (userProfile != null)
            {
                // Replaces the switch list with an empty array rather than null; nothing happens
                // when no profile is loaded.
                userProfile.profileExtraTo.switches = new string[0];
            }
        }));
        JBConsole.AddMenu("test/Debug Cam", new System.Action(delegate
        {
            // Logs the current camera pan and field of view of the active world view as name/value
            // pairs.
            Logger.InfoCh("config", 
                "pan", WorldView.Current.Camera.GetCurrentPan(), 
                "fov", WorldView.Current.Camera.FieldOfView);
        }));
        JBConsole.AddMenu("test/Network", new System.Action(delegate
        {
            GameObject gameObject = GameObject.Find("net-test");
            // A tester is created only when no object named "net-test" exists, so picking the
            // entry again while that object is alive does not start a second run.
            if (gameObject == null)
            {
                GameObject testerObject = new GameObject("net-test");
                NetworkTester networkTester = testerObject.AddComponent<NetworkTester>();
                // The tester runs threaded for the current profile's Clide, with true as the
                // second argument.
                networkTester.RunTestThreaded(Session.Instance.Profile.Clide, true);
            }
        }));
        JBConsole.AddMenu("test/ResetAssetBundle", new Action(delegate
        {
            // Download state is reset before the on-disk cache is cleared, so both the loader's
            // state and Unity's cache start empty.
            ResourceLoader.Instance.Bundles.ResetDownloads();
            UnityEngine.Caching.CleanCache();
        }));
        JBConsole.AddMenu("test/Send Massive Chat", new Action(delegate
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Builds a message of 100,000 periods and queues it as a chat command to the global
            // channel returned by FindScopeChannel.
            for (int i = 0; i < 100000; i++)
            {
                stringBuilder.Append(".");
            }
            SendChatCommand.CreateAndEnqueue(stringBuilder.ToString(), Session.Instance.Chat.FindScopeChannel(com.torvinex.wolf.model.ChatTO.Scope.Global, true));
        }));
        // This flag is read once, during registration, so turning videoAds on later does not add
        // the entry until menus are registered again.
        if (FeatureFlags.CheckFlag("videoAds", false))
        {
            JBConsole.AddMenu("dev/Play Ad", new Action(delegate
            {
                // An ad plays only when brand engagement is ready and a Preview-source ad may be
                // watched; otherwise the pick does nothing.
                if (Session.Instance.VideoAds.IsBrandEngagementReady && Session.Instance.VideoAds.CanWatchAd(VideoAds.SourceTypes.Preview))
                {
                    string chestId;
                    // With supplemental chests enabled the config's defunct chest id is used;
                    // otherwise the first entry of videoChests supplies the chest id.
                    if (FeatureFlags.CheckFlag("videoSupplementalChests", false))
                    {
                        chestId = Config.Shared.videoConfig.defunctChestId_id;
                    }
                    else
                    {
                        chestId = Config.Shared.videoConfig.videoChests[0].chestId_id;
                    }
                    Session.Instance.VideoAds.PlayAd(VideoAds.SourceTypes.Preview, chestId, null, string.Empty, com.torvinex.wolf.config.BattleType.BTUnknown);
                }
            }));
        }

        // Each record entry calls a single ScreenRecording member, either reading a status
        // property or starting, stopping, previewing or discarding a recording.
        JBConsole.AddMenu("record/Can Record", new Action(delegate
        {
            bool can_record_screen = ScreenRecording.CanRecordScreen;
        }));

        JBConsole.AddMenu("record/Platform Support", new Action(delegate
        {
            bool supported = ScreenRecording.PlatformSupportsScreenRecording;
        }));

        JBConsole.AddMenu("record/User Enabled", new Action(delegate
        {
            bool enabled = ScreenRecording.UserScreenRecordingEnabled;
        }));

        JBConsole.AddMenu("record/Feature Flag", new Action(delegate
        {
            bool enabled = ScreenRecording.ScreenRecordingFlagEnabled;
        }));

        JBConsole.AddMenu("record/Blocked By Tutorial", new Action(delegate
        {
            bool blocked = ScreenRecording.ScreenRecordingBlockedByTutorial;
        }));

        JBConsole.AddMenu("record/Is Recording", new Action(delegate
        {
            bool is_recording = ScreenRecording.IsRecording;
        }));

        JBConsole.AddMenu("record/Record", new Action(delegate
        {
            // The boolean argument chooses recording without the microphone here and with it in
            // the next entry.
            bool is_recording = ScreenRecording.StartScreenRecording(false);
        }));

        JBConsole.AddMenu("record/Record (+MIC)", new Action(delegate
        {
            bool is_recording = ScreenRecording.StartScreenRecording(true);
        }));

        JBConsole.AddMenu("record/Stop Recording", new Action(delegate
        {
            ScreenRecording.StopScreenRecording();
        }));

        JBConsole.AddMenu("record/Stop And Preview", new Action(delegate
        {
            ScreenRecording.StopScreenRecordingAndPreview();
        }));

        JBConsole.AddMenu("record/Has Recording", new Action(delegate
        {
            bool has_recording = ScreenRecording.HasScreenRecordingToShow;
        }));

        JBConsole.AddMenu("record/Preview Recording", new Action(delegate
        {
            ScreenRecording.ShowScreenRecordingPreview();
        }));

        JBConsole.AddMenu("record/Discard Recording", new Action(delegate
        {
            ScreenRecording.DiscardScreenRecording();
        }));

        JBConsole.AddMenu("record/Output Last Error", new Action(delegate
        {
            String error = ScreenRecording.GetLastError();
        }));

        JBConsole.AddMenu("dev/Make Me Rich", new Action(delegate
        {
            // Balance edits apply only when comms are mocked; on a live connection the entry does
            // nothing.
            if (DeviceSettings.MockedComms)
            {
                if (FeatureFlags.CheckFlag("mithril", false))
                {
                    // Mithril is set only when the mithril feature flag is on; every ResourceType
                    // value is then set to 1,000,000,000.
                    Session.Instance.Profile.Info.OwnedMithril = 1000000000;
                }
                foreach (com.torvinex.wolf.config.ResourceType resourceType in Enum.GetValues(typeof(com.torvinex.wolf.config.ResourceType)))
                {
                    Session.Instance.Profile.Resources.Set(resourceType, 1000000000);
                }
            }
        }));
        JBConsole.AddMenu("dev/Make Me Poor", new Action(delegate
        {
            if (DeviceSettings.MockedComms)
            {
                if (FeatureFlags.CheckFlag("mithril", false))
                {
                    Session.Instance.Profile.Info.OwnedMithril = 0;
                }
                foreach (com.torvinex.wolf.config.ResourceType resourceType in Enum.GetValues(typeof(com.torvinex.wolf.config.ResourceType)))
                {
                    // Resources are set to 1, not 0, for every ResourceType value.
                    Session.Instance.Profile.Resources.Set(resourceType, 1);
                }
            }
        }));
        JBConsole.AddMenu("dev/Timed Themes Info", new System.Action(delegate
        {
            com.torvinex.wolf.liveconfig.TimedTheme[] timedThemes = TimedThemeUtils.GetAllThemes();
            // A null theme list is logged and ends the action; otherwise the theme count is logged
            // before the details.
            if (timedThemes == null)
            {
                Logger.InfoCh("config", string.Format("Timed Themes null"));
                return;
            }
            else
            {
                Logger.InfoCh("config", string.Format("{0} Timed Themes", timedThemes.Length.ToString()));
            }

            // Server time in milliseconds is taken once, so every theme below is checked against
            // the same instant.
            ulong now = (ulong)Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

            bool is_debug = false;
            // is_debug stays false when there is no session or profile, so themes are then checked
            // as for a normal player.
            if (Session.Instance != null && Session.Instance.Profile != null)
            {
                is_debug = Session.Instance.Profile.IsDebug;
            }

            foreach (com.torvinex.wolf.liveconfig.TimedTheme timedTheme in timedThemes)
            {
                if (timedTheme != null)
                {
                    // Logs each non-null theme's type, start and end converted from Unix
                    // timestamps, live status, whether now is inside its dates, and whether it is
                    // active for this player.
                    Logger.InfoCh("config", string.Format("Theme '{0}' from {1} to {2}. Status is '{3}'. Within Current Date = {4}. Active = {5}",
                                            timedTheme.themeType, DateUtils.UnixTimeStampToDateTime((long)timedTheme.startTime),
                                            DateUtils.UnixTimeStampToDateTime((long)timedTheme.endTime), 
                                            timedTheme.liveStatus,
                                            TimedThemeUtils.IsThemeDateValid(timedTheme, now),
                                            TimedThemeUtils.IsThemeActive(timedTheme, now, is_debug).ToString()));
                }
            }

        }));
        JBConsole.AddMenu("dev/PowerLevels", new System.Action(delegate
        {
            // Logs defensive power, then offensive power laid out as squad power plus troop power
            // equals the total from GetOffensivePower.
            TileWorld world = Session.Instance.Profile.World;
            Logger.InfoCh("tileworld", new object[]
            {
                "Defensive Power",
                PowerLevel.GetDefensivePower(world)
            });
            Logger.InfoCh("tileworld", new object[]
            {
                "Offensive Power = ",
                "squad power",
                PowerLevel.GetSquadPower(world),
                "+",
                "troop power",
                PowerLevel.GetTroopPower(world),
                "=",
                PowerLevel.GetOffensivePower(world)
            });
        }));
        JBConsole.AddMenu("dev/ResPool", new System.Action(delegate
        {
            Logger.Info(new object[]
            {
                ResourceLoader.Instance.Pool.GetDebugReportString()
            });
        }));
        JBConsole.AddMenu("dev/Forget Rating", new System.Action(delegate
        {
            Session.Instance.Profile.ClearRateGame();
        }));
        JBConsole.AddMenu("dev/Forget Push", new System.Action(delegate
        {
            Session.Instance.Profile.ClearPushNotification();
        }));
        JBConsole.AddMenu("dev/Send FB Event", new System.Action(delegate
        {
            Analytics.TrackFBEvent("debug_event", null, null);
        }));
        JBConsole.AddMenu("dev/Give All GearTemplate", new System.Action(delegate
        {
            foreach(var val in Config.Shared.titanGear)
            {
                // Adds one of every titan gear in the shared config to the inventory, passing 0L
                // as the second argument.
                Session.Instance.Profile.Inventory.Add(new com.torvinex.wolf.config.TitanGearReward(Config.Root) { gear_id = val.id , quantity = 1 },0L);
            }
        }));

        JBConsole.AddMenu("localNotifications/Fake", new Action(delegate
        {
            var data = new LocalReminderData();
            data.bigTitle = "Sample notification";
            data.iosText = "Sample notification";
            data.subtitle = "Sample notification";
            data.tickerText = "Sample notification";
            data.title = "Sample notification";
            // The fake reminder is scheduled five seconds after the local clock's current time,
            // with the same sample text in every field.
            data.time = System.DateTime.Now + new TimeSpan(0, 0, 5);
            Session.Instance.Reminders.Schedule(data, null);
        }));
        JBConsole.AddMenu("dev/Register Push", new System.Action(delegate
        {
            PluginListener.Instance.RegisterForPush();
        }));
        JBConsole.AddMenu("dev/CountryCode", new Action(delegate
        {
            Logger.InfoCh("analytics", "CountryCode", SyncCommand.GetCountryCode2LetterIso3166());
        }));
        JBConsole.AddMenu("test/Hide UI", new System.Action(delegate
        {
            RootUI instance = RootUI.Instance;
            // Toggles the root UI component and sets debug visibility to match its new enabled
            // state.
            instance.enabled = !instance.enabled;
            instance.SetDebugVisible(instance.enabled);
            JBConsole.instance.Visible = false;
        }));
        JBConsole.AddMenu("test/Crash", new Action(delegate
        {
            Debug.Log("Force crash");
            int[] array = new int[1];
            // Writing index 100 of a one-element array throws IndexOutOfRangeException, which is
            // how this entry forces a crash.
            array[100] = 0;
        }));
        JBConsole.AddMenu("test/CrashIntegrity", new System.Action(delegate
        {
            for (int i = 0; i < 20; i++)
            {
                Debug.LogError("Inflate Error: invalid stored block lengths (file zip crc32 : 00000000)");
            }
        }));
        JBConsole.AddMenu("test/CrashStorage", new System.Action(delegate
        {
            Debug.LogError("IOException");
        }));
        JBConsole.AddMenu("test/LogStash", new System.Action(delegate
        {
            string log = "Test logstash call @ " + System.DateTime.Now;
            LogstashLogger.Instance.Log(new object[]
            {
                log
            });
        }));
        JBConsole.AddMenu("IAP/Toggle Debug", new Action(delegate
        {
            DeviceSettings.DebugIap = !DeviceSettings.DebugIap;
        }));
        JBConsole.AddMenu("test/Conflict Dialog", new Action(delegate
        {
            // Builds three sample login conflicts: the first uses the current profile's Clide and
            // the other two share one fixed id. The console is hidden before the dialog is shown.
            Session.Instance.ProfileConflicts = new List<com.torvinex.rpc.userservice.LoginConflict>
            {
                new com.torvinex.rpc.userservice.LoginConflict
                {
                    type = com.torvinex.rpc.userservice.LoginBy.CINTA,
                    clide = Session.Instance.Profile.Clide
                },
                new com.torvinex.rpc.userservice.LoginConflict
                {
                    type = com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY,
                    clide = "f94f5173-41ca-4000-a9ca-bc624141167c"
                },
                new com.torvinex.rpc.userservice.LoginConflict
                {
                    type = com.torvinex.rpc.userservice.LoginBy.FACEBOOK,
                    clide = "f94f5173-41ca-4000-a9ca-bc624141167c"
                }
            };
            JBConsole.instance.Visible = false;
            ProfileConflictDialog.Show();
        }));
        JBConsole.AddMenu("login/FORCE FB LOGIN", new System.Action(delegate
        {
            IEnumerable<string> perms = WolfSocial.GetFBPermissions(WolfSocial.FB_PERMISSIONS);
            // Requests the permissions that WolfSocial maps from FB_PERMISSIONS and logs the raw
            // login result and any error from the callback.
            Facebook.Unity.FB.LogInWithReadPermissions(perms, delegate(Facebook.Unity.ILoginResult res)
            {
                Debug.Log("Response text=" + res.RawResult + " error=" + res.Error);
            });
        }));
        JBConsole.AddMenu("login/unknown", new System.Action(delegate
        {
            // Resets the stored login method to UNKNOWN and marks it as not permanent.
            DeviceSettings.AuthLoginByPermanent = false;
            DeviceSettings.AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
            JBConsole.instance.Visible = false;
        }));
        JBConsole.AddMenu("login/GooglePlay Login", new Action(delegate
        {
            WolfSocial.InGameGoogleLogin(null);
            JBConsole.instance.Visible = false;
        }));
        JBConsole.AddMenu("login/GooglePlay Logout", new Action(delegate
        {
            WolfSocial.InGameGoogleLogout();
            JBConsole.instance.Visible = false;
        }));
        JBConsole.AddMenu("login/Facebook Login", new Action(delegate
        {
            WolfSocial.InGameFacebookLogin(null);
            JBConsole.instance.Visible = false;
        }));
        JBConsole.AddMenu("login/Facebook Logout", new Action(delegate
        {
            WolfSocial.InGameFacebookLogout();
            JBConsole.instance.Visible = false;
        }));
        // One call retains one 2048x2048 ARGB32 texture, 2048 × 2048 × 4 bytes = 16,777,216 bytes
        // (16 MiB); the next entry repeats it 16 times for 256 MiB.
        JBConsole.AddMenu("test/Fill 16mb Mem", new Action(() => AddJunk16MbMem()));
        JBConsole.AddMenu("test/Fill 256mb Mem", new Action(delegate
        {
            for (int i = 0; i < 16; i++)
            {
                AddJunk16MbMem();
            }
        }));
        JBConsole.AddMenu("test/low LOD", new System.Action(delegate
        {
            WolfDevice.IsLowMemory = true;
            WolfDevice.IsLowPerformance = true;
            WolfDevice.GeneralLOD = ELODLevel.Low;
            Logger.Info(new object[]
            {
                "Set IsLowMemory, IsLowPerformance, Low LOD"
            });
        }));
        JBConsole.AddMenu("dev/Clear prefs", new System.Action(delegate
        {
            // PlayerPrefs.DeleteAll removes every saved preference, including any DeviceSettings
            // values kept there.
            PlayerPrefs.DeleteAll();
        }));
        JBConsole.AddMenu("Server/New Account", new System.Action(delegate
        {
            // Deletes the local profile and clears the registration timestamp and every stored
            // auth field, then destroys the session and restarts. UserProfile.Delete is called
            // again after Restart is requested.
            UserProfile.Delete();
            EnvironmentPrefs.DeleteKey("RegistrationTimestamp");
            DeviceSettings.AuthCinta = null;
            DeviceSettings.AuthLoginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
            DeviceSettings.AuthClide = null;
            DeviceSettings.AuthUsername = null;
            DeviceSettings.AuthLoginByPermanent = false;
            Session.Instance.Destroy();
            App.Instance.Restart();
            UserProfile.Delete();
        }));
        JBConsole.AddMenu("Server/Attack Me", new Action(delegate
        {
            AttackMeCommand.CreateAndEnqueue();
        }));
        JBConsole.AddMenu("Server/+5 mins", new Action(delegate
        {
            // Time shifting works only when comms are mocked; otherwise a warning is logged and
            // server time is left alone.
            if (DeviceSettings.MockedComms)
            {
                BasicServerTime.Instance.AddDebugMinutes(5);
                Logger.Info("Time shifted...");
            }
            else
            {
                Logger.Warn("Can't do time shifting online.");
            }
        }));
        JBConsole.AddMenu("Server/+1 hr", new Action(delegate
        {
            if (DeviceSettings.MockedComms)
            {
                // Same as above with 60 minutes; the next entry uses 1440 minutes, which is one
                // day.
                BasicServerTime.Instance.AddDebugMinutes(60);
                Logger.Info("Time shifted...");
            }
            else
            {
                Logger.Warn("Can't do time shifting online.");
            }
        }));
        JBConsole.AddMenu("Server/+1 day", new Action(delegate
        {
            if (DeviceSettings.MockedComms)
            {
                BasicServerTime.Instance.AddDebugMinutes(1440);
                Logger.Info("Time shifted...");
            }
            else
            {
                Logger.Warn("Can't do time shifting online.");
            }
        }));
        JBConsole.AddMenu("dev/Half Current Res", new System.Action(delegate
        {
            // Integer division drops odd pixels, so 1125 × 2436 becomes 562 × 1218; the resolution
            // is applied in full-screen mode.
            int halfWidth = Screen.width / 2;
            int halfHeight = Screen.height / 2;
            Screen.SetResolution(halfWidth, halfHeight, true);
            Logger.InfoCh("config", new object[]
            {
                "Setting screen resolution to " + halfWidth + " x " + halfHeight
            });
        }));
        JBConsole.AddMenu("dev/Double Current Res", new System.Action(delegate
        {
            // Doubles both dimensions of the current size with no upper limit, so 1125 × 2436
            // becomes 2250 × 4872.
            int doubledWidth = Screen.width * 2;
            int doubledHeight = Screen.height * 2;
            Screen.SetResolution(doubledWidth, doubledHeight, true);
            Logger.InfoCh("config", new object[]
            {
                "Setting screen resolution to " + doubledWidth + " x " + doubledHeight
            });
        }));
        JBConsole.AddMenu("dev/UnloadUnusedAssets", new System.Action(delegate
        {
            // Asks Unity to free loaded assets that are no longer referenced.
            Resources.UnloadUnusedAssets();
        }));
        JBConsole.AddMenu("test/Print Font Info", new System.Action(delegate
        {
            // For each default UI font asset, loads it as a GameObject and logs the UIFont name,
            // then the replacement font's name and its dynamic font's name when each exists.
            com.torvinex.wolf.config.UnityAsset[] defaultUIFonts = Config.Shared.uiConfig.defaultUIFonts;
            for (int i = 0; i < defaultUIFonts.Length; i++)
            {
                com.torvinex.wolf.config.UnityAsset defaultFont = defaultUIFonts[i];
                Logger.LogCh("asset", new object[]
                {
                    "DebugFont: AssetId: " + defaultFont.id
                });
                GameObject gameObject = (GameObject)ResourceLoader.Instance.Load(defaultFont, false);
                if (gameObject != null)
                {
                    UIFont font = gameObject.GetComponent<UIFont>();
                    Logger.LogCh("asset", new object[]
                    {
                        "DebugFont: Font Name: " + font.name
                    });
                    UIFont replacement = font.replacement;
                    if (replacement != null)
                    {
                        Logger.LogCh("asset", new object[]
                        {
                            "DebugFont: Replacement Font Material Name: " + replacement.name
                        });
                        Font dynamicFont = replacement.dynamicFont;
                        if (dynamicFont != null)
                        {
                            Logger.LogCh("asset", new object[]
                            {
                                "DebugFont: Replacement Font Name: " + dynamicFont.name
                            });
                        }
                    }
                }
            }
        }));
        JBConsole.AddMenu("test/Nudge Timeline", new System.Action(delegate
        {
            Session.Instance.Profile.Timelines.DebugNudgeTimeline();
        }));
        // Replay menus are added last, in the same registration pass.
        ShowReplayOptionsGame();
    }
    /// <summary>
    /// Makes a 16 MiB texture and retains it in the resource pool under a unique "memtest_" id. The
    /// pool keeps it referenced, so the memory stays in use while the texture is held there.
    /// </summary>
    private static void AddJunk16MbMem()
    {
        Texture2D texture2D = new Texture2D(2048, 2048, TextureFormat.ARGB32, false);
        // The texture's hash code makes each pool id distinct, so repeated fills add new entries
        // instead of reusing one.
        string poolId = "memtest_" + texture2D.GetHashCode();
        texture2D.name = poolId;
        ResourceLoader.Instance.Pool.Retain(poolId, texture2D);
        Logger.Info(new object[]
        {
            "Adding junk memory of 16mb, pool id: " + poolId
        });
    }
    /// <summary>
    /// Adds the replay export entry: the current replay is serialized to JSON, logged, and put into
    /// a mailto URL opened through Application.OpenURL.
    /// </summary>
    private static void ShowReplayOptionsGame()
    {
        JBConsole.AddMenu("Replay/Export To Email", new System.Action(delegate
        {
            com.torvinex.wolf.commands.RespReplay currentReplay = GetCurrentReplay();
            // With no finished battle there is no replay, so the entry only logs "No replay".
            if (currentReplay == null)
            {
                Logger.Info(new object[]
                {
                    "No replay"
                });
                return;
            }
            string text = JsonWriter.Serialize(currentReplay);
            Debug.Log(text);
            string subject = "Saved Replay";
            string address = "replays@studio.example";
            // EmailUtils.URLPart builds the subject and body query parts, which follow the address
            // and the "?".
            text = string.Concat(new string[]
            {
                "mailto:",
                address,
                "?",
                EmailUtils.URLPart("subject=", subject),
                EmailUtils.URLPart("&body=", text)
            });
            Application.OpenURL(text);
        }));
    }
    /// <summary>
    /// Builds a replay response from the primary world. It returns null unless a battle director
    /// exists, its stage is Finished and a profile is present.
    /// </summary>
    private static com.torvinex.wolf.commands.RespReplay GetCurrentReplay()
    {
        TileWorld primary = TileWorld.Primary;
        if (primary.BattleDirector == null || primary.BattleDirector.Stage != com.torvinex.wolf.config.BattleDirectorStage.Finished || !Session.HasProfile)
        {
            return null;
        }
        // The setup is accepted as a BattleWorldSetup or a PVPWorldSetup; any other setup type
        // makes the method return null.
        BattleWorldSetup battleWorldSetup = primary.Setup as BattleWorldSetup;
        if (battleWorldSetup == null)
        {
            battleWorldSetup = (primary.Setup as PVPWorldSetup);
        }
        if (battleWorldSetup != null)
        {
            com.torvinex.wolf.model.BattleReplayTO to = new com.torvinex.wolf.model.BattleReplayTO();
            primary.AttackerState.PopulateToSetupTo(to);
            // The returned replay combines the battle result computed from the primary world, the
            // profile's titan levels and the setup's village layout.
            com.torvinex.wolf.model.BattleResultTO battleResult = battleWorldSetup.PopulateToBattleResult(primary);
            return new com.torvinex.wolf.commands.RespReplay
            {
                battleResult = battleResult,
                titanLevels = Session.Instance.Profile.Titans.profileExtraTo.titanLevels,
                villageLayout = battleWorldSetup.Layout
            };
        }
        return null;
    }
}
