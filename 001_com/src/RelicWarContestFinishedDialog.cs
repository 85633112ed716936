/*
 * Result dialog for a relic league. SetupWithKingdomLeague finds the alliance's position and
 * treats only first place as a win. A win shows the victory root with the relic image; a loss
 * shows the lost root with the ordinal position. Both branches use SetInfo to show the alliance
 * currency reward for that position plus the alliance emblem and name. The stored league backs
 * LeaderboardClicked.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class RelicWarContestFinishedDialog : BaseDialog {
    [SerializeField]
    private GameObject victoryRoot;
    [SerializeField]
    private GameObject lostRoot;

    [SerializeField]
    private UILabel contestTitle;

    [SerializeField]
    private UIScalingSprite relicSprite;

    [SerializeField]
    private ResourceAmountSymbol victoryResource;
    [SerializeField]
    private EmblemSymbol victoryKingdomEmblem;
    [SerializeField]
    private UILabel victoryKingdomNameLabel;
    
    [SerializeField]
    private ResourceAmountSymbol lossResource;
    [SerializeField]
    private EmblemSymbol lossKingdomEmblem;
    [SerializeField]
    private UILabel lossKingdomNameLabel;
    [SerializeField]
    private UILabel lossPositionLabel;

    private KingdomLeagueStage contest;

    public void SetupWithKingdomLeague(KingdomLeagueStage league) {
        this.contest = league;
        var alliance = Session.Instance.MyAlliance;

        // Without an alliance the dialog object is destroyed instead of filled.
        if (alliance == null) {
            Destroy(gameObject);
            return;
        }
        
        // The relic may be missing from the config, so it is checked before its image is read.
        var relic = Config.Shared.GetRelicById(league.RelicId);

        int positionIndex = league.GetPositionIndex(alliance.Id);

        // Only index 0 counts as victory; there is no minimum-score check here.
        bool won = positionIndex == 0;

        GameObjectUtils.SetActiveIfExists(victoryRoot, won);
        GameObjectUtils.SetActiveIfExists(lostRoot, !won);

        PopulateUtil.Populate(contestTitle, Lang.Tran(this.contest.ContestTemplate.name));

        // The reward is looked up for the position whether the alliance won or lost, and either
        // may be null.
        var baseReward = contest.FindLeagueCurrencyReward(positionIndex);

        if (won) {
            if (relic != null && relic.mainImage != null) {
                GameObjectUtils.SetActiveIfExists(relicSprite, true);
                ResourceLoader.Instance.LoadInto(relicSprite, relic.mainImage);
            } else {
                GameObjectUtils.SetActiveIfExists(relicSprite, false);
            }

            SetInfo(baseReward, victoryResource, victoryKingdomEmblem, victoryKingdomNameLabel);
        } else {
            SetInfo(baseReward, lossResource, lossKingdomEmblem, lossKingdomNameLabel);
            // Worked example: index 2 shows as the third place.
            PopulateUtil.Populate(lossPositionLabel, StringUtils.AddOrdinalLoc(positionIndex + 1));
        }
    }

    /// <summary>
    /// Hides the reward symbol when there is no reward and otherwise sets its cost. The emblem and
    /// name always come from the session's alliance, which the caller has already checked is not
    /// null.
    /// </summary>
    private void SetInfo(AllianceCurrencyReward baseReward, ResourceAmountSymbol rewardSymbol, EmblemSymbol kingdomEmblem, UILabel kingdomNameLabel)
    {
        if (baseReward != null) {
            GameObjectUtils.SetActiveIfExists(rewardSymbol, true);
            if (rewardSymbol != null) {
                rewardSymbol.SetCost(baseReward.resource);
            }
        } else {
            GameObjectUtils.SetActiveIfExists(rewardSymbol, false);
        }
            
        var alliance = Session.Instance.MyAlliance;
        GameObjectUtils.SetActiveIfExists(kingdomEmblem, true);

        if (kingdomEmblem != null) {
            kingdomEmblem.Setup(alliance);
        }

        PopulateUtil.Populate(kingdomNameLabel, alliance.Name);
    }

    /// <summary>
    /// Does nothing until SetupWithKingdomLeague has stored a league.
    /// </summary>
    public void LeaderboardClicked() {
        if (this.contest != null) {
            this.contest.ShowLeaderboard();
        }
    }
}
