/*
 * Builds the alliance member leaderboard from the session's alliance member list instead of paged
 * server queries. The first request either uses a list that is already loaded or asks the alliance
 * to load one. It then sorts the members by honour and hands them all to the base loader as a
 * single batch.
 */
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;
using comms;

class MemberLeaderboardLoader : LeaderboardLoader<AllianceMember>
{
    public List<AllianceMember> Members;

    override public string trackingTag { get { return "leaderboard_member_tab"; } }

	private bool alreadySent = false;


    override protected void GroupSameScore(AllianceMember preceedingItem, IList<AllianceMember> items)
    {
        LeaderboardUtil.GroupSameScore(preceedingItem, items);
    }

    override protected void SendNextRequest(int offset)
    {
		// Only the first call does any work, so any later offset the base loader asks for returns
		// without delivering rows.
		if(alreadySent)
			return;

		alreadySent = true;

		Alliance alliance = Session.Instance.MyAlliance;

		if(Members == null && alliance != null && alliance.Members.Loaded)
		{
			Members = alliance.Members.AllMembers;
		}

		if(Members != null)
		{
			SortMembers();
			RecieveNextRequest(Members.ToArray());
		}
		else if(alliance != null)
		{
			alliance.Members.Load(
				delegate()
				{
   			        // The load callback can arrive after this component is destroyed, and Unity's
   			        // bool check on the object skips the update in that case.
   			        if(this)
   			        {
						Members = alliance.Members.AllMembers;
						SortMembers();
   				        RecieveNextRequest(Members.ToArray());
					}
				},
				OnOffline);
		}
    }

	private void SortMembers()
	{
		// Sorting a copy leaves the order of the alliance's own member list unchanged.
		Members = new List<AllianceMember>(Members);

		Members.Sort(
			delegate(AllianceMember a, AllianceMember b)
			{
				// Higher honour sorts first: for a=50 and b=80 this returns 30, so b is placed
				// before a.
				return b.Honor - a.Honor;
			});
	}

    override protected GameObject PopulateTableCell(SAPooledUITable table, AllianceMember data, int cellIndex)
    {
        LeaderboardItem cell = table.GetPooledInstance<LeaderboardItem>( Prefab );
        cell.Populate(data, cellIndex, null);

        if(OnItemClicked != null)
            cell.SetOnClickCallback( () => OnItemClicked( cell ) );
        OnPopulatedCellIndex(cellIndex);

        return cell.gameObject;
    }
}
