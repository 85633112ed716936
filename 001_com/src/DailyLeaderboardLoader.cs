/*
 * Pages through the daily platinum player leaderboard. DaysAgo chooses today's board or
 * yesterday's. Each response's items go straight to RecieveNextRequest. PopulateTableCell fills
 * pooled LeaderboardItem rows and reports each filled index.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;

public class DailyLeaderboardLoader :
	LeaderboardLoader<PlayerLeaderBoardItemTO>
{
	/// <summary>
	/// A value of 0 selects today. Any other value, such as 1 or 2, selects the yesterday board.
	/// </summary>
	public int DaysAgo;

	public override string trackingTag { get { return "leaderboard_daily_tab"; } }

	protected override void GroupSameScore(PlayerLeaderBoardItemTO preceedingItem, IList<PlayerLeaderBoardItemTO> items)
	{
		LeaderboardUtil.GroupSameScore(preceedingItem, items);
	}
	
	// PROTECTED //////////////////////////////////////////////////////////////
	protected override void SendNextRequest(int offset)
	{
		var cmd = new comms.GetLeaderboardCommand() { Offset = offset, Count = RequestCount };
		// The type is chosen on every request, so changing DaysAgo affects the next page fetched.
		cmd.Type = (DaysAgo == 0 ? LeaderboardType.DailyPlatinum : LeaderboardType.DailyPlatinumYesterday);
		cmd.Execute(OnResponse, OnOffline);
	}
	
	void OnResponse(com.torvinex.wolf.commands.WolfServiceResp resp)
	{
		RecieveNextRequest(resp.leaderboard.leaderboard.items);
	}
	
	protected override UnityEngine.GameObject PopulateTableCell(SAPooledUITable table, PlayerLeaderBoardItemTO data, int cellIndex)
	{
		var item = table.GetPooledInstance<LeaderboardItem>(Prefab);
		item.SetLeaderboardType(Type);
		item.Populate(data, cellIndex, false, false, null);
		OnPopulatedCellIndex(cellIndex);
		return item.gameObject;
	}
}
