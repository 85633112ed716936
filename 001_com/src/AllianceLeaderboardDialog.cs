/*
 * Pages the alliance leaderboard from the server into a pooled table. Start binds the table to an
 * empty alliance list and asks for the first page. Each response appends alliances to that list
 * and clears the in-flight flag. Rendering a cell near the end of the table asks for the next
 * page, and a short page stops further requests.
 */
using System;
using System.Collections.Generic;
using comms;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using TorviNex.Lang;
using UnityEngine;

public class AllianceLeaderboardDialog : BaseDialog {
	private const int RequestCount = 30;
	private const int NextRequestOffset = 5;

	public SAPooledUITable Table;
	public LeaderboardItem LeaderboardItemPrefab;
	public UILabel screenMessage;

	/// <summary>
	/// The first flag keeps at most one request in flight; the second stops paging for good once a
	/// short page arrives.
	/// </summary>
	private bool requesting, reachedEnd;
	private List<Alliance> alliances;

	public static void Show() {
		UnityAsset asset = (Config.Shared.uiDialogMigration.AllianceLeaderboardDialog ?? Config.SharedBaked.uiDialogMigration.AllianceLeaderboardDialog);
		RootUI.AddDialogPrefab(ResourceLoader.Instance.Load(asset, false));
	}

	protected override string GetTrackingAppFunnelPage() {
		return "alliance_leaderboard";
	}

	protected override void Start() {
		base.Start();

		alliances = new List<Alliance>();

		Table.Populate(PopulateTableCell, alliances);
		RequestNext();
	}

	private GameObject PopulateTableCell(SAPooledUITable table, Alliance alliance, int cellIndex) {
		LeaderboardItem cell = table.GetPooledInstance(LeaderboardItemPrefab);
		cell.Populate(alliance, cellIndex, onJoined);

		// With 30 cells, indexes 25 to 29 trigger a request.
		if (cellIndex >= Table.NumberOfCells - NextRequestOffset) {
			RequestNext();
		}

		return cell.gameObject;
	}

	private void onJoined() {
		// Unity's object check skips closing if the dialog was already destroyed before the
		// callback ran.
		if (this) {
			RootUI.Instance.CloseAllDialogs();
		}
	}

	private void RequestNext() {
		if (requesting || reachedEnd) {
			return;
		}

		requesting = true;

		GetLeaderboardCommand cmd = new GetLeaderboardCommand() {
			Type = LeaderboardType.AllianceRank,
			Offset = Table.NumberOfCells,
			Count = RequestCount,
		};
		cmd.Execute(OnGetLeaderboardResponse, OnOffline);
	}

	private void OnOffline() {
		Table.RemoveAll();
		screenMessage.text = Lang.Tran("offline");
	}
	
	private void OnGetLeaderboardResponse(WolfServiceResp resp) {
		requesting = false;

		GameObjectUtils.SetActiveIfExists(screenMessage, false);

		foreach (AllianceSearchTO entry in resp.leaderboard.leaderboard.allianceItems) {
			alliances.Add(Session.Instance.Alliances.PopulateFromTO(entry.alliance, true));
		}

		// A page of, say, 12 entries when 30 were asked for means nothing remains.
		if (resp.leaderboard.leaderboard.allianceItems.Length < RequestCount) {
			Debug.Log("Reached end at total count " + alliances.Count);
			reachedEnd = true;
		}
	}
};
