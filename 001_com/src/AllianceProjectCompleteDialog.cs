/*
 * Shows a completed alliance project: its title, a perk summary, its portrait, and the ranks of
 * the top donor and the local player. Show loads the dialog prefab and builds a project status
 * from the transfer object. Start runs later and reads that project to choose one of three layouts
 * by perk count. The donation rows stay hidden until PopulateDonations runs, either at once or
 * after the alliance member list loads.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using UnityEngine;
using Wolf;

public class AllianceProjectCompleteDialog : BasicDialog
{
    [SerializeField] private ProjectLeaderboardDonation topContributor;
    [SerializeField] private ProjectLeaderboardDonation myContribution;
    [SerializeField] private PortraitPanelSymbol projectPortrait;
    [SerializeField] private UILabel title;
    [SerializeField] private GameObject[] hiddenNodes;

    [SerializeField] private GameObject statBoost;
    [SerializeField] private UILabel subtitle;
    [SerializeField] private UILabel sectionTitle;
    [SerializeField] private UILabel rewardAmount;

    [SerializeField] private GameObject descOnly;
    [SerializeField] private UILabel projectDescription;

    [SerializeField] private GameObject multiPerk;
    [SerializeField] private UILabel multiSubtitle;
    [SerializeField] private UILabel multiPerkList;

    [SerializeField] private MonoBehaviour disableBehavior;

    private AllianceProjectStatus project;

    public static AllianceProjectCompleteDialog Show(AllianceProjectStatusTO project)
    {
        UnityAsset migratedDialogAsset = Config.Shared.uiConfig.allianceProjectCompleteDialog;
        var dialogPrefab = ResourceLoader.Instance.Load(migratedDialogAsset, false);
        AllianceProjectCompleteDialog dialog = RootUI.AddDialogPrefab<AllianceProjectCompleteDialog>(dialogPrefab);

        // Start reads this field; if it is still null, Start leaves the prefab as it is.
        dialog.project = new AllianceProjectStatus(project.projectTemplateId);
        dialog.project.PopulateFromTO(project);

        return dialog;
    }

    protected override void Start()
    {
        base.Start();
        UserProfile profile = Session.Instance.Profile;

        if (project == null)
        {
            return;
        }

        AllianceProjectTemplate template = project.Template;

        disableBehavior.enabled = false;
        GameObjectUtils.SetAllActive(false, hiddenNodes);
        GameObjectUtils.SetAllActive(false, multiPerk, statBoost, descOnly);

        // Uses the upgrade path's name as the project name when it is present, otherwise the
        // template's own name.
        string projectNameId = template.upgradePath != null && !string.IsNullOrEmpty(template.upgradePath.name) ? template.upgradePath.name : template.name;

        Dictionary<string, string> langArgs = new Dictionary<string, string>
        {
            { "project", Lang.Tran(projectNameId).ToUpper() },
            { "level", template.level.ToString() }
        };

        title.Populate(Lang.Tran("project-complete-title"));

        // More than one perk shows the combined perk list, exactly one shows the stat-boost
        // layout, and none shows only the description.
        int perkCount = template.perks.Length;
        if (perkCount > 1)
        {
            multiPerk.SetActiveIfExists(true);
            multiSubtitle.Populate(Lang.Tran("project-complete-subtitle", langArgs));
            multiPerkList.Populate(ConfigUtils.GetProjectPerkString(template));
        }
        else if (perkCount > 0)
        {
            statBoost.SetActiveIfExists(true);

            com.torvinex.wolf.config.PerkTemplate perk = template.perks[0];

            // Value modifiers supply both the raw value and a percentage, e.g. 0.5 gives "0.5" and
            // "50"; other perks get a single value string from ConfigUtils.
            if (perk is ValueModifierPerk)
            {
                ValueModifierPerk value = (ValueModifierPerk)perk;

                langArgs.Add("value", "" + value.value);
                langArgs.Add("percentage", "" + (value.value * 100));
            }
            else
            {
                langArgs.Add("value", ConfigUtils.getPerkValue(perk));
            }

            PerkModifierType perkModifier = ConfigUtils.GetPerkModifierType(perk);
            subtitle.Populate(Lang.Tran("project-complete-subtitle", langArgs));
            // The translation keys are built from the modifier type, with English fallbacks if a
            // key is missing.
            sectionTitle.Populate(Lang.Tran("perk-" + perkModifier + "-complete-sectiontitle", langArgs, perkModifier + " INCREASED TO"));
            rewardAmount.Populate(Lang.Tran("perk-" + perkModifier + "-amount", langArgs, "[value]"));
        }
        else
        {
            descOnly.SetActiveIfExists(true);
            projectDescription.Populate(Lang.Tran(template.description));
        }

        topContributor.gameObject.SetActive(false);
        myContribution.gameObject.SetActive(false);

        // Members load before donations are shown. The failure callback does nothing, so the rows
        // stay hidden if the request fails.
        if (project.Donations != null && project.Donations.Count > 0)
        {
            if (profile.Alliance.Members.Loaded == false)
            {
                GetAllianceMembersCommand.Request(
                    profile.Alliance,
                    (resp) => PopulateDonations(),
                    () => { }
                );
            }
            else
            {
                PopulateDonations();
            }
        }

        if (projectPortrait != null)
        {
            projectPortrait.SetTemplate(template, false);
        }
    }

    public void PopulateDonations()
    {
        // This can run from a request callback after the dialog was destroyed; the Unity null
        // check stops it then.
        if (!this)
        {
            return;
        }
        UserProfile profile = Session.Instance.Profile;
        if (profile == null || profile.Alliance == null)
        {
            return;
        }
        
        AllianceProjectTemplate template = project.Template;
        List<AllianceProjectDonationTO> sortedDonations = project.GetSortedDonations();

        topContributor.gameObject.SetActive(true);
        // Rank 1 is the first entry of the sorted donations.
        topContributor.UpdateDonation(1, template, sortedDonations.First());

        // The local player's rank is their 1-based position in the same sorted list; their row
        // stays hidden if they made no donation.
        int myClidePosition = sortedDonations.FindIndex(d => d.clide == profile.Clide);

        if (myClidePosition != -1)
        {
            AllianceProjectDonationTO myDonation = sortedDonations[myClidePosition];
            myContribution.gameObject.SetActive(true);
            myContribution.UpdateDonation(myClidePosition + 1, template, myDonation);
        }      
    }
}
