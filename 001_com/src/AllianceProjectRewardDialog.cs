/*
 * Extends the base reward view for an alliance project with the project's portrait, the top
 * contributor, the local player's rank and a countdown to their next donation. Preload makes sure
 * the alliance's projects and members are loaded before Setup. Setup then finds the project by the
 * first reward's source id. Without a profile or an alliance, Setup claims the rewards directly
 * and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using UnityEngine;

public class AllianceProjectRewardDialog : RewardDialog
{
    [SerializeField] private ProjectLeaderboardDonation topContributor;
    [SerializeField] private ProjectLeaderboardDonation myContribution;
    [SerializeField] private PortraitPanelSymbol projectPortrait;
    [SerializeField] private Countdown cooldownTimer;
    [SerializeField] private GameObject reward;
    [SerializeField] private GameObject[] hideNodes;
    [SerializeField] private MonoBehaviour disableBehavior;

    protected override void Setup(RewardDialog.RewardDialogCollection collection, bool showVFX, Vector3 vfxOffset)
    {
        if (Session.HasProfile && Session.Instance.Profile.Alliance != null)
        {
            // The base view is always set up with VFX off, whatever was requested.
            base.Setup(collection, false, vfxOffset);

            disableBehavior.enabled = false;

            reward.SetActiveIfExists(true);
            GameObjectUtils.SetAllActive(false, hideNodes);

            Alliance alliance = Session.Instance.Profile.Alliance;
            // The project template id is taken from the first reward's source id.
            string templateId = collection.rewardCounts.First().baseRewardTO.sourceId;
            UserProfile profile = Session.Instance.Profile;
            AllianceProjects projects = profile.Alliance.Projects;

            AllianceProjectStatus project = projects.FindOrCreateStateByTemplateId(templateId);
            AllianceProjectTemplate template = project.Template;

            if (project.Donations != null && project.Donations.Count > 0)
            {
                List<AllianceProjectDonationTO> sortedDonations = project.GetSortedDonations();

                // The top contributor is the highest sorted donation whose player is still found
                // in the member list.
                topContributor.UpdateDonation(1, template, sortedDonations.First(d => alliance.Members.Find(d.clide) != null));

                int myClidePosition = sortedDonations.FindIndex(d => d.clide == profile.Clide);
                if (myClidePosition != -1)
                {
                    AllianceProjectDonationTO myDonation = sortedDonations[myClidePosition];
                    myContribution.UpdateDonation(myClidePosition + 1, template, myDonation);

                    // The countdown ends cooldownSeconds after the donation's Unix cooldown
                    // timestamp.
                    DateTime cooldownTimestamp = DateUtils
                        .UnixTimeStampToDateTime(myDonation.cooldownTimestamp)
                        .AddSeconds(template.cooldownSeconds);
                    
                    cooldownTimer.SetTargetTime(cooldownTimestamp);
                }
            }

            if (projectPortrait != null)
            {
                projectPortrait.SetTemplate(template, false);
            }
        }
        else
        {
            // Without an alliance, the rewards are still claimed unless DontClaim is set, and the
            // dialog then closes.
            if (collection != null && !DontClaim)
            {
                collection.Run();
            }

            Close();
        }
    }

    public override void Preload(Action onLoaded)
    {
        UserProfile profile = Session.Instance.Profile;
        if (profile.Alliance == null)
        {
            onLoaded();
            return;
        }

        // Counts outstanding loads: each success decrements, and the one that reaches zero calls
        // onLoaded. E.g. with both unloaded the count goes 2, then 1, then 0 and calls it. With
        // nothing to load, onLoaded is called at once. The failure callbacks do nothing, so a
        // failed request leaves onLoaded uncalled.
        int toLoad = 0;

        if (profile.Alliance.Projects.Loaded == false)
        {
            ++toLoad;

            GetAllianceProjectsCommand.Request(
                profile.Alliance,
                (resp) => { if (--toLoad == 0) { onLoaded(); } },
                () => { }
            );
        }

        if (profile.Alliance.Members.Loaded == false)
        {
            ++toLoad;

            GetAllianceMembersCommand.Request(
                profile.Alliance,
                (resp) => { if (--toLoad == 0) { onLoaded(); } },
                () => { }
            );
        }

        if (toLoad == 0)
        {
            onLoaded();
        }
    }
}
