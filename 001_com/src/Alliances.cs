/*
 * Keeps one Alliance object per id so callers share the same instance, creating entries on first
 * use and filling them from server TOs.
 */
using System.Collections.Generic;
using com.torvinex.wolf.model;

public class Alliances
{
    private readonly Dictionary<string, Alliance> alliances = new Dictionary<string, Alliance>();

    public Alliances()
    {
    }

    public Alliance Get(string allianceId)
    {
        Alliance alliance;
        alliances.TryGetValue(allianceId, out alliance);
        return alliance;
    }

    public Alliance GetOrCreate(string allianceId, string allianceName)
    {
        Alliance alliance = Get(allianceId);
        if (alliance == null)
        {
            alliance = new Alliance(allianceId, allianceName, false);
            alliances[allianceId] = alliance;
        }

        return alliance;
    }

    public Alliance PopulateFromTO(AllianceTO to, bool shared = true)
    {
        // shared=false builds a standalone Alliance that is never cached, so filling it leaves any
        // cached instance untouched; the member count is set after PopulateFromTO.
        Alliance alliance = shared ? GetOrCreate(to.id, to.name) : new Alliance(to.id, to.name, true);
        alliance.PopulateFromTO(to);
        alliance.Members.Count = to.membersCount;
        return alliance;
    }
}
