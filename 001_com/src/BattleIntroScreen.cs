/*
 * Builds the pre-battle versus screen. The static Show loads the prefab, adds it as a dialog and
 * calls Set. Set fills in names, alliances, perk bonuses, emblems and flags, then a reward panel
 * chosen by battle type, then a steal panel for gold and honour. Set also stores the setup in
 * battleSetup. Start reads that field through RefreshVideo to decide whether to offer the
 * pre-battle video, and WatchVideo uses it for the ad call. Update turns the intro animation's
 * progress and any Skip request into the Finished flag. FadeOut tweens the panel to transparent
 * and then destroys the screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class BattleIntroScreen : BaseDialog 
{
    const string PREFAB_RESOURCE = "UI/BattleIntro";

    public UILabel LeftName;
    public UILabel LeftAlliance;
    public UILabel RightName;
    public UILabel RightAlliance;

    /// <summary>
    /// Filled only for battles that advance the PvP stage, with that setup's battle streak.
    /// </summary>
    public UILabel StreakLabel;

    /// <summary>
    /// Filled only for survival event battles, with the profile's current streak for that event.
    /// </summary>
    public UILabel SurvivalStreakLabel;

    /// <summary>
    /// Shown in place of a chest bar once the winning chests run out, naming the next chest and the
    /// streak it comes at.
    /// </summary>
    public UILabel NextChestStreakLabel;

    public EmblemSymbol leftEmblem;
    public EmblemSymbol rightEmblem;
    public AutoFlagColour leftFlagColour;
    public AutoFlagColour rightFlagColour;

    [SerializeField] GameObject pvpPanel;
    [SerializeField] GameObject warPanel;
    [SerializeField] GameObject dailyCampaignPanel;
    [SerializeField] GameObject survivalPanel;
    [SerializeField] GameObject survivalNormalPanel;
    [SerializeField] GameObject survivalExtremePanel;
    /// <summary>
    /// All of these are deactivated whenever the survival panel is chosen.
    /// </summary>
    [SerializeField] GameObject[] survivalElementsToHide;
    [SerializeField] GameObject stealPanel;
    [SerializeField] GameObject resultsPanel;
    [SerializeField] UILabel leftPerk;
    [SerializeField] UILabel rightPerk;
    /// <summary>
    /// Shared by the advancing PvP panel and the survival panel; both iterate it the same way in
    /// Set.
    /// </summary>
    [SerializeField] List<ResourceAmountSymbol> pvpRewards;
    /// <summary>
    /// Filled in order by FillBars; any bars left over are hidden by HideBars.
    /// </summary>
    [SerializeField] List<ResourceAmountSymbol> warRewards;
    [SerializeField] List<ResourceAmountSymbol> dailyCampaignRewards;
    [SerializeField] ResourceAmountSymbol stealRes;
    /// <summary>
    /// Normally shows honour, but it shows a leftover winning chest when there is no honour to
    /// steal.
    /// </summary>
    [SerializeField] ResourceAmountSymbol stealHonour;
    [SerializeField] SurvivalBattleBuff[] survivalBattleBuffs;
    [SerializeField] GameObject VideoButtonRoot;
    [SerializeField] GameObject VideoResultRoot;
    [SerializeField] UIGrid ResultsGrid;

    /// <summary>
    /// Set by Skip and read by Update to speed up the intro animation; nothing in this class clears
    /// it.
    /// </summary>
    public bool Skipped;
    /// <summary>
    /// Becomes true once the intro animation stops or a skip is requested; like Skipped, this class
    /// never resets it.
    /// </summary>
    public bool Finished;
    public float MinimumDisplayTime = 5f;
    public float VideoResultDisplayTime = 1.5f;

    /// <summary>
    /// Returns false; the screen posts its own whoosh sound events in TransitionDialogIn and
    /// FadeOut instead.
    /// </summary>
    public override bool PlaySounds
    {
        get{ return false; }
    }

    /// <summary>
    /// Set as soon as the player confirms the video, before the ad result arrives; RefreshVideo
    /// clears it.
    /// </summary>
    public bool WasVideoWatched { get; private set; }
    /// <summary>
    /// True from WatchVideo until the player presses either button in the confirmation dialog.
    /// </summary>
    public bool IsConfirmingVideo { get; private set; }

    /// <summary>
    /// Stays null until Set runs; RefreshVideo treats null as "no video offer".
    /// </summary>
    BattleWorldSetup battleSetup = null;

    /// <summary>
    /// Show calls Set right after adding the prefab, so battleSetup is in place before Unity calls
    /// Start, which runs RefreshVideo.
    /// </summary>
    protected override void Start() {
        base.Start();

        Analytics.TrackEvent("app.view", "app_funnel_page", "battleIntro");

        RefreshVideo();
    }

    void RefreshVideo()
    {
        WasVideoWatched = false;

        // The video is offered only for PvP battles, and only when the ad service says a
        // pre-battle ad can be watched.
        bool showVideoButton = battleSetup != null
                               && battleSetup.GetBattleType() == BattleType.BTPvP
                               && Session.Instance.VideoAds.CanWatchAd(VideoAds.SourceTypes.PreBattle); 

        GameObjectUtils.SetActiveIfExists(VideoButtonRoot, showVideoButton);
        // The result marker always starts hidden; OnVideoResult turns it on after a successful ad.
        GameObjectUtils.SetActiveIfExists(VideoResultRoot, false);

        // Raising the button keeps it drawn above the other widgets of this screen.
        if ( showVideoButton && VideoButtonRoot != null )
        {
            NGUITools.BringForward(VideoButtonRoot);
        }
    }

    public void Skip() {
        Skipped = true;
    }

    protected override void Update() {
        base.Update();
        // Without an Animation component, Finished never becomes true here.
        Animation anim = GetComponent< Animation >( );
        if( anim ) {
            if( !anim.isPlaying ) {
                Finished = true;
            }
            else if( Skipped ) {
                // The speed is about 0.2 / deltaTime, capped at 5. With deltaTime 0.02 the value
                // is 10 and is capped to 5; with deltaTime 0.1 it is 2. Finished is set
                // immediately, even though the clip still plays at the higher speed.
                GetComponent< Animation >()[GetComponent< Animation >().clip.name].normalizedSpeed = Mathf.Min(5f, 0.2f / Time.deltaTime);
                Finished = true;
            }
        }
    }
    
    public void FadeOut()
    {
        // Uses Unity's overloaded equality, so a call on an already destroyed screen does nothing.
        if ( this == null )
            return;

        Sound.PostEvent("vs_whoosh_out");

        UIPanel panel = GetComponent< UIPanel >();
        if (panel)
        {
            TweenParms parms = new TweenParms();
            parms.Prop("alpha", 0f);
            // Checks again when the tween ends, because the screen may have been destroyed during
            // the one-second fade.
            parms.OnComplete(() => {
                if ( this != null )
                {
                    GameObject.Destroy( gameObject );
                }
            } );
            
            HOTween.To(panel, 1f, parms);
        }
    }

    /// <summary>
    /// Panels and bars are switched off first and then switched on per case. Set is meant to be
    /// called once, from Show, after the prefab exists. The variable resourceNum counts how many
    /// winning chests the reward bars used, so the steal panel can show the next one.
    /// </summary>
    void Set(BattleWorldSetup setup) {
        battleSetup = setup;
        WorldPlayerInfo attacker = setup.Attacker;
        WorldPlayerInfo defender = setup.Defender;

        if ( LeftName ) {
            LeftName.text = attacker.Name;
        }

        if ( RightName ) {
            RightName.text = defender.Name;
        }

        if ( LeftAlliance ) {
            // A player without an alliance gets an empty label rather than a stale prefab text.
            LeftAlliance.text = attacker.Alliance != null ? attacker.Alliance.Name : string.Empty;
        }

        if ( RightAlliance ) {
            RightAlliance.text = defender.Alliance != null ? defender.Alliance.Name : string.Empty;
        }
        
        // goldBonus is used again in the steal section to remove the bonus from the stolen gold.
        float goldBonus = setup.GetOffenceBonusResourceMultiplier(ResourceType.Gold);
        if ( leftPerk )
        {
            leftPerk.text = string.Empty;
            // A zero bonus leaves the perk label empty.
            if ( goldBonus != 0 )
            {
                leftPerk.text = Lang.Tran( "offence-gold-bonus", "bonusPercent", StringUtils.Percent(goldBonus, "###"), "Gold Bonus +[bonusPercent]%");
            }
        }

        if ( rightPerk )
        {
            rightPerk.text = string.Empty;

            if ( defender.Perks != null )
            {
                float hpModifier = defender.Perks.GetDefensiveHPModifierValue();
                if ( hpModifier != 0 )
                {
                    rightPerk.text = Lang.Tran("defender-bonus-amount","bonusPercent", StringUtils.Percent(hpModifier, "###"), "Defender +[bonusPercent]% HP");
                }
            }
        
        }

        if ( leftEmblem && attacker.Profile != null )
        {
            leftEmblem.Setup( attacker.Profile );    
        }

        if ( leftFlagColour && attacker.Profile != null )
        {
            leftFlagColour.Setup( attacker.Profile );
        }

        if ( rightEmblem && defender.Profile != null )
        {
            // Daily campaign opponents show the campaign emblem for their day index instead of the
            // defender's profile emblem.
            if (setup.GetBattleType() == BattleType.BTDailyCampaign && setup is PVPWorldSetup)
            {
                var dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex( (setup as PVPWorldSetup).DailyCampaignDayIndex);
                rightEmblem.SetupDailyCampaign( dailyCampaign );
            }  
            else
            {
                rightEmblem.Setup( defender.Profile );
            }         
        }

        if ( rightFlagColour && defender.Profile != null )
        {
            rightFlagColour.Setup( defender.Profile );
        }

        StoredResources rewardResources = new StoredResources();
        // Display rewards for the attacker, timed to the battle start from ResourceDropEventUtils.
        // They are merged into a StoredResources so each bar can look up its amount by type. A
        // null list leaves it empty.
        List<Resource> fillInResources = setup.GetAttackerRewardResourcesForDisplay(true, false, (long)ResourceDropEventUtils.GetBattleStartTimeFromSetup(setup));
        if ( fillInResources != null )
        {
            rewardResources.Add(fillInResources);
        }

        UserProfile profile = Session.Instance.Profile;
        // Every reward panel is hidden first, so at most one of them ends up active.
        GameObjectUtils.SetActiveIfExists( pvpPanel, false );
        GameObjectUtils.SetActiveIfExists( warPanel, false );
        GameObjectUtils.SetActiveIfExists(dailyCampaignPanel , false );
        GameObjectUtils.SetActiveIfExists(survivalPanel , false );
        int resourceNum = 0;

        if ( setup is PVPWorldSetup )
        {
            PVPWorldSetup pvpSetup = (PVPWorldSetup)setup;

            GameObject panel = null;
            List<ResourceAmountSymbol> bars = null;

            // The branches are checked in order: advancing PvP, then survival event, then daily
            // campaign. The first match picks the panel and its bars.
            if ( pvpSetup.AdvancePvpBattleStage )
            {
                panel = pvpPanel;
                bars = pvpRewards;

                PopulateUtil.Populate(StreakLabel,
                                      Lang.Tran("battle-streak",
                                                "streak",
                                                StringUtils.AddCommasToNumber(pvpSetup.BattleStreak),
                                                "Streak: [streak]"));
            } else if (!String.IsNullOrEmpty(pvpSetup.survivalEventId))
            {
                panel = survivalPanel;
                bars = pvpRewards;

                bool isExtremeMode = setup.IsSurvivalExtremeMode();
                
                GameObjectUtils.SetActiveIfExists(survivalNormalPanel, !isExtremeMode);
                GameObjectUtils.SetActiveIfExists(survivalExtremePanel, isExtremeMode);

                int streak = profile.SurvivalEvents.GetCurrentStreak(pvpSetup.survivalEventId);
                PopulateUtil.Populate(SurvivalStreakLabel,
                                      Lang.Tran("battle-streak",
                                                "streak",
                                                StringUtils.AddCommasToNumber(streak),
                                                "Streak: [streak]"));

                GameObjectUtils.SetAllActive( false, survivalElementsToHide );   

                if (isExtremeMode)
                {
                    Analytics.TrackFunnelPage("ExtremeMode");
                }
            }
            else if (pvpSetup.DailyCampaignDayIndex > 0)
            {
                panel = dailyCampaignPanel;
                bars = dailyCampaignRewards;
            }

            // Platinum is shown by default. It is hidden only when the live config has a points
            // event with this survivalEventId whose survivalPlatinumEnabled flag is off.
            bool addPlatinum = true;
            
            if (Config.LiveConfig != null && pvpSetup != null)
            {
                var liveConfig = Config.LiveConfig.GetPointsEventById(pvpSetup.survivalEventId);
                if (liveConfig != null)
                {
                    if (!liveConfig.survivalPlatinumEnabled)
                    {
                        addPlatinum = false;
                    }
                }
            }

            // When no reward panel was picked, the war panel is tried instead, but only when the
            // setup has a contest node id.
            if ( panel != null )
            {
                GameObjectUtils.SetActiveIfExists(panel, true);

                foreach( ResourceAmountSymbol symbol in bars )
                {
                    // Custom-type bars are chest slots. Each one takes the next winning chest in
                    // order and advances resourceNum. When the chests run out, that bar hides and
                    // the next-chest label appears instead.
                    if ( symbol.Type == ResourceType.Custom )
                    {
                        if ( setup.Rewards.WinningChests != null && setup.Rewards.WinningChests.Count > resourceNum )
                        {
                            GameObjectUtils.SetActiveIfExists(symbol, true);
                            GameObjectUtils.SetActiveIfExists(NextChestStreakLabel, false);
                            symbol.SetChest(setup.Rewards.WinningChests[resourceNum], false);
                            ++resourceNum;
                        }
                        else
                        {
                            GameObjectUtils.SetActiveIfExists(NextChestStreakLabel, true);
                            GameObjectUtils.SetActiveIfExists(symbol, false);

                            PVPBattleConfig config = null;
                            // The profile's PvP streak is the default. Survival contests use the
                            // setup's own streak and look up the survival chest table instead.
                            int chestStreak = profile.Records.BattleStreak;

                            if ( setup.GetBattleType() == BattleType.BTSurvivalContest )
                            {
                                var survivalSetup = setup as PVPWorldSetup;
                                if ( survivalSetup != null )
                                {
                                    chestStreak = survivalSetup.BattleStreak;
                                    config = ConfigUtils.FindNextSurvivalBattleConfigWithChest(profile.CastleLevel, chestStreak);
                                }
                            }
                            else
                            {
                                config = ConfigUtils.FindNextPvpBattleConfigWithChest(profile.CastleLevel, profile.Records.BattleStreak);
                            }

                            // The shown streak is the larger of the current streak and the
                            // config's battleStage, plus one. For example, stage 10 with streak 7
                            // shows 11, and stage 5 with streak 7 shows 8.
                            if ( config != null && config.chest != null )
                            {
                                PopulateUtil.Populate(NextChestStreakLabel,
                                                      Lang.Tran("chest-at-streak",
                                                                new Dictionary<string, string>() {
                                                                {"chest", Lang.Tran( config.chest.name ) },
                                                                {"streak", StringUtils.AddCommasToNumber((config.battleStage <= chestStreak ? chestStreak : (int)config.battleStage) + 1 ) } },
                                                                "[chest] at streak [streak]"));
                            }
                        }

                    }
                    else
                    {
                        // A resource type missing from the rewards gives the amount
                        // StoredResources.Get returns for it.
                        int resAmt = rewardResources.Get( symbol.Type );
                        bool setResActive = true;
                        bool setPostfix = false;

                        if ( symbol.Type == ResourceType.EventResource1 )
                        {
                            PerksCollection perks = setup.Attacker.Perks;
                            if ( perks != null )
                            {
                                // A positive event-currency perk adds a green "+N" postfix, and
                                // the symbol then shows even when the base amount is zero.
                                int bonusWinEventAllianceCoins = (int)perks.GetModifierValue(PerkModifierType.EventCurrencyBonus, 0);
                                
                                if ( bonusWinEventAllianceCoins > 0 )
                                {
                                    symbol.AmountPostfix = " [00FF00]+" + StringUtils.AddCommasToNumber(bonusWinEventAllianceCoins);
                                    setPostfix = true;	
                                }
                            }
                        }
                        else if ( symbol.Type == ResourceType.Platinum )
                        {
                            PerksCollection perks = setup.Attacker.Perks;
                            if (perks != null)
                            {
                                // With a non-zero platinum bonus, ConfigUtils returns both the
                                // adjusted amount and the postfix text, and the displayed amount
                                // is replaced by that adjusted value.
                                var platinumBonus = setup.GetOffenceBonusResourceAdditions(symbol.Type, perks);
                                if (platinumBonus != 0)
                                {
                                    var amountPostfix = ConfigUtils.GetBonusResourceAdditionValues(resAmt, platinumBonus);
                                    resAmt = amountPostfix.Amount;
                                    symbol.AmountPostfix = amountPostfix.Postfix;

                                    setPostfix = true;
                                }
                            }

                            setResActive = addPlatinum;
                        }

                        // A bar is shown only if its type is allowed and it has a non-zero amount
                        // or a bonus postfix. SetAmount still runs on hidden bars.
                        GameObjectUtils.SetActiveIfExists(symbol, setResActive && (resAmt != 0 || setPostfix));
                        symbol.SetAmount( resAmt, true );
                    }
                }
            }
            else if ( !String.IsNullOrEmpty(pvpSetup.ContestNodeId) )
            {
                GameObjectUtils.SetActiveIfExists(warPanel, true);

                // Gold is skipped by FillBars, so gold appears only in the steal panel and not in
                // the war bars.
                var warBars = FillBars( warRewards, rewardResources );
                HideBars( warBars );
            }

            if (profile.SurvivalEvents != null)
            {
                var survivalEventTo = profile.SurvivalEvents.GetSurvivalEventInfo(pvpSetup.survivalEventId, false);
                // Survival buffs are applied to every buff widget, using the same HP and damage
                // values for each.
                if (survivalEventTo != null && battleSetup != null)
                {
                    float battleBuffHp = battleSetup.GetSurvivalBuffHP();
                    float battleBuffDamage = battleSetup.GetSurvivalBuffDamage();

                    foreach (var buff in survivalBattleBuffs)
                    {
                        buff.Set(SurvivalBattleBuff.BuffType.HP, battleBuffHp);
                        buff.Set(SurvivalBattleBuff.BuffType.Damage, battleBuffDamage);
                    }
                }
            }
        }

        // Stolen gold comes from the raid total, and honour comes from the winning resources. The
        // steal panel appears when either one is positive.
        int steal = setup.FindTotalResourceGivenToRaid( ResourceType.Gold );
        int stealHonourAmt = setup.Rewards.WinningResources.Get(ResourceType.Honour);

        if ( steal <= 0 && stealHonourAmt <= 0 )
        {
            GameObjectUtils.SetActiveIfExists(stealPanel, false);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(stealPanel, true);

            if ( steal > 0 )
            {
                if ( stealRes )
                {
                    if ( goldBonus != 0 && steal > 0 )
                    {
                        // This removes the offence gold bonus from the displayed amount and shows
                        // it as a percentage postfix. For example, 1200 gold with a 0.2 bonus is
                        // shown as 1000.
                        steal = (int)(steal / (1f + goldBonus));
                        stealRes.AmountPostfix = " [00FF00]+" + StringUtils.Percent(goldBonus, "###") + "%";
                    }

                    stealRes.SetType(ResourceType.Gold);
                    stealRes.SetAmount(steal, false);
                    GameObjectUtils.SetActiveIfExists(stealRes, true);
                }
            }
            else
            {
                GameObjectUtils.SetActiveIfExists( stealRes, false );
            }

            if ( stealHonourAmt > 0 )
            {
                if ( stealHonour )
                {
                    stealHonour.SetType( ResourceType.Honour );
                    stealHonour.SetAmount(stealHonourAmt, false);
                    GameObjectUtils.SetActiveIfExists(stealHonour, true);
                }
            }
            else if ( setup.Rewards.WinningChests != null && resourceNum < setup.Rewards.WinningChests.Count )
            {
                stealHonour.SetChest(setup.Rewards.WinningChests[resourceNum], false);
                GameObjectUtils.SetActiveIfExists(stealHonour, true);
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(stealHonour, false);
            }
        }

    }
    
    internal void RemoveVideoButton()
    {
        GameObjectUtils.SetActiveIfExists(VideoButtonRoot, false);
    }

    /// <summary>
    /// Fills bars in order, one for each non-zero, non-gold resource type, and returns the
    /// enumerator where it stopped. When there are more resources than bars, MoveNext fails and
    /// Current is null, so the extra resources are dropped. The returned enumerator is a boxed copy
    /// of the list enumerator taken after the loop, so it keeps that position.
    /// </summary>
    IEnumerator<ResourceAmountSymbol> FillBars( List<ResourceAmountSymbol> bars, StoredResources rewards ) {

        var barIt = bars.GetEnumerator();

        foreach( var pair in rewards.ResourcesByType )
        {
            if ( pair.Value != 0 && pair.Key != ResourceType.Gold )
            {
                barIt.MoveNext();

                if ( barIt.Current != null )
                {
                    barIt.Current.Set( pair.Key, pair.Value, false );
                    barIt.Current.gameObject.SetActive( true );
                }
            }
        }

        return barIt;
    }

    /// <summary>
    /// Continues from where FillBars stopped and hides every remaining bar. For example, with three
    /// bars and two resources, only the third bar is hidden.
    /// </summary>
    void HideBars( IEnumerator<ResourceAmountSymbol> bars ) {

        while( bars.MoveNext() )
        {
            if ( bars.Current != null )
            {
                bars.Current.gameObject.SetActive( false );
            }
        }
    }

    protected override void TransitionDialogIn() {

        base.TransitionDialogIn();

        Sound.PostEvent("vs_whoosh_in");
    }

    /// <summary>
    /// Opens a confirmation dialog. The ad starts only from the confirm button, which needs
    /// battleSetup to be set.
    /// </summary>
    public void WatchVideo()
    {
        IsConfirmingVideo = true;

        var data = new BasicDialog.DialogData("title-headline-1");
        data.Title = Lang.Tran("video-confirm-title", "Free Diamond Chest");
        data.Headline = Lang.Tran("video-confirm-headline", "Watch Video?");
        data.Body = Lang.Tran("video-confirm-body", "Would you like to watch a video to earn an extra chest?");

        data.Buttons = new Dictionary<string, Action>
        {{ 
             Lang.Tran("cancel", "Cancel"), () =>
             {
                 IsConfirmingVideo = false;
             }
        },
        {
            Lang.Tran("video-confirm-button", "Watch Now!"), () =>
            {
                // This uses the configured chest id and reports back through OnVideoResult. The
                // button is hidden and WasVideoWatched is set without waiting for the result.
                Session.Instance.VideoAds.PlayAd(VideoAds.SourceTypes.PreBattle, Config.VideoConfig.defunctChestId_id, OnVideoResult, battleSetup.BattleId, battleSetup.GetBattleType() );
                GameObjectUtils.SetActiveIfExists( VideoButtonRoot, false );
                WasVideoWatched = true;
                IsConfirmingVideo = false;
            }
        }
        };

        var dialog = BasicDialog.Show(data);

        if ( dialog != null )
        {
            var panel = dialog.GetComponent< UIPanel >();
            if ( panel != null )
            {
                // NGUI draws panels in depth order, and depth 15 places the confirmation above
                // panels with a lower depth.
                panel.depth = 15;
            }
        }        
    }

    /// <summary>
    /// A failed ad leaves the result marker hidden; the reward itself is not used here.
    /// </summary>
    void OnVideoResult( bool success, RewardTO reward )
    {
        if ( success )
        {
            GameObjectUtils.SetActiveIfExists( VideoResultRoot, true );
        }
    }

    /// <summary>
    /// Returns the screen so callers can poll Finished and call Skip, FadeOut or RemoveVideoButton.
    /// </summary>
    public static BattleIntroScreen Show( BattleWorldSetup setup ) {

        GameObject prefab = (GameObject)ResourceLoader.Instance.Load( PREFAB_RESOURCE );
        BattleIntroScreen screen = RootUI.AddDialogPrefab<BattleIntroScreen>( prefab );
        screen.Set( setup );
        return screen;
    }
}
