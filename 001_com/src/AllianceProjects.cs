using System;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The alliance's projects: one status per project level the server reported
/// (GetAllianceProjectsCommand, project notifications), plus the statuses created for levels
/// nobody has donated to yet. Each upgrade path is seen as a pair: its highest complete level
/// (Current) and the level above it that is being built (Next).
/// </summary>
public class AllianceProjects : AllianceComponent
{
    public class ProjectStatusPair
    {
        public AllianceProjectStatus Current;
        public AllianceProjectStatus Next;
    }

    private readonly Dictionary<string, AllianceProjectStatus> statesByTemplateId = new Dictionary<string, AllianceProjectStatus>();

    public event Action ProjectsUpdated;

    public AllianceProjects(Alliance alliance) :
        base(alliance)
    {
        States = new List<AllianceProjectStatus>();
    }

    public bool Loaded { get; private set; }
    public List<AllianceProjectStatus> States { get; private set; }

    public void PopulateFromTO(AllianceProjectStatusTO[] tos)
    {
        foreach (AllianceProjectStatusTO to in tos)
        {
            FindOrCreateStateByTemplateId(to.projectTemplateId).PopulateFromTO(to);
        }
        Loaded = true;
        OnProjectsUpdated();
    }

    /// <summary>
    /// A historic notification is older than the loaded state and changes nothing.
    /// </summary>
    public void UpdateFromTO(AllianceProjectStatusTO to, NotificationPeriod period)
    {
        if (period == NotificationPeriod.Historic)
        {
            return;
        }
        FindOrCreateStateByTemplateId(to.projectTemplateId).PopulateFromTO(to);
        OnProjectsUpdated();
    }

    public AllianceProjectStatus FindOrCreateStateByTemplateId(string templateId)
    {
        AllianceProjectStatus status;
        if (!statesByTemplateId.TryGetValue(templateId, out status))
        {
            status = new AllianceProjectStatus(templateId);
            statesByTemplateId[templateId] = status;
            States.Add(status);
        }
        return status;
    }

    public List<ProjectStatusPair> GetProjectStatusPairs()
    {
        List<ProjectStatusPair> pairs = new List<ProjectStatusPair>();
        foreach (string upgradePathId in Config.Shared.allianceProjects.Select(t => t.upgradePath_id).Distinct())
        {
            if (!string.IsNullOrEmpty(upgradePathId))
            {
                pairs.Add(GetProjectStatusPair(upgradePathId));
            }
        }
        return pairs;
    }

    /// <summary>
    /// The highest complete level of the path, or the level being built when none is complete;
    /// null for a path with no levels.
    /// </summary>
    public AllianceProjectStatus GetCurrentStatusByUpgradePath(string upgradePathId)
    {
        ProjectStatusPair pair = GetProjectStatusPair(upgradePathId);
        return pair.Current ?? pair.Next;
    }

    public AllianceProjectStatus FindOrCreateCurrentStatusByUpgradePath(string upgradePathId)
    {
        return GetCurrentStatusByUpgradePath(upgradePathId);
    }

    /// <summary>
    /// The level of the template's project that is being built; null once the project is maxed.
    /// </summary>
    public AllianceProjectStatus GetInProgressProjectStatus(AllianceProjectTemplate template)
    {
        return GetProjectStatusPair(template.upgradePath_id).Next;
    }

    /// <summary>
    /// True when the project has a level in progress whose requirement holds and the player's
    /// donation cooldown on it has run out.
    /// </summary>
    public bool IsReadyForDonation(AllianceProjectTemplate template)
    {
        AllianceProjectStatus status = GetInProgressProjectStatus(template);
        if (status == null || status.Complete || !status.EvaluatePredicate())
        {
            return false;
        }
        string clide = Session.Instance.Profile.Clide;
        AllianceProjectDonationTO mine = status.Donations.Find(d => d.clide == clide);
        return mine == null ||
            Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs() >= mine.cooldownTimestamp + status.Template.cooldownSeconds * 1000L;
    }

    private ProjectStatusPair GetProjectStatusPair(string upgradePathId)
    {
        ProjectStatusPair pair = new ProjectStatusPair();
        foreach (AllianceProjectStatus status in States)
        {
            if (status.Complete && status.Template != null && status.Template.upgradePath_id == upgradePathId &&
                (pair.Current == null || status.Template.level > pair.Current.Template.level))
            {
                pair.Current = status;
            }
        }

        AllianceProjectTemplate next = pair.Current != null
            ? pair.Current.Template.GetNextLevel()
            : Config.Shared.allianceProjects.Where(t => t.upgradePath_id == upgradePathId).OrderBy(t => t.level).FirstOrDefault();
        if (next != null)
        {
            pair.Next = FindOrCreateStateByTemplateId(next.id);
        }
        return pair;
    }

    private void OnProjectsUpdated()
    {
        if (ProjectsUpdated != null)
        {
            ProjectsUpdated();
        }
    }
}
