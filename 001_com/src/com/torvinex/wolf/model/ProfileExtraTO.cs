/*
 * Extra per-player profile state, covering timers, titan and troop levels, notification
 * preferences, login-reward progress, crafting and event data, serialised with the same keyed
 * ProtoInput/ProtoOutput scheme as the other model types. Scalars and strings carry DefaultValue
 * attributes that match their initial values. Write leaves out any scalar still at that default
 * (0, false or an empty string), so reading into a new instance restores the default by leaving
 * the field untouched. Nested objects and arrays are written when non-null. Keys 5, 7, 9 to 13,
 * 17, 18, 20, 25 and 40 have no field and are skipped on read.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class ProfileExtraTO : ProtoItem
	{
		/// <summary>
		/// Time values are longs; 0 is both the starting value and the value Write leaves out.
		/// </summary>
		[DefaultValue(0L)] public long stonesHarvestTime;
		[DefaultValue(null)] public TitanLevelsTO titanLevels;
		public string[] switches = new string[0];
		public TimelineStatusTO[] timelineStatuses = new TimelineStatusTO[0];
		[DefaultValue(null)] public BattleSetupTO previousBattleSetup;
		/// <summary>
		/// String fields start as string.Empty rather than null, matching their DefaultValue. Write
		/// omits them when null or empty, so neither state produces an output key.
		/// </summary>
		[DefaultValue("")] public string adviserTitanId = string.Empty;
		[DefaultValue(0)] public int tutorialGroup;
		[DefaultValue(null)] public TroopLevelsTO troopLevels;
		[DefaultValue(0)] public int freeBattleStoneTopups;
		[DefaultValue(0)] public int battleStage;
		[DefaultValue(0)] public int nameChangesAvailable;
		public RoosterDataTO[] roosterData = new RoosterDataTO[0];
		/// <summary>
		/// Enum values from the config namespace; each one is sent as an unsigned integer under key
		/// 23.
		/// </summary>
		public global::com.torvinex.wolf.config.NotificationPref[] disabledNotifications = new global::com.torvinex.wolf.config.NotificationPref[0];
		[DefaultValue(0)] public int offenceReportCount;
		[DefaultValue("")] public string country = string.Empty;
		[DefaultValue(0L)] public long rateGameConfirmedTime;
		[DefaultValue(0L)] public long rateGameDismissedTime;
		/// <summary>
		/// Version strings are kept as text and are written only when non-empty.
		/// </summary>
		[DefaultValue("")] public string rateGameClientVersion = string.Empty;
		[DefaultValue(0L)] public long pushNotificationConfirmedTime;
		[DefaultValue(0L)] public long pushNotificationDismissedTime;
		[DefaultValue(0)] public int streakTotalHonor;
		[DefaultValue("")] public string lastUsedClientVersion = string.Empty;
		[DefaultValue(0L)] public long lastClaimedLoginRewardTime;
		[DefaultValue(0)] public int lastClaimedLoginRewardDay;
		[DefaultValue(null)] public StatueLevelsTO statueLevels;
		public WatchCraftingProgressTO[] watchCraftingProgress = new WatchCraftingProgressTO[0];
		[DefaultValue(null)] public VideosWatchedTO videosWatched;
		[DefaultValue(false)] public bool isVip;
		[DefaultValue(0)] public int battleSetupIndex;
		[DefaultValue(null)] public CraftingTO crafting;
		[DefaultValue(null)] public ChatSettingsTO chatSettings;
		public SurvivalEventTO[] survivalEvents = new SurvivalEventTO[0];
		[DefaultValue("")] public string lastGameConfigVersion = string.Empty;
		[DefaultValue(null)] public TemporaryTitanLevelsTO temporaryTitanLevels;
		[DefaultValue(0)] public int totalNumberOfPrestiges;
		[DefaultValue(null)] public TitanGearInformationTO titanGear;
		[DefaultValue(null)] public TimeLockedChestTO timeLockedChest;
		[DefaultValue(null)] public TemporaryGriffinsTO temporaryGriffins;
		public ProfileExtraTO() {}
		
		/// <summary>
		/// Unknown keys, including the gaps in the numbering, fall to the default branch and go to
		/// Skip instead of being assigned.
		/// </summary>
		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				stonesHarvestTime = _input.ReadLong ();
				break;
			case 2:
				titanLevels = (TitanLevelsTO) _input.ReadObject (typeof (TitanLevelsTO));
				break;
			case 3:
				switches = _input.ReadStrings ();
				break;
			case 4:
				timelineStatuses = (TimelineStatusTO[]) _input.ReadObjects (typeof (TimelineStatusTO));
				break;
			case 6:
				previousBattleSetup = (BattleSetupTO) _input.ReadObject (typeof (BattleSetupTO));
				break;
			case 8:
				adviserTitanId = _input.ReadString ();
				break;
			case 14:
				tutorialGroup = _input.ReadInt ();
				break;
			case 15:
				troopLevels = (TroopLevelsTO) _input.ReadObject (typeof (TroopLevelsTO));
				break;
			case 16:
				freeBattleStoneTopups = _input.ReadInt ();
				break;
			case 19:
				battleStage = _input.ReadInt ();
				break;
			case 21:
				nameChangesAvailable = _input.ReadInt ();
				break;
			case 22:
				roosterData = (RoosterDataTO[]) _input.ReadObjects (typeof (RoosterDataTO));
				break;
			case 23:
				// Notification preferences arrive as a uint array, and each entry is cast to int
				// and then to NotificationPref. For example, 3u becomes (int)3 and then the enum
				// member with value 3. A uint above int.MaxValue wraps to a negative int under
				// C#'s default unchecked conversion.
				uint[] _v_disabledNotifications = _input.ReadUints ();
				// The new array takes the decoded length, so an empty uint array gives an empty
				// preference array rather than null.
				disabledNotifications = new global::com.torvinex.wolf.config.NotificationPref[_v_disabledNotifications.Length];
				// Walks from the last index down to 0. Every slot is filled whatever the
				// direction, so the order of the result matches the input.
				for (var _i_disabledNotifications = disabledNotifications.Length - 1; _i_disabledNotifications >= 0; _i_disabledNotifications--) {
					disabledNotifications [_i_disabledNotifications] = (global::com.torvinex.wolf.config.NotificationPref) ( int ) _v_disabledNotifications [_i_disabledNotifications];
				}
					
				break;
			case 24:
				offenceReportCount = _input.ReadInt ();
				break;
			case 26:
				country = _input.ReadString ();
				break;
			case 27:
				rateGameConfirmedTime = _input.ReadLong ();
				break;
			case 28:
				rateGameDismissedTime = _input.ReadLong ();
				break;
			case 29:
				rateGameClientVersion = _input.ReadString ();
				break;
			case 30:
				pushNotificationConfirmedTime = _input.ReadLong ();
				break;
			case 31:
				pushNotificationDismissedTime = _input.ReadLong ();
				break;
			case 32:
				streakTotalHonor = _input.ReadInt ();
				break;
			case 33:
				lastUsedClientVersion = _input.ReadString ();
				break;
			case 34:
				lastClaimedLoginRewardTime = _input.ReadLong ();
				break;
			case 35:
				lastClaimedLoginRewardDay = _input.ReadInt ();
				break;
			case 36:
				statueLevels = (StatueLevelsTO) _input.ReadObject (typeof (StatueLevelsTO));
				break;
			case 37:
				watchCraftingProgress = (WatchCraftingProgressTO[]) _input.ReadObjects (typeof (WatchCraftingProgressTO));
				break;
			case 38:
				videosWatched = (VideosWatchedTO) _input.ReadObject (typeof (VideosWatchedTO));
				break;
			case 39:
				isVip = _input.ReadBool ();
				break;
			case 41:
				battleSetupIndex = _input.ReadInt ();
				break;
			case 42:
				// This crafting field is separate from PlayerTO.crafting (key 20 there, key 42
				// here), and nothing in this class links the two.
				crafting = (CraftingTO) _input.ReadObject (typeof (CraftingTO));
				break;
			case 43:
				chatSettings = (ChatSettingsTO) _input.ReadObject (typeof (ChatSettingsTO));
				break;
			case 44:
				survivalEvents = (SurvivalEventTO[]) _input.ReadObjects (typeof (SurvivalEventTO));
				break;
			case 45:
				lastGameConfigVersion = _input.ReadString ();
				break;
			case 46:
				temporaryTitanLevels = (TemporaryTitanLevelsTO) _input.ReadObject (typeof (TemporaryTitanLevelsTO));
				break;
			case 47:
				totalNumberOfPrestiges = _input.ReadInt ();
				break;
			case 48:
				titanGear = (TitanGearInformationTO) _input.ReadObject (typeof (TitanGearInformationTO));
				break;
			case 49:
				timeLockedChest = (TimeLockedChestTO) _input.ReadObject (typeof (TimeLockedChestTO));
				break;
			case 50:
				temporaryGriffins = (TemporaryGriffinsTO) _input.ReadObject (typeof (TemporaryGriffinsTO));
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		/// <summary>
		/// Read and Write use the same key for each field; changing a number on only one side would
		/// drop the field or misplace it.
		/// </summary>
		public override void Write (ProtoOutput _output)
		{
			if (stonesHarvestTime != 0L) {
				_output.Write (1u, stonesHarvestTime);
			}
			if (titanLevels != null) {
				_output.Write (2u, titanLevels);
			}
			// switches has no null check, so it is handed to Write whatever its state; the other
			// arrays are skipped only when null.
			_output.Write (3u, switches);
			if (timelineStatuses != null) {
				_output.Write (4u, timelineStatuses);
			}
			if (previousBattleSetup != null) {
				_output.Write (6u, previousBattleSetup);
			}
			if (!string.IsNullOrEmpty (adviserTitanId)) {
				_output.Write (8u, adviserTitanId);
			}
			if (tutorialGroup != 0) {
				_output.Write (14u, tutorialGroup);
			}
			if (troopLevels != null) {
				_output.Write (15u, troopLevels);
			}
			if (freeBattleStoneTopups != 0) {
				_output.Write (16u, freeBattleStoneTopups);
			}
			if (battleStage != 0) {
				_output.Write (19u, battleStage);
			}
			if (nameChangesAvailable != 0) {
				_output.Write (21u, nameChangesAvailable);
			}
			if (roosterData != null) {
				_output.Write (22u, roosterData);
			}
			// A null array and an empty one both produce no key-23 output.
			if ((disabledNotifications != null) && (disabledNotifications.Length > 0)) {
				// Each preference is written separately under key 23, cast to int and then to
				// uint. For example, an array whose members have values 2 and 5 gives two key-23
				// entries, 2u then 5u, in array order. A negative enum value would become a large
				// uint through the cast.
				for (int _idx_disabledNotifications = 0, _c_disabledNotifications = disabledNotifications.Length; _idx_disabledNotifications < _c_disabledNotifications; _idx_disabledNotifications++) {
					_output.Write (23u, (uint) ( int ) disabledNotifications [_idx_disabledNotifications]);
				}
			}
			if (offenceReportCount != 0) {
				_output.Write (24u, offenceReportCount);
			}
			if (!string.IsNullOrEmpty (country)) {
				_output.Write (26u, country);
			}
			if (rateGameConfirmedTime != 0L) {
				_output.Write (27u, rateGameConfirmedTime);
			}
			if (rateGameDismissedTime != 0L) {
				_output.Write (28u, rateGameDismissedTime);
			}
			if (!string.IsNullOrEmpty (rateGameClientVersion)) {
				_output.Write (29u, rateGameClientVersion);
			}
			if (pushNotificationConfirmedTime != 0L) {
				_output.Write (30u, pushNotificationConfirmedTime);
			}
			if (pushNotificationDismissedTime != 0L) {
				_output.Write (31u, pushNotificationDismissedTime);
			}
			if (streakTotalHonor != 0) {
				_output.Write (32u, streakTotalHonor);
			}
			if (!string.IsNullOrEmpty (lastUsedClientVersion)) {
				_output.Write (33u, lastUsedClientVersion);
			}
			if (lastClaimedLoginRewardTime != 0L) {
				_output.Write (34u, lastClaimedLoginRewardTime);
			}
			if (lastClaimedLoginRewardDay != 0) {
				_output.Write (35u, lastClaimedLoginRewardDay);
			}
			if (statueLevels != null) {
				_output.Write (36u, statueLevels);
			}
			if (watchCraftingProgress != null) {
				_output.Write (37u, watchCraftingProgress);
			}
			if (videosWatched != null) {
				_output.Write (38u, videosWatched);
			}
			// isVip is written only when true, so false is never sent.
			if (isVip) {
				_output.Write (39u, isVip);
			}
			if (battleSetupIndex != 0) {
				_output.Write (41u, battleSetupIndex);
			}
			if (crafting != null) {
				_output.Write (42u, crafting);
			}
			if (chatSettings != null) {
				_output.Write (43u, chatSettings);
			}
			if (survivalEvents != null) {
				_output.Write (44u, survivalEvents);
			}
			if (!string.IsNullOrEmpty (lastGameConfigVersion)) {
				_output.Write (45u, lastGameConfigVersion);
			}
			if (temporaryTitanLevels != null) {
				_output.Write (46u, temporaryTitanLevels);
			}
			if (totalNumberOfPrestiges != 0) {
				_output.Write (47u, totalNumberOfPrestiges);
			}
			if (titanGear != null) {
				_output.Write (48u, titanGear);
			}
			if (timeLockedChest != null) {
				_output.Write (49u, timeLockedChest);
			}
			if (temporaryGriffins != null) {
				_output.Write (50u, temporaryGriffins);
			}
		}
	}
}
