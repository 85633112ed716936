/*
 * Dialog showing both alliances' players side by side in a pooled table. Row i pairs our i-th
 * ranked player with the rival's i-th. Show loads the prefab and assigns War; Start then
 * subscribes to ProgressUpdated. Each Refresh rebuilds both sorted lists and resets the cell
 * count.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Collections.Generic;
using TorviNex.Lang;
using Object = UnityEngine.Object;
using Mathf = UnityEngine.Mathf;

public class WarPlayersLeaderboard : BaseDialog
{
	[SerializeField] private WarPlayersLeaderboardItem ItemPrefab;
	[SerializeField] private SAPooledUITable Table;

	private Alliance alliance;
	private WarContestStage War;
	private List<WarPlayerProgressTO> ourPlayers;
	private List<WarPlayerProgressTO> theirPlayers;
	
	#region Unity

	protected override void Start()
	{
		base.Start();
		
		alliance = Session.Instance.MyAlliance;

		// Registered with zero cells; Refresh sets the real count once the player lists exist.
		Table.Populate(PopulateCellHandle, 0);
		
		// War is assigned by Show right after the dialog is added, before Start runs.
		if (War!=null)
		{
			War.ProgressUpdated += Refresh;
			Refresh();
		}
	}

	private void OnDestroy()
	{
		if (War!=null)
		{
			War.ProgressUpdated -= Refresh;
		}
	}
	#endregion

	private void Refresh()
	{
		if (War.ContestType == ContestType.RelicWar)
        {
            Dialog.Title = Lang.Tran("relicwar-players-leaderboard-title", null);
        }
        else
        {
            Dialog.Title = Lang.Tran("war-players-leaderboard-title", null);
        }

		WarProgressItemTO ourTo = War.GetProgressOfAlliance(alliance.Id);
		Alliance rival = War.GetRivalAlliance();
		// A missing rival, or missing progress, falls back to an empty progress object.
		WarProgressItemTO theirTo = rival != null ? War.GetProgressOfAlliance(rival.Id) : new WarProgressItemTO();

		if (ourTo == null)
			ourTo = new WarProgressItemTO();
		
		if (theirTo == null) 
			theirTo = new WarProgressItemTO();
		
		ourPlayers = CreateSortedPlayers(ourTo.playerProgress);
		theirPlayers = CreateSortedPlayers(theirTo.playerProgress);

		Table.NumberOfCells = GetTotalCount();
		Table.Refresh(true);
	}

	private List<WarPlayerProgressTO> CreateSortedPlayers(WarPlayerProgressTO[] list)
	{
		List<WarPlayerProgressTO> sorted = new List<WarPlayerProgressTO>(list);
		
		// Sorts by points, highest first, with ties ordered by clide descending. Example: a=50,
		// b=80 gives diff 30, so the 80-point player comes first.
		sorted.Sort((a, b) =>
			{
				int diff = b.points - a.points;
				
				if (diff == 0)
				{
					return b.clide.CompareTo(a.clide);
				}

				return diff;
			});

		return sorted;
	}

	private GameObject PopulateCellHandle(SAPooledUITable table, int cellIndex)
	{
		if (cellIndex < GetTotalCount())
		{
			// The shorter list yields null for rows past its end, which shows that side blank.
			WarPlayerProgressTO our = cellIndex < ourPlayers.Count ? ourPlayers[cellIndex] : null;
			WarPlayerProgressTO their = cellIndex < theirPlayers.Count ? theirPlayers[cellIndex] : null;
			WarPlayersLeaderboardItem view = table.GetPooledInstance<WarPlayersLeaderboardItem>(ItemPrefab);

			view.Repopulate(War, our, their);
			
			return view.gameObject;
		}
		
		return null;
	}

	private int GetTotalCount()
	{
		// Example: 12 of ours and 9 of theirs gives 12 rows, with the last 3 right sides empty.
		return Mathf.Max(ourPlayers.Count, theirPlayers.Count);
	}

	public static WarPlayersLeaderboard Show(WarContestStage war)
	{
		// Returns null, with no dialog, when the prefab fails to load.
		Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.warLeaderboard, false);
		
		if (!prefab)
		{
			return null;
		}

		WarPlayersLeaderboard newLeaderboard = RootUI.AddDialogPrefab<WarPlayersLeaderboard>(prefab);
		newLeaderboard.War = war;
		
		return newLeaderboard;
	}
}
