/*
 * Shows a settings dialog that copies the current device and sound settings into sliders and
 * two-tab toggles in Start, then writes each user change straight back through small handler
 * methods. The static Show methods load the prefab and add it to the root UI. The tab-specific
 * variants set defaultTabIndex right after creation, before Unity calls Start, which is where that
 * index is applied. Theme and video-ad values are recorded when the dialog opens, and Close
 * compares them to decide whether to reload the world or refresh the HUD. While a profile exists,
 * Update rewrites the player name and the remaining name-change count every frame.
 */
using System.Linq;
using com.torvinex.wolf.config;
using System;
using SolraRo;
using UnityEngine;

/// <summary>
/// The settings dialog
/// </summary>
public class SettingsDialog : BaseDialog {
    [SerializeField] private SATabbedUI tabs;

    [SerializeField] private UISlider musicSlider;

    [SerializeField] private UISlider sfxSlider;

    [SerializeField] private SATabbedUI musicToggle;

    [SerializeField] private SATabbedUI sfxToggle;

    [SerializeField] private UILabel playerName;

    [SerializeField] private UILabel changeNameLeft;

    [SerializeField] private ButtonSymbol changeNameButton;

    [SerializeField] private SATabbedUI themeToggle;

    [SerializeField] private SATabbedUI videoAdsToggle;

    [SerializeField] private SATabbedUI screenRecordingToggle;

    [SerializeField] private NotificationsDialog notificationsTab;

    [SerializeField] private ButtonSymbol languageTab;

    [SerializeField] private ButtonSymbol chatTab;

    [SerializeField] private ChatSettingsDialog chatDialog;

    /// <summary>
    /// Index of the tab that Start activates. It stays 0 unless ShowChatSettingsTab or
    /// ShowLanguageTab overwrites it.
    /// </summary>
    private int defaultTabIndex = 0;

    /// <summary>
    /// This and videoAdsEnabledOnOpen are set again at the end of Start. Close compares the live
    /// settings against them to detect changes made while the dialog was open.
    /// </summary>
    private bool themesEnabledOnOpen = true;

    private bool videoAdsEnabledOnOpen = true;

