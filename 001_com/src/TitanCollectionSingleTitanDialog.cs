/*
 * Shows one titan's detail panel and lets the player select it, step through a filtered list of
 * titans, open the lore, level and spell overlays, and run enhance or prestige actions. Setup
 * stores the browse settings and calls SetTitan, which rebuilds the full-screen background and
 * calls Refresh. Refresh redraws every label, lock state, countdown and sound from the profile,
 * then calls RefreshMultiUseEnhanceButton. That method shows exactly one upgrade control, picked
 * by GetMultiUseEnhanceButtonState. Start wires the buttons and reads settings and titan, so Setup
 * must run before Start. Server commands for prestige finish, skip and reset call Refresh when
 * they complete, so the panel matches the new profile state.
 */
using System.Collections.Generic;
using comms;
using UnityEngine;
using Wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Linq;

/// <summary>
/// Dialog that keeps one current titan, its background object and its background sound, and redraws
/// them whenever the titan or the profile changes.
/// </summary>
public class TitanCollectionSingleTitanDialog : BaseDialog {
	public ButtonSymbol SelectButton;
	public ButtonSymbol PrevButton;
	public ButtonSymbol NextButton;
	
	/// <summary>
	/// Holds the description text; it is hidden when the troop stats table is shown, and its scroll
	/// position is reset on every titan change and refresh.
	/// </summary>
	[SerializeField] private UIScrollView descScrollView;
	[SerializeField] private UISprite specialAbilities;

	//Titan Gear
	public GameObject TitanGearContainer = null;
	
	//Titan Upgrade Button states: HIDDEN, ENHANCEABLE, PRESTIGE, PRESTIGING, PRESTIGING (when ready), MAX
	[SerializeField] private GameObject UpgButtonRoot = null;
    /// <summary>
    /// Each control below is shown by RefreshMultiUseEnhanceButton for at most one state, and all
    /// of them are hidden first on every refresh.
    /// </summary>
    [SerializeField] private ButtonSymbol UpgEnhanceButton;
	[SerializeField] private ButtonSymbol UpgResetPrestigeButton;
	[SerializeField] private ButtonSymbol UpgPrestigeButton;
	[SerializeField] private ButtonSymbol UpgSkipPrestigeButton;
	[SerializeField] private ButtonSymbol UpgCollectPrestigeButton;
	[SerializeField] private GameObject UpgMaxLevelRoot = null;
	[SerializeField] private RoosterSymbol UpgRooster;
	
	//Prestige Root
	[SerializeField] private GameObject PrestigingInProgressRoot = null;
	/// <summary>
	/// PrestigingInProgressRoot is shown while the titan is prestiging and not yet complete; this
	/// root is shown whenever the profile reports the prestige complete.
	/// </summary>
	[SerializeField] private GameObject PrestigingCompleteRoot = null;
	[SerializeField] private Countdown PrestigingCountdown = null;
	[SerializeField] private UnityEngine.Collider LoreSectionCollider = null;
	[SerializeField] private UnityEngine.Collider LevelSectionCollider = null;
	[SerializeField] private UnityEngine.Collider SpellSectionCollider = null;
	[SerializeField] private GameObject PopupContainer = null;
	[SerializeField] private TitanPopupOverlay PopupOverlay = null;
	
	//Locked text
	[SerializeField] private GameObject LockedTextRoot = null;
    [SerializeField] private UILabel LockedTextLabel = null;

    public LabelSymbol TroopStatPrefab;

    /// <summary>
    /// When set, the select button passes the portrait's titan to this callback instead of writing
    /// the battle setup.
    /// </summary>
    public System.Action<TitanTemplate> OnTitanSelected;

    public float RotateRateX = 0.02f;
    public float RotateRateY = 0.015f;

    public GameObject TempEvoRoot;
    public Countdown TempEvoCountdown;

    public SAPooledUITable TroopStatsTable;

    /// <summary>
    /// Full-screen background object created in SetTitan and owned by this dialog; it is destroyed
    /// on titan change, Close and OnDestroy.
    /// </summary>
    private GameObject background;

    public Camera myCamera;
    public GameObject foreground;

    public UILabel LevelLabel;
    public PortraitPanelSymbol Portrait;

    public List<GameObject> ObjectsDisabledWhenLocked;
    public List<GameObject> ObjectsEnabledWhenLocked;

    /// <summary>
    /// Set to true only by ShowTitanTroopStats, and nothing in this class sets it back, so once set
    /// every later refresh shows stats instead of the description when the titan has a battle
    /// troop.
    /// </summary>
    private bool showTitanTroopStats = false;
    /// <summary>
    /// Browse settings passed to Setup; they supply the titan list, element filter, per-titan
    /// levels, unlock rules and upgrade permission.
    /// </summary>
    private TitanBrowserSettings settings;
    private TitanTemplate titan;
    private bool isPlayer;

    /// <summary>
    /// Records that prestiging greyed the portrait, so a later refresh at level above 0 can restore
    /// the portrait picture.
    /// </summary>
    private bool wasPortraitGreyed;
    /// <summary>
    /// Computed once in Start for the titan shown at that time; it is not recomputed when Prev or
    /// Next switch titans.
    /// </summary>
    private bool isCurrentSelectedTitan = false;
    /// <summary>
    /// Sound key currently playing on this GameObject; it is stopped before a new one is posted and
    /// when the dialog is destroyed.
    /// </summary>
    private string currentBackgroundSound;

