/*
 * Holds one alliance's identity and a set of components (perks, info, members, projects) that each
 * handle their own part of an AllianceTO. PopulateFromTO passes the TO to every component in the
 * order the constructor added them. PopulateToTO has each component write its part into a new TO.
 * A TO whose modify time is older than the last one applied is ignored.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class Alliance
{
    /// <summary>
    /// Typed as object but only filled through Add, so the casts to IAllianceComponent below hold;
    /// list order is the constructor's order.
    /// </summary>
    private readonly List<object> Components = new List<object>();
    /// <summary>
    /// Starts at -1, so the first TO with a non-negative modify time is accepted.
    /// </summary>
    private long ModifiedTime = -1;

    public Alliance(string allianceId, string allianceName, bool isSnapShot=false)
    {
        Id = allianceId;
        Name = allianceName;
        Snapshot = isSnapShot;

        AlliancePerks allPerks = new AlliancePerks();
        Perks = allPerks;
        Add(allPerks);

        AllianceInfo info = new AllianceInfo(this);
        Info = info;
        Add(info);

        AllianceMembers members = new AllianceMembers(this);
        Members = members;
        Add(members);

        Add(Projects = new AllianceProjects(this));
    }

    public string Id { get; private set; }
    public string Name { get; private set; }
    public int NameId { get; private set; }
    /// <summary>
    /// Example: Name "Wolves" with NameId 3 gives "Wolves#3"; NameId 0 gives "Wolves".
    /// </summary>
    public string UniqueName { get { return Name + (NameId > 0 ? "#" + NameId : string.Empty); } }
    public bool Snapshot { get; private set; }
    public AllianceInfo Info { get; private set; }
    public AllianceMembers Members { get; private set; }
    public AllianceProjects Projects { get; private set; }
    public AlliancePerks Perks { get; private set; }

    private void Add(IAllianceComponent component)
    {
        Components.Add(component);
    }

    public AllianceMember FindPlayerMembership()
    {
        return Members.Find(Session.Instance.Profile.Clide);
    }

    public void PopulateFromTO(AllianceTO to)
    {
        long timestamp = (long)to.modifyTime;

        // Don't allow time traveling
        if (ModifiedTime <= timestamp)
        {
            Id = to.id;
            Name = to.name;
            ModifiedTime = timestamp;

            Components.ForEach(c => ((IAllianceComponent)c).PopulateFromTO(to));
            NameId = to.nameId;
            if (Members != null)
                Members.Count = to.membersCount;
        }
    }

    public AllianceTO PopulateToTO()
    {
        AllianceTO to = new AllianceTO();
        to.id = Id;
        to.name = Name;
        Components.ForEach(c => ((IAllianceComponent)c).PopulateToTO(to));
        return to;
    }

    public void TrackContestEvent(string eventName, Dictionary<string, string> parameters)
    {
        Analytics.TrackEvent(eventName, parameters);
    }
}
