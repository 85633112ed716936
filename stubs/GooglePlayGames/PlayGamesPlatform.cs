// Stand-in for Google Play Games (GooglePlayGames), a sign-in service: the player is never signed in; authenticating answers false and reports go nowhere.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	/// <summary>The local player; never authenticated.</summary>
	public class PlayGamesLocalUser : ILocalUser
	{
		readonly PlayGamesPlatform mPlatform;

		internal PlayGamesLocalUser(PlayGamesPlatform plaf)
		{
			mPlatform = plaf;
		}

		public void Authenticate(Action<bool> callback)
		{
			mPlatform.Authenticate(callback);
		}

		public bool authenticated { get { return mPlatform.IsAuthenticated(); } }

		public string id { get { return string.Empty; } }

		public string userName { get { return string.Empty; } }

		public bool isFriend { get { return false; } }
		public UserState state { get { return UserState.Offline; } }
		public Texture2D image { get { return null; } }
		public IUserProfile[] friends { get { return new IUserProfile[0]; } }
		public bool underage { get { return false; } }

		public void LoadFriends(Action<bool> callback)
		{
			if (callback != null) callback(false);
		}
	}

	public class PlayGamesPlatform : ISocialPlatform
	{
		static volatile PlayGamesPlatform sInstance = null;

		readonly PlayGamesLocalUser mLocalUser;

		public static bool DebugLogEnabled { get; set; }

		PlayGamesPlatform()
		{
			mLocalUser = new PlayGamesLocalUser(this);
		}

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (sInstance == null) sInstance = new PlayGamesPlatform();
				return sInstance;
			}
		}

		public ILocalUser localUser { get { return mLocalUser; } }

		/// <summary>There is no sign-in service: the answer is false.</summary>
		public void Authenticate(Action<bool> callback)
		{
			if (DebugLogEnabled) UnityEngine.Debug.Log("PlayGamesPlatform: no sign-in service, not authenticated");
			if (callback != null) callback(false);
		}

		public bool IsAuthenticated()
		{
			return false;
		}

		/// <summary>The signed-in player's e-mail; no one is signed in, so null.</summary>
		public string GetEmail()
		{
			return null;
		}

		public void SignOut() { }

		public void ShowAchievementsUI() { }

		/// <summary>Progress needs a signed-in player: the answer is false.</summary>
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (callback != null) callback(false);
		}

		/// <summary>With no one signed in there are no descriptions to load.</summary>
		public void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback)
		{
			if (callback != null) callback(new IAchievementDescription[0]);
		}

		// The rest of the engine's social platform: with no one signed in, loads come back empty and reports fail.
		void ISocialPlatform.LoadUsers(string[] userIDs, Action<IUserProfile[]> callback) { if (callback != null) callback(new IUserProfile[0]); }
		void ISocialPlatform.LoadAchievements(Action<IAchievement[]> callback) { if (callback != null) callback(new IAchievement[0]); }
		IAchievement ISocialPlatform.CreateAchievement() { return null; }
		void ISocialPlatform.ReportScore(long score, string board, Action<bool> callback) { if (callback != null) callback(false); }
		void ISocialPlatform.LoadScores(string leaderboardID, Action<IScore[]> callback) { if (callback != null) callback(new IScore[0]); }
		ILeaderboard ISocialPlatform.CreateLeaderboard() { return null; }
		void ISocialPlatform.ShowLeaderboardUI() { }
		void ISocialPlatform.Authenticate(ILocalUser user, Action<bool> callback) { Authenticate(callback); }
		void ISocialPlatform.LoadFriends(ILocalUser user, Action<bool> callback) { if (callback != null) callback(false); }
		void ISocialPlatform.LoadScores(ILeaderboard board, Action<bool> callback) { if (callback != null) callback(false); }
		bool ISocialPlatform.GetLoading(ILeaderboard board) { return false; }
	}
}