    /// <summary>
    /// Registers all click handlers once. The Prev and Next closures capture the local titans list,
    /// so the element filter applied here stays in force for the lifetime of the dialog.
    /// </summary>
    protected override void Start() {
        base.Start();

        var titans = settings.Titans;
        var selectedTitan = Session.Instance.Profile.Titans.GetSelectedTitan();

        // Both titans are compared by id, so a null selected titan or a null shown titan leaves
        // the flag false.
        if (selectedTitan != null && titan != null &&
                selectedTitan.id == titan.id) {
            isCurrentSelectedTitan = true;
        }


        // The wildcard element means no filter; any other element keeps only titans of that
        // element.
        if (settings.EnabledElement != TitanElementType.TitanElementWildcard) {
            titans = titans.FindAll(x => x.elementType == settings.EnabledElement);
        }

        if (SelectButton != null) {
            // Close runs after either branch, so the dialog closes even when no callback is set
            // and the viewer is not the player.
            SelectButton.OnClick += a => {

                if (OnTitanSelected != null) {
                    OnTitanSelected(Portrait.TitanTemplate);
                }
                else if (isPlayer) {
                    var profile = Session.Instance.Profile;
                    //always try to update the battle setup as this shouldn't really happen if we can't submit battle setup later
                    var battleSetup = profile.Troops.BattleSetup;
                    // A null shown titan clears the battle setup's titan id instead of leaving the
                    // old one.
                    battleSetup.titanId = titan == null ? null : titan.id;
                    profile.Troops.SaveBattleSetup(battleSetup);
                }

                Close();
            };
        }
        
        // Each section collider becomes a click target that opens the matching popup overlay; a
        // missing collider only skips that wiring.
        if (LoreSectionCollider != null) {
	        var button = LoreSectionCollider.gameObject;
	        UIEventListener.Get(button).onClick +=
		        delegate(GameObject _button) {
			        OpenLoreOverlay();
		        };
        }
        if (LevelSectionCollider != null) {
	        var button = LevelSectionCollider.gameObject;
	        UIEventListener.Get(button).onClick +=
		        delegate(GameObject _button) {
			        OpenLevelOverlay();
		        };
        }
        if (SpellSectionCollider != null) {
	        var button = SpellSectionCollider.gameObject;
	        UIEventListener.Get(button).onClick +=
		        delegate(GameObject _button) {
			        OpenSpellOverlay();
		        };
        }

        if (UpgEnhanceButton != null) {
            UpgEnhanceButton.OnClick += OnEnhanceClicked;
        }
        if (UpgPrestigeButton != null) {
            UpgPrestigeButton.OnClick += OnPrestigeClicked;
        }
        if (UpgResetPrestigeButton != null) {
            UpgResetPrestigeButton.OnClick += OnResetPrestigeClicked;
        }
        if (UpgSkipPrestigeButton != null) {
            UpgSkipPrestigeButton.OnClick += OnSkipPrestigeClicked;
        }
        if (UpgCollectPrestigeButton != null) {
            UpgCollectPrestigeButton.OnClick += OnCollectClicked;
        }
                
        if (PrevButton != null && Portrait != null) {
            PrevButton.ResetOnClick(button => {
                // Steps back with wraparound. With 5 titans, index 0 gives (0 + 5 - 1) % 5 = 4,
                // the last titan. Adding Count first keeps the left operand non-negative; a titan
                // not in the list (index -1) gives (-1 + 5 - 1) % 5 = 3.
                var index = titans.IndexOf(titan);	
                SetTitan (titans[(index + titans.Count - 1)%titans.Count]);
            });
        }
        if (NextButton != null && Portrait != null) {
            NextButton.ResetOnClick(button => {
                var index = titans.IndexOf(titan);	
                // Steps forward with wraparound: with 5 titans, index 4 gives (4 + 5 + 1) % 5 = 0,
                // and a titan not in the list (index -1) gives 0, the first titan.
                SetTitan (titans[(index + titans.Count + 1)%titans.Count]);
            });
        }
        
        // The popup container starts hidden; only the three Open*Overlay methods show it and
        // ClosePopupContainer hides it again.
        GameObjectUtils.SetActiveIfExists(PopupContainer, false);
    }
    
    /// <summary>
    /// Each overlay opener shows the shared popup container and then has PopupOverlay fill it for
    /// the current titan; they differ only in the setup call.
    /// </summary>
    private void OpenLoreOverlay() {
	    Debug.Log("<color=lime>OpenLoreOverlay for " + titan.id + "</color>");
	    GameObjectUtils.SetActiveIfExists(PopupContainer, true);
	    PopupOverlay.SetupForLore(titan);
    }
    /// <summary>
    /// The level section opens the spell tree view of the overlay.
    /// </summary>
    private void OpenLevelOverlay() {
	    Debug.Log("<color=lime>OpenLevelOverlay for " + titan.id + "</color>");
	    GameObjectUtils.SetActiveIfExists(PopupContainer, true);
	    PopupOverlay.SetupForSpellTree(titan);
    }
    private void OpenSpellOverlay() {
	    Debug.Log("<color=lime>OpenSpellOverlay for " + titan.id + "</color>");
	    GameObjectUtils.SetActiveIfExists(PopupContainer, true);
	    PopupOverlay.SetupForSpells(titan);
    }
    /// <summary>
    /// Cleans up the overlay's content before hiding its container.
    /// </summary>
    public void ClosePopupContainer() {
	    Debug.Log("<color=lime>ClosePopupContainer</color>");
	    PopupOverlay.Cleanup();
	    GameObjectUtils.SetActiveIfExists(PopupContainer, false);
    }
    
    /// <summary>
    /// Returns true only for the player when a next level exists, no temporary evolution is active,
    /// and the next level fits under both the template's max level and the profile's titan level
    /// cap. With showDialog set, a next level blocked only by the cap still shows the shrine
    /// dialog.
    /// </summary>
    private bool CanUpgrade(bool showDialog) {
        if (isPlayer) {
            int nextLevel = TitanUtils.GetNextLevel(this.titan);
            // A next level of 1 or below yields false without any dialog.
            if (nextLevel > 1) {
                var playerTitans = Session.Instance.Profile.Titans;
                // An active temporary evolution blocks upgrading outright, with no dialog.
                if (playerTitans.HasTempEvoActive(titan.id))
                    return false; 
                // The effective ceiling is the lower of the template's max level and the
                // shrine-driven level cap.
                int maxLevel = Mathf.Min(TitanUtils.GetMaxLevelNumber(titan), playerTitans.TitanLevelCap);
                if (nextLevel <= maxLevel) {
                    if(CheckRequirementsForLevel(titan, nextLevel, showDialog)) {
                        return true;
                    }
                }
                else if (showDialog) {
                    // The shrine dialog is shown only below the template max. With template max 20
                    // and cap 10, next level 11 gets the dialog, while next level 20 gets none.
                    if(nextLevel < TitanUtils.GetMaxLevelNumber(titan)) {
                        CheckRequirementsForLevel(titan, nextLevel, showDialog); 
                    }
                }
            }
        }
        return false;
    }
    
