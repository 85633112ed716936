/*
 * Dialog showing the outcome of a defence. Show loads the prefab, adds it to the root UI and hands
 * it the battle result. Start then pauses the primary world and fills in the win or loss nodes,
 * attacker name, honour change and time since the defence. It also lists earlier recent defences
 * from the profile records. OnDestroy unpauses the world, so the pause lasts as long as the dialog
 * exists.
 */
using Wolf;
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

public class DefenceResultDialog : BaseDialog
{
	[SerializeField]
	private GameObject[] AttackerWonNodes;
	[SerializeField]
	private GameObject[] AttackerLostNodes;

	[SerializeField]
	private UILabel AttackerNameLabel;
	[SerializeField]
	private ResourceAmountSymbol Honour;
	[SerializeField]
	private UILabel DefenceAge;
	[SerializeField]
	private GameObject RecentDefencesHolder;
	[SerializeField]
	private SAPooledUITable RecentDefencesGrid;
	[SerializeField]
	private BattleLogItem RecentDefenceItem;
	[SerializeField]
	private int MaxRecentDefencesToShow;

	private BattleResultTO battleResult;

	public static void Show(BattleResultTO battleResult)
	{
		// Prefer the shared config reference, falling back to the baked config if it has none.
		var resource = Config.Shared.uiConfig.defenceResultDialog ?? Config.SharedBaked.uiConfig.defenceResultDialog;
		// Nothing is shown if neither config names a prefab or the prefab fails to load.
		if (resource != null)
		{
			var dialogPrefab = ResourceLoader.Instance.Load(resource) as GameObject;
			if (dialogPrefab != null)
			{
				var dialog = RootUI.AddDialogPrefab<DefenceResultDialog>(dialogPrefab);
				dialog.battleResult = battleResult;
			}
		}
	}

	protected override void Start()
	{
		base.Start();
		// Paused while the dialog is open; OnDestroy undoes this.
		if (TileWorld.Primary != null) {
			TileWorld.Primary.Paused = true;
		}
		// One node set is activated and the other deactivated, depending on whether the attacker
		// won.
		GameObjectUtils.SetAllActive(battleResult.attackerWon, AttackerWonNodes);
		GameObjectUtils.SetAllActive(!battleResult.attackerWon, AttackerLostNodes);
		if (AttackerNameLabel != null)
		{
			AttackerNameLabel.text = battleResult.attackerName;
		}

		if (Honour != null)
		{
			Honour.SetType(ResourceType.Honour);
			Honour.SetAmount(battleResult.defenderHonourChange);
		}

		if (DefenceAge != null)
		{
			var timestamp = DateUtils.UnixTimeStampToDateTime(battleResult.timestamp);
			PopulateUtil.Populate(DefenceAge, Lang.Tran("battle-log-time-ago", "Time", DateUtils.CreateFriendlyTimeSpanString(BasicServerTime.Instance.GetCurrentTime() - timestamp, string.Empty, cutoffSeconds: false), "[Time] ago"));
		}

		if (RecentDefencesGrid != null && RecentDefenceItem != null)
		{
			var recentDefences = Session.Instance.Profile.Records.RecentDefences;
			
			var recentDefencesToShow = new List<BattleResultTO>();
			// The newest entry is left out, and up to MaxRecentDefencesToShow older ones are
			// listed newest first. For example, with 10 records and a maximum of 3, this lists
			// indices 8, 7 and 6. With 0 or 1 records, the loop adds nothing.
			var latestIndex = recentDefences.Count - 1;
			for (var i = latestIndex - 1; i >= Mathf.Max(latestIndex - MaxRecentDefencesToShow, 0); i--)
			{
				recentDefencesToShow.Add(recentDefences[i]);
			}

			// The holder is hidden when there is nothing to list.
			GameObjectUtils.SetActiveIfExists(RecentDefencesHolder, (recentDefencesToShow.Count > 0));
			if (recentDefencesToShow.Count > 0)
			{
				RecentDefencesGrid.Populate(RecentDefenceItem, recentDefencesToShow, (item, defence) =>
				                                    {
					item.Populate(defence, false);
				});
			}
		}
	}

	public override void Close()
	{
		base.Close();
	}

	/// <summary>
	/// Unpauses when the dialog is destroyed, whichever way it was closed.
	/// </summary>
	private void OnDestroy()
	{
		if (TileWorld.Primary != null)
		{
			TileWorld.Primary.Paused = false;
		}
	}
}
