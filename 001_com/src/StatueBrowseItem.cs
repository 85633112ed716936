/*
 * One row of the statue browse dialog. Setup resolves the record's statue id to its config
 * template and fills in the path name, description, XP progress, rarity banner and sprites, and
 * shows the selected marker. A click hands the template back to the parent dialog.
 */
using UnityEngine;
using com.torvinex.wolf.model;

#pragma warning disable 108 // redundant also constains

public class StatueBrowseItem : MonoBehaviour
{
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel descriptionLabel;
    [SerializeField]
    private UILabel experienceLabel;
    [SerializeField]
    private UISprite rarityBackground;
    [SerializeField]
    private UILabel rarityLabel;
    [SerializeField]
    private GameObject selectedNode;
    [SerializeField]
    private SpriteRenderer baseSprite;
    [SerializeField]
    private SpriteRenderer statueSprite;
    
    private StatueBrowseDialog dialog;
    private com.torvinex.wolf.config.Statue statue;
    
    public void Setup(StatueBrowseDialog parentDialog, StatueLevelTO statueLevel, bool selected)
    {
        dialog = parentDialog;
        // The record's id must be known to config; the template is dereferenced right away.
        statue = Config.Shared.GetStatueById(statueLevel.statueId);
        
        PopulateUtil.Populate(nameLabel, Lang.Tran(statue.upgradePath.name));
        PopulateUtil.Populate(descriptionLabel, Lang.Tran(statue.description));

        string experience = PlayerStatues.GetExperienceProgressString(statue, statueLevel.experience);
        PopulateUtil.Populate(experienceLabel, experience);

        // Rarity comes from the statue's level through the same clamped index that picks the
        // plinth.
        PlayerStatues.PopulateStatueRarityBanner(statue.level, rarityBackground, rarityLabel);
        PlayerStatues.SetStatueSprites(statue, baseSprite, statueSprite);
        
        GameObjectUtils.SetActiveIfExists(selectedNode, selected);
    }
    
    public void OnClickSelected()
    {
        // Relies on Setup having stored the parent dialog.
        dialog.SetStatue(statue);
    }
}