    protected override string GetTrackingAppFunnelPage() {
        return "titan_collection_detail";
    }

    /// <summary>
    /// Showing the dialog, or bringing it back to the top, redraws it so changes made in other
    /// dialogs are picked up.
    /// </summary>
    public override void DialogShown() {
        base.DialogShown();
        Refresh();
    }

    public override void MovedDialogToTop() {
	    base.MovedDialogToTop();
	    Refresh();
    }

    /// <summary>
    /// The background is destroyed on close as well as in OnDestroy; RemoveBackground nulls the
    /// field, so the second call does nothing.
    /// </summary>
    public override void Close() {
        base.Close();
        RemoveBackground();
    }

    /// <summary>
    /// Stops the looping background sound tied to this GameObject before the object goes away.
    /// </summary>
    void OnDestroy() {
        if (currentBackgroundSound != null) {
            Sound.PostStopEvent(currentBackgroundSound, this.gameObject);
            currentBackgroundSound = null;
        }

        RemoveBackground();
    }

    void RemoveBackground() {
        if (background != null) {
            Destroy(background);
            background = null;
        }
    }

    /// <summary>
    /// Wraps a plain titan list in new browse settings; the userTitans argument is not read.
    /// </summary>
    public void SetUp(TitanTemplate titan, PlayerTitans userTitans, bool player, List<TitanTemplate> titanList) {
        Setup (new TitanBrowserSettings {Titans = titanList}, titan, player);
    }

    /// <summary>
    /// isPlayer and settings must be assigned before SetTitan, because SetTitan's refresh reads
    /// both.
    /// </summary>
    public void Setup(TitanBrowserSettings settings, TitanTemplate titan, bool player) {
        isPlayer = player;
        this.settings = settings;
        // The settings fill their titan list here, before Start reads settings.Titans and SetTitan
        // refreshes.
        settings.PopulateTitans();
        SetTitan(titan);
    }


    /// <summary>
    /// Switches the displayed titan: resets the description scroll, replaces the background for the
    /// new titan's rarity, then redraws everything.
    /// </summary>
    private void SetTitan(TitanTemplate titan) {
        this.titan = titan;
        
        if (descScrollView) {
            descScrollView.ResetPosition();
        }

        // The old background is destroyed before a new one is made; for a null titan no new
        // background is created.
        if (background) {
            Destroy(background);
        }

        if (titan != null) {
            background = TitanUtils.CreateFullScreenBackground(
		            RootUI.Instance.CustomBackgroundHolder, // parent
		            titan, 
		            Session.Instance.Profile.Titans.GetTitanRarity(titan));
        }

        Refresh();
    }

