/*
 * Shows the statue placed on a plinth building. When the plinth is empty it shows a placeholder
 * background and a select button that is enabled only if the owner has at least one statue. When
 * it is filled it shows the statue's name, description, experience progress, rarity banner and
 * background. Selecting opens a browse dialog; the chosen statue is applied to the building and
 * the plinth, and the view is refreshed.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using comms;

public class CanvasCtxStatue : CanvasContextBase
{
    [SerializeField]
    private GameObject emptyNode;

    [SerializeField]
    private ButtonSymbol selectButton;

    [SerializeField]
    private GameObject filledNode;

    [SerializeField]
    private UILabel nameLabel;

    [SerializeField]
    private UILabel descriptionLabel;

    [SerializeField]
    private UILabel experienceLabel;

    [SerializeField]
    private UIScalingSprite backgroundSprite;

    [SerializeField]
    private UISprite rarityBackground;

    [SerializeField]
    private UILabel rarityLabel;

    [SerializeField]
    private RoosterSymbol rooster;

    // Tracking
    private Statue currentStatue;

    public override void Populate(TileEntity entity)
    {        
        base.Populate(entity);
        Refresh();
    }

    private void Refresh()
    {
        // Both nodes are hidden first so at most one is active after the branch below.
        GameObjectUtils.SetAllActive(false, emptyNode, filledNode);

        this.currentStatue = CurrentEntity.StatuePlinth.currentStatue;
        if (currentStatue == null)
        {
            GameObjectUtils.SetActiveIfExists(emptyNode, true);
            if (backgroundSprite != null)
            {
                var scalingSpriteTemplate = ResourceLoader.Instance.GetScalingSpriteByID("Statue-NoneSelected");
                if (scalingSpriteTemplate != null)
                {
                    ResourceLoader.Instance.LoadInto(backgroundSprite, scalingSpriteTemplate);
                }
            }

            if (selectButton != null)
            {
                int numSelected = CurrentEntity.Owner.PlayerInfo.Profile.Statues.GetNumStatues();
                if (numSelected > 0)
                {
                    selectButton.Enable();
                }
                else
                {
                    selectButton.Disable();
                }
            }
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(filledNode, true);

            PopulateUtil.Populate(this.nameLabel, Lang.Tran(currentStatue.upgradePath.name));
            PopulateUtil.Populate(this.descriptionLabel, Lang.Tran(currentStatue.description));
            var statueEntry = CurrentEntity.Owner.PlayerInfo.Profile.Statues.GetStatueLevelByUpgradePath(currentStatue.upgradePath.id);

            // A player with no level entry for this statue's upgrade path counts as having 0
            // experience.
            string experienceProgressString = PlayerStatues.GetExperienceProgressString(currentStatue, statueEntry == null ? 0 : statueEntry.experience);
            PopulateUtil.Populate(this.experienceLabel, experienceProgressString);

            PlayerStatues.PopulateStatueRarityBanner(currentStatue.level, rarityBackground, rarityLabel);

            if (backgroundSprite != null && currentStatue.backgroundImage != null)
            {
                ResourceLoader.Instance.LoadInto(backgroundSprite, currentStatue.backgroundImage);
            }
            // The rooster badge is hidden only for a filled plinth; in the empty state it keeps
            // whatever visibility it had.
            GameObjectUtils.SetActiveIfExists(rooster, false);
        }
    }


    public void OnClickHelp()
    {
        TutorialSlideDialog.ShowDialog("statue");
    }

    public void OnClickSelect()
    {
        StatueBrowseDialog.Show(currentStatue, (Statue newStatue) =>
        {
            // Unity overloads equality so a destroyed component compares equal to null, which is
            // what this check relies on.
            if (this == null)
            {
                return;//if selecting a statue closes this panel, don't continue to use it
            }
            // Both the command and the local plinth are updated before Refresh, which reads the
            // plinth's current statue.
            ChangeBuildingCommand.ChangeStatue(this.CurrentEntity.Building, newStatue);
            CurrentEntity.StatuePlinth.SetStatue(newStatue);
            Refresh();
        });
    }
}
