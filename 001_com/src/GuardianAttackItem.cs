/*
 * Drives one guardian-mode opponent card, tied to an opponent only through its Difficulty value.
 * SetLoading shows the loading state. SetupForLoaded then looks for the opponent with that
 * difficulty in the current profile's list and fills either the loaded display or the empty one.
 * Scouting repeats the lookup at click time and enters a guardian PVP world built from the whole
 * list and this opponent's index. Because the lookup is never cached, the card always acts on the
 * list as it is at call time.
 */
using System;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

public class GuardianAttackItem : MonoBehaviour, Symbolic {
    [SymbolInternal]
    public UILabel playerRankLbl;
    [SymbolInternal]
    public UILabel playerNameLbl;
    [SymbolInternal]
    public UILabel allianceNameLbl;

    [SymbolInternal]
    public ResourceAmountSymbol raidableGold;
    [SymbolInternal]
    public ResourceAmountSymbol ringsReward;
    [SymbolInternal]
    public ResourceAmountSymbol chestReward;
    [SymbolInternal]
    public ResourceAmountSymbol honorChange;

    [SymbolInternal]
    public UILabel stoneCostLbl;

    [SymbolInternal]
    public UILabel difficultyLbl;
    [SymbolInternal]
    public UISprite difficultyBackground;

    [SymbolInternal]
    public EmblemSymbol playerPortrait;
    [SymbolInternal]
    public EmblemSymbol[] greyPortraits;

    [SymbolInternal]
    public ButtonSymbol scoutButton;
    
    [SymbolInternal]
    public GameObject loadingDisplay;
    [SymbolInternal]
    public GameObject loadedDisplay;
    [SymbolInternal]
    public GameObject emptyDisplay;

    /// <summary>
    /// Matched against each opponent's difficulty. Its sign also picks the label and colour:
    /// negative is easy, zero is medium and positive is hard.
    /// </summary>
    public int Difficulty;

    void Awake() {
        // Falls back to a ButtonSymbol on the same object. The scout handler is attached only if
        // some button was found.
        if (this.scoutButton == null) {
            this.scoutButton = this.GetComponent<ButtonSymbol>();
        }

        if (this.scoutButton) {
            this.scoutButton.ResetOnClick(OnScoutClicked);
        }
    }

    public void SetLoading() {
        GameObjectUtils.SetActiveIfExists(this.loadingDisplay, true);
        GameObjectUtils.SetActiveIfExists(this.loadedDisplay, false);
        GameObjectUtils.SetActiveIfExists(this.emptyDisplay, false);
    }

    public void SetupForLoaded() {
        var playerToAttack = GetPlayerToAttack();
        if (playerToAttack != null) {
            SetupForPlayer(playerToAttack);
        } else {
            SetupForEmpty();
        }
    }