    /// <summary>
    /// Redraws the whole panel from the current titan, the settings and the profile. A null titan
    /// skips all titan-specific UI but still stops any playing background sound and refreshes the
    /// upgrade button, which then stays hidden.
    /// </summary>
    private void Refresh() {
        foreground = null;
        
        // The gear container starts hidden and is shown again only at the end, when every gear
        // condition holds.
        GameObjectUtils.SetActiveIfExists(TitanGearContainer, false);
        
        string backgroundSound = null;

        if (titan != null) {
            if (Dialog != null) {
                Dialog.Title = Lang.Tran(titan.name);
            }


            // The level comes from the browse settings, which can differ from the profile level;
            // the guest check below relies on that difference.
            int titanLevel = settings.GetTitanLevel(titan.id);

            // With the feature flag on, the label shows level over the rarity's top level, for
            // example 7/20; otherwise it shows only the level.
            if (FeatureFlags.CheckFlag("ancientPanelRedesign", false)) {
                var rarity = Session.Instance.Profile.Titans.GetTitanRarity(titan.id);
                int maxTitanLevel = rarity.maxTitanLevelRange.max;
                LevelLabel.text = Lang.Tran("titan-diamond-level-num", new Dictionary<string, string>(){
                    {"Level", titanLevel.ToString()},
                    {"MaxLevel", maxTitanLevel.ToString()},
                }, "[Level]/[MaxLevel]");
            }
            else {
                LevelLabel.text = Lang.Tran("level-n", new Dictionary<string, string>(){
                    {"Level", titanLevel.ToString()},
                });
            }

            // Three things lock selection: the titan is already used in a use-once browse, the
            // settings report it locked, or it is prestiging.
            bool titanUnlocked = true;

            if (settings != null && settings.UseTitanOnce && settings.UsedTitans != null && settings.UsedTitans.ContainsKey(titan.id)) {
                titanUnlocked = false;
            }
            
            if (settings != null && !settings.IsTitanUnlocked(titan.id)) {
                titanUnlocked = false;
            }
            
            //is titan prestiging, in which case it cannot be selected
            bool prestigeEnabledForTitan = TitanUtils.IsPrestigingEnabledForTitan(titan);
            // Prestiging counts only when prestige is enabled for this titan; completion below is
            // read from the profile without that check.
            bool prestiging = prestigeEnabledForTitan && Session.Instance.Profile.Titans.IsPrestiging(titan.id);
            bool prestigeComplete = Session.Instance.Profile.Titans.IsPrestigingComplete(titan.id);
            if (prestiging) {
	            titanUnlocked = false;
            }

            // Select needs a level of at least 1, a player viewer and an unlocked titan. The same
            // value later gates the gear button.
            bool showSelectButton = (titanLevel >= 1) && isPlayer && titanUnlocked;
            
            SelectButton.Enabled = showSelectButton;

            // Level 0 or below counts as locked: these objects hide and the next list shows.
            if (ObjectsDisabledWhenLocked != null) {
                foreach (var obj in ObjectsDisabledWhenLocked) {
                    GameObjectUtils.SetActiveIfExists(obj, titanLevel > 0);
                }
            }

            if (ObjectsEnabledWhenLocked != null) {
                foreach (var obj in ObjectsEnabledWhenLocked) {
                    GameObjectUtils.SetActiveIfExists(obj, titanLevel <= 0);
                }
            }

            Portrait.SetTemplate(titan, PortraitPanelSymbol.TitanLockedType.AsLocked);

            UpdateTitanTroopStatsOrDesc();
            UpdateSpecialAbility(titanLevel);
            
            bool isLocked = titanLevel <= 0;
            GameObjectUtils.SetActiveIfExists(LockedTextRoot, isLocked);
            string lockedTranName = string.Empty;
            // Locked text falls back in order: the titan's obtain location key if it has a
            // translation, then the id plus "-locked" if translated, then a generic key.
            if (!string.IsNullOrEmpty(titan.obtainLocation) && Lang.HasTran(titan.obtainLocation, false)) {
                lockedTranName = titan.obtainLocation;
            }
            else if (Lang.HasTran(titan.id + "-locked", false)) {
                lockedTranName = titan.id + "-locked";
            }
            else {
                lockedTranName = "titan-locked-generic";
            }
            PopulateUtil.Populate(LockedTextLabel,  Lang.Tran(lockedTranName));
            
            // A titan the settings give a level but the profile does not own is drawn as a guest,
            // with the settings' guest rarity colour and a guest label.
            if (titanLevel > 0
                    && Session.Instance.Profile.Titans.GetTitanLevel(titan.id) <= 0) {
                if (settings.GuestTitanRarity != null && Portrait.RaritySprite != null) {
                    ConfigUtils.SetRaritySpriteColour(Portrait.RaritySprite,
                            settings.GuestTitanRarity);
                }

                if (Portrait.RarityName != null ) {
                    Portrait.RarityName.text = Lang.Tran("titan-guest", "GUEST");
                }
            }

            if (descScrollView) {
                descScrollView.ResetPosition();
            }

            // While prestiging, the background uses the two-flag locked state (background not
            // greyed, foreground greyed), and the flag records that the portrait was greyed.
            if (prestiging) {
                SetLockedBackground(false, true);
                wasPortraitGreyed = true;
            }
            else {
                SetLockedBackground(titanLevel <= 0);
                // After prestiging ends and the titan has a level, the portrait picture is
                // unlocked once and the flag is cleared.
                if (wasPortraitGreyed && titanLevel > 0) {
                    UnlockPortraitPicture();
                    wasPortraitGreyed = false;
                }
            }

            if (titan != null) {
                backgroundSound = titan.backgroundSoundKey;
            }
            
           // The temporary evolution root shows while one is active; its countdown is set only for
           // a positive end time still in the future, and otherwise the root is hidden again.
           if (titan != null) { //TEMPEVO
	            bool isTempEvoActive = Session.Instance.Profile.Titans.HasTempEvoActive(titan.id);
	            GameObjectUtils.SetActiveIfExists(TempEvoRoot, isTempEvoActive);
	            if (isTempEvoActive && TempEvoCountdown != null) {
                    long endTimeMs = Session.Instance.Profile.Titans.GetTempEvoEndTime(titan.id); 
                    long nowMs = ServerTime.NowMs;
                    if (endTimeMs > 0 && nowMs < endTimeMs) {
                        TempEvoCountdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime(endTimeMs));
                    } else {
                        GameObjectUtils.SetActiveIfExists(TempEvoRoot, false);
                    }
                }
	        }
	        // The in-progress root and countdown apply only while prestiging is not yet complete;
	        // the complete root follows completion alone.
	        GameObjectUtils.SetActiveIfExists(PrestigingInProgressRoot, prestiging && !prestigeComplete);
	        if (prestiging && !prestigeComplete && PrestigingCountdown != null) {
		        PrestigingCountdown.SetTargetTime(Session.Instance.Profile.Titans.GetTitanPrestigeCompleteTime(titan.id));
	        }
	        GameObjectUtils.SetActiveIfExists(PrestigingCompleteRoot, prestigeComplete);

	        // The gear button needs the gear feature flag, the user's own homeworld being the
	        // current world view, the select button being available, and the gear access
	        // requirement.
	        if (TitanGear.IsFeatureFlagEnabled() && titan != null) {
		        bool isHomeworldScreen = WorldView.Current != null && WorldView.Current.World != null && WorldView.Current.World.Setup != null && WorldView.Current.World.Setup.IsUserHomeworld;
		        bool hasMetAccessReq = TitanGear.MeetsButtonShowRequirement();
		        GameObjectUtils.SetActiveIfExists(TitanGearContainer, isHomeworldScreen && showSelectButton && hasMetAccessReq);
	        }
        }

        // The previous sound is stopped before the field is overwritten; otherwise the old key
        // would be lost and the sound would keep playing.
        if (currentBackgroundSound != null) {
            Sound.PostStopEvent(currentBackgroundSound, this.gameObject);
        }
        currentBackgroundSound = backgroundSound;
        if (currentBackgroundSound != null) {
            Sound.PostEvent(currentBackgroundSound, this.gameObject);
        }

