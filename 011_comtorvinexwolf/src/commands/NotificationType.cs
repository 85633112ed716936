namespace com.torvinex.wolf.commands {
	/// <summary>
	/// Notification message type.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum NotificationType
	{
		/// <summary>
		/// Values are sent as numbers, so existing numbers must never change or be reused.
		/// </summary>
		Unknown = 0,
		BattleResult = 1,
		Chat = 2,
		Reward = 3,
		//DEPRECATED enum value. Alliance system v2 removed.
		AllianceMembership = 4,
		ProjectStatus = 5,
		ProjectDonation = 6,
		/// <summary>
		/// Kept for its number even though no longer pushed.
		/// </summary>
		WarProgressUpdate = 7,					// no longer pushed. See WarProgress
		ContestStageChange = 8,					// just a notification. Does nothing.
		WarProgress = 9,						// includes both attackers and defenders levels. Does not include village layouts. Needs to trigger a poll request. Triggers saving the village layout for player and a war sync request.
		AllianceInfoUpdated = 10,				// alliance name, logo changed. Should update alliance name anywhere necessary.
		ContestParticipantUpdate = 11,			// alliance joined or left a contest. Triggers a war sync request. Does not contain village layout.
		AllianceLeagueChange = 12,              // notifies of the change of an alliance's league//membership within the kingdom league, or its rank change within the league
		EliteChange = 13,                       // notifies of the change of a player's kingdom league membership (promotion and relegation to/from Elite)
		/// <summary>
		/// Values 14 and 15 tag stored records rather than pushes.
		/// </summary>
		TroopDonationRequest = 14,				// NOT a push notification, used in the struct to distinguish from donations
		TroopDonation = 15,						// NOT a push notification, used in the struct to distinguish from donation requests
		SystemMessage = 16,						// to be shown in the Alerts dialog
		ShieldChanged = 17,						// notification payload contains shield status
		GuardianModeChange = 18,					// notification payload contains data similar to the pvp shield change message
		/// <summary>
		/// Reserved slots 19 to 27; rename one when adding a type instead of appending past them.
		/// </summary>
		Unused19 = 19,							// keep the unused messages in here so that we don't skip the enum indicies in the future!
		Unused20 = 20,
		Unused21 = 21,
		Unused22 = 22,
		Unused23 = 23,
		Unused24 = 24,
		Unused25 = 25,
		Unused26 = 26,
		Unused27 = 27
	}
}
