using System;
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The state of one level (template) of an alliance project: what has been donated, by whom, and
/// whether the level is complete. Updated is raised on every change, Completed when the level
/// becomes complete.
/// </summary>
public class AllianceProjectStatus
{
    private BasePredicate predicate;

    public event Action Updated;
    public event Action Completed;

    public AllianceProjectStatus(string projectTemplateId)
    {
        Template = Config.Shared.GetAllianceProjectById(projectTemplateId);
        Donations = new List<AllianceProjectDonationTO>();
    }

    public AllianceProjectTemplate Template { get; private set; }
    public bool Complete { get; private set; }
    public long TotalDonated { get; private set; }
    /// <summary>
    /// Server time in ms when the level's effect ends; 0 for none.
    /// </summary>
    public long Expiry { get; private set; }
    public List<AllianceProjectDonationTO> Donations { get; private set; }

    /// <summary>
    /// Donated part of the required amount, 0 to 1; a complete level is 1.
    /// </summary>
    public float Progress
    {
        get
        {
            if (Complete)
            {
                return 1f;
            }
            Resource required = Template != null ? Template.resourceRequired : null;
            if (required == null || required.amount <= 0)
            {
                return 0f;
            }
            return Math.Min(1f, (float)TotalDonated / required.amount);
        }
    }

    /// <summary>
    /// The level's requirement; null when it has none.
    /// </summary>
    public BasePredicate Predicate
    {
        get
        {
            if (predicate == null && Template != null && Template.requirement != null)
            {
                predicate = BasePredicate.Create(Template.requirement);
            }
            return predicate;
        }
    }

    public bool EvaluatePredicate()
    {
        return Requirements.Eval(Predicate).Passed;
    }

    public void PopulateFromTO(AllianceProjectStatusTO to)
    {
        bool wasComplete = Complete;
        Complete = to.completed;
        Expiry = to.expiry;
        TotalDonated = to.totalDonated64;
        Donations = new List<AllianceProjectDonationTO>(to.donations ?? new AllianceProjectDonationTO[0]);
        OnUpdated(wasComplete);
    }

    /// <summary>
    /// Takes a donation notification: the project's new total, and the donor's total on the level
    /// (the donor's record is added when the level has none).
    /// </summary>
    public void UpdateDonation(AllianceProjectDonationNotifcationTO donation)
    {
        AllianceProjectDonationTO record = Donations.Find(d => d.clide == donation.clide);
        if (record == null)
        {
            record = new AllianceProjectDonationTO()
            {
                clide = donation.clide,
                playerName = donation.playerName,
                projectTemplateId = donation.projectTemplateId
            };
            Donations.Add(record);
        }
        record.donated64 = donation.playerDonated64;
        TotalDonated = donation.totalDonated64;
        OnUpdated(Complete);
    }

    /// <summary>
    /// Records the local player's donation ahead of the server's reply and starts the player's
    /// cooldown; returns the player's donation record.
    /// </summary>
    public AllianceProjectDonationTO AddMyDonation(int amount)
    {
        UserProfile profile = Session.Instance.Profile;
        AllianceProjectDonationTO mine = Donations.Find(d => d.clide == profile.Clide);
        if (mine == null)
        {
            mine = new AllianceProjectDonationTO()
            {
                clide = profile.Clide,
                playerName = profile.Name,
                projectTemplateId = Template != null ? Template.id : string.Empty
            };
            Donations.Add(mine);
        }

        long now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        mine.donated64 += amount;
        mine.lastDonationTimestamp = now;
        mine.cooldownTimestamp = now;
        mine.inCooldown = true;
        TotalDonated += amount;
        OnUpdated(Complete);
        return mine;
    }

    /// <summary>
    /// Donations by amount, largest first.
    /// </summary>
    public List<AllianceProjectDonationTO> GetSortedDonations()
    {
        List<AllianceProjectDonationTO> sorted = new List<AllianceProjectDonationTO>(Donations);
        sorted.Sort((a, b) => b.donated64.CompareTo(a.donated64));
        return sorted;
    }

    /// <summary>
    /// Completes the level once the donations have reached the required amount.
    /// </summary>
    public void TryAutoComplete()
    {
        Resource required = Template != null ? Template.resourceRequired : null;
        if (!Complete && required != null && TotalDonated >= required.amount)
        {
            Complete = true;
            OnUpdated(false);
        }
    }

    private void OnUpdated(bool wasComplete)
    {
        if (Updated != null)
        {
            Updated();
        }
        if (Complete && !wasComplete && Completed != null)
        {
            Completed();
        }
    }
}