        // The upgrade control is refreshed last, after all profile state has been read.
        RefreshMultiUseEnhanceButton();
    }

    /// <summary>
    /// Opens the enhance dialog only when CanUpgrade passes; a failure may instead have shown the
    /// shrine dialog.
    /// </summary>
    void OnEnhanceClicked(ButtonSymbol obj) {
        if (CanUpgrade(true)) {
            TitanEnhanceDialog.Show(this.titan, null, false);
        }
    }

    /// <summary>
    /// Handles a prestige request while some titan, possibly not the shown one, is already
    /// prestiging. A complete prestige is offered for free finishing, and an unfinished one is
    /// offered as a premium skip. Either path then refreshes and calls PrestigeButtonClicked again,
    /// which now finds no prestiging titan and asks to prestige the shown titan.
    /// </summary>
    void QuerySkipCurrentPrestiging(TitanTemplate currentPrestigingTitan) {
        PlayerTitans playerTitans = Session.Instance.Profile.Titans;
        bool prestigingIsCompleted = playerTitans.IsPrestigingComplete(currentPrestigingTitan.id);
        if (prestigingIsCompleted) {
		    RequirementDialogData req = new RequirementDialogData();
		    req.Title = Lang.Tran("prestige-collect-current-prestiging-title", "Prestiging ready to finish");
            req.Desc = Lang.Tran("prestige-collect-current-prestiging-desc", new Dictionary<string, string>()
					                             {
						                             { "CurrentTitan", Lang.Tran(currentPrestigingTitan.name) },
					                             },
		                                         "Finish prestiging [CurrentTitan]?");				
            req.CTA = Lang.Tran("prestige-collect-current-prestiging-finish-button", "Finish");
            // On confirm, the finish is tracked with the days taken, then the finish command runs;
            // the retry happens only in the command's completion callback.
            req.Callback = (actioned) => {
                if (actioned) {
                    double daysTaken = playerTitans.GetNumberOfDaysTitanHasTakenToPrestige(currentPrestigingTitan.id);
				    Dictionary<string, string> data = new Dictionary<string, string>()
					                              {
						                              { "name", currentPrestigingTitan.name },
						                              { "days_taken", daysTaken.ToString() },
					                              };
				    Analytics.TrackEvent("prestige.end", data);

                    ReqFinishTitanPrestigeCommand.FinishTitanPrestige(currentPrestigingTitan, () => {
                        Refresh();
                        //now that its finished prestiging, we can retry prestiging
                        PrestigeButtonClicked();
                    });
	            }
            };
            RequirementDialog.Show(req);
        }else {
            RequirementDialogData req = new RequirementDialogData();
		    req.Title = Lang.Tran("prestige-skip-current-prestiging-title", "Prestiging already occurring");
            req.Desc = Lang.Tran("prestige-skip-current-prestiging-desc", new Dictionary<string, string>()
					                             {
						                             { "CurrentTitan", Lang.Tran(currentPrestigingTitan.name) },
					                             },
		                                         "Finish prestiging [CurrentTitan]?");
            req.CTA = Lang.Tran("button-skip", "Skip");
            // The skip cost comes from the time remaining when this dialog is built; for example,
            // whatever TimeCost returns for the remaining span becomes the displayed premium cost.
            TimeSpan timeToComplete = playerTitans.GetTimeUntilPrestigeCompletes(currentPrestigingTitan.id);
            int premiumCost = TimeCost.GetCostForTime(timeToComplete);
            // The callback reads req.ResourceCost when it runs, so assigning ResourceCost after
            // the callback, further down, still supplies the cost it pays.
            req.Callback = (actioned) => {
                if (actioned) {
                    //check premium requirements
                    Requirements.Act(req.ResourceCost, (RequirementActionResult result) => {
                        if (!result.Success) {
                            return;
                        }
				        //track skipped
				        Analytics.TrackEvent("prestige.skipped", "name", currentPrestigingTitan.name);
    
				        // After the payment succeeds, the remaining time and cost are recomputed,
				        // and the skip command is sent with that fresh cost.
				        timeToComplete = playerTitans.GetTimeUntilPrestigeCompletes(currentPrestigingTitan.id);
				        premiumCost = TimeCost.GetCostForTime(timeToComplete);
				        var premiumResource = ConfigUtils.CreateResource(ResourceType.Premium, premiumCost);
                        ReqPayToSkipTitanPrestigeCommand.SkipTitanPrestige(currentPrestigingTitan, premiumResource, () => {
					        Refresh();
                            //now that its finished prestiging, we can retry prestiging
                            PrestigeButtonClicked();
				        });
			        } );
                }
            };
            req.ResourceCost = ConfigUtils.CreateResource(ResourceType.Premium, premiumCost);
            RequirementDialog.Show(req);
        }
    }
    
    /// <summary>
    /// Routes a prestige request. If the profile reports any prestiging titan id, that titan is
    /// handled by QuerySkipCurrentPrestiging. Otherwise a confirm dialog opens, and prestige starts
    /// when that dialog closes confirmed.
    /// </summary>
    void PrestigeButtonClicked() {
	    PlayerTitans playerTitans = Session.Instance.Profile.Titans;
	    
	    string currentPrestigingTitanId = playerTitans.GetPrestigingTitanId();
        bool prestiging = currentPrestigingTitanId != null;
        if (prestiging) {
	        TitanTemplate currentPrestigingTitan = Config.Shared.GetTitanById(currentPrestigingTitanId);
	        QuerySkipCurrentPrestiging(currentPrestigingTitan);
        }else {
            //show confirm dialog
            PrestigeConfirmDialog dialog = PrestigeConfirmDialog.Show(titan);
            // Show can return nothing; in that case no close handler is attached and no prestige
            // starts.
            if (dialog) {
                // Uses the titan field as it is when the confirm dialog closes, not when it
                // opened.
                dialog.Closed += (dlg) => {
                    PrestigeConfirmDialog prestigeDialog = dlg as PrestigeConfirmDialog;
                    if (prestigeDialog.Confirmed) {
                        StartPrestige(titan);
                    }
                };
            }
        }
    }

    void OnPrestigeClicked(ButtonSymbol obj) {
	    PrestigeButtonClicked();
    }
    
    /// <summary>
    /// Tracks the start and sends the start command; all follow-up work waits for the command's
    /// completion callback.
    /// </summary>
    void StartPrestige(TitanTemplate titanTemplate) {
	    //track analytics
	    Analytics.TrackEvent("prestige.start", "name", titanTemplate.name);
        
        ReqStartTitanPrestigeCommand.StartTitanPrestige(titanTemplate, () => {
		    //untag ancient when prestiging starts
            if (isCurrentSelectedTitan) {
                // For a titan that was selected at Start, the battle setup is rewritten from the
                // profile's current selection (or null) and saved.
                var profile = Session.Instance.Profile;
                var battleSetup = profile.Troops.BattleSetup;
                var titan = profile.Titans.GetSelectedTitan();
                battleSetup.titanId = titan == null ? null : titan.id;
                profile.Troops.SaveBattleSetup(battleSetup);
            }

            // The prestiging titan is taken off the user's spell towers.
            TitanUtils.RemoveTitanFromSpellTowers(UserProfile.Current.World, titanTemplate);

		    // Only the upgrade control is redrawn here, not the full panel.
		    RefreshMultiUseEnhanceButton();
	    });
    }

    /// <summary>
    /// Pays premium to finish the shown titan's own prestige. The cost is computed from basic
    /// server time at click time and passed both to the requirement check and to the skip command.
    /// </summary>
    void OnSkipPrestigeClicked(ButtonSymbol obj) {
	    //show confirm dialog, spend premium
	    PlayerTitans playerTitans = Session.Instance.Profile.Titans;
        DateTime currentUtc = Wolf.BasicServerTime.Instance.GetCurrentTime();
        TimeSpan timeToComplete = playerTitans.GetTimeUntilPrestigeCompletes(titan.id, currentUtc);
        int premiumCost = TimeCost.GetCostForTime(timeToComplete);
        var cost = ConfigUtils.CreateResource(ResourceType.Premium, premiumCost);
	    Requirements.Act(cost, (RequirementActionResult result) => {
			if (result.Success) {
				//track skipped
				Analytics.TrackEvent("prestige.skipped", "name", titan.name);
				
				comms.ReqPayToSkipTitanPrestigeCommand.SkipTitanPrestige(titan, cost, () => {
					Refresh();
				});
			}
			else if (result.Cancelled) {
				// Only a cancelled requirement is logged; a result that neither succeeds nor
				// cancels does nothing.
				Logger.InfoCh("UI", "Failed requirements for SkipPrestige");
			}
		} );
    }

    void OnCollectClicked(ButtonSymbol obj) {
	    FinishPrestige(titan);
    }
    
    /// <summary>
    /// Tracks the end of prestige with the days taken, reading the days from the titan field and
    /// the name from the argument, then finishes it and refreshes when the command completes.
    /// </summary>
    void FinishPrestige(TitanTemplate titanTemplate) {
	    var playerTitans = Session.Instance.Profile.Titans;
	    double daysTaken = playerTitans.GetNumberOfDaysTitanHasTakenToPrestige(titan.id);
	    Dictionary<string, string> data = new Dictionary<string, string>()
		                                  {
			                                  { "name", titanTemplate.name },
			                                  { "days_taken", daysTaken.ToString() },
		                                  };
	    Analytics.TrackEvent("prestige.end", data);
	    comms.ReqFinishTitanPrestigeCommand.FinishTitanPrestige(titanTemplate, () => {
		   Refresh();
	    });
    }

    /// <summary>
    /// Pays the configured reset cost and sends the reset command. With no configured cost the
    /// click does nothing.
    /// </summary>
    void OnResetPrestigeClicked(ButtonSymbol obj) {
	    if (Config.Shared.globals.titanPrestigeResetCost != null) {
            Requirements.Act(Config.Shared.globals.titanPrestigeResetCost, (RequirementActionResult result) => {
                if (result.Success) {
                    //reset command
                    comms.ReqResetTitanPrestigeCommand.ResetTitanPrestige(titan, Config.Shared.globals.titanPrestigeResetCost, () => {
                        //refresh me
                        Refresh();
                    });
                }
                else if (result.Cancelled) {
                    Logger.InfoCh("UI", "Failed requirements for titanPrestigeResetCost");
                }
            } );
        }
    }

    /// <summary>
    /// Picks the upgrade control state. With no titan, or settings that forbid upgrades, it is
    /// hidden. A titan at max level in the configured prestige rarity gets a prestige state.
    /// Otherwise the enhance button is enabled or disabled. The enhance check ignores the shrine
    /// level cap, so an enabled button can still end in the shrine dialog through CanUpgrade(true).
    /// </summary>
    eMultiUseEnhanceButtonState GetMultiUseEnhanceButtonState() {
        if (titan == null)
            return eMultiUseEnhanceButtonState.HIDDEN; 
        
        if (settings != null && settings.CanPerformUpgrade == false)
            return eMultiUseEnhanceButtonState.HIDDEN; 

        PlayerTitans playerTitans = Session.Instance.Profile.Titans;
	    // The level here is read from the profile, not from the browse settings used elsewhere in
	    // Refresh.
	    int currentLevel = playerTitans.GetTitanLevel(titan);
        int nextLevel = TitanUtils.GetNextLevel(titan);
        
        Rarity rarityForPrestiging = Config.Shared.globals.titanRarityForPrestiging;
        Rarity titanRarity = playerTitans.GetTitanRarity(titan);
        // The titan must be exactly the rarity configured for prestiging; a missing rarity on
        // either side fails this test.
        bool titanIsLastPrestigableRarity = rarityForPrestiging != null && titanRarity != null && titanRarity.id == rarityForPrestiging.id;
        bool titanIsMaxLevel = currentLevel == TitanUtils.GetMaxLevelNumber(titan);
        bool prestigingEnabled = TitanUtils.IsPrestigingEnabledForTitan(titan);
        // The prestige states are checked in priority order: complete beats in progress, which
        // beats available, with the reset token as the last resort.
        if (prestigingEnabled && titanIsLastPrestigableRarity && titanIsMaxLevel) {
            bool prestigeComplete = playerTitans.IsPrestigingComplete(titan.id);
            bool titanIsPrestiging = playerTitans.IsPrestiging(titan.id);
            bool prestigingAvailableForTitan = TitanUtils.IsPrestigingAvailableForTitan(titan);
            if (prestigeComplete) {
                return eMultiUseEnhanceButtonState.PRESTIGE_AVAILABLE_FOR_COLLECTION;
            } else if (titanIsPrestiging) {
                return eMultiUseEnhanceButtonState.PRESTIGE_HAPPENING_TO_THIS_ANCIENT;
            } else {
                if (prestigingAvailableForTitan) {
                    return eMultiUseEnhanceButtonState.PRESTIGE_AVAILABLE;
                } else {
                    return eMultiUseEnhanceButtonState.PRESTIGE_AVAILABLE_WITH_RESET_TOKEN;
                }
            }
        }else if (nextLevel > 1 && 
                isPlayer && 
                nextLevel <= TitanUtils.GetMaxLevelNumber(titan) &&
                Session.Instance.Profile.Titans.HasTempEvoActive(titan.id) == false) {
            // Enhance is available to the player when a next level exists up to the template max
            // and no temporary evolution is active.
            return eMultiUseEnhanceButtonState.ENHANCE_AND_AVAILABLE;
        }else {
            // Every other case, including non-player viewers, gets a visible but disabled enhance
            // button.
            return eMultiUseEnhanceButtonState.ENHANCE_BUT_LOCKED;
        }
    }

    /// <summary>
    /// Hides every upgrade control and then shows only those belonging to the chosen state, so two
    /// states never appear at once.
    /// </summary>
    void RefreshMultiUseEnhanceButton() {
        GameObjectUtils.SetActiveIfExists(UpgButtonRoot, false);
        GameObjectUtils.SetActiveIfExists(UpgEnhanceButton, false);
        GameObjectUtils.SetActiveIfExists(UpgResetPrestigeButton, false);
        GameObjectUtils.SetActiveIfExists(UpgPrestigeButton, false);
        GameObjectUtils.SetActiveIfExists(UpgSkipPrestigeButton, false);
        GameObjectUtils.SetActiveIfExists(UpgCollectPrestigeButton, false);
        GameObjectUtils.SetActiveIfExists(UpgMaxLevelRoot, false);
        GameObjectUtils.SetActiveIfExists(UpgRooster, false);
	

        eMultiUseEnhanceButtonState state = GetMultiUseEnhanceButtonState();
        
        switch (state) {

            case eMultiUseEnhanceButtonState.HIDDEN:
                //do nothing
                break;

            // Enables the enhance button and attaches a formula that returns 1 while the titan can
            // be upgraded right now for the player, and 0 otherwise.
            case eMultiUseEnhanceButtonState.ENHANCE_AND_AVAILABLE: {
                GameObjectUtils.SetActiveIfExists(UpgButtonRoot, true);
                GameObjectUtils.SetActiveIfExists(UpgEnhanceButton, true);
                if (UpgEnhanceButton != null) {
                    UpgEnhanceButton.Enabled = true;
                }
                GameObjectUtils.SetActiveIfExists(UpgRooster, true);
                if (UpgRooster != null) {
                    UpgRooster.SetRoosterFormula(() => {
                            if (isPlayer && TitanUtils.IsTitanUpgradeableRightNow(Session.Instance.Profile, titan, null)) {
                                return 1;
                            }
                            return 0;
                        }
                    );
                }
            }
            break;

            // The button stays visible but disabled, so clicks do nothing.
            case eMultiUseEnhanceButtonState.ENHANCE_BUT_LOCKED: {
                GameObjectUtils.SetActiveIfExists(UpgButtonRoot, true);
                GameObjectUtils.SetActiveIfExists(UpgEnhanceButton, true);
                if (UpgEnhanceButton != null) {
                    UpgEnhanceButton.Enabled = false;
                }
            }
            break;

            // The reset cost is shown on the button only when the configured reset cost is a
            // currency reward and the button has a resource amount component.
            case eMultiUseEnhanceButtonState.PRESTIGE_AVAILABLE_WITH_RESET_TOKEN: {
                GameObjectUtils.SetActiveIfExists(UpgButtonRoot, true);
                GameObjectUtils.SetActiveIfExists(UpgResetPrestigeButton, true);
                if (UpgResetPrestigeButton != null) {
					ResourceAmountSymbol ras = UpgResetPrestigeButton.gameObject.GetComponent<ResourceAmountSymbol>();
                    if (ras != null && Config.Shared.globals.titanPrestigeResetCost is CurrencyReward) {
						ras.SetCost(((CurrencyReward)Config.Shared.globals.titanPrestigeResetCost).resource);
					}
                }
            }
            break;

            case eMultiUseEnhanceButtonState.PRESTIGE_AVAILABLE: {
                GameObjectUtils.SetActiveIfExists(UpgButtonRoot, true);
				GameObjectUtils.SetActiveIfExists(UpgPrestigeButton, true); //Tap 'x' to Prestige [titan]
            }
            break;

            // Shows the skip button priced from the time remaining at this refresh.
            case eMultiUseEnhanceButtonState.PRESTIGE_HAPPENING_TO_THIS_ANCIENT: {
                GameObjectUtils.SetActiveIfExists(UpgButtonRoot, true);
                GameObjectUtils.SetActiveIfExists(UpgSkipPrestigeButton, true);
                if (UpgSkipPrestigeButton != null) {
					ResourceAmountSymbol ras = UpgSkipPrestigeButton.gameObject.GetComponent<ResourceAmountSymbol>();
					if (ras != null) {
	                    //calculate premium cost and set it to the amount symbol
	                    PlayerTitans playerTitans = Session.Instance.Profile.Titans;
				        TimeSpan timeToComplete = playerTitans.GetTimeUntilPrestigeCompletes(titan.id);
				        int premiumCost = TimeCost.GetCostForTime(timeToComplete);
                        ras.SetCost(ConfigUtils.CreateResource(ResourceType.Premium, premiumCost));
                    }					
                }
            }
            break;

            case eMultiUseEnhanceButtonState.PRESTIGE_AVAILABLE_FOR_COLLECTION: {
                GameObjectUtils.SetActiveIfExists(UpgButtonRoot, true);
                GameObjectUtils.SetActiveIfExists(UpgCollectPrestigeButton, true);
            }
            break;

            case eMultiUseEnhanceButtonState.MAX_LEVEL: {
                GameObjectUtils.SetActiveIfExists(UpgButtonRoot, true);
                GameObjectUtils.SetActiveIfExists(UpgMaxLevelRoot, true);
            }
            break;
        }
    }

    /// <summary>
    /// The three background helpers forward to the background's TitanBackground component and do
    /// nothing when either the background or the component is missing.
    /// </summary>
    void SetLockedBackground(bool bw) {
        if (background != null) {
            var tb = background.GetComponent<TitanBackground>();
            if (tb != null) {
                tb.SetToLockedState(bw);
            }
        }
    }

    void UnlockPortraitPicture() {
        if (background != null) {
            var tb = background.GetComponent<TitanBackground>();
            if (tb != null) {
                tb.UnlockPortraitPicture();
            }
        }
    }

    void SetLockedBackground(bool bgBW, bool fgBW) {
        if (background != null) {
            var tb = background.GetComponent<TitanBackground>();
            if (tb != null) {
                tb.SetToLockedState(bgBW, fgBW);
            }
        }
    }

    /// <summary>
    /// States for the shared upgrade control, chosen by GetMultiUseEnhanceButtonState and rendered
    /// by RefreshMultiUseEnhanceButton.
    /// </summary>
    private enum eMultiUseEnhanceButtonState {
        HIDDEN,
        ENHANCE_AND_AVAILABLE,
        ENHANCE_BUT_LOCKED,
        PRESTIGE_AVAILABLE_WITH_RESET_TOKEN,
        PRESTIGE_AVAILABLE,
        PRESTIGE_HAPPENING_TO_THIS_ANCIENT,
        PRESTIGE_AVAILABLE_FOR_COLLECTION,
        MAX_LEVEL
    }

    /// <summary>
    /// Fails only when the profile's titan level cap is below the requested level; with showDialog
    /// set it then explains that a higher shrine level is needed.
    /// </summary>
    bool CheckRequirementsForLevel(TitanTemplate titan, int level, bool showDialog) {
        bool result = true;

        UserProfile profile = Session.Instance.Profile;
        int currentLevelCap = profile.Titans.TitanLevelCap;
        if (currentLevelCap < level) {
            if (showDialog) {
                RequirementDialogData req = new RequirementDialogData();
                // The dialog asks for the next shrine level: a shrine at level 3 gives "4".
                string levelStr = (profile.Titans.TitanShrineLevel + 1).ToString();
                req.Title = Lang.Tran("level-n-shrine-required",
                                      new Dictionary<string, string>{{"Level", levelStr}},
                                      "Level [Level] Titan Shrine required");
                req.Desc = Lang.Tran("you-need-to-upgrade-your-shrine-to-level-n-to-upgrade",
                                     new Dictionary<string, string>{
										{"Level", levelStr},
										{"TitanName", Lang.Tran(titan.name)}
									 },
                                     "You need to upgrade your Titan Shrine to level [Level] to upgrade [TitanName].");
                req.CTA = Lang.Tran("button-ok");
                RequirementDialog.Show(req);
            }
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Switches the panel from the description to the troop stats for the current titan and the
    /// rest of the dialog's life.
    /// </summary>
    public void ShowTitanTroopStats() {
        showTitanTroopStats = true;
        UpdateTitanTroopStatsOrDesc();
    }

    /// <summary>
    /// Shows the stats table only when stats were requested and the titan has a battle troop;
    /// otherwise the description is shown.
    /// </summary>
    void UpdateTitanTroopStatsOrDesc() {
        if (showTitanTroopStats && titan != null && titan.battleTroop != null) {
            GameObjectUtils.SetActiveIfExists(TroopStatsTable, true);
            GameObjectUtils.SetActiveIfExists(descScrollView, false);

            if (TroopStatsTable && TroopStatPrefab) {
                // Stats use the profile level floored at 1, so an unowned titan shows its level-1
                // stats.
                var stats = TitanUtils.GetBattleTroopStats(this.titan, Mathf.Max(1, UserProfile.Current.Titans.GetTitanLevel(titan)));
                TroopStatsTable.Populate<LabelSymbol, EntityStat>(TroopStatPrefab, stats, (ui, stat) => {
                    ui.SetText(EntityStatDisplayUtils.GetLocalisedName(stat));
                    ui.SetText2(EntityStatDisplayUtils.GetLocalisedValue(stat)); 
                });
            }   
        } else {
            GameObjectUtils.SetActiveIfExists(TroopStatsTable, false);
            GameObjectUtils.SetActiveIfExists(descScrollView, true);
        }
    }

    /// <summary>
    /// Shows the ability icon and tooltip at levels above 0, preferring the defensive ability over
    /// the battle troop. With neither, or at level 0, the icon stays hidden.
    /// </summary>
    void UpdateSpecialAbility(int titanLevel) {
        if (specialAbilities) {
            specialAbilities.gameObject.SetActive(false);

            if (titanLevel > 0) {
                if (titan.defensiveAbility != null && titan.defensiveAbility.ability != null) {
                    var defenceAbilityTemplate = titan.defensiveAbility;
                    specialAbilities.gameObject.SetActive(true);
						
                    ResourceLoader.Instance.LoadInto(specialAbilities, defenceAbilityTemplate.uiImage);

                    var effects = TitanUtils.FindDefenceBuildingEffects(titan, titanLevel);

                    var ssa = specialAbilities.gameObject.GetComponent<SpellTooltipAnchor>();
                    if (ssa != null) {
                        ssa.ConstrainWithinViewport = true;
                        // The rank is formatted with thousands separators before it is put into
                        // the tooltip title.
                        var rank = StringUtils.AddCommasToNumber(TitanUtils.CalcDefensiveBuildingRank(titan, titanLevel));
                        var spellText = Lang.Tran("spell-with-rank", new Dictionary<string, string>{{"spell", Lang.Tran(defenceAbilityTemplate.title)}, {"rank", rank}});
                        ssa.SetTexts(spellText,  
                                SpellUtils.GetDetailTextForDefensiveAbility(defenceAbilityTemplate, effects),
                                string.Empty);
                    }
                } else if (titan.battleTroop != null) {
                    // Without a defensive ability, the battle troop's image, rank and description
                    // fill the same icon and tooltip.
                    specialAbilities.gameObject.SetActive(true);
						
                    ResourceLoader.Instance.LoadInto(specialAbilities, titan.battleTroop.uiImage);

                    var ssa = specialAbilities.gameObject.GetComponent<SpellTooltipAnchor>();
                    ssa.ConstrainWithinViewport = true;
                    var rank = StringUtils.AddCommasToNumber(TitanUtils.CalcBattleTroopRank(titan, titanLevel));
                    var spellText = Lang.Tran("spell-with-rank", new Dictionary<string, string>{{"spell", Lang.Tran("titan-dragon-power")}, {"rank", rank}});
                    ssa.SetTexts(spellText, Lang.Tran(titan.battleTroop.description), string.Empty);
                }
            }
        }
    }
	
	/// <summary>
	/// Replaces the select button's label text.
	/// </summary>
	public void SetButtonOverrideText(string buttonText)
	{
		SelectButton.SetText(buttonText);
	}
	
	/// <summary>
	/// Opens the gear overlay, plus a tutorial slide on first use, when gear can be changed on this
	/// titan; otherwise it shows the cannot-change message. A null titan does nothing.
	/// </summary>
	public void TitanGearButtonClicked() {
		//modal on ancient is indefinite, show dialog telling user they need to unlock the gear slot
		if (titan != null) {
			if (TitanGear.CanChangeGearOnAncient(titan.id)) {
                TitanGearDialog.ShowOverlayForTitan(titan.id);
                TitanGearDialog.ShowTitanGearTutorialSlideIfNotShownBefore();
            }else {
                TitanGearDialog.ShowCannotChangeGearOnAncient(titan.id);
            }
		}
	}
}
