/*
 * Loads the alliance leaderboard page by page and pins the player's own alliance as a sticky row.
 * The base loader calls SendNextRequest with an offset, and the server command calls OnResponse.
 * OnResponse passes the page to RecieveNextRequest, builds the sticky item, then calls
 * OnLeaderboardUpdated. PopulateTableCell fills each pooled table row from one AllianceSearchTO.
 */
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;			

internal class AllianceLeaderboardLoader :
	LeaderboardLoader<AllianceSearchTO>
{
	/// <summary>
	/// When set, both the sticky row and every pooled row are resized to the table's width.
	/// </summary>
	[UnityEngine.SerializeField] bool setItemWidths;

	protected override void GroupSameScore(AllianceSearchTO preceedingItem, IList<AllianceSearchTO> items)
	{
		LeaderboardUtil.GroupSameScore(preceedingItem, items);
	}

	// PUBLIC /////////////////////////////////////////////////////////////////
	public override string trackingTag { get { return "alliance_leaderboard"; } }
	
	public override bool HasSearchFeature()
	{
		return true;
	}
	
	public override void OnSearchClicked()
	{
		RootUI.Instance.CloseCurrentDialog();
		SearchAllianceDialog.Show();
	}

	// PROTECTED //////////////////////////////////////////////////////////////
	protected override void SendNextRequest(int offset)
	{
		// For the RelicDonations type, the relic id is added to the request; other types send
		// none.
		var cmd = new comms.GetLeaderboardCommand() { Type = Type, Offset = offset, Count = RequestCount };
		//if the category is relic donations leaderboard add into request
		if(Type == LeaderboardType.RelicDonations){
			cmd.RelicId = relicId;
		}
		cmd.Execute(OnResponse, OnOffline);
	}
	
	// PRIVATE ////////////////////////////////////////////////////////////////
	void OnResponse(com.torvinex.wolf.commands.WolfServiceResp resp)
	{
		List<AllianceSearchTO> items = new List<AllianceSearchTO>();
		// The server items are copied into a list so they can be passed on as an array.
		foreach (var item in resp.leaderboard.leaderboard.allianceItems)
		{
			items.Add(item);
		}
		
		RecieveNextRequest(items.ToArray());
		
		var myAllianceItem = resp.leaderboard.leaderboard.myAllianceItem;
		if(myAllianceItem != null)
		{
			var item = CreateSticky(true);
			if(item != null)
			{
				item.SetLeaderboardType(Type);
				if(!String.IsNullOrEmpty(relicId)){
					item.SetRelicId(relicId);
				}
				// The server position is shifted down by one to match the zero-based cell index
				// used in PopulateTableCell, so position 5 becomes index 4.
				item.Populate(myAllianceItem, myAllianceItem.position - 1, false, null, true);
				if(setItemWidths)
				{
					item.SetWidth(Table.width);
				}
			}
		}

		// This runs whether or not a sticky row was created.
		OnLeaderboardUpdated();
	}
		
	protected override UnityEngine.GameObject PopulateTableCell(SAPooledUITable table, AllianceSearchTO data, int cellIndex)
	{
		var item = table.GetPooledInstance<LeaderboardItem>(Prefab);
		item.SetLeaderboardType(Type);
		if(!String.IsNullOrEmpty(relicId)){
			item.SetRelicId(relicId);
		}
		// The onJoined callback is passed to every row.
		item.Populate(data, cellIndex, false, onJoined, false);
		if(setItemWidths)
		{
			item.SetWidth(Table.width);
		}
		
		OnPopulatedCellIndex(cellIndex);
		return item.gameObject;
	}
	
	/// <summary>
	/// Closes every open dialog, not only this one.
	/// </summary>
	void onJoined()
	{
		// Close all, leave the user wherever they are.
		RootUI.Instance.CloseAllDialogs();
	}
}