    private void SetupForPlayer(PlayerToAttackTO playerToAttack) {
        var player = playerToAttack.player;

        // Incomplete player data hides the whole card instead of showing a partial one. The error
        // log names the difficulty so the bad slot can be found.
        if (player == null || player.profile == null) {
            Logger.Error(Logger.Section.UI, "Null player or profile slot for Difficulty " + Difficulty);
            this.gameObject.SetActive(false);
            return;
        }

        PopulateUtil.Populate(playerNameLbl, player.profile.name);

        // A rank of zero or less hides the rank label.
        if (playerToAttack.rank > 0) {
            PopulateUtil.Populate(playerRankLbl, "#" + playerToAttack.rank);
        } else {
            GameObjectUtils.SetActiveIfExists(playerRankLbl, false);
        }

        PopulateUtil.Populate(allianceNameLbl, player.alliance != null ? player.alliance.name : string.Empty);

        if (this.playerPortrait) {
            this.playerPortrait.Setup(player);
        }

        if (this.honorChange) {
            // Honour text appears only when both a win entry and a loss entry exist. Otherwise it
            // is set blank.
            var winHonor = playerToAttack.winResources.FirstOrDefault(r => r.type == ResourceType.Honour);
            var loseHonor = playerToAttack.lossResources.FirstOrDefault(r => r.type == ResourceType.Honour);
            if (winHonor != null && loseHonor != null) {
                this.honorChange.SetCustomText(Lang.Tran("honor-win-loss", "win", StringUtils.AddCommasToNumber(winHonor.amount), "loss", StringUtils.AddCommasToNumber(loseHonor.amount), "+[win] / [loss]"), ResourceType.Honour);
            } else {
                this.honorChange.SetCustomText(string.Empty, ResourceType.Honour);
            }
        }

        if (this.raidableGold) {
            int goldValue = 0;
            // Gold stays 0 unless the feature flag is on, and a value of 0 hides the gold symbol.
            if (FeatureFlags.CheckFlag("guardianGoldLooting")) {
                goldValue = WorldSetup.FindTotalRaidable(playerToAttack.raidable, ResourceType.Gold);
            }

            float goldBonus = 0;
            // Adds up the OffensiveGoldBonus values from the attacker's perks. Perks of other
            // kinds, and ids that do not resolve to a ValueModifierPerk, add nothing.
            foreach (var perkId in playerToAttack.attackerPerkIds) {
                var perk = Config.Shared.GetPerkById(perkId);
                if (perk is ValueModifierPerk) {
                    var valuePerk = perk as ValueModifierPerk;
                    if (valuePerk.perkType == PerkModifierType.OffensiveGoldBonus) {
                        goldBonus += valuePerk.value;
                    }
                }
            }

            // Correct the value of raidable gold because it is adjusted in fe with the players raid bonus.
            if (goldBonus != 0 && goldValue > 0) {
                // Worked example: 1200 raidable with a 0.2 bonus gives 1200 / 1.2 = 1000. The int
                // cast truncates any fraction. The postfix then shows the bonus as a green
                // percentage.
                goldValue = (int) (goldValue / (1 + goldBonus));
                this.raidableGold.AmountPostfix = " [00FF00]+" + StringUtils.Percent(goldBonus, "###") + "%";
            }

            this.raidableGold.gameObject.SetActive(goldValue > 0);
            this.raidableGold.Set(ResourceType.Gold, goldValue, false);
        }

        if (this.ringsReward) {
            var winPlat = playerToAttack.winResources.FirstOrDefault(r => r.type == ResourceType.Platinum);
            int winPlatValue = winPlat != null ? winPlat.amount : 0;
            var perks = new PerksCollection(playerToAttack.attackerPerkIds);
            // The perk-based platinum addition is computed only when a platinum win reward exists.
            // When it is non-zero, the helper returns the amount to show plus a postfix.
            int winPlatBonusAdded = winPlat != null ? ConfigUtils.GetOffenceBonusResoueceAdditions(winPlat.type, perks) : 0;

            if (winPlatBonusAdded != 0) {
                ConfigUtils.AmountAndPostfix pair = ConfigUtils.GetBonusResourceAdditionValues(winPlatValue, winPlatBonusAdded);
                winPlatValue = pair.Amount;
                this.ringsReward.AmountPostfix = pair.Postfix;
            }

            // Hidden when no platinum would be won.
            this.ringsReward.gameObject.SetActive(winPlatValue > 0);
            this.ringsReward.Set(ResourceType.Platinum, winPlatValue, false);
        }

        if (this.chestReward) {
            // Only the first won chest is shown. An empty array passes a null id to the chest
            // lookup.
            var chestString = playerToAttack.chestsWon.Length > 0 ? playerToAttack.chestsWon[0] : null;
            var chestTemplate = Config.Shared.GetClientChestById(chestString);
            this.chestReward.SetChest(chestTemplate, true);
        }

        // The stone cost is left blank when the opponent has no cost.
        PopulateUtil.Populate(stoneCostLbl, playerToAttack.cost != null ? StringUtils.AddCommasToNumber(playerToAttack.cost.amount) : string.Empty);

        PopulateUtil.Populate(difficultyLbl, GetDifficulityString(Difficulty));
        if (difficultyBackground) {
            difficultyBackground.color = GetDifficulityColor(Difficulty);
        }

        // The loaded display is switched on only after every field is filled. The early return
        // above hides the whole card instead.
        GameObjectUtils.SetActiveIfExists(this.loadingDisplay, false);
        GameObjectUtils.SetActiveIfExists(this.loadedDisplay, true);
        GameObjectUtils.SetActiveIfExists(this.emptyDisplay, false);
    }

    /// <summary>
    /// Static so other code can share it. Worked example: -1 gives the easy key, 0 the medium key
    /// and 2 the hard key.
    /// </summary>
    public static string GetDifficulityString(int Difficulty) {
        string key;
        if (Difficulty == 0) {
            key = "guardian-diff-medium";
        } else if (Difficulty < 0) {
            key = "guardian-diff-easy";
        } else {
            key = "guardian-diff-hard";
        }
        return Lang.Tran(key);
    }

    /// <summary>
    /// Uses the same sign rule as the label. The channel values are 0–255 bytes scaled into Unity's
    /// 0–1 range.
    /// </summary>
    public static Color GetDifficulityColor(int Difficulty) {
        if (Difficulty == 0) {
            return new Color(209 / 255f, 97 / 255f, 23 / 255f);
        } else if (Difficulty < 0) {
            return new Color(50 / 255f, 153 / 255f, 5 / 255f);
        } else {
            return new Color(178 / 255f, 38 / 255f, 15 / 255f);
        }
    }

    private void SetupForEmpty() {
        GameObjectUtils.SetActiveIfExists(this.loadingDisplay, false);
        GameObjectUtils.SetActiveIfExists(this.loadedDisplay, false);
        GameObjectUtils.SetActiveIfExists(this.emptyDisplay, true);
    }

    /// <summary>
    /// A missing list or no matching difficulty yields null, which leads to the empty display or an
    /// ignored scout click.
    /// </summary>
    private PlayerToAttackTO GetPlayerToAttack() {
        UserGuardianMode guardianMode = UserProfile.Current.GuardianMode;
        return guardianMode.PlayersToAttack != null ? guardianMode.PlayersToAttack.FirstOrDefault((p) => p.difficulty == Difficulty) : null;
    }

    private void OnScoutClicked(ButtonSymbol btn) {
        var playerToAttack = GetPlayerToAttack();
        if (playerToAttack != null) {
            UserGuardianMode guardianMode = UserProfile.Current.GuardianMode;
            // Passes the full list, this opponent's index within it and the battle expiry time to
            // the world setup.
            PVPWorldSetup worldSetup = PVPWorldSetup.CreateForGuardian(guardianMode.PlayersToAttack, System.Array.IndexOf(guardianMode.PlayersToAttack, playerToAttack), guardianMode.StartBattleExpireTime);
            Session.Instance.Scenes.GoToWorld(worldSetup);
        }
    }
}
