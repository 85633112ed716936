/*
 * Battle result page showing the guardian season outcome: arena name, honour position, honour,
 * season points, and optionally how many points the player earns by the next snapshot. Setup
 * stores the world and season, then tries to populate. Update keeps retrying each frame until the
 * battle save has finished with a response. Population then runs once, switching from the loading
 * holder to the loaded holder.
 */
using UnityEngine;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using System.Collections.Generic;

public class GuardianSeasonBattleResultPage : BattleResultScreenPage
{
    [SerializeField]
    GameObject loadingHolder;

    [SerializeField]
    GameObject loadedHolder;
    
    [SerializeField]
    UILabel arenaNameLbl;

    [SerializeField]
    ResourceAmountSymbol arenaHonorRes;

    [SerializeField]
    ResourceAmountSymbol arenaPointsRes;

    [SerializeField]
    UILabel arenaPositionLbl;

    [SerializeField]
    InlineIconSymbol pointsInTime;

    /// <summary>
    /// Gates TryPopulate so the page is filled once, and drives which holder is visible.
    /// </summary>
    bool havePopulated;
    TileWorld world;

    PointsEvent season;

    public void Setup(TileWorld world)
    {
        this.world = world;

        season = UserProfile.Current.GuardianMode.FindVisibleSeason();
        UpdateVisibility();

        TryPopulate();
    }

	void Update()
    {
        if(!havePopulated)
        {
            TryPopulate();
        }
	}

    void UpdateVisibility()
    {
        GameObjectUtils.SetActiveIfExists(loadingHolder, !havePopulated);
        GameObjectUtils.SetActiveIfExists(loadedHolder, havePopulated);
    }

    void TryPopulate()
    {
        // Until Setup has supplied a world and a visible season exists, every call returns here
        // and the page stays unpopulated.
        if(havePopulated || world == null || season == null)
        {
            return;
        }

        // Waits for the save to reach Saved with a response, because every value shown comes from
        // that response.
        if(world.BattleDirector.SaveState != BattleSaveState.Saved || world.BattleDirector.SaveResp == null)
        {
            return;
        }
        
        // Setting the flag before filling the labels stops later frames from repeating the work.
        havePopulated = true;
        UpdateVisibility();


        RespSaveBattle saveResp = world.BattleDirector.SaveResp;

        if(saveResp == null)
        {
            gameObject.SetActive(false);
            return;
        }

        PopulateUtil.Populate(arenaNameLbl, Lang.Tran(season.eventName));

        // The honour position is shown as a localized ordinal.
        PopulateUtil.Populate(arenaPositionLbl, StringUtils.AddOrdinalLoc(saveResp.arenaHonorPosition));
        
        if(arenaHonorRes)
        {
            arenaHonorRes.Set(ResourceType.Honour, saveResp.arenaHonor, false);
        }

        if (arenaPointsRes)
        {
            if (saveResp.arenaPoints > 0)
            {
                // If for some reason the server was down and the resp didn't get the value, we'll just hide this one.
                arenaPointsRes.Set(ResourceType.ArenaSeasonPoints, saveResp.arenaPoints, false);
            }
            else
            {
                arenaPointsRes.gameObject.SetActive(false);
            }
        }

        if (pointsInTime)
        {
            // Finds the snapshot reward bracket matching the player's rank and honour; any index
            // outside the list, such as a negative one, leaves reward null.
            List<LeaderboardEventReward> sortedrewards = PointsEventExtension.GetOrderedLeaderboardRewards(Config.LiveConfig.guardianModeLiveConfig.snapshotRewards, season.id);
            int index = PointsEventExtension.FindLeaderboardEventRewardIndexForRank(sortedrewards, saveResp.arenaHonorPosition, saveResp.arenaHonor);
            LeaderboardEventReward reward = index >= 0 && index < sortedrewards.Count ? sortedrewards[index] : null;
            string text = null;
            if (reward != null)
            {
                int pointsAmount = LeaderboardEventSectionCell.GetCurrencyAmount(reward, ResourceType.ArenaSeasonPoints);
                long nextTime = saveResp.nextExpectedArenaSnapshotTime;
                // Text is built only when the bracket grants positive season points and the next
                // snapshot time is not in the past; otherwise a warning is logged and the line is
                // hidden below.
                if(pointsAmount > 0 && nextTime >= ServerTime.NowMs)
                {
                    text = Lang.Tran("guardian-points-in", new Dictionary<string, string>()
                    {
                        { "points", StringUtils.AddCommasToNumber(pointsAmount) },
                        { "timeLeft", DateUtils.CreateFriendlyTimeSpanString(DateUtils.UnixTimeStampToDateTime(nextTime) - Wolf.BasicServerTime.Instance.GetCurrentTime(), string.Empty)},
                        { "icon", "**ICON**" }
                    });
                }
                else
                {
                    Logger.Warn("UI", "Not showing gain guardian points text because some data are missing/old: pointsAmount=" + pointsAmount + " nextTime=" + nextTime);
                }
            }

            string iconId = season.scoreIcon;
            
            // Hide the switcher thing unless you've won points
            if (string.IsNullOrEmpty(text))
            {
                pointsInTime.gameObject.SetActive(false);
            }
            else
            {
                string iconSpriteName = null;
                // The sprite name is read after loading the season's score icon, so Set receives
                // the loaded sprite.
                if (pointsInTime.InternalIconSprite)
                {
                    ResourceLoader.Instance.LoadInto(pointsInTime.InternalIconSprite, iconId, true);
                    iconSpriteName = pointsInTime.InternalIconSprite.spriteName;
                }

                // Splits the text around the placeholder. For example, in "Earn 500 **ICON** in
                // 2h" idx is 9, giving "Earn 500 " before and " in 2h" after. A placeholder that
                // is missing, or at position 0, falls to the else branch.
                int idx = text.IndexOf("**ICON**");
                if (idx > 0)
                {
                    string textBeforeIcon = text.Substring(0, idx);
                    string textAfterIcon = text.Substring(idx + "**ICON**".Length);

                    if (pointsInTime.InternalRightLabel)
                    {
                        // The right label receives text that is already translated, so it is
                        // flagged localisationExempt.
                        pointsInTime.InternalRightLabel.localisationExempt = true;
                    }

                    pointsInTime.Set(textBeforeIcon, iconSpriteName, textAfterIcon);
                }
                else
                {
                    // The whole string is passed unsplit, including the placeholder when it sits
                    // at position 0.
                    pointsInTime.Set(null, text);
                }
            }
        }

    }
}
