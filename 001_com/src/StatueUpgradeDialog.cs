/*
 * Sits beside a RewardDialog and presents the outcome of a statue reward using the same cases as
 * PlayerStatues.ClaimReward: new statue, higher level, maxed duplicate, or XP progress. Start
 * takes the first reward of the collection, resolves its statue template and compares it with the
 * level owned on the same upgrade path. The upgrade cases show upgradeNode. The progress case
 * shows progressNode and runs a coroutine that animates XP from the current value toward the
 * current value plus duplicate XP, switching to the upgrade view if the bar fills. If no statue
 * reward is found, the reward dialog is closed.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 108 // redundant also constains

public class StatueUpgradeDialog : MonoBehaviour
{
    [SerializeField]
    private GameObject upgradeNode;
    [SerializeField]
    private UILabel upgradeHeading;
    [SerializeField]
    private UILabel upgradeDescription;
    [SerializeField]
    private UISprite upgradeRarityImage;
    [SerializeField]
    private UILabel upgradeRarityText;
    [SerializeField]
    private SpriteRenderer upgradePlinthSprite;
    [SerializeField]
    private SpriteRenderer upgradeStatueSprite;
    [SerializeField]
    private GameObject progressNode;
    [SerializeField]
    private BarSymbol progressBar;
    [SerializeField]
    private UILabel progressXpLabel;
    [SerializeField]
    private UISprite progressRarityImage;
    [SerializeField]
    private UILabel progressRarityText;
    [SerializeField]
    private UILabel progressInstructionLabel;
    [SerializeField]
    private SpriteRenderer progressPlinthSprite;
    [SerializeField]
    private SpriteRenderer progressStatueSprite;
    [SerializeField]
    private ButtonSymbol button;
    
    void Start()
    {
        var rd = GetComponent<RewardDialog>();
        var collection = rd.GetRewardCollection();
        
        com.torvinex.wolf.config.Statue statueTemplate = null;
        if (collection != null && collection.rewardCounts != null && collection.rewardCounts.Count > 0)
        {
            // Only the first reward in the collection is inspected.
            var rewardCount = collection.rewardCounts[0];
            var statueReward = rewardCount.baseRewardTO as com.torvinex.wolf.config.StatueReward;
            if (statueReward != null)
            {
                statueTemplate = Config.Shared.GetStatueById(statueReward.statue_id);
            }
        }
        
        if (statueTemplate != null)
        {
            var ps = Session.Instance.Profile.Statues;
            // Looked up by upgrade path, so owning any level of the path counts.
            var ownedLevel = ps.GetStatueLevelByUpgradePath(statueTemplate.upgradePath.id);
            if (ownedLevel != null)
            {
                var ownedTemplate = Config.Shared.GetStatueById(ownedLevel.statueId);
                if (statueTemplate.level > ownedTemplate.level)
                {
                    // The reward outranks the owned level, so an upgrade view is shown that is
                    // neither new nor maxed.
                    SetupUpgrade(statueTemplate, false, false);
                }
                else
                {
                    var nextLevel = PlayerStatues.GetNextLevel(ownedTemplate);
                    if (nextLevel == null)
                    {
                        // The owned level is the top of its path, so the maxed view is shown.
                        SetupUpgrade(statueTemplate, false, true);
                    }
                    else
                    {
                        // A next level exists and the reward does not outrank the owned one, so
                        // its XP goes toward the owned level.
                        SetupProgress(ownedLevel, statueTemplate);
                    }
                }
            }
            else
            {
                // Nothing owned on this path, so the view is for a new statue.
                SetupUpgrade(statueTemplate, true, false);
            }
        }
        else
        {
            rd.Close();
        }
    }
    
    private void SetupUpgrade(com.torvinex.wolf.config.Statue statueTemplate, bool newStatue, bool maxed)
    {
        GameObjectUtils.SetActiveIfExists(upgradeNode, true);
        GameObjectUtils.SetActiveIfExists(progressNode, false);
        
        string statueName = Lang.Tran(statueTemplate.upgradePath.name);
        string rarityKey = PlayerStatues.GetStatueRarityKey(statueTemplate.level);
        string rarityText = rarityKey == null ? string.Empty : Lang.Tran(rarityKey);

        // The name and rarity are upper-cased for the title placeholders.
        var context = new Dictionary<string, string>
        {
            { "statue-caps", statueName.ToUpper() },
            { "rarity-caps", rarityText.ToUpper() }
        };
        
        if (maxed)
        {
            PopulateUtil.Populate(upgradeHeading, Lang.Tran("statue-upgrade-title-maxed"));
            PopulateUtil.Populate(upgradeDescription, Lang.Tran("statue-upgrade-desc-maxed"));
            if (button != null)
            {
                button.SetText(Lang.Tran("reward-titan-dialog-duplicate-button"), 0);
            }
            
            // If the maxed statue has a duplicate material, closing this dialog opens a second
            // RewardDialog for that material, created unclaimed and with DontClaim set. Without a
            // material, no follow-up appears.
            if (statueTemplate.duplicateMaterial != null)
            {
                var rd = GetComponent<RewardDialog>();
                rd.Closed += (obj) =>
                {
                    var reward = new RewardTO();
                    reward.claimed = false;
                    reward.rewardTemplate = new com.torvinex.wolf.config.MaterialReward(Config.GameHandle.Root)
                    {
                        material_id = statueTemplate.duplicateMaterial.id
                    };
                    
                    var d = RewardDialog.Show(reward, Vector3.zero);
                    d.DontClaim = true;
                };
            }
        }
        else
        {
            if (newStatue)
            {
                PopulateUtil.Populate(upgradeHeading, Lang.Tran("statue-upgrade-title-new", context));
            }
            else
            {
                PopulateUtil.Populate(upgradeHeading, Lang.Tran("statue-upgrade-title-old", context));
            }
            // The description is the same whether the statue is new or an upgrade.
            PopulateUtil.Populate(upgradeDescription, Lang.Tran("statue-context-empty-desc"));
        }

        PlayerStatues.PopulateStatueRarityBanner(statueTemplate.level, upgradeRarityImage, upgradeRarityText);
        PlayerStatues.SetStatueSprites(statueTemplate, upgradePlinthSprite, upgradeStatueSprite);
    }
    
    private void SetupProgress(StatueLevelTO statueLevel, com.torvinex.wolf.config.Statue statueTemplate)
    {
        // The progress view shows the owned level, not the rewarded one; the reward supplies only
        // its duplicateXp.
        var level = Config.Shared.GetStatueById(statueLevel.statueId);
        GameObjectUtils.SetActiveIfExists(upgradeNode, false);
        GameObjectUtils.SetActiveIfExists(progressNode, true);
        
        int curXP = statueLevel.experience;
        int capXP = level.upgradeXp;
        // Clamped to the cap: with 70 XP, cap 100 and duplicateXp 50, nextXP is 100, so the bar
        // starts at 70/100 with the secondary value at 100.
        int nextXP = Mathf.Min(curXP + statueTemplate.duplicateXp, capXP);
        
        if (progressBar != null)
        {
            progressBar.SetValue(curXP, capXP);
            progressBar.SetSecondaryValue(nextXP, 0f);
        }

        PlayerStatues.PopulateStatueRarityBanner(level.level, progressRarityImage, progressRarityText);
        PlayerStatues.SetStatueSprites(level, progressPlinthSprite, progressStatueSprite);
        
        var context = new Dictionary<string, string>
        {
            { "rarity", Lang.Tran(PlayerStatues.GetStatueRarityKey(level.level+1)) }
        };
        PopulateUtil.Populate(progressInstructionLabel, Lang.Tran("statue-upgrade-instruction", context));
        
        StartCoroutine(DoProgressAnimation(curXP, nextXP, capXP, level));
    }

    private IEnumerator DoProgressAnimation(int oldXP, int newXP, int targetXP, com.torvinex.wolf.config.Statue currentStatue)
    {
        // The starting XP is shown for half a second before the fill begins.
        PopulateUtil.Populate(progressXpLabel, PlayerStatues.GetExperienceProgressString(currentStatue, oldXP));
        yield return new WaitForSeconds(0.5f);
        
        float startProgress = (float) oldXP / (float) targetXP;
        float endProgress = (float) newXP / (float) targetXP;

        // Duration is 4 s per full bar, clamped to 0.5–1 s: 70→100 of 100 gives 1.2, clamped to 1
        // s; 70→80 gives 0.4, raised to 0.5 s.
        float time = Mathf.Clamp((endProgress - startProgress) * 4f, 0.5f, 1f);
        float invTime = 1f /time;
        
        float animProgress = 0f;
        while (animProgress < 1f)
        {
            // Progress advances by deltaTime over the duration and is capped at 1, so the last
            // frame shows exactly newXP.
            animProgress += invTime * Time.deltaTime;
            animProgress = Mathf.Min(animProgress, 1f);
            int showXP = Mathf.RoundToInt(Mathf.Lerp(oldXP, newXP, animProgress));
            PopulateUtil.Populate(progressXpLabel, PlayerStatues.GetExperienceProgressString(currentStatue, showXP));
            
            if (progressBar != null)
            {
                progressBar.SetValue(showXP, targetXP);
            }
            
            yield return null;
        }
        
        // Only a bar filled to the cap plays the VFX and switches to the upgrade view of the next
        // level. Start chose the progress view only when a next level exists, so nextLevel is set
        // here.
        if (newXP >= targetXP)
        {
            RewardDialog rewardDialog = GetComponent<RewardDialog>();
            rewardDialog.SpawnVFX(Vector3.zero);
            var nextLevel = PlayerStatues.GetNextLevel(currentStatue);
            SetupUpgrade(nextLevel, false, false);
        }
    }
}
