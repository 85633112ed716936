/*
 * Dashboard dialog that lays out leaderboard tiles on a grid of rows by columns. Start creates one
 * tile per enabled config and places it in the first free block found by FindFreeSpace, which
 * marks cells in usedGrid. It sizes the tile, then requests dashboard data. OnResponse fills each
 * tile by leaderboard type, marks the rest as having no data, and reveals the grid. OnOffline
 * shows an offline message instead.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class LeaderboardDashboard : BaseDialog
{
	public int rows = 2;
	public int columns = 4;
	public UIWidget Grid;
	public UILabel LoadingLabel;
	public int padding = 10;

	/// <summary>
	/// A true cell is occupied. The grid is allocated in Start from rows and columns, so changes to
	/// those after Start don't resize it.
	/// </summary>
	private bool[,] usedGrid;
	private readonly List<LeaderboardDashboardItem> items = new List<LeaderboardDashboardItem>();

	public static LeaderboardDashboard Show()
	{
		return RootUI.AddDialogPrefab((GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.leaderboardDialog)).GetComponent<LeaderboardDashboard>();
	}
	
	protected override void Start()
	{
		Grid.gameObject.SetActive(false);
		base.Start();

		var dashConfigs = Config.Shared.leaderboardConfig.leaderboards;
		usedGrid = new bool[rows, columns];

		foreach (var dashboardConfig in dashConfigs)
		{

			if (dashboardConfig.enabled)
			{
				var config = (GameObject)ResourceLoader.Instance.Load(dashboardConfig.DashboardItemPrefab);

				var go = NGUITools.AddChild(Grid.gameObject, config);
				var item = go.GetComponent<LeaderboardDashboardItem>();
				
				int x, y;
				if (FindFreeSpace(item, out y, out x))
				{
					// Positions and sizes are in grid fractions. With an 800 by 400 grid, 4
					// columns and 2 rows, x=2 and y=1 give (400, -200). A 2-wide tile gets
					// 2*800/4-10 = 390.
					item.transform.localPosition = new Vector3(x * Grid.width / columns, -y * Grid.height / rows);
					item.Widget.width = item.cellsWide * Grid.width / columns - padding;
					item.Widget.height = item.cellsHigh * Grid.height / rows - padding;
					item.Setup(dashboardConfig);
					// Update the items
					items.Add(item);
				}
				else
				{
					// A tile with no room left on the grid is destroyed and never receives data.
					Destroy(go);
				}
			}
		}

		PopulateUtil.Activate(LoadingLabel, Lang.Tran("loading"));


		// Count 3 is sent with the request as the per-leaderboard count.
		var comm = new comms.GetLeaderboardDashboardCommand(){Count = 3};
		comm.Execute(OnResponse, OnOffline);
	}

	private void OnResponse(com.torvinex.wolf.commands.WolfServiceResp resp)
	{
		// The dialog may be destroyed before the reply arrives, and this check on the Unity object
		// then drops the reply.
		if (!this) { return; }

		// ToDictionary throws if two tiles share a Type, so each leaderboard type may appear on
		// the dashboard at most once.
		Dictionary<LeaderboardType, LeaderboardDashboardItem> left = items.ToDictionary(i => i.Type);

		foreach (var dashboardData in resp.leaderboardDashboard.leaderboards)
		{
			LeaderboardDashboardItem item;
			if (left.TryGetValue(dashboardData.type, out item))
			{
				item.Populate(dashboardData);
				// Matched tiles are removed, so only tiles the server didn't return are left for
				// SetNoData.
				left.Remove(dashboardData.type);
			}
		}

		foreach (var item in left.Values)
		{
			item.SetNoData();
		}

		PopulateUtil.Activate(LoadingLabel, "");
		Grid.gameObject.SetActive(true);
	}

	private void OnOffline()
	{
		if (!this) { return; }

		PopulateUtil.Activate(LoadingLabel, Lang.Tran("offline"));
		Grid.gameObject.SetActive(false);
	}

	/// <summary>
	/// Scans row by row, then column by column, and takes the first top-left cell where the whole
	/// block is free. For example, after a 2x2 tile at (0,0) on a 2x4 grid, a 1x1 tile lands at row
	/// 0, column 2.
	/// </summary>
	private bool FindFreeSpace(LeaderboardDashboardItem item, out int y, out int x)
	{
		x = 0; y = 0;
		while (y < rows)
		{
			// Rows where the tile would run past the bottom are skipped. A 2-high tile on a 2-row
			// grid can start only at row 0.
			if (y + item.cellsHigh > rows)
			{
				// not enough space vertically
				y++;
				continue;
			}

			x = 0;

			while (x < columns)
			{
				if (x + item.cellsWide > columns)
				{
					// not enough space horizontally
					x++;
					continue;
				}

				bool isFree = true;
				// The outer loop also stops on isFree, because the inner break leaves only the
				// column loop.
				for (int i = 0; i < item.cellsHigh && isFree; i++)
				{
					for (int j = 0; j < item.cellsWide; j++)
					{
						if (usedGrid[y + i, x + j])
						{
							isFree = false;
							break;
						}
					}
				}

				if (isFree)
				{
					// reserve the found spot
					for (int i = 0; i < item.cellsHigh; i++)
					{
						for (int j = 0; j < item.cellsWide; j++)
						{
							usedGrid[y + i, x + j] = true;
						}
					}

					return true;
				}

				x++;
			}

			y++;
		}

		// no free space found
		return false;

	}
}
