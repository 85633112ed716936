/*
 * Runs the end-of-battle result dialog. Start freezes the world, turns on the result section that
 * matches the battle, then fills a horizontal page container with optional pages: resource-drop
 * rewards, points-event progress, guardian season, streak record and time taken. It then lays
 * these pages out for swiping. Show must assign World before Unity calls Start, because Start
 * returns at once when World is null. Start also decides whether a paid retry row replaces the
 * normal buttons, from the battle type, the configured diamond cost, an optional deadline after
 * the battle finished, and whether the battle's event is still active. Pages auto-advance in a
 * coroutine until the user drags or taps an arrow, and the buttons lead to retry, replay or home.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using comms;
using com.torvinex.wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using UnityEngine;
using Wolf;

public class BattleResultScreen : BaseDialog {
	/// <summary>
	/// Seconds between auto-scroll steps. Points-event pages also get it as a delay scaled by their
	/// index, so their animation starts when auto-scroll reaches them.
	/// </summary>
	const float AutoScrollWaitTime = 1.5f;

	[SerializeField] BattleResultSection alwaysSection;
	/// <summary>
	/// Only the first non-null entry whose battleType matches the director's type is activated; all
	/// others are hidden.
	/// </summary>
	[SerializeField] BattleResultSection[] battleTypeSections;
	[SerializeField] GameObject ButtonsHolder;
	[SerializeField] GameObject RetryButtonsHolder;
	[SerializeField] ResourceAmountSymbol retryButton;
	[SerializeField] Countdown retryCountdown;
	[SerializeField] ButtonSymbol replayButton;

	[SerializeField] Transform pageContainer;
	[SerializeField] ResourceDropBattleResultPage eventPagePrefab;
	[SerializeField] PointsEventBattleResultPage pointsEventPagePrefab;
	[SerializeField] GuardianSeasonBattleResultPage guardianSeasonResultPrefab;
	[SerializeField] GameObject recordStreakPagePrefab;
	[SerializeField] ButtonSymbol prevButton;
	[SerializeField] ButtonSymbol nextButton;
	[SerializeField] PaginationIconHolder paginationHolder;
	[SerializeField] BattleResultInfoTimeTaken timeTakenPage;

	/// <summary>
	/// Assigned by Show right after the dialog is added. Start does nothing while it is still null.
	/// </summary>
	TileWorld World;
	BattleDirector director;
	/// <summary>
	/// Set only when there are at least two pages; positions, tweens and snapping all divide or
	/// multiply by it.
	/// </summary>
	float pageWidth;
	/// <summary>
	/// Last page handed to ScrollToPage; the prev and next buttons step from this value.
	/// </summary>
	int pageIndex;
	/// <summary>
	/// Handle of the running auto-scroll coroutine, nulled when a drag or an arrow tap stops it so
	/// it is not stopped twice.
	/// </summary>
	Coroutine autoScroll;
	/// <summary>
	/// Raised when a drag ends and lowered by Update once the scroll view has nearly stopped, which
	/// triggers the snap to a page.
	/// </summary>
	bool dragDone;
	/// <summary>
	/// True only for timed campaign battles without a player node; it makes the replay button
	/// reload the same setup instead of replaying.
	/// </summary>
	bool retryable;

    protected override void Start() {
        base.Start();

        if (World == null) {
            return;
        }

		// The simulation is paused so the battlefield stays still behind the dialog, and the
		// view's tick rate is put back to 1.
		World.Paused = true;
        if (WorldView.Current)
            WorldView.Current.SetTickRateNow(1.0f);

		director = World.FindComponent<BattleDirector>();
		// Pages are appended in this call order, which fixes their left-to-right order, the
		// auto-scroll order and the points-event delays.
		var curSection = SetupProperSections();
        CreateEventPages();
        CreatePointsEventPages();
        TryCreateGuardianSeasonPage();
        SetupStreakRecordPage();
        SetupTimeTakenPage();
        SetupPageNavigation();

        if (World.Setup is CampaignWorldSetup) {
            CampaignWorldSetup campaignSetup = World.Setup as CampaignWorldSetup;
            if (replayButton) {
                // Timed campaign battles with no player node relabel the button's first
                // translation key to "retry" and become retryable; other campaign battles disable
                // the button.
                if (campaignSetup.isTimed && campaignSetup.PlayerNode == null) {
                    LabelSymbol replayButtonLabel = replayButton.gameObject.GetComponent<LabelSymbol>();
                    if (replayButtonLabel && replayButtonLabel.TranslationKeys.Length > 0)
                        replayButtonLabel.TranslationKeys[0] = "retry";
                    retryable = true;
                } else {
                    replayButton.Disable();
                }
            }
        }

        // When a profile exists but the "tutorialfinished" switch is not found, replay is
        // disabled, even if the campaign check above left it enabled.
        if (Session.Exists && Session.Instance.Profile != null) {
            PlayerSwitch switcher = Config.Shared.GetPlayerSwitcheById("tutorialfinished");
            if (switcher == null && replayButton) {
                replayButton.Disable();
            }
        }

        if (director.UserWon) {
            TryShowRateGamePrompt();
            TryAskForPushNotification();
        }

        // A retry cost is looked up only after a loss; a cost of 0 keeps the normal buttons.
        int retryCost = 0;
        BattleType battleType;
        string eventId;
        if (!director.UserWon && PointsEventUtils.GetBattleTypeFromSetup(World.Setup, out battleType, out eventId)) {
            retryCost = GetRetryCostForBattle(eventId, battleType);
        }
        bool isRetryable = retryCost > 0;

        DateTime? timeLimit = null;
        // With a configured limit L seconds, the deadline is the battle finish time plus L. For
        // example, a finish at Unix second T and L = 300 give a deadline of T + 300; past it the
        // retry row is not shown. A limit of 0 or less means no deadline and no countdown.
        int retryTimeLimitInSeconds = Config.Shared.battleConfig.retryBattleTimeLimit;
        if (retryTimeLimitInSeconds > 0) {
            timeLimit = DateUtils.UnixTimeStampToDateTime(director.GetBattleFinishedTimeStampRaw());
            timeLimit = timeLimit + TimeSpan.FromSeconds(retryTimeLimitInSeconds);
            
            DateTime now = ServerTime.Now;
            if (now > timeLimit.Value)
                isRetryable = false;
        }

        // Even with a cost, retry is offered only while the event matching this battle's event id
        // is active.
        if (!RetryEventStillActive()) {
            isRetryable = false;
        }

        // Exactly one of the normal and retry button rows is active. The countdown starts hidden
        // and is shown only when a deadline exists.
        GameObjectUtils.SetActiveIfExists(ButtonsHolder, !isRetryable);
        GameObjectUtils.SetActiveIfExists(RetryButtonsHolder, isRetryable);
        GameObjectUtils.SetActiveIfExists(retryCountdown, false);
        if (isRetryable && retryButton != null) {
            retryButton.Set(ResourceType.Premium, retryCost, false);
            
            if (timeLimit != null && retryCountdown != null) {
                retryCountdown.gameObject.SetActive(true);
                retryCountdown.SetTargetTime(timeLimit.Value);
                // When the countdown reaches the deadline, the retry button is disabled in place;
                // the retry row stays visible.
                retryCountdown.OnFinished += () => {
                    retryButton.GetComponent<ButtonSymbol>().Disable();
                };
            }
        }
        
        if (World.Setup is PVPWorldSetup ) {
            TrackAnalyticsEvents(director.UserWon );
        }

        if (director.BattleWasRecorded ) {
            StartCoroutine(PreviewBattleRecording());
        }
    }

    /// <summary>
    /// Waits half a second after the result screen starts before stopping the screen recording and
    /// asking for its preview.
    /// </summary>
    private IEnumerator PreviewBattleRecording()
    {
        yield return new WaitForSeconds(0.5f);
        
        // Stop the recording so the "Preview" button has a higher chance of showing up.
        SolraRo.ScreenRecording.StopScreenRecordingAndPreview();
    }

    /// <summary>
    /// Returns the diamond cost of a retry, where 0 means no retry. Replays qualify only when they
    /// come straight from a battle and are not of the user being attacked. The battle type must be
    /// listed in retryableBattleTypes. PvP costs come from the PvP config for the castle level and
    /// battle stage. Survival costs come from the survival config for the castle level and the
    /// current streak. Every other case returns 0.
    /// </summary>
    int GetRetryCostForBattle(string eventId, BattleType battleType) {
        if (World.Setup is ReplayWorldSetup) {
            // Record replay got passed in.
            ReplayWorldSetup replaySetup = World.Setup as ReplayWorldSetup;
            if (replaySetup.IsUserAttackedReplay || !replaySetup.IsDirectFromBattle)
                return 0;
        }

        BattleConfig battleConfig = Config.Shared.battleConfig;
        int retryableBattleTypeIndex = Array.IndexOf(battleConfig.retryableBattleTypes, battleType);
        if (retryableBattleTypeIndex >= 0) {
            if (battleType == BattleType.BTPvP) {
                UserProfile profile = Session.Instance.Profile;
                PVPBattleConfig config = ConfigUtils.FindPvpBattleConfig(profile.CastleLevel, profile.profileExtraTo.battleStage);
                return config.retryDiamondCost;
            } else if (battleType == BattleType.BTSurvivalContest) {
                PointsEvent eventToCheck = Config.LiveConfig.GetPointsEventById(eventId);
                if (eventToCheck != null && eventToCheck.hasSurvivalContest) {
                    UserProfile profile = Session.Instance.Profile;
                    // -1 marks "streak not found", which keeps it apart from a real streak of 0.
                    // It is read from a live PvP setup or from a replay's attacker survival data.
                    int streak = -1;
                    if (World.Setup is PVPWorldSetup) {
                        PVPWorldSetup battleSetup = World.Setup as PVPWorldSetup;
                        streak = battleSetup.BattleStreak;
                    }
                    else if (World.Setup is ReplayWorldSetup) {
                        ReplayWorldSetup replaySetup = World.Setup as ReplayWorldSetup;
                        if (replaySetup.Attacker != null && replaySetup.Attacker.SurvivalEvent != null) {
                            streak = replaySetup.Attacker.SurvivalEvent.streak;
                        }
                    }
                    
                    if (streak == -1) {
                        Logger.InfoCh("UI", "Couldn't get survival battle streak from the World.Setup.");
                        return 0;
                    }

                    PVPBattleConfig config = ConfigUtils.FindSurvivalBattleConfig(profile.CastleLevel, streak);
                    if (config != null)
                        return config.retryDiamondCost;
                    else
                        return 0;
                }
            }
        }
        return 0;
    }

    // Check for scrolling pages
    protected override void Update() {
        base.Update();
        // After a drag ends, this waits until horizontal momentum drops below 0.5 before zeroing
        // it and snapping. Snapping earlier would fight the scroll view's own coasting.
        if (dragDone) {
            // Wait until scroll view got very little momentum
            UIScrollView scrollView = pageContainer.GetComponent<UIScrollView>();
            if (scrollView.currentMomentum.x < 0.5f) {
                scrollView.currentMomentum = Vector3.zero;
                SelectNearestPage();
                dragDone = false;
            }
        }
    }

    /// <summary>
    /// Clears the drag callbacks that SetupPageNavigation installed, so the scroll view does not
    /// call back into this destroyed dialog.
    /// </summary>
    void OnDestroy() {
        if (pageContainer != null) {
            UIScrollView scrollView = pageContainer.GetComponent<UIScrollView>();
            if (scrollView != null) {
                scrollView.onDragStarted = null;
                scrollView.onDragFinished = null;
            }
        }
    }

	public void BackgroundTapped() {
		Debug.Log("skipping");
	}

	/// <summary>
	/// Maps the director to a section battle type and activates and sets up only the first matching
	/// section. Later duplicates stay hidden, and the result is null when none match.
	/// </summary>
	BattleResultSection SetupProperSections() {
		BattleResultSection.EBattleType battleType = BattleResultSection.GetBattleType(director);
		BattleResultSection curSection = null;

		foreach(BattleResultSection section in battleTypeSections)
		{
			if(section != null){
				bool active = curSection == null && section.battleType == battleType;
				section.gameObject.SetActive(active);
				if(active)
				{
					curSection = section;
					section.Setup(director);
				}
			}
		}
		return curSection;
	}

	/// <summary>
	/// Adds one page per reward resource that has a current resource-drop event at battle time. It
	/// only does this for live PvP battles (not replays) that the user attacked and won. Kingdom
	/// events are skipped when the player has no alliance. The rewards are passed through a
	/// StoredResources and read back as a list before the loop.
	/// </summary>
	void CreateEventPages() {
		if (pageContainer == null || eventPagePrefab == null)
			return;

		director = World.FindComponent<BattleDirector>();
		if (director.UserOnDefense || !director.AttackerWon)
			return;
		if (World.Setup is ReplayWorldSetup)
			return;
		PVPWorldSetup setup = World.Setup as PVPWorldSetup;
		if (setup == null)
			return;

		// The battle timestamp is converted to ulong for the event lookup, with 0 as the last
		// argument.
		ulong timeStampMs = (ulong)director.GetBattleTimeStamp();

        List<Resource> rewards = World.Setup.GetAttackerRewardResourcesForDisplay(true, true, director.GetBattleFinishedTimeStamp());
        StoredResources condenser = new StoredResources();
        condenser.Add(rewards);
        rewards = condenser.GetList();
		foreach (Resource resource in rewards) {
			PointsEvent evt = ResourceDropEventUtils.GetCurrentEventForResource(resource.type, timeStampMs, 0ul);
			if (evt != null) {
				// Doesn't matter we aren't in a kingdom
				if (evt.eventType == LeaderboardEventType.Kingdom && Session.Instance.Profile.Alliance == null) {
					continue;
				}

				GameObject page = (GameObject)ResourceLoader.Instantiate(eventPagePrefab.gameObject);
				ResourceDropBattleResultPage pageScr = page.GetComponent<ResourceDropBattleResultPage>();
				pageScr.Setup(evt, resource.amount);
				Transform t = page.transform;
				t.parent = pageContainer;
				t.localPosition = Vector3.zero;
				t.localScale = Vector3.one;
				t.localRotation = Quaternion.identity;
			}
		}
	}

    /// <summary>
    /// The director's cached scores map each event id to a pair in which index 0 is the old score
    /// and index 1 the new one. A page is added only when the score rose and the old score had not
    /// already collected everything. For example, [120, 180] adds a page, while [180, 180] does
    /// not. Events are those active at the battle's finish time.
    /// </summary>
    void CreatePointsEventPages() {
        if (pageContainer == null || pointsEventPagePrefab == null)
            return;

        director = World.FindComponent<BattleDirector>();
        if (director.UserOnDefense || !director.AttackerWon)
            return;
        if (World.Setup is ReplayWorldSetup)
            return;
        
        PVPWorldSetup setup = World.Setup as PVPWorldSetup;
        if (setup == null)
            return;

        Dictionary<string, int[]> scoreMap = director.GetCachedPointsEventScores();
        if (scoreMap == null) {
            return;
        }
            
        long battleFinishTime = director.GetBattleFinishedTimeStamp();
        PointsEvent[] activeEvents = PointsEventExtension.GetAllActiveEvents(battleFinishTime);
        foreach (PointsEvent evt in activeEvents) {
            // Doesn't matter we aren't in a kingdom
            if (evt.eventType == LeaderboardEventType.Kingdom && Session.Instance.Profile.Alliance == null) {
                continue;
            }

            int[] scores;
            if (scoreMap.TryGetValue(evt.id, out scores)) {
                int oldScore = scores[0];
                int newScore = scores[1];
                if (newScore > oldScore) {
                    if (!PointsEventBattleResultPage.IsAllCollected(evt, oldScore)) {
                        GameObject page = (GameObject)ResourceLoader.Instantiate(pointsEventPagePrefab.gameObject);
                        PointsEventBattleResultPage pageScr = page.GetComponent<PointsEventBattleResultPage>();
                        // The delay is the wait time times the new page's index plus one, which
                        // equals when auto-scroll reaches it. For example, with one reward page
                        // already present, this page sits at index 1 and gets 1.5 × 2 = 3 seconds,
                        // matching auto-scroll's second step at 3 seconds.
                        pageScr.Setup(evt, oldScore, newScore, AutoScrollWaitTime * (pageContainer.childCount + 1), battleFinishTime);
                        Transform t = page.transform;
                        t.parent = pageContainer;
                        t.localPosition = Vector3.zero;
                        t.localScale = Vector3.one;
                        t.localRotation = Quaternion.identity;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Gated by a feature flag that defaults to off. It adds the page only for guardian battles the
    /// user attacked, when the player is enrolled and a visible season is active now.
    /// NGUITools.AddChild parents the page directly, unlike the manual reparenting used for the
    /// other pages.
    /// </summary>
    void TryCreateGuardianSeasonPage() {
        if (pageContainer == null || guardianSeasonResultPrefab == null ||
            !FeatureFlags.CheckFlag("guardianSeasonBattleResultUpdate", false)) {
            return;
        }
            
        PVPWorldSetup setup = World.Setup as PVPWorldSetup;
        if (director == null || director.UserOnDefense || setup == null || setup.GetBattleType() != BattleType.BTGuardian) {
            return;
        }

        UserGuardianMode guardianData = UserProfile.Current.GuardianMode;
        PointsEvent season = guardianData.FindVisibleSeason();
        if (guardianData.IsEnrolled && season != null && PointsEventExtension.IsActive(season, ServerTime.NowMs)) {
            var child = NGUITools.AddChild(pageContainer.gameObject, guardianSeasonResultPrefab.gameObject);
            var result = child.GetComponent<GuardianSeasonBattleResultPage>();
            result.Setup(World);
        }
    }

    /// <summary>
    /// Adds a copy of the serialized time-taken page only for timed battle setups the user won.
    /// </summary>
    void SetupTimeTakenPage() {
        BattleWorldSetup setup = World.Setup as BattleWorldSetup;
		if (setup != null && setup.isTimed && timeTakenPage && director.UserWon)  {

            GameObject page = (GameObject)ResourceLoader.Instantiate(timeTakenPage.gameObject);
            Transform t = page.transform;
            t.parent = pageContainer;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            t.localRotation = Quaternion.identity;
		}
	}

    /// <summary>
    /// Instantiates the record page when the best streak rose and hands it the new and previous
    /// bests.
    /// </summary>
    void SetupStreakRecordPage() {
        if (ShouldShowStreakRecordPage()) {
            GameObject page = (GameObject)ResourceLoader.Instantiate(recordStreakPagePrefab);
            Transform t = page.transform;
            t.parent = pageContainer;
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            t.localRotation = Quaternion.identity;

            BattleStreakNewDialog streakDialog = page.GetComponent<BattleStreakNewDialog>();
            if (streakDialog != null) {
                streakDialog.Setup(GetBestStreakNow(), GetBestStreakBefore());
            }
        }
    }

    /// <summary>
    /// With two or more pages, they are placed side by side one screen width apart in UI units. For
    /// example, a 1080-pixel-wide screen with an adjustment of 1 puts pages at x = 0, 1080 and
    /// 2160. Each page gets a widget, a drag-scroll link and a collider so that dragging anywhere
    /// on it moves the scroll view. With zero or one page, the arrows are hidden and scrolling is
    /// disabled.
    /// </summary>
    void SetupPageNavigation() {
        int childCount = pageContainer.childCount;
        UIScrollView scrollView = pageContainer.GetComponent<UIScrollView>();

        if (childCount > 1) {
            if (paginationHolder != null) { 
                paginationHolder.SetNumIcons(childCount);
            }

            GameObjectUtils.SetAllActive(true, prevButton, nextButton);
            // Converts screen pixels into the NGUI root's units so page widths match what is
            // drawn.
            float adjust = UIRoot.GetPixelSizeAdjustment(gameObject);
            pageWidth = Screen.width * adjust;
            float height = Screen.width * adjust;

            for (int i = 0; i < childCount; ++i) {
                Transform pageTransform = pageContainer.GetChild(i);
                pageTransform.localPosition = new Vector3(pageWidth * i, 0.0f, 0.0f);

                if (scrollView != null) {
                    pageTransform.gameObject.AddComponent<UIWidget>();

                    UIDragScrollView dragScrollView = pageTransform.gameObject.AddComponent<UIDragScrollView>();
                    dragScrollView.scrollView = scrollView;
                    BoxCollider collider = pageTransform.gameObject.AddComponent<BoxCollider>();
                    collider.size = new Vector3(pageWidth, height, 0.0f);
                }
            }

            if (scrollView != null) {
                scrollView.onDragStarted = OnDragStarted;
                scrollView.onDragFinished = OnDragFinished;
                // Bounds are recomputed after adding the new colliders and positions, so the
                // scroll view covers every page.
                scrollView.InvalidateBounds();
            }
            // Page 0 is marked active at once; auto-scroll then scrolls to page 0 again after its
            // first wait.
            SetActivePage(0);

            autoScroll = StartCoroutine(AutoScroll());
        } else {
            GameObjectUtils.SetAllActive(false, prevButton, nextButton);
            if (scrollView != null) {
                scrollView.enabled = false;
            }
        }
    }

    /// <summary>
    /// Any user drag stops auto-scroll for good and kills the page tween in flight, so neither
    /// moves the container against the finger.
    /// </summary>
    void OnDragStarted() {
        if (autoScroll != null) {
            StopCoroutine(autoScroll);
            autoScroll = null;
        }
        HOTween.Kill(pageContainer);
        dragDone = false;
    }

    void OnDragFinished() {
        dragDone = true;
    }

    /// <summary>
    /// The container moves left by pageWidth per page, so the nearest page is round(-x /
    /// pageWidth), clamped to the valid range. With pageWidth 1080, x = -1700 gives 1.57, which
    /// becomes page 1 after rounding to 2? No: it rounds to 2; x = 200 gives -0.19, which rounds to
    /// 0.
    /// </summary>
    void SelectNearestPage() {
        int childCount = pageContainer.childCount;
        Vector3 currentPos = pageContainer.localPosition;
        int page = Mathf.RoundToInt(-currentPos.x / pageWidth); 
        page = Mathf.Clamp(page, 0, childCount - 1);
        ScrollToPage(page);
    }

    /// <summary>
    /// The page number is not bounded here; ScrollToPage disables the next button on the last page.
    /// Tapping an arrow also ends auto-scroll.
    /// </summary>
    public void NextPageClicked() {
        ScrollToPage(pageIndex + 1);
        if (autoScroll != null) {
            StopCoroutine(autoScroll);
            autoScroll = null;
        }
    }

    public void PrevPageClicked() {
        ScrollToPage(pageIndex - 1);
        if (autoScroll != null) {
            StopCoroutine(autoScroll);
            autoScroll = null;
        }
    }

    /// <summary>
    /// Kills any running tween, then tweens the container's x to -pageWidth × page over 0.25
    /// seconds with a quadratic ease in and out. It then updates pageIndex, the arrow states, the
    /// pagination icon and each page's active flag. The page value is used as given.
    /// </summary>
    public void ScrollToPage(int page) {
        HOTween.Kill(pageContainer);
        TweenParms parms = new TweenParms();
        parms.Ease(EaseType.EaseInOutQuad);
        Vector3 position = pageContainer.localPosition;
        position.x = -pageWidth * page;
        parms.Prop("localPosition", position);
        HOTween.To(pageContainer, 0.25f, parms);

        pageIndex = page;

        if (prevButton != null) {
            prevButton.Enabled = pageIndex > 0;
        }

        if (nextButton != null) {
            nextButton.Enabled = pageIndex < pageContainer.childCount - 1;
        }

        if (paginationHolder != null) {
            paginationHolder.SetActiveIcon(page);
        }

        SetActivePage(page);
    }

    /// <summary>
    /// Sets IsActive on the page at the given index and clears it on all others. Children without
    /// BattleResultScreenPage are skipped, and an out-of-range index leaves every page inactive.
    /// </summary>
    public void SetActivePage(int page) {
        int childCount = pageContainer.childCount;
        for (int i = 0; i < childCount; ++i) {
            Transform pageTransform = pageContainer.GetChild(i);
            BattleResultScreenPage resultPage = pageTransform.GetComponent<BattleResultScreenPage>();
            if (resultPage != null) {
                resultPage.IsActive = (i == page);
            }
        }
    }
        
    /// <summary>
    /// With a 1.5-second wait, pages 0, 1 and 2 are reached at 1.5, 3.0 and 4.5 seconds. After the
    /// last page there is one more wait before the coroutine ends.
    /// </summary>
    IEnumerator AutoScroll() {
        yield return new WaitForSeconds(AutoScrollWaitTime);

        int autoScrollPageIndex = 0;
        while (autoScrollPageIndex < pageContainer.childCount) {
            ScrollToPage(autoScrollPageIndex);
            yield return new WaitForSeconds(AutoScrollWaitTime);
            ++autoScrollPageIndex;
        }
    }

	/// <summary>
	/// Retryable campaign battles reload the director's setup. Defensive battles open the battle
	/// log. Everything else opens the recording dialog, which is given Replay as its callback.
	/// </summary>
	public void ReplayClicked()
	{
        // Retryable area
        if (retryable) { 
            Session.Instance.Scenes.GoToWorld(director.Setup);
        } else {
            if(director.UserOnDefense)
                BattleLogDialog.Show(true);
            else
                ScreenRecordingDialog.Show(Replay);
        }
	}

    /// <summary>
    /// An existing replay setup is reused. Otherwise a new one is built from the battle result,
    /// marked IsDirectFromBattle (which GetRetryCostForBattle checks), and given the defender's
    /// effective titan levels when present. Cancelling the replay makes this world primary again
    /// and reopens the result effects dialog.
    /// </summary>
    void Replay() {
        BattleResultTO result = World.Setup.PopulateToBattleResult(World);
        ReplayWorldSetup setup;
        if (World.Setup is ReplayWorldSetup) {
            setup = World.Setup as ReplayWorldSetup;
        } else {
            setup = new ReplayWorldSetup(World.Setup.Layout, result);
            setup.IsDirectFromBattle = true;

            TitanLevelsTO defenderTitanLevels = World.Setup.GetEffectiveDefenderTitanLevels();
            if (defenderTitanLevels != null)
                setup.SetOverrideDefenderTitanLevels(defenderTitanLevels);
        }

        // The world is kept in a local so the cancel callback still has it after this dialog is
        // gone.
        TileWorld finalWorld = World;
        setup.CancelledReplayOverride = () => {
            TileWorld.Primary = World;
            BattleResultFXDialog.Show(finalWorld);
        };

        Session.Instance.Scenes.GoToWorld(setup);
    }

    /// <summary>
    /// After a PvP win, two dialogs can take over going home. If the defeated defender is the last
    /// node in the alliance's war progress, the king-defeated dialog shows and GoHome runs when it
    /// ends. A completed daily campaign day shows its completion dialog first. In all other cases
    /// GoHome runs at once.
    /// </summary>
    public void HomeClicked() {
        if (director.Setup is PVPWorldSetup) {
            PVPWorldSetup pvpSetup = (PVPWorldSetup)director.Setup;
            if (director.UserWon) {
                // check for Kings Clash
                if (!string.IsNullOrEmpty(pvpSetup.ContestNodeId)) {
                    ContestType nodeType = RelicUtils.GetContestTypeFromBattleSetup(pvpSetup);
                    WarContestStage contest = Session.Instance.Contests.GetWarStage(nodeType);
                    WarProgressItemTO lastProgress = contest.GetProgressOfAlliance(Session.Instance.Profile.Alliance.Id);
                    WarNodeTO kingNode = lastProgress.nodes[lastProgress.nodes.Length - 1];
                    if (pvpSetup.Defender.Clide == kingNode.clide) {
                        // victory in King's clash
                        KingDefeatedDialog dialog = KingDefeatedDialog.CreateDialog(pvpSetup.Defender, nodeType);
                        dialog.Ended = GoHome;
                        return;
                    }
                }
                
                if (pvpSetup.GetBattleType() == BattleType.BTDailyCampaign) {
                    int progress = DailyCampaignUtils.GetProgressForDayIndex(pvpSetup.DailyCampaignDayIndex);
                    
                    if (progress >= DailyCampaignUtils.GetCompleteCount()) {
                        DailyCampaignDialog dialog = DailyCampaignDialog.ShowComplete(pvpSetup.DailyCampaignDayIndex);
                        if (dialog != null) {
                            dialog.OnClickAction += GoHome;
                            return;
                        } 
                    }
                }
            }
        }

        GoHome();
    }

    /// <summary>
    /// Ends the world session, then destroys this dialog.
    /// </summary>
    void GoHome() {
        World.WorldSession.OnEndOfSession();
        Destroy(gameObject);
    }

    /// <summary>
    /// Runs only with a rate URL, at or above the configured castle level, and when the player has
    /// not rated yet. It queues the prompt once the number of attacks since the last dismissal
    /// reaches the configured count. For example, a count of 5 and 5 attacks queue it. The static
    /// flag limits this to once per app session.
    /// </summary>
    void TryShowRateGamePrompt() {
        var profile = Session.Instance.Profile;
        if (!AppUtils.HasRateGameURL() || profile.CastleLevel < Config.Globals.rateGameCastleLevel || profile.HasAlreadyRatedGame())
            return;
        
        int battlesSinceDismissal = profile.Records.GetAttackCountSinceTime(profile.profileExtraTo.rateGameDismissedTime);

        if (battlesSinceDismissal >= Config.Globals.rateGameBattleCount && !haveAskedToRateThisAppSession) {
            haveAskedToRateThisAppSession = true;
            Session.Instance.Queues.QueueCanvasUnique(ShowRateGamePrompt, SessionCallbackQueues.PRIORITY_MEDIUM);
        }
    }

    /// <summary>
    /// Static, so it survives this dialog's destruction and holds for every later result screen in
    /// the same process.
    /// </summary>
    private static bool haveAskedToRateThisAppSession = false;

    /// <summary>
    /// Left empty so the back button cannot dismiss the result screen.
    /// </summary>
    public override void CloseFromBackground() {
        // Not allowed to be closed with the back button
    }

	/// <summary>
	/// Loads the prefab from shared config, falling back to the baked config when that entry is
	/// null. World is assigned right after adding the dialog; Unity calls Start later, so World is
	/// set before Start reads it.
	/// </summary>
	public static void Show(TileWorld world)
	{	

		UnityAsset prefab = Config.Shared.uiDialogMigration.BattleResult ?? Config.SharedBaked.uiDialogMigration.BattleResult;
		var dialogPrefab = ResourceLoader.Instance.Load(prefab, false);
		BattleResultScreen result = RootUI.AddDialogPrefab<BattleResultScreen>(dialogPrefab);
		result.World = world;
	}

    /// <summary>
    /// On iOS 10.3 or later with the flag on, the system review request is used. Otherwise a
    /// two-button dialog is shown: decline records a dismissal, and confirm records the rating and
    /// opens the rate URL. The headline uses an environment-specific translation key when one
    /// exists.
    /// </summary>
    static void ShowRateGamePrompt() {
        Logger.LogCh("prompts", "SystemInfo.operatingSystem " + SystemInfo.operatingSystem);
        Logger.LogCh("prompts", "DoShowRateGamePrompt iOS version " + WolfDevice.iOSVersion(SystemInfo.operatingSystem));
        if (WolfDevice.iOSVersion(SystemInfo.operatingSystem) >= 10.3 && FeatureFlags.CheckFlag("newiOSReviewFlow", false)) {
            Logger.LogCh("prompts", "DoShowRateGamePrompt iOS version more than or equal to 10.3");
            RequestReview.Request();
        } else {
            Dictionary<string, Action> buttons = new Dictionary<string, Action>();
            buttons.Add(Lang.Tran("rate-game-cancel", "No, thanks!"), Session.Instance.Profile.DismissRateGame);
            buttons.Add(Lang.Tran("rate-game-confirm", "Sure!"), delegate() {
                Session.Instance.Profile.ConfirmRateGame();
                AppUtils.GoToRateGameURL();
            });
            
            // Get title and body strings.
            var data = new BasicDialog.DialogData("title-headline-1");
            data.Title = Lang.Tran("rate-game-title", "Rate Us!");
            string languageKeyForEnvironment = "rate-game-headline-" + EnvironmentPrefs.environment;
            data.Headline = Lang.HasTran(languageKeyForEnvironment, false) ? Lang.Tran(languageKeyForEnvironment) : Lang.Tran("rate-game-headline", "Love Rival Kingdoms?");
            data.Body = Lang.Tran("rate-game-desc");
            data.Buttons = buttons;
            BasicDialog.Show(data);
        }
    }

    public static void TryAskForPushNotification() { }
    static void ShowAskForPushNotification() {
    	PushNotificationUtils.AskForPushNotification();
    }

	/// <summary>
	/// The cost is rebuilt from the retry button's type and amount. The event is checked again
	/// because it may have ended since Start; if so, the button is hidden. On a successful charge
	/// the dialog closes and logs the purchase. Only survival contests then report the restart to
	/// the server, together with the battle id.
	/// </summary>
	public void RetryBattle() {
		Resource cost = new Resource(Config.Shared.Root);
		cost.type = retryButton.Type;
		cost.amount = retryButton.Amount;
        if (!RetryEventStillActive()) {
            GameObjectUtils.SetActiveIfExists(retryButton, false);
            return;
        }
		Requirements.Act(cost, delegate(RequirementActionResult result) {
			if (result.Success) {
                Close();

				// Analytics
    			Analytics.TrackEvent("ig.buy", new Dictionary<string, string>() {
    				{ "ig_item", "retry" },
    				{ "ig_currency_type_spend", cost.type.ToString() },
    				{ "ig_currency_quantity_spend", cost.amount.ToString() },
    				{ "ig_item_quantity", "1" }
    			});

                // Server call to record the attempt.
                BattleType battleType;
                string eventId;
                if (!PointsEventUtils.GetBattleTypeFromSetup(World.Setup, out battleType, out eventId)) {
                    return;
                }

                switch (battleType) {
                    case BattleType.BTSurvivalContest:
                        string replayBattleId = PointsEventUtils.GetBattleIdFromSetup(World.Setup);
                        RecordBattleRestartCommand.StartCoroutineForSurvival(eventId, replayBattleId, cost);
                        break;
                }
			}
		});
    }

    /// <summary>
    /// True only when the setup yields a battle type and event id and an event active at the
    /// current server time has that id. It returns false when there is no world or setup.
    /// </summary>
    bool RetryEventStillActive() {
        if (World == null || World.Setup == null)
            return false;

        PointsEvent[] activeEvents = PointsEventExtension.GetAllActiveEvents(BasicServerTime.Instance.GetCurrentTimeLongMs());
        BattleType battleType;
        string eventId;
        if (activeEvents != null && PointsEventUtils.GetBattleTypeFromSetup(World.Setup, out battleType, out eventId)) {
            foreach (PointsEvent activeEvent in activeEvents) {
                if (activeEvent != null && activeEvent.id == eventId) {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Only survival contests are tracked, as a victory or defeat funnel page.
    /// </summary>
    void TrackAnalyticsEvents(bool won) {
        BattleType battleType;
        string eventId;
        if (PointsEventUtils.GetBattleTypeFromSetup(World.Setup, out battleType, out eventId)) {
            switch (battleType) {
                case BattleType.BTSurvivalContest:
                    Analytics.TrackFunnelPage(won ? "Survival_Victory" : "Survival_Defeat");
                    break;
            }
        }
    }

    /// <summary>
    /// The page shows only when the prefab exists, the previous best is known (not -1), the current
    /// best is positive, and the current best is strictly higher. For example, a previous best of 4
    /// and a current best of 5 show it, while 5 and 5 do not.
    /// </summary>
    bool ShouldShowStreakRecordPage() {
        if (!recordStreakPagePrefab) {
            return false;
        }

        int bestStreakNow = GetBestStreakNow();
        int bestStreakBefore = GetBestStreakBefore();
        if (bestStreakBefore == -1 || bestStreakNow <= 0) {
            return false;
        }

        return bestStreakNow > bestStreakBefore;
    }

    /// <summary>
    /// Returns -1 for non-PvP setups and for PvP battles that do not advance the battle stage. It
    /// also returns -1 when survival data is missing from the profile. Otherwise it gives the
    /// profile's best streak for the survival event, or the records' battle streak.
    /// </summary>
    int GetBestStreakNow() {
        PVPWorldSetup battleSetup = World.Setup as PVPWorldSetup;
        if (battleSetup == null) {
            return -1; // Not applicable
        }

        if (battleSetup.battleType == BattleType.BTSurvivalContest) {
            UserProfile profile = Session.Instance.Profile;
            if (profile != null && profile.SurvivalEvents != null) {
                return profile.SurvivalEvents.GetBestStreak(battleSetup.survivalEventId);
            }
        } else {
            if (!battleSetup.AdvancePvpBattleStage) {
                return -1; // Not applicable
            }

            return Session.Instance.Profile.Records.BattleStreak;
        }

        return -1;
    }

    /// <summary>
    /// Both branches return the setup's BestBattleStreak. The non-survival branch does so only when
    /// the battle advances the stage, and returns -1 otherwise.
    /// </summary>
    int GetBestStreakBefore() {
        PVPWorldSetup battleSetup = World.Setup as PVPWorldSetup;
        if (battleSetup == null) {
            return -1; // Not applicable
        }

        if (battleSetup.battleType == BattleType.BTSurvivalContest) {
            return battleSetup.BestBattleStreak;
        } else {
            if (!battleSetup.AdvancePvpBattleStage) {
                return -1; // Not applicable
            }

            return battleSetup.BestBattleStreak;
        }
    }
}
