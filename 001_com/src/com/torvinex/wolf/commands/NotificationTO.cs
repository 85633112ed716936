/*
 * Defines message records that each convert themselves to and from a Raksha protocol stream as a
 * set of numbered fields. For every record, ReadKey receives one field number with the input
 * positioned at its value, assigns the matching member, and passes any number it does not
 * recognise to Skip. Write emits the members in ascending field-number order. Most members are
 * written only when they differ from the value named in their DefaultValueAttribute, so a reader
 * that sees no entry for such a field keeps the member's initial value. Several members without
 * that attribute, such as some identifiers, flags and times, are written every time.
 * NotificationTO holds RelicBiddingChangedTO, RelicBiddingLostTO and RelicChangedTO from this file
 * among its optional payloads.
 */
using Raksha=raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Notification envelope holding an id, a type and a timestamp (keys 1 to 3) plus 25 optional
	/// payload references on keys 4 to 28. Nothing here ties the type value to which payload is
	/// filled in. Any number of payloads may be non-null, and each is written and read
	/// independently of the others.
	/// </summary>
	public class NotificationTO : Raksha.ProtoItem
	{
		/// <summary>
		/// Null and empty both count as absent, because Write tests with IsNullOrEmpty. A reader
		/// then keeps its initializer, so an id set to null before writing reads back as
		/// string.Empty rather than null.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute("")]
		public string id = string.Empty;
		/// <summary>
		/// Travels as an unsigned integer. Unknown is the absent marker and is never written, so a
		/// receiver that gets no key 2 keeps whatever value its field held before reading.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(NotificationType.Unknown)]
		public NotificationType type;
		/// <summary>
		/// Zero is treated as absent and not sent. Because a new instance's long is also 0, a zero
		/// timestamp still round-trips to 0.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long timestamp;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.BattleResultTO battleResult;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.ChatTO chat;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.RewardTO reward;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.AllianceMembershipRequestTO membership;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.AllianceProjectStatusTO projectStatus;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO projectDonation;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.WarPlayerProgressUpdateTO warProgressUpdate;
		/// <summary>
		/// contestStateChange (key 11) and warProgress (key 12) share the ContestTO type, so only
		/// the key number tells them apart on the wire. Swapping the numbers in ReadKey or Write
		/// would route one into the other without any error.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.ContestTO contestStateChange;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.ContestTO warProgress;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.AllianceTO allianceInfoUpdated;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.ContestParticipantUpdateTO contestParticipantUpdate;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.AllianceLeagueChangeTO allianceLeagueChange;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.EliteChangeTO eliteChange;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.TroopDonationReqNotificationTO troopDonationRequest;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.TroopDonationNotificationTO troopDonation;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.SystemMessageTO systemMessage;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.ShieldChangeTO shieldChanged;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.GuardianModeChangeTO guardianModeChange;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.EventScoreChangeTO eventScoreChange;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.RelicBiddingLostTO relicBiddingLost;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.RelicChangedTO relicChanged;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.RelicBiddingChangedTO relicBiddingChanged;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.GiftSentTO giftSent;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.InventoryItemTO expiredInventoryItem;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.AllianceInviteTO allianceInvite;
		
		/// <summary>
		/// Leaves every member at its field initializer; all decoded values arrive later through
		/// ReadKey.
		/// </summary>
		public NotificationTO()
		{
		}
		
		/// <summary>
		/// Handles a single field per call: each case reads exactly one value of the type that key
		/// carries. A number with no case, such as 29, falls to the default branch and goes to Skip
		/// instead of raising an error.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.id = _input.ReadString();
					break;
				case 2:
					// The raw unsigned value is cast with no range check. A number with no named
					// NotificationType member therefore still lands in type as an unnamed enum
					// value, and Write sends it back unchanged.
					this.type = (NotificationType)_input.ReadUint();
					break;
				case 3:
					this.timestamp = _input.ReadLong();
					break;
				case 4:
					// ReadObject is given the concrete payload type, and its result is cast back
					// to that type. The field is assigned, not merged, so if ReadKey is called for
					// key 4 more than once, the last call wins.
					this.battleResult = (com.torvinex.wolf.model.BattleResultTO)_input.ReadObject(typeof(com.torvinex.wolf.model.BattleResultTO));
					break;
				case 5:
					this.chat = (com.torvinex.wolf.model.ChatTO)_input.ReadObject(typeof(com.torvinex.wolf.model.ChatTO));
					break;
				case 6:
					this.reward = (com.torvinex.wolf.commands.RewardTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.RewardTO));
					break;
				case 7:
					this.membership = (com.torvinex.wolf.model.AllianceMembershipRequestTO)_input.ReadObject(typeof(com.torvinex.wolf.model.AllianceMembershipRequestTO));
					break;
				case 8:
					this.projectStatus = (com.torvinex.wolf.model.AllianceProjectStatusTO)_input.ReadObject(typeof(com.torvinex.wolf.model.AllianceProjectStatusTO));
					break;
				case 9:
					this.projectDonation = (com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO));
					break;
				case 10:
					this.warProgressUpdate = (com.torvinex.wolf.model.WarPlayerProgressUpdateTO)_input.ReadObject(typeof(com.torvinex.wolf.model.WarPlayerProgressUpdateTO));
					break;
				case 11:
					this.contestStateChange = (com.torvinex.wolf.model.ContestTO)_input.ReadObject(typeof(com.torvinex.wolf.model.ContestTO));
					break;
				case 12:
					this.warProgress = (com.torvinex.wolf.model.ContestTO)_input.ReadObject(typeof(com.torvinex.wolf.model.ContestTO));
					break;
				case 13:
					this.allianceInfoUpdated = (com.torvinex.wolf.model.AllianceTO)_input.ReadObject(typeof(com.torvinex.wolf.model.AllianceTO));
					break;
				case 14:
					this.contestParticipantUpdate = (com.torvinex.wolf.model.ContestParticipantUpdateTO)_input.ReadObject(typeof(com.torvinex.wolf.model.ContestParticipantUpdateTO));
					break;
				case 15:
					this.allianceLeagueChange = (com.torvinex.wolf.commands.AllianceLeagueChangeTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.AllianceLeagueChangeTO));
					break;
				case 16:
					this.eliteChange = (com.torvinex.wolf.commands.EliteChangeTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.EliteChangeTO));
					break;
				case 17:
					this.troopDonationRequest = (com.torvinex.wolf.commands.TroopDonationReqNotificationTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.TroopDonationReqNotificationTO));
					break;
				case 18:
					this.troopDonation = (com.torvinex.wolf.commands.TroopDonationNotificationTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.TroopDonationNotificationTO));
					break;
				case 19:
					this.systemMessage = (com.torvinex.wolf.commands.SystemMessageTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.SystemMessageTO));
					break;
				case 20:
					this.shieldChanged = (com.torvinex.wolf.commands.ShieldChangeTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.ShieldChangeTO));
					break;
				case 21:
					this.guardianModeChange = (com.torvinex.wolf.commands.GuardianModeChangeTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.GuardianModeChangeTO));
					break;
				case 22:
					this.eventScoreChange = (com.torvinex.wolf.commands.EventScoreChangeTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.EventScoreChangeTO));
					break;
				case 23:
					this.relicBiddingLost = (com.torvinex.wolf.commands.RelicBiddingLostTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.RelicBiddingLostTO));
					break;
				case 24:
					this.relicChanged = (com.torvinex.wolf.commands.RelicChangedTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.RelicChangedTO));
					break;
				case 25:
					this.relicBiddingChanged = (com.torvinex.wolf.commands.RelicBiddingChangedTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.RelicBiddingChangedTO));
					break;
				case 26:
					this.giftSent = (com.torvinex.wolf.commands.GiftSentTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.GiftSentTO));
					break;
				case 27:
					this.expiredInventoryItem = (com.torvinex.wolf.model.InventoryItemTO)_input.ReadObject(typeof(com.torvinex.wolf.model.InventoryItemTO));
					break;
				case 28:
					this.allianceInvite = (com.torvinex.wolf.commands.AllianceInviteTO)_input.ReadObject(typeof(com.torvinex.wolf.commands.AllianceInviteTO));
					break;
				default:
					// Unknown field numbers reach here. Any value an older record layout has no
					// member for is dropped and is not written back out by Write.
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Emits keys 1 to 28 in order, each behind a guard that omits that member's default. For
		/// example, an instance with only id and timestamp set writes just keys 1 and 3, plus key 2
		/// if type differs from Unknown.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.id)) {
				_output.Write(1u, this.id);
			}
			// Compares against Unknown, matching the attribute. Any other value, including an
			// unnamed one that came in through ReadKey, is written as its uint.
			if ((this.type != NotificationType.Unknown)) {
				_output.Write(2u, ((uint)(this.type)));
			}
			if ((this.timestamp != 0L)) {
				_output.Write(3u, this.timestamp);
			}
			// The doubled comparison is just a not-null test. A null payload produces no entry, so
			// the reader's matching field stays null.
			if ((this.battleResult == null) 
						== false) {
				_output.Write(4u, this.battleResult);
			}
			if ((this.chat == null) 
						== false) {
				_output.Write(5u, this.chat);
			}
			if ((this.reward == null) 
						== false) {
				_output.Write(6u, this.reward);
			}
			if ((this.membership == null) 
						== false) {
				_output.Write(7u, this.membership);
			}
			if ((this.projectStatus == null) 
						== false) {
				_output.Write(8u, this.projectStatus);
			}
			if ((this.projectDonation == null) 
						== false) {
				_output.Write(9u, this.projectDonation);
			}
			if ((this.warProgressUpdate == null) 
						== false) {
				_output.Write(10u, this.warProgressUpdate);
			}
			if ((this.contestStateChange == null) 
						== false) {
				_output.Write(11u, this.contestStateChange);
			}
			if ((this.warProgress == null) 
						== false) {
				_output.Write(12u, this.warProgress);
			}
			if ((this.allianceInfoUpdated == null) 
						== false) {
				_output.Write(13u, this.allianceInfoUpdated);
			}
			if ((this.contestParticipantUpdate == null) 
						== false) {
				_output.Write(14u, this.contestParticipantUpdate);
			}
			if ((this.allianceLeagueChange == null) 
						== false) {
				_output.Write(15u, this.allianceLeagueChange);
			}
			if ((this.eliteChange == null) 
						== false) {
				_output.Write(16u, this.eliteChange);
			}
			if ((this.troopDonationRequest == null) 
						== false) {
				_output.Write(17u, this.troopDonationRequest);
			}
			if ((this.troopDonation == null) 
						== false) {
				_output.Write(18u, this.troopDonation);
			}
			if ((this.systemMessage == null) 
						== false) {
				_output.Write(19u, this.systemMessage);
			}
			if ((this.shieldChanged == null) 
						== false) {
				_output.Write(20u, this.shieldChanged);
			}
			if ((this.guardianModeChange == null) 
						== false) {
				_output.Write(21u, this.guardianModeChange);
			}
			if ((this.eventScoreChange == null) 
						== false) {
				_output.Write(22u, this.eventScoreChange);
			}
			if ((this.relicBiddingLost == null) 
						== false) {
				_output.Write(23u, this.relicBiddingLost);
			}
			if ((this.relicChanged == null) 
						== false) {
				_output.Write(24u, this.relicChanged);
			}
			if ((this.relicBiddingChanged == null) 
						== false) {
				_output.Write(25u, this.relicBiddingChanged);
			}
			if ((this.giftSent == null) 
						== false) {
				_output.Write(26u, this.giftSent);
			}
			if ((this.expiredInventoryItem == null) 
						== false) {
				_output.Write(27u, this.expiredInventoryItem);
			}
			if ((this.allianceInvite == null) 
						== false) {
				_output.Write(28u, this.allianceInvite);
			}
		}
	}
	
	/// <summary>
	/// Two optional fields: a clide string on key 1 and a timestamp on key 2. Each is skipped on
	/// write when empty or zero, so a default instance writes nothing.
	/// </summary>
	public class PlayerOnlineTO : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string clide = string.Empty;
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long timestamp;
		
		public PlayerOnlineTO()
		{
		}
		
		/// <summary>
		/// Key 1 fills clide and key 2 fills timestamp. Every other number is skipped.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.clide = _input.ReadString();
					break;
				case 2:
					this.timestamp = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Writes key 1 before key 2, each only when it differs from its default.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.clide)) {
				_output.Write(1u, this.clide);
			}
			if ((this.timestamp != 0L)) {
				_output.Write(2u, this.timestamp);
			}
		}
	}
	
	/// <summary>
	/// Describes a battle target: ids, the defender as player or raidable, perk and trigger lists,
	/// resource outcomes, and timing and contest details. Field number 19 is not used, so the keys
	/// run 1 to 18 and then 20 to 25.
	/// </summary>
	public class PlayerToAttackTO : Raksha.ProtoItem
	{
		/// <summary>
		/// Has no DefaultValueAttribute and is written unconditionally by Write. An empty battleId
		/// is therefore still sent as key 1.
		/// </summary>
		public string battleId = string.Empty;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.PlayerTO player;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.RaidableTO raidable;
		/// <summary>
		/// Starts as an empty array, not null, so an instance that never receives key 4 still holds
		/// an array. The same holds for defenderPerkIds and chestsWon, and all three are passed to
		/// Write with no null check.
		/// </summary>
		public string[] attackerPerkIds = new string[0];
		public string[] defenderPerkIds = new string[0];
		/// <summary>
		/// Like the other item arrays here, this starts empty and is guarded only against null in
		/// Write. An empty but non-null array is still handed to the output.
		/// </summary>
		public com.torvinex.wolf.config.WorldTrigger[] triggers = new com.torvinex.wolf.config.WorldTrigger[0];
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long villageSnapshotTimestamp;
		public com.torvinex.wolf.config.Resource[] winResources = new com.torvinex.wolf.config.Resource[0];
		public com.torvinex.wolf.config.Resource[] lossResources = new com.torvinex.wolf.config.Resource[0];
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.commands.MatchMakingPickStats pickStats;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.BattleReplayTO progress;
		/// <summary>
		/// BTUnknown is the omitted value. Any other battle type goes out as its uint on key 12.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(com.torvinex.wolf.config.BattleType.BTUnknown)]
		public com.torvinex.wolf.config.BattleType battleType;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.config.Resource cost;
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long expiryTime;
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int difficulty;
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int rank;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string defunctChestId = string.Empty;
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long battleStartTime;
		public string[] chestsWon = new string[0];
		[System.ComponentModel.DefaultValueAttribute(com.torvinex.wolf.config.ContestType.ContestTypeUnknown)]
		public com.torvinex.wolf.config.ContestType contestType;
		public com.torvinex.wolf.model.ResourceFromEventTO[] winResourcesFromEvents = new com.torvinex.wolf.model.ResourceFromEventTO[0];
		[System.ComponentModel.DefaultValueAttribute("")]
		public string survivalEventId = string.Empty;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.SurvivalEventTO attackerSurvivalEvent;
		[System.ComponentModel.DefaultValueAttribute(0)]
		public int attackerCastleLevel;
		
		public PlayerToAttackTO()
		{
		}
		
		/// <summary>
		/// Maps keys 1 to 18 and 20 to 25 onto members. Key 19 has no case, so it drops to the
		/// default branch and is skipped like any unknown number.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.battleId = _input.ReadString();
					break;
				case 2:
					this.player = (com.torvinex.wolf.model.PlayerTO)_input.ReadObject(typeof(com.torvinex.wolf.model.PlayerTO));
					break;
				case 3:
					this.raidable = (com.torvinex.wolf.model.RaidableTO)_input.ReadObject(typeof(com.torvinex.wolf.model.RaidableTO));
					break;
				case 4:
					this.attackerPerkIds = _input.ReadStrings();
					break;
				case 5:
					this.defenderPerkIds = _input.ReadStrings();
					break;
				case 6:
					// ReadObjects receives the element type and returns an array, which is cast to
					// the element-typed array and replaces the initial empty one.
					this.triggers = (com.torvinex.wolf.config.WorldTrigger[])_input.ReadObjects(typeof(com.torvinex.wolf.config.WorldTrigger));
					break;
				case 7:
					this.villageSnapshotTimestamp = _input.ReadLong();
					break;
				case 8:
					this.winResources = (com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(com.torvinex.wolf.config.Resource));
					break;
				case 9:
					this.lossResources = (com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(com.torvinex.wolf.config.Resource));
					break;
				case 10:
					this.pickStats = (com.torvinex.wolf.commands.MatchMakingPickStats)_input.ReadObject(typeof(com.torvinex.wolf.commands.MatchMakingPickStats));
					break;
				case 11:
					this.progress = (com.torvinex.wolf.model.BattleReplayTO)_input.ReadObject(typeof(com.torvinex.wolf.model.BattleReplayTO));
					break;
				case 12:
					// Cast from the unsigned value without validation, as with contestType on key
					// 21.
					this.battleType = (com.torvinex.wolf.config.BattleType)_input.ReadUint();
					break;
				case 13:
					this.cost = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
					break;
				case 14:
					this.expiryTime = _input.ReadLong();
					break;
				case 15:
					this.difficulty = _input.ReadInt();
					break;
				case 16:
					this.rank = _input.ReadInt();
					break;
				case 17:
					this.defunctChestId = _input.ReadString();
					break;
				case 18:
					this.battleStartTime = _input.ReadLong();
					break;
				case 20:
					this.chestsWon = _input.ReadStrings();
					break;
				case 21:
					this.contestType = (com.torvinex.wolf.config.ContestType)_input.ReadUint();
					break;
				case 22:
					this.winResourcesFromEvents = (com.torvinex.wolf.model.ResourceFromEventTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.ResourceFromEventTO));
					break;
				case 23:
					this.survivalEventId = _input.ReadString();
					break;
				case 24:
					this.attackerSurvivalEvent = (com.torvinex.wolf.model.SurvivalEventTO)_input.ReadObject(typeof(com.torvinex.wolf.model.SurvivalEventTO));
					break;
				case 25:
					this.attackerCastleLevel = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Keys 1, 4, 5 and 20 are written with no guard. The rest are omitted when null, zero,
		/// empty or Unknown. Output order follows the key numbers and jumps from 18 to 20.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			_output.Write(1u, this.battleId);
			if ((this.player == null) 
						== false) {
				_output.Write(2u, this.player);
			}
			if ((this.raidable == null) 
						== false) {
				_output.Write(3u, this.raidable);
			}
			_output.Write(4u, this.attackerPerkIds);
			_output.Write(5u, this.defenderPerkIds);
			if ((this.triggers == null) 
						== false) {
				// The cast to ProtoItem[] is a reference conversion of the same array, not a copy,
				// so one Write overload serves every item-array field.
				_output.Write(6u, ((Raksha.ProtoItem[])(this.triggers)));
			}
			if ((this.villageSnapshotTimestamp != 0L)) {
				_output.Write(7u, this.villageSnapshotTimestamp);
			}
			if ((this.winResources == null) 
						== false) {
				_output.Write(8u, ((Raksha.ProtoItem[])(this.winResources)));
			}
			if ((this.lossResources == null) 
						== false) {
				_output.Write(9u, ((Raksha.ProtoItem[])(this.lossResources)));
			}
			if ((this.pickStats == null) 
						== false) {
				_output.Write(10u, this.pickStats);
			}
			if ((this.progress == null) 
						== false) {
				_output.Write(11u, this.progress);
			}
			if ((this.battleType != com.torvinex.wolf.config.BattleType.BTUnknown)) {
				_output.Write(12u, ((uint)(this.battleType)));
			}
			if ((this.cost == null) 
						== false) {
				_output.Write(13u, this.cost);
			}
			if ((this.expiryTime != 0L)) {
				_output.Write(14u, this.expiryTime);
			}
			// Only exactly 0 is omitted. Negative difficulty or rank values are written like
			// positive ones.
			if ((this.difficulty != 0)) {
				_output.Write(15u, this.difficulty);
			}
			if ((this.rank != 0)) {
				_output.Write(16u, this.rank);
			}
			if (!string.IsNullOrEmpty(this.defunctChestId)) {
				_output.Write(17u, this.defunctChestId);
			}
			if ((this.battleStartTime != 0L)) {
				_output.Write(18u, this.battleStartTime);
			}
			// Sent even when empty or still the initial array, unlike the guarded item arrays
			// around it.
			_output.Write(20u, this.chestsWon);
			if ((this.contestType != com.torvinex.wolf.config.ContestType.ContestTypeUnknown)) {
				_output.Write(21u, ((uint)(this.contestType)));
			}
			if ((this.winResourcesFromEvents == null) 
						== false) {
				_output.Write(22u, ((Raksha.ProtoItem[])(this.winResourcesFromEvents)));
			}
			if (!string.IsNullOrEmpty(this.survivalEventId)) {
				_output.Write(23u, this.survivalEventId);
			}
			if ((this.attackerSurvivalEvent == null) 
						== false) {
				_output.Write(24u, this.attackerSurvivalEvent);
			}
			if ((this.attackerCastleLevel != 0)) {
				_output.Write(25u, this.attackerCastleLevel);
			}
		}
	}
	
	/// <summary>
	/// Three optional fields on keys 1 to 3: a defender string, an expiry long and a released flag.
	/// Each is omitted at its default.
	/// </summary>
	public class PreviousPickTO : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string defender = string.Empty;
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long expiry;
		/// <summary>
		/// The initializer matches the attribute, so a reader that gets no key 3 ends with false.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool released = false;
		
		public PreviousPickTO()
		{
		}
		
		/// <summary>
		/// Key 3 is read with ReadBool. Keys other than 1 to 3 are skipped.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.defender = _input.ReadString();
					break;
				case 2:
					this.expiry = _input.ReadLong();
					break;
				case 3:
					this.released = _input.ReadBool();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Emits defender, expiry and released in key order, each only when it differs from empty,
		/// zero or false.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.defender)) {
				_output.Write(1u, this.defender);
			}
			if ((this.expiry != 0L)) {
				_output.Write(2u, this.expiry);
			}
			// A false value is never sent. An explicit false and a missing key therefore decode
			// the same way.
			if ((this.released != false)) {
				_output.Write(3u, this.released);
			}
		}
	}
	
	/// <summary>
	/// Wraps a list of PurchaseRecipientTO entries under the single key 1.
	/// </summary>
	public class PurchaseRecipientCollectionTO : Raksha.ProtoItem
	{
		public com.torvinex.wolf.commands.PurchaseRecipientTO[] recipients = new com.torvinex.wolf.commands.PurchaseRecipientTO[0];
		
		public PurchaseRecipientCollectionTO()
		{
		}
		
		/// <summary>
		/// ReadObjects replaces the whole recipients array with what the stream supplies for key 1.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.recipients = (com.torvinex.wolf.commands.PurchaseRecipientTO[])_input.ReadObjects(typeof(com.torvinex.wolf.commands.PurchaseRecipientTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		public override void Write(Raksha.ProtoOutput _output)
		{
			// A null array writes nothing. An empty one is non-null and is still passed to Write
			// as key 1.
			if ((this.recipients == null) 
						== false) {
				_output.Write(1u, ((Raksha.ProtoItem[])(this.recipients)));
			}
		}
	}
	
	/// <summary>
	/// One purchase recipient. recipientType (key 1) and id (key 2) have no DefaultValueAttribute
	/// and are always written. name and playerFlag are optional.
	/// </summary>
	public class PurchaseRecipientTO : Raksha.ProtoItem
	{
		/// <summary>
		/// Initialized to a specific named member rather than left at the enum's default. A new
		/// instance that receives no key 1 keeps that member.
		/// </summary>
		public com.torvinex.wolf.config.RecipientType recipientType = com.torvinex.wolf.config.RecipientType.DefunctInTyrionRecipientSelf;
		public string id = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string name = string.Empty;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.config.PersonalFlag playerFlag;
		
		public PurchaseRecipientTO()
		{
		}
		
		/// <summary>
		/// Keys 1 to 4 map in declaration order. Key 1 is cast from an unsigned value with no range
		/// check.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.recipientType = (com.torvinex.wolf.config.RecipientType)_input.ReadUint();
					break;
				case 2:
					this.id = _input.ReadString();
					break;
				case 3:
					this.name = _input.ReadString();
					break;
				case 4:
					this.playerFlag = (com.torvinex.wolf.config.PersonalFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.PersonalFlag));
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// recipientType and id are written unconditionally, even when recipientType is still its
		/// initializer and id is empty. name and playerFlag are written only when present.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			_output.Write(1u, ((uint)(this.recipientType)));
			_output.Write(2u, this.id);
			if (!string.IsNullOrEmpty(this.name)) {
				_output.Write(3u, this.name);
			}
			if ((this.playerFlag == null) 
						== false) {
				_output.Write(4u, this.playerFlag);
			}
		}
	}
	
	/// <summary>
	/// Carries one relic id on key 1, omitted when null or empty. RelicBiddingLostTO and
	/// RelicChangedTO below follow the same pattern under different member names.
	/// </summary>
	public class RelicBiddingChangedTO : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string biddingRelicId = string.Empty;
		
		public RelicBiddingChangedTO()
		{
		}
		
		/// <summary>
		/// Only key 1 is read; other numbers are skipped.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.biddingRelicId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// A default instance writes nothing, so the reader sees biddingRelicId as string.Empty.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.biddingRelicId)) {
				_output.Write(1u, this.biddingRelicId);
			}
		}
	}
	
	/// <summary>
	/// Holds a single relicId on key 1. An empty or null value is not sent.
	/// </summary>
	public class RelicBiddingLostTO : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string relicId = string.Empty;
		
		public RelicBiddingLostTO()
		{
		}
		
		/// <summary>
		/// Key 1 fills relicId; anything else goes to Skip.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.relicId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Writes relicId only when it is non-empty.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.relicId)) {
				_output.Write(1u, this.relicId);
			}
		}
	}
	
	/// <summary>
	/// Holds a single ownedRelicId on key 1, skipped on write when null or empty.
	/// </summary>
	public class RelicChangedTO : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string ownedRelicId = string.Empty;
		
		public RelicChangedTO()
		{
		}
		
		/// <summary>
		/// Reads only key 1; other keys are skipped.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.ownedRelicId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// An empty ownedRelicId produces no output at all.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.ownedRelicId)) {
				_output.Write(1u, this.ownedRelicId);
			}
		}
	}
	
	/// <summary>
	/// Request carrying an inventory item, an optional titanId and an activation time. Unlike the
	/// other two members, activationTime is written even when it is 0.
	/// </summary>
	public class ReqActivateInventoryItem : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.model.InventoryItemTO item;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string titanId = string.Empty;
		public long activationTime;
		
		public ReqActivateInventoryItem()
		{
		}
		
		/// <summary>
		/// Key 1 is decoded as an InventoryItemTO object, key 2 as a string and key 3 as a long.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.item = (com.torvinex.wolf.model.InventoryItemTO)_input.ReadObject(typeof(com.torvinex.wolf.model.InventoryItemTO));
					break;
				case 2:
					this.titanId = _input.ReadString();
					break;
				case 3:
					this.activationTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// item and titanId are guarded against null and empty. activationTime has no guard.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if ((this.item == null) 
						== false) {
				_output.Write(1u, this.item);
			}
			if (!string.IsNullOrEmpty(this.titanId)) {
				_output.Write(2u, this.titanId);
			}
			// Always emitted, so a receiver sees key 3 even for a zero time.
			_output.Write(3u, this.activationTime);
		}
	}
	
	/// <summary>
	/// Membership decision with an optional comment and two always-written members, approved and
	/// clide.
	/// </summary>
	public class ReqApproveMembership : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string comment = string.Empty;
		/// <summary>
		/// Written unconditionally, so false is sent explicitly rather than implied by absence.
		/// </summary>
		public bool approved;
		public string clide = string.Empty;
		
		public ReqApproveMembership()
		{
		}
		
		/// <summary>
		/// Keys 1 to 3 map to comment, approved and clide. Other keys are skipped.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.comment = _input.ReadString();
					break;
				case 2:
					this.approved = _input.ReadBool();
					break;
				case 3:
					this.clide = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Only comment is guarded. approved and clide are written even at false and empty.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.comment)) {
				_output.Write(1u, this.comment);
			}
			_output.Write(2u, this.approved);
			_output.Write(3u, this.clide);
		}
	}
	
	/// <summary>
	/// contestNodeId on key 1 is always written. contestId on key 2 is written only when non-empty.
	/// </summary>
	public class ReqAttackContestNode : Raksha.ProtoItem
	{
		public string contestNodeId = string.Empty;
		[System.ComponentModel.DefaultValueAttribute("")]
		public string contestId = string.Empty;
		
		public ReqAttackContestNode()
		{
		}
		
		/// <summary>
		/// Key 1 fills contestNodeId and key 2 fills contestId; other keys are skipped.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.contestNodeId = _input.ReadString();
					break;
				case 2:
					this.contestId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// An empty contestNodeId is still sent as key 1, while an empty contestId is dropped.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			_output.Write(1u, this.contestNodeId);
			if (!string.IsNullOrEmpty(this.contestId)) {
				_output.Write(2u, this.contestId);
			}
		}
	}
	
	/// <summary>
	/// Record with no members: every incoming key is skipped and Write emits nothing, so an encoded
	/// instance has no field content.
	/// </summary>
	public class ReqAttackMe : Raksha.ProtoItem
	{
		
		public ReqAttackMe()
		{
		}
		
		/// <summary>
		/// Every key, whatever its number, is handed to Skip.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Writes no fields.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
		}
	}
	
	/// <summary>
	/// Building purchase with a template id, building id, float coordinates and a start time. All
	/// five are written unconditionally, including zero coordinates and an empty template id.
	/// </summary>
	public class ReqBuyBuilding : Raksha.ProtoItem
	{
		/// <summary>
		/// Declared first but carried on key 4. Key numbers follow the order of the ReadKey cases
		/// (buildingId 1, x 2, y 3, targetTemplateId 4, startTime 5), not the order of declaration.
		/// </summary>
		public string targetTemplateId = string.Empty;
		public int buildingId;
		/// <summary>
		/// Read with ReadFloat on keys 2 and 3. Writing passes the float values straight through,
		/// so 0f is sent like any other coordinate.
		/// </summary>
		public float x;
		public float y;
		public long startTime;
		
		public ReqBuyBuilding()
		{
		}
		
		/// <summary>
		/// The cases pair each key with the member and reader method of its type. Changing a case's
		/// member without the matching Write line would move data between fields.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.buildingId = _input.ReadInt();
					break;
				case 2:
					this.x = _input.ReadFloat();
					break;
				case 3:
					this.y = _input.ReadFloat();
					break;
				case 4:
					this.targetTemplateId = _input.ReadString();
					break;
				case 5:
					this.startTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Follows key order 1 to 5, not declaration order, and applies no default checks.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			_output.Write(1u, this.buildingId);
			_output.Write(2u, this.x);
			_output.Write(3u, this.y);
			_output.Write(4u, this.targetTemplateId);
			_output.Write(5u, this.startTime);
		}
	}
	
	/// <summary>
	/// Chest purchase with an optional chest id, buy time, cost, recipients and message. Every
	/// member is omitted at its default.
	/// </summary>
	public class ReqBuyChest : Raksha.ProtoItem
	{
		[System.ComponentModel.DefaultValueAttribute("")]
		public string shopChestId = string.Empty;
		[System.ComponentModel.DefaultValueAttribute(0L)]
		public long chestBuyTime;
		[System.ComponentModel.DefaultValueAttribute((string)null)]
		public com.torvinex.wolf.config.Resource cost;
		/// <summary>
		/// Uses the same element type as PurchaseRecipientCollectionTO, but here the list travels
		/// on key 4 of this record.
		/// </summary>
		public com.torvinex.wolf.commands.PurchaseRecipientTO[] recipients = new com.torvinex.wolf.commands.PurchaseRecipientTO[0];
		[System.ComponentModel.DefaultValueAttribute("")]
		public string message = string.Empty;
		
		public ReqBuyChest()
		{
		}
		
		/// <summary>
		/// Keys 1 to 5 map in declaration order. Key 4 replaces the whole recipients array.
		/// </summary>
		protected override void ReadKey(int _key, Raksha.ProtoInput _input)
		{
			switch (_key) {
				case 1:
					this.shopChestId = _input.ReadString();
					break;
				case 2:
					this.chestBuyTime = _input.ReadLong();
					break;
				case 3:
					this.cost = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
					break;
				case 4:
					this.recipients = (com.torvinex.wolf.commands.PurchaseRecipientTO[])_input.ReadObjects(typeof(com.torvinex.wolf.commands.PurchaseRecipientTO));
					break;
				case 5:
					this.message = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		
		/// <summary>
		/// Each field is checked against its default before writing, so a default instance writes
		/// nothing except an empty recipients array, which passes the null check.
		/// </summary>
		public override void Write(Raksha.ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.shopChestId)) {
				_output.Write(1u, this.shopChestId);
			}
			if ((this.chestBuyTime != 0L)) {
				_output.Write(2u, this.chestBuyTime);
			}
			if ((this.cost == null) 
						== false) {
				_output.Write(3u, this.cost);
			}
			// Only null is filtered out. The initial empty array is still handed to Write.
			if ((this.recipients == null) 
						== false) {
				_output.Write(4u, ((Raksha.ProtoItem[])(this.recipients)));
			}
			if (!string.IsNullOrEmpty(this.message)) {
				_output.Write(5u, this.message);
			}
		}
	}
}
