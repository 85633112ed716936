/*
 * Switches between four elite-mode leaderboards by type. It shows the matching loader and puts its
 * button in the pressed state while hiding the rest, and it shows a loading message until the
 * chosen loader has loaded once.
 */
using UnityEngine;
using System;
using com.torvinex.wolf.config;

public class EliteModeLeaderboardPanel : MonoBehaviour {

    [SerializeField]
    private LeaderboardInfo[] infos;

    [SerializeField]
    private GameObject loadingMsg;

    private LeaderboardInfo currentLeaderboard;

    private void Start() {
        ShowHonorLeaderboard();
    }

    public void ShowHonorLeaderboard() {
        SetLeaderboard(LeaderboardType.EliteLeaderboard);
    }

    public void ShowStreakLeaderboard() {
        SetLeaderboard(LeaderboardType.EliteLeaderboardByStreak);
    }

    public void ShowAllTimeHonorLeaderboard() {
        SetLeaderboard(LeaderboardType.EliteLeaderboardAllTime);
    }

    public void ShowAllTimeStreakLeaderboard() {
        SetLeaderboard(LeaderboardType.EliteLeaderboardByStreakAllTime);
    }

    private void Update() {
        // With no board selected, the loading message stays visible.
        GameObjectUtils.SetActiveIfExists(loadingMsg, 
            currentLeaderboard == null || !currentLeaderboard.loader.HasFirstLoad());
    }

    private void SetLeaderboard(LeaderboardType type) {
        // Reselecting the current board does nothing, so its loader is not toggled off and on.
        if (currentLeaderboard != null && currentLeaderboard.loader.Type == type) {
            return;
        }
        // If no entry matches the type, every loader is hidden and currentLeaderboard keeps its
        // previous entry.
        foreach (var info in infos) {
            if (info.loader.Type == type) {
                info.loader.gameObject.SetActive(true);
                info.button.DisableUsingPressedState();
                currentLeaderboard = info;
            } else {
                info.loader.gameObject.SetActive(false);
                info.button.Enable();
            }
        }
    }

    /// <summary>
    /// Inspector-serialized pairing of a tab button with the loader it reveals.
    /// </summary>
    [System.Serializable]
    private class LeaderboardInfo {
        public ButtonSymbol button;
        public PlayerLeaderboardLoader loader;
    }
}
