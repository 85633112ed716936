/*
 * Shows the player's titan collection badge. The badge is hidden on Start while a request for the
 * player's own entry on the titan collection leaderboard runs, with offset 0 and count 0. On a
 * response the badge is chosen from the returned rank and shown; when offline it stays hidden.
 */
using UnityEngine;
using com.torvinex.wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using comms;
using Wolf = com.torvinex.wolf;

namespace TitanCollection {
	public class TitanCollectionBadge : MonoBehaviour
	{
		[SerializeField] private UISprite Badge;
		void Start () {
			GameObjectUtils.SetActiveIfExists(Badge, false);
			RequestPlayer();
		}
		private void RequestPlayer() {
			var req = new GetLeaderboardCommand();
			req.Type = LeaderboardType.PlayerTitanCollection;
			req.Offset = 0;
			req.Count = 0;
            req.Execute(OnGetPlayerLeaderboardResponse, OnOfflinePlayer);
		}
		private void OnOfflinePlayer() {
			GameObjectUtils.SetActiveIfExists(Badge, false);
		}
		private void OnGetPlayerLeaderboardResponse(WolfServiceResp resp) {
			// The rank stays 0 when any part of the response is missing, and the badge is still
			// shown with whatever GetCollectionBadge sets for rank 0.
			int rank = 0; 
			if (resp != null && resp.leaderboard != null
				&& resp.leaderboard.leaderboard != null
				&& resp.leaderboard.leaderboard.myItem != null) {
				rank = resp.leaderboard.leaderboard.myItem.position;
			}
			Utils.GetCollectionBadge(rank, Badge);
			GameObjectUtils.SetActiveIfExists(Badge, true);
		}
	}
}