    /// <summary>
    /// Instantiate and show an instance of the dialog
    /// </summary>
    public static SettingsDialog Show() {
        // Resolves the dialog prefab path from the shared UI config, adds the loaded GameObject to
        // the root UI as a dialog, and returns its SettingsDialog component.
        return RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(Config.Shared.uiConfig.settingsDialog) as GameObject).GetComponent<SettingsDialog>();
    }

    public static SettingsDialog ShowChatSettingsTab() {
        var dialog = Show();
        // FindIndex returns -1 if chatTab is not in the tab list. The index only takes effect
        // because Start has not run yet when Show returns.
        dialog.defaultTabIndex = dialog.tabs.Tabs.FindIndex((x) => {
            return x == dialog.chatTab;
        });

        return dialog;
    }

    public static SettingsDialog ShowLanguageTab() {
        var dialog = Show();
        dialog.defaultTabIndex = dialog.tabs.Tabs.FindIndex((x) => {
            return x == dialog.languageTab;
        });

        return dialog;
    }

    public SATabbedUI GetTabs() {
        return tabs;
    }

    protected override void Start() {
        base.Start();

        // Applied first so the chosen tab is active before any control is filled in.
        tabs.SetActiveTab(defaultTabIndex);

        if (musicSlider != null) {
            musicSlider.value = DeviceSettings.MusicVolume;
            // The stored volume is assigned before the handler is added, so only changes made
            // after the initial value is in place reach HandleMusicSliderChange.
            EventDelegate.Add(musicSlider.onChange, HandleMusicSliderChange);
        }

        if (sfxSlider != null) {
            sfxSlider.value = DeviceSettings.SfxVolume;
            EventDelegate.Add(sfxSlider.onChange, HandleSfxSliderChange);
        }

        if (musicToggle != null) {
            // Toggle tab 1 means on and tab 0 means off, matching the handlers' value == 1 test.
            // The handler is subscribed before SetActiveTab, so if SetActiveTab raises TabChanged
            // it only writes the current value back.
            musicToggle.TabChanged += HandleMusicToggleChange;
            musicToggle.SetActiveTab(Sound.MusicEnabled ? 1 : 0);
        }

        if (sfxToggle != null) {
            sfxToggle.TabChanged += HandleSfxToggleChange;
            sfxToggle.SetActiveTab(Sound.SfxEnabled ? 1 : 0);
        }

        if (themeToggle != null) {
            themeToggle.TabChanged += HandleThemeToggleChange;
            themeToggle.SetActiveTab(DeviceSettings.ThemesEnabled ? 1 : 0);
        }

        if (videoAdsToggle != null) {
            videoAdsToggle.TabChanged += HandleVideoAddToggleChange;
            videoAdsToggle.SetActiveTab(DeviceSettings.VideoAdsEnabled ? 1 : 0);
        }

        // When the platform or the flag does not allow screen recording, the toggle is hidden and
        // no handler is subscribed.
        if (screenRecordingToggle) {

            if (ScreenRecording.PlatformSupportsScreenRecording && ScreenRecording.ScreenRecordingFlagEnabled) {
                screenRecordingToggle.TabChanged += HandleScreenRecordingToggleChange;
                screenRecordingToggle.SetActiveTab(DeviceSettings.ScreenRecordingEnabled ? 1 : 0);
            } else {
                screenRecordingToggle.gameObject.SetActive(false);
            }
        }

        // Visibility is decided separately from the toggle's value, so the value is still set
        // above even when the toggle ends up hidden.
        GameObjectUtils.SetActiveIfExists(videoAdsToggle, VideoAds.ShouldShowVideoAdsSetting());

        // Taken after the toggles are set, so any write-back caused by the initial SetActiveTab
        // calls is already included in these snapshots.
        themesEnabledOnOpen = DeviceSettings.ThemesEnabled;
        videoAdsEnabledOnOpen = DeviceSettings.VideoAdsEnabled;
    }

    /// <summary>
    /// Closes the embedded notifications and chat settings views together with the dialog, then
    /// reacts to any theme or video-ad change.
    /// </summary>
    public override void Close() {
        base.Close();

        if (notificationsTab != null)
            notificationsTab.Close();

        if (chatDialog != null)
            chatDialog.Close();

        // If the theme setting was changed, reload world view
        if (DeviceSettings.ThemesEnabled != themesEnabledOnOpen) {
            // Reloads only when the world view on screen is the profile's own world; the casts to
            // object make this a reference comparison. With no map loaded it goes to the home
            // world, otherwise it goes back to the profile's world.
            var profile = Session.Instance.InitUserProfile();
            if (WorldView.Current && (object)WorldView.Current.World == (object)profile.World) {
                if (!Session.Instance.Scenes.HasMap()) {
                    Session.Instance.Scenes.GoToHomeWorld(null);
                } else {
                    Session.Instance.Scenes.GoToWorld(profile.World, null);
                }
            }
        }

        // If the video ad setting was changed, review what hud features need to change
        if (DeviceSettings.VideoAdsEnabled != videoAdsEnabledOnOpen) {
            // The as-cast gives null for any HUD that is not a CanvasHud, so only a canvas HUD is
            // told about the change.
            var canvasHud = WorldView.Current.HudUi as CanvasHud;
            if (canvasHud != null)  {
                canvasHud.VideoAdSettingsChanged();
            }
        }
    }

    /// <summary>
    /// Returns true when there is no profile. Otherwise it returns true only when the
    /// disabled-notifications collection is null or empty, counted with LINQ Count().
    /// </summary>
    private bool notificationsActive() {
        if (!Session.HasProfile) {
            return true;
        }

        var disabledNotifications = Session.Instance.Profile.profileExtraTo.disabledNotifications;
        return disabledNotifications == null || disabledNotifications.Count() == 0;
    }

    protected override void Update() {
        base.Update();
        if (Session.HasProfile) {
            var profile = Session.Instance.Profile;
            PopulateUtil.Populate(playerName, profile.Name);
            // The name-change count gets thousands separators and replaces [count] in the
            // translated "change-name-left" text, with "Changes left: [count]" as the fallback
            // text.
            PopulateUtil.Populate(changeNameLeft, Lang.Tran("change-name-left", "count", StringUtils.AddCommasToNumber(profile.Info.NameChangesAvailable), "Changes left: [count]"));
            if (changeNameButton) {
                // The rename button stays enabled only while at least one name change is left.
                // With zero left it is disabled, but ChangeNameClicked is not guarded.
                changeNameButton.Enabled = profile.Info.NameChangesAvailable > 0;
            }
        }
    }

    public void ChangeNameClicked() {
        NamePlayerDialog.ShowRename();
    }

    public void HandleNotificationCliked() {
        NotificationsDialog.Show();
    }

    /// <summary>
    /// The slider value is stored first, and then the stored value is pushed to the playing music.
    /// HandleSfxSliderChange does the same for effects.
    /// </summary>
    private void HandleMusicSliderChange() {
        DeviceSettings.MusicVolume = musicSlider.value;
        Sound.SetMusicVolume(DeviceSettings.MusicVolume);
    }

    private void HandleSfxSliderChange() {
        DeviceSettings.SfxVolume = sfxSlider.value;
        Sound.SetSfxVolume(DeviceSettings.SfxVolume);
    }

    /// <summary>
    /// Any tab index other than 1 turns music off.
    /// </summary>
    private void HandleMusicToggleChange(int value) {
        Sound.MusicEnabled = value == 1;
    }

    private void HandleSfxToggleChange(int value) {
        // Effects go through SetAndBroadcastSfxSetting instead of a property assignment as music
        // does.
        Sound.SetAndBroadcastSfxSetting(value == 1);
    }

    private void HandleThemeToggleChange(int value) {
        DeviceSettings.ThemesEnabled = value == 1;
    }

    private void HandleVideoAddToggleChange(int value) {
        DeviceSettings.VideoAdsEnabled = value == 1;
    }

    private void HandleScreenRecordingToggleChange(int value) {
        DeviceSettings.ScreenRecordingEnabled = value == 1;
    }
}
