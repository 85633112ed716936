/*
 * Describes one protobuf-net message for UI settings with 156 numbered members plus a list of
 * key/value pairs at tag 253. Most members are strings; the rest are a few floats, ints and a
 * flag, several string arrays, two nested messages and four arrays of nested messages. Wherever a
 * member carries a DefaultValueAttribute, its field initializer holds the same value. A member
 * left at that value is left out when written and comes back as the same value when read. Fields
 * whose numbers no member declares are kept in a lazily created extension object rather than
 * dropped.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	/// <summary>
	/// ProtoContract marks the class as a protobuf-net message, and Name sets the message name used
	/// in schema output. The binary form carries only tag numbers, so renaming the C# class does
	/// not change what is read or written.
	/// </summary>
	[ProtoContract(Name=@"UIConfigTO")]
	public class UIConfigTO : IExtensible
	{
		/// <summary>
		/// Store for unknown fields read from the wire. It stays null until protobuf-net asks for
		/// it with createIfMissing set, through GetExtensionObject below, and no member of this
		/// class reads it directly.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// Each string member follows one pattern. IsRequired = false makes the field optional, and
		/// the DefaultValueAttribute of "" tells protobuf-net to skip writing the value when it
		/// equals "". On reading, an absent field leaves the initializer in place, so the member
		/// reads "" rather than null. Strings travel as length-delimited values of wire type 2, so
		/// for tag 1 the key byte is (1 &lt;&lt; 3) | 2 = 10, followed by the length and the UTF-8
		/// bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"goldIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string goldIcon = "";
		
		/// <summary>
		/// The number in ProtoMember is the field's identity on the wire, while Name and the order
		/// of declarations do not affect the binary form. Changing a number, or giving the same
		/// number to two members, breaks reading of data written with the old numbers, so each
		/// member keeps its number and new members take one not yet used.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"platinumIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string platinumIcon = "";
		
		[ProtoMember(3, IsRequired = false, Name=@"premiumIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string premiumIcon = "";
		
		[ProtoMember(4, IsRequired = false, Name=@"honorIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string honorIcon = "";
		
		[ProtoMember(5, IsRequired = false, Name=@"honorGuardianIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string honorGuardianIcon = "";
		
		[ProtoMember(6, IsRequired = false, Name=@"stonesIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string stonesIcon = "";
		
		[ProtoMember(7, IsRequired = false, Name=@"moraleIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string moraleIcon = "";
		
		/// <summary>
		/// Floats with DataFormat.Default are written as fixed 32-bit values of wire type 5, so a
		/// present value costs its key plus 4 bytes. For tag 8 the key is (8 &lt;&lt; 3) | 5 = 69.
		/// With a default of 0, only a non-zero value is written, and an absent field reads as 0f.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"resourceAnimation", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float resourceAnimation = 0f;
		
		[ProtoMember(9, IsRequired = false, Name=@"goldBarColor", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string goldBarColor = "";
		
		[ProtoMember(10, IsRequired = false, Name=@"verifiedAllianceIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string verifiedAllianceIcon = "";
		
		/// <summary>
		/// A nested message with no default object, so the field stays null when tag 11 is absent
		/// and code reading it must allow for null. When tag 11 is present, its bytes are a
		/// length-delimited CanvasHudConfigTO message parsed by that type's own contract.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"canvasHudConfig", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public CanvasHudConfigTO canvasHudConfig = null;
		
		/// <summary>
		/// A repeated string member. The empty-array initializer means a fresh object, and one read
		/// from data with no tag 12 entries, holds an array of length 0 rather than null. Strings
		/// cannot be packed, so each element travels as its own keyed entry: three roles take three
		/// tag-12 entries, kept in wire order.
		/// </summary>
		[ProtoMember(12, IsRequired = false, Name=@"guildHallRoles", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new string[]{})]
		public string[] guildHallRoles = new string[0];
		
		/// <summary>
		/// A list separate from guildHallRoles under its own tag. Nothing here merges the two lists
		/// or removes repeats, so the same string may appear in both, and duplicates within one
		/// list are kept as read.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name=@"throneRoomRoles", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new string[]{})]
		public string[] throneRoomRoles = new string[0];
		
		/// <summary>
		/// Bools go out as varints. With a default of false, only true is written, as the one-byte
		/// key (14 &lt;&lt; 3) | 0 = 112 followed by one value byte, and an absent field reads as
		/// false.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name=@"hideKeyboardInputPreview", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool hideKeyboardInputPreview = false;
		
		/// <summary>
		/// A sender holding 0.6 writes nothing for tag 15, and the reader keeps its own 0.6
		/// initializer. A sender holding 0.8 writes the key (15 &lt;&lt; 3) | 5 = 125 and four
		/// bytes. If the attribute and the initializer were changed separately, a value equal to
		/// the attribute would be dropped on write and come back as the initializer instead.
		/// </summary>
		[ProtoMember(15, IsRequired = false, Name=@"hideKeyboardInputAboveScreenRatio", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0.6F)]
		public float hideKeyboardInputAboveScreenRatio = 0.6f;
		
		/// <summary>
		/// From tag 16 upward the key needs two bytes. Here (16 &lt;&lt; 3) | 2 = 130, which as a
		/// varint is the two bytes 130 and 1, whereas tags 1 to 15 fit their key in a single byte.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"floatingTooltipOverlay", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string floatingTooltipOverlay = "";
		
		[ProtoMember(17, IsRequired = false, Name=@"harvestOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string harvestOverlayUI = "";
		
		[ProtoMember(18, IsRequired = false, Name=@"harvestManaOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string harvestManaOverlayUI = "";
		
		[ProtoMember(19, IsRequired = false, Name=@"underconstructionOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string underconstructionOverlayUI = "";
		
		[ProtoMember(20, IsRequired = false, Name=@"onyxIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string onyxIcon = "";
		
		[ProtoMember(21, IsRequired = false, Name=@"allianceMapPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceMapPrefab = "";
		
		[ProtoMember(22, IsRequired = false, Name=@"warMapPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string warMapPrefab = "";
		
		[ProtoMember(23, IsRequired = false, Name=@"dailyPlatinumResultDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string dailyPlatinumResultDialog = "";
		
		[ProtoMember(24, IsRequired = false, Name=@"leaderboardDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string leaderboardDialog = "";
		
		[ProtoMember(25, IsRequired = false, Name=@"singleLeaderboardDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string singleLeaderboardDialog = "";
		
		[ProtoMember(26, IsRequired = false, Name=@"flagSelectorUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string flagSelectorUI = "";
		
		[ProtoMember(27, IsRequired = false, Name=@"allianceInfoDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceInfoDialog = "";
		
		[ProtoMember(28, IsRequired = false, Name=@"highlightArrow", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string highlightArrow = "";
		
		[ProtoMember(29, IsRequired = false, Name=@"warLeaderboard", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string warLeaderboard = "";
		
		[ProtoMember(30, IsRequired = false, Name=@"messengerPanel", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string messengerPanel = "";
		
		[ProtoMember(31, IsRequired = false, Name=@"contestFinishedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string contestFinishedDialog = "";
		
		[ProtoMember(32, IsRequired = false, Name=@"kingdomLeagueLeaderboard", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLeagueLeaderboard = "";
		
		[ProtoMember(33, IsRequired = false, Name=@"leagueChangedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string leagueChangedDialog = "";
		
		[ProtoMember(34, IsRequired = false, Name=@"searchAllianceDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string searchAllianceDialog = "";
		
		[ProtoMember(35, IsRequired = false, Name=@"contestPointsIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string contestPointsIcon = "";
		
		[ProtoMember(36, IsRequired = false, Name=@"chargeBuildingOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string chargeBuildingOverlayUI = "";
		
		[ProtoMember(37, IsRequired = false, Name=@"battleStoneUsedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string battleStoneUsedDialog = "";
		
		[ProtoMember(38, IsRequired = false, Name=@"campaignMapPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string campaignMapPrefab = "";
		
		[ProtoMember(39, IsRequired = false, Name=@"blacksmithOverlay", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string blacksmithOverlay = "";
		
		[ProtoMember(40, IsRequired = false, Name=@"troopUpgradesDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string troopUpgradesDialog = "";
		
		[ProtoMember(41, IsRequired = false, Name=@"changeNameDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string changeNameDialog = "";
		
		[ProtoMember(42, IsRequired = false, Name=@"inventoryDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string inventoryDialog = "";
		
		[ProtoMember(43, IsRequired = false, Name=@"troopUpgradedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string troopUpgradedDialog = "";
		
		[ProtoMember(44, IsRequired = false, Name=@"blacksmithUpgradingContextImg", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string blacksmithUpgradingContextImg = "";
		
		[ProtoMember(45, IsRequired = false, Name=@"reportOffenceDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string reportOffenceDialog = "";
		
		[ProtoMember(46, IsRequired = false, Name=@"removingOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string removingOverlayUI = "";
		
		/// <summary>
		/// A string array like guildHallRoles. An empty array writes nothing at all, so a reader
		/// cannot tell an empty list from one that was never sent, and both read as length 0.
		/// </summary>
		[ProtoMember(47, IsRequired = false, Name=@"kingdomLeagueIcons", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new string[]{})]
		public string[] kingdomLeagueIcons = new string[0];
		
		[ProtoMember(48, IsRequired = false, Name=@"kingdomLeagueInactiveDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLeagueInactiveDialog = "";
		
		[ProtoMember(49, IsRequired = false, Name=@"kingdomLeagueWaitingDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLeagueWaitingDialog = "";
		
		[ProtoMember(50, IsRequired = false, Name=@"kingdomLeagueStartedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLeagueStartedDialog = "";
		
		[ProtoMember(51, IsRequired = false, Name=@"kingdomLeagueInprogressDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLeagueInprogressDialog = "";
		
		[ProtoMember(52, IsRequired = false, Name=@"kingdomLeagueEndedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLeagueEndedDialog = "";
		
		[ProtoMember(53, IsRequired = false, Name=@"kingdomLeaguePostDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLeaguePostDialog = "";
		
		[ProtoMember(54, IsRequired = false, Name=@"resumeBattleDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string resumeBattleDialog = "";
		
		/// <summary>
		/// A repeated nested message with no DefaultValueAttribute, where the empty array stands in
		/// when tag 55 is absent. Each element is a full BaseActionTO. BaseActionTO carries
		/// optional parts such as UseBoostAction and WaitAction, which the matching BaseAction
		/// subclasses pick up in their Populate overrides. An element without a given part leaves
		/// that subclass's own transfer object as it was.
		/// </summary>
		[ProtoMember(55, IsRequired = false, Name=@"resumeBattleActions", DataFormat = DataFormat.Default)]
		public BaseActionTO[] resumeBattleActions = new BaseActionTO[0];
		
		[ProtoMember(56, IsRequired = false, Name=@"diamondConfirmDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string diamondConfirmDialog = "";
		
		[ProtoMember(57, IsRequired = false, Name=@"alliancePortalDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string alliancePortalDialog = "";
		
		[ProtoMember(58, IsRequired = false, Name=@"donateTroopDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string donateTroopDialog = "";
		
		[ProtoMember(59, IsRequired = false, Name=@"chatTroopRequest", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string chatTroopRequest = "";
		
		[ProtoMember(60, IsRequired = false, Name=@"chatMessageButtonUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string chatMessageButtonUI = "";
		
		[ProtoMember(61, IsRequired = false, Name=@"chatMessageUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string chatMessageUI = "";
		
		[ProtoMember(62, IsRequired = false, Name=@"overlaySprite", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string overlaySprite = "";
		
		[ProtoMember(63, IsRequired = false, Name=@"newsFeedPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string newsFeedPrefab = "";
		
		[ProtoMember(64, IsRequired = false, Name=@"questDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string questDialog = "";
		
		[ProtoMember(65, IsRequired = false, Name=@"questAvailableItem", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string questAvailableItem = "";
		
		[ProtoMember(66, IsRequired = false, Name=@"questCompleteItem", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string questCompleteItem = "";
		
		/// <summary>
		/// Ints with DataFormat.Default are plain varints. Because the default is 1, a sender value
		/// of 1 is omitted and read back as 1, while 0 is written out: the key (67 &lt;&lt; 3) | 0
		/// = 536 takes two bytes, plus one byte for the 0. A negative value takes ten value bytes,
		/// because int32 negatives are sign-extended to 64 bits on the wire.
		/// </summary>
		[ProtoMember(67, IsRequired = false, Name=@"suggestedQuestsPerCategory", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(1)]
		public int suggestedQuestsPerCategory = 1;
		
		[ProtoMember(68, IsRequired = false, Name=@"boostSelectorDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string boostSelectorDialog = "";
		
		[ProtoMember(69, IsRequired = false, Name=@"worldMapPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string worldMapPrefab = "";
		
		[ProtoMember(70, IsRequired = false, Name=@"chatRequestJoinUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string chatRequestJoinUI = "";
		
		[ProtoMember(71, IsRequired = false, Name=@"tooltipOverlayPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string tooltipOverlayPrefab = "";
		
		/// <summary>
		/// Default 3, so an absent tag 72 reads as 3 and a stored 3 is never sent. Any other count,
		/// 0 included, is written, and the value is used exactly as received.
		/// </summary>
		[ProtoMember(72, IsRequired = false, Name=@"maximumSuggestedQuests", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(3)]
		public int maximumSuggestedQuests = 3;
		
		/// <summary>
		/// Default 2f, so an absent tag 73 reads as 2f. Like the other floats it is written as a
		/// fixed four-byte value whenever it differs from the default, so 2.5 costs a two-byte key
		/// and four bytes.
		/// </summary>
		[ProtoMember(73, IsRequired = false, Name=@"questNotificationDelay", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(2F)]
		public float questNotificationDelay = 2f;
		
		[ProtoMember(74, IsRequired = false, Name=@"defaultTooltipPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string defaultTooltipPrefab = "";
		
		[ProtoMember(75, IsRequired = false, Name=@"troopDetailDialogPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string troopDetailDialogPrefab = "";
		
		/// <summary>
		/// Repeated StatRangeNameTO messages, each length-delimited under tag 76 and parsed by its
		/// own contract. The array keeps the order the entries had on the wire.
		/// </summary>
		[ProtoMember(76, IsRequired = false, Name=@"statRangeNames", DataFormat = DataFormat.Default)]
		public StatRangeNameTO[] statRangeNames = new StatRangeNameTO[0];
		
		[ProtoMember(77, IsRequired = false, Name=@"allianceButtonRequirement", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceButtonRequirement = "";
		
		[ProtoMember(78, IsRequired = false, Name=@"showQuestRequirement", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string showQuestRequirement = "";
		
		[ProtoMember(79, IsRequired = false, Name=@"demonstrateDragPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string demonstrateDragPrefab = "";
		
		[ProtoMember(80, IsRequired = false, Name=@"profileConflictDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string profileConflictDialog = "";
		
		[ProtoMember(81, IsRequired = false, Name=@"hubDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string hubDialog = "";
		
		[ProtoMember(82, IsRequired = false, Name=@"settingsDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string settingsDialog = "";
		
		[ProtoMember(83, IsRequired = false, Name=@"profileConflictConfirmDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string profileConflictConfirmDialog = "";
		
		[ProtoMember(84, IsRequired = false, Name=@"chestDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string chestDialog = "";
		
		[ProtoMember(85, IsRequired = false, Name=@"rewardDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string rewardDialog = "";
		
		[ProtoMember(86, IsRequired = false, Name=@"troopUpgradeDialogPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string troopUpgradeDialogPrefab = "";
		
		[ProtoMember(87, IsRequired = false, Name=@"defaultResourceRequirementDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string defaultResourceRequirementDialog = "";
		
		[ProtoMember(88, IsRequired = false, Name=@"battleStoneRequirementDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string battleStoneRequirementDialog = "";
		
		[ProtoMember(89, IsRequired = false, Name=@"imageResourceRequirementDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string imageResourceRequirementDialog = "";
		
		[ProtoMember(90, IsRequired = false, Name=@"goldPortrait", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string goldPortrait = "";
		
		[ProtoMember(91, IsRequired = false, Name=@"platinumPortrait", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string platinumPortrait = "";
		
		[ProtoMember(92, IsRequired = false, Name=@"premiumPortrait", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string premiumPortrait = "";
		
		[ProtoMember(93, IsRequired = false, Name=@"stonesPortrait", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string stonesPortrait = "";
		
		[ProtoMember(94, IsRequired = false, Name=@"loyaltyPortrait", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string loyaltyPortrait = "";
		
		[ProtoMember(95, IsRequired = false, Name=@"kingdomLockedDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomLockedDialog = "";
		
		[ProtoMember(96, IsRequired = false, Name=@"titleScreenTexture", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titleScreenTexture = "";
		
		[ProtoMember(97, IsRequired = false, Name=@"enhanceTitanDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string enhanceTitanDialog = "";
		
		[ProtoMember(98, IsRequired = false, Name=@"titanLevelsDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanLevelsDialog = "";
		
		[ProtoMember(99, IsRequired = false, Name=@"allianceProjectContextMenu", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceProjectContextMenu = "";
		
		[ProtoMember(100, IsRequired = false, Name=@"allianceHubMenu", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceHubMenu = "";
		
		/// <summary>
		/// Repeated RewardDialogByTypeTO messages under tag 101. The key still fits two bytes, (101
		/// &lt;&lt; 3) | 2 = 810, and absence reads as an empty array.
		/// </summary>
		[ProtoMember(101, IsRequired = false, Name=@"rewardDialogsByType", DataFormat = DataFormat.Default)]
		public RewardDialogByTypeTO[] rewardDialogsByType = new RewardDialogByTypeTO[0];
		
		[ProtoMember(102, IsRequired = false, Name=@"manaTargetOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string manaTargetOverlayUI = "";
		
		[ProtoMember(103, IsRequired = false, Name=@"titanEnhanceLevelUpDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanEnhanceLevelUpDialog = "";
		
		[ProtoMember(104, IsRequired = false, Name=@"notificationsDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string notificationsDialog = "";
		
		[ProtoMember(105, IsRequired = false, Name=@"allianceProjectCompleteDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceProjectCompleteDialog = "";
		
		[ProtoMember(106, IsRequired = false, Name=@"duplicateTitanDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string duplicateTitanDialog = "";
		
		/// <summary>
		/// Repeated ElementSpriteByTypeTO messages, read in wire order into a fresh array and empty
		/// when tag 107 is absent.
		/// </summary>
		[ProtoMember(107, IsRequired = false, Name=@"elementSpritesByType", DataFormat = DataFormat.Default)]
		public ElementSpriteByTypeTO[] elementSpritesByType = new ElementSpriteByTypeTO[0];
		
		[ProtoMember(108, IsRequired = false, Name=@"upgradeOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string upgradeOverlayUI = "";
		
		[ProtoMember(109, IsRequired = false, Name=@"titanShrineOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanShrineOverlayUI = "";
		
		[ProtoMember(110, IsRequired = false, Name=@"titanCollectionDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanCollectionDialog = "";
		
		[ProtoMember(111, IsRequired = false, Name=@"spellTooltip", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string spellTooltip = "";
		
		[ProtoMember(112, IsRequired = false, Name=@"titanManaSprite", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanManaSprite = "";
		
		[ProtoMember(113, IsRequired = false, Name=@"kingdomMapPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomMapPrefab = "";
		
		[ProtoMember(114, IsRequired = false, Name=@"statTooltipPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string statTooltipPrefab = "";
		
		[ProtoMember(115, IsRequired = false, Name=@"kingdomRaidPrefab", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string kingdomRaidPrefab = "";
		
		/// <summary>
		/// The second single nested message. Like canvasHudConfig it stays null unless tag 116 is
		/// present in the data.
		/// </summary>
		[ProtoMember(116, IsRequired = false, Name=@"chestContents", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public ChestContentConfigTO chestContents = null;
		
		[ProtoMember(117, IsRequired = false, Name=@"materialRewardDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string materialRewardDialog = "";
		
		[ProtoMember(118, IsRequired = false, Name=@"deployManaOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string deployManaOverlayUI = "";
		
		[ProtoMember(119, IsRequired = false, Name=@"findAllianceDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string findAllianceDialog = "";
		
		[ProtoMember(120, IsRequired = false, Name=@"selectAvatarDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string selectAvatarDialog = "";
		
		[ProtoMember(121, IsRequired = false, Name=@"repairingOverlayUI", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string repairingOverlayUI = "";
		
		[ProtoMember(122, IsRequired = false, Name=@"defenceResultDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string defenceResultDialog = "";
		
		[ProtoMember(123, IsRequired = false, Name=@"alliancePortalOverlay", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string alliancePortalOverlay = "";
		
		[ProtoMember(124, IsRequired = false, Name=@"donatedTroopsPortrait", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string donatedTroopsPortrait = "";
		
		[ProtoMember(125, IsRequired = false, Name=@"faqCategoriesDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string faqCategoriesDialog = "";
		
		[ProtoMember(126, IsRequired = false, Name=@"faqCategoryDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string faqCategoryDialog = "";
		
		[ProtoMember(127, IsRequired = false, Name=@"redeemPromoCodeDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string redeemPromoCodeDialog = "";
		
		[ProtoMember(128, IsRequired = false, Name=@"titanCollectionSingleTitanDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanCollectionSingleTitanDialog = "";
		
		[ProtoMember(129, IsRequired = false, Name=@"joinAllianceShowRequirement", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string joinAllianceShowRequirement = "";
		
		[ProtoMember(130, IsRequired = false, Name=@"obstacleOverlay", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string obstacleOverlay = "";
		
		[ProtoMember(131, IsRequired = false, Name=@"customJapanFont", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string customJapanFont = "";
		
		[ProtoMember(132, IsRequired = false, Name=@"customKoreanFont", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string customKoreanFont = "";
		
		/// <summary>
		/// A string array that reads as an empty array, not null, when the data has no tag 133
		/// entries. Otherwise it holds one element per entry in wire order.
		/// </summary>
		[ProtoMember(133, IsRequired = false, Name=@"defaultUIFonts", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new string[]{})]
		public string[] defaultUIFonts = new string[0];
		
		[ProtoMember(134, IsRequired = false, Name=@"dailyRewardDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string dailyRewardDialog = "";
		
		[ProtoMember(135, IsRequired = false, Name=@"titanRewardDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanRewardDialog = "";
		
		[ProtoMember(136, IsRequired = false, Name=@"battleWinFX", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string battleWinFX = "";
		
		[ProtoMember(137, IsRequired = false, Name=@"battleLoseFX", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string battleLoseFX = "";
		
		[ProtoMember(138, IsRequired = false, Name=@"rewardSplashVFX", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string rewardSplashVFX = "";
		
		[ProtoMember(139, IsRequired = false, Name=@"boostChest", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string boostChest = "";
		
		[ProtoMember(140, IsRequired = false, Name=@"boostClientChest", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string boostClientChest = "";
		
		[ProtoMember(141, IsRequired = false, Name=@"dailyCampaignDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string dailyCampaignDialog = "";
		
		[ProtoMember(142, IsRequired = false, Name=@"previewTitans", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(new string[]{})]
		public string[] previewTitans = new string[0];
		
		[ProtoMember(143, IsRequired = false, Name=@"boostRewardFrame", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string boostRewardFrame = "";
		
		/// <summary>
		/// Defaults to 0f, so a zero is never written and an absent tag 144 reads as zero. Any
		/// non-zero value, negative included, is sent as four bytes.
		/// </summary>
		[ProtoMember(144, IsRequired = false, Name=@"newsFeedButtonRotateTime", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float newsFeedButtonRotateTime = 0f;
		
		[ProtoMember(145, IsRequired = false, Name=@"chatRotatorRotateTime", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float chatRotatorRotateTime = 0f;
		
		/// <summary>
		/// Int default 0, so only non-zero values go on the wire under tag 146, and an absent field
		/// reads as 0.
		/// </summary>
		[ProtoMember(146, IsRequired = false, Name=@"chatRotatorMinLevelForRotate", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int chatRotatorMinLevelForRotate = 0;
		
		/// <summary>
		/// Default 20, so a stored 20 is not written and an absent tag 147 reads as 20. A sender
		/// value of 0 differs from the default, so it is written explicitly and read back as 0.
		/// </summary>
		[ProtoMember(147, IsRequired = false, Name=@"timeLimitedBundleHUDRefreshTime", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(20)]
		public int timeLimitedBundleHUDRefreshTime = 20;
		
		[ProtoMember(148, IsRequired = false, Name=@"timeLimitedBundleShopItem", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string timeLimitedBundleShopItem = "";
		
		[ProtoMember(149, IsRequired = false, Name=@"timeLimitedBundleShopDefaultSprite", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string timeLimitedBundleShopDefaultSprite = "";
		
		[ProtoMember(150, IsRequired = false, Name=@"timeLimitedBundleDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string timeLimitedBundleDialog = "";
		
		[ProtoMember(151, IsRequired = false, Name=@"allianceProjectLevelsDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string allianceProjectLevelsDialog = "";
		
		[ProtoMember(152, IsRequired = false, Name=@"tavernCollectDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string tavernCollectDialog = "";
		
		[ProtoMember(153, IsRequired = false, Name=@"tavernConnectDialog", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string tavernConnectDialog = "";
		
		[ProtoMember(154, IsRequired = false, Name=@"timeLimitedLargeSpriteDefault", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string timeLimitedLargeSpriteDefault = "";
		
		[ProtoMember(155, IsRequired = false, Name=@"tempAllianceProjectAlert", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string tempAllianceProjectAlert = "";
		
		[ProtoMember(156, IsRequired = false, Name=@"boostResourceIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string boostResourceIcon = "";
		/// <summary>
		/// Tag 253 holds a declared repeated list of string key/value pairs, which lands in this
		/// array. It is separate from extensionObject above, which receives only fields whose
		/// numbers no member declares. Numbers 157 to 252 are unused by this class. The key here is
		/// (253 &lt;&lt; 3) | 2 = 2026, which takes two bytes.
		/// </summary>
		[ProtoMember(253, IsRequired=false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		/// <summary>
		/// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
		/// With createIfMissing false it returns whatever is stored, possibly null; with true it
		/// first creates the store.
		/// </summary>
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			// The field is passed by ref so the helper can assign a newly created object back into
			// extensionObject, and later calls then reuse it.
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
