using System;
using UnityEngine;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Dialog listing every kingdom league level. Show loads the prefab and fills it. The level count
/// comes from the highest league level reward in any Kingdom League contest stage, and each level
/// gets a pooled panel.
/// </summary>
public class LeagueLevelsDialog : BaseDialog
{
	[SerializeField]
	private GameObject panelPrefab;
	[SerializeField]
	private SAPooledUITable table;

	public static void Show()
	{
		var asset = Config.Shared.uiDialogMigration.LeagueLevelsDialog ?? Config.SharedBaked.uiDialogMigration.LeagueLevelsDialog;
		var prefab = ResourceLoader.Instance.Load<UnityEngine.Object>(asset);
		var dialog = RootUI.AddDialogPrefab<LeagueLevelsDialog>(prefab);
		dialog.Populate();
	}

	private void Populate()
	{
		//find how many levels there are from KL template
		int largestLevel = 0;
		// Only successful-stage rewards of Kingdom League contests count; with none found the
		// table gets no rows.
		foreach(var contest in Config.Shared.contests)
		{
			if(contest.type == ContestType.KingdomLeague)
			{
				foreach(var stage in contest.stages)
				{
					foreach(var reward in stage.stageSuccessfulRewards)
					{
						if(reward is LeagueLevelReward)
						{
							var leagueReward = (LeagueLevelReward)reward;
							//add one to make it a level rather than an index
							largestLevel = Mathf.Max(largestLevel, leagueReward.level + 1);
						}
					}
				}
			}
		}
		List<int> levels = new List<int>();
		levels.Capacity = largestLevel;
		for(int i = 0; i < largestLevel; i++)
		{
			levels.Add(i);
		}
		table.Populate<int>(PopulateTableCell, levels);
	}

	private GameObject PopulateTableCell(SAPooledUITable table, int leagueNumber, int cellIndex)
	{
		// Panels come from the table's pool, so each one is repopulated on reuse.
		var panel = table.GetPooledInstance<LeagueLevelPanel>(panelPrefab);
		panel.Populate(leagueNumber, cellIndex);
		return panel.gameObject;
	}
}
