/*
 * Defines plain data classes for battles, campaigns, contests, chat, friends, inventory, player
 * input, profiles, leaderboards and stats. Each class implements protobuf-net's IExtensible
 * through a private extension field and holds no other logic. Larger records are built by nesting:
 * PlayerTO gathers ProfileTO, ProfileExtraTO, QuestsTO and others, and ContestTO holds four
 * separate progress references. Every array field starts as a new empty array for each instance
 * and many strings start empty. Fields with no initializer keep the language default, which is
 * null for strings and references and zero for numbers and enums.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model
{
	
	/// <summary>
	/// Pairs a titanId with an array of BattleBannerSetupTO squads, and
	/// ProfileExtraTO.previousBattleSetup holds one of these. On a newly built instance neither
	/// field is null, so squads.Length reads 0 without a null check.
	/// </summary>
	public class BattleSetupTO : IExtensible
	{
		/// <summary>
		/// Holds protobuf-net extension data. It starts null and is set only through
		/// GetExtensionObject below, which passes it by ref.
		/// </summary>
		private IExtension extensionObject;
		public string titanId = "";
		public BattleBannerSetupTO[] squads = new BattleBannerSetupTO[0];

		/// <summary>
		/// This is an explicit interface implementation, so it can be called only through an
		/// IExtensible reference. Passing the field by ref lets Extensible.GetExtensionObject
		/// assign it. A first call with createIfMissing false returns null. A call with true
		/// creates the holder and stores it in extensionObject, and every later call with either
		/// flag returns that same object. Every class in this file repeats this body against its
		/// own field.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Describes one squad entry for a battle: its config ids, optional boost, titan troop and perk
	/// ids, and donated troops. deployType chooses among these, but this class does not check that
	/// the id matching the chosen DeployType is set. bannerConfigId has no initializer and is null
	/// on a new instance, while the other strings start empty.
	/// </summary>
	public class BattleSquadTO : IExtensible
	{
		public string bannerConfigId;
		private IExtension extensionObject;
		/// <summary>
		/// An int with the same name and type appears on PlayerInputDeploySquadTO, and both start
		/// at 0.
		/// </summary>
		public int squardId = 0;
		public string troopConfigId = "";
		public string boostId = "";
		public string titanTroop = "";
		public int titanTroopLevel = 0;
		public float titanBattleTroopChargeTime = 0f;
		public TroopDonationTO[] donatedTroops = new TroopDonationTO[0];
		public string perkId = "";
		/// <summary>
		/// The explicit Unknown is value 0, which is also what default(DeployType) gives.
		/// </summary>
		public DeployType deployType = DeployType.Unknown;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// The values are fixed explicitly, so reordering or inserting members leaves existing
		/// numbers unchanged, and only editing a number changes one. Any int outside 0 to 10 can
		/// still be cast to DeployType and becomes an unnamed value.
		/// </summary>
		public enum DeployType
		{
			Unknown = 0,
			TroopPortal = 1,
			Boost = 2,
			TitanTroop = 3,
			KingdomPortal = 4,
			Perk = 5,
			Unused6 = 6,
			Unused7 = 7,
			Unused8 = 8,
			Unused9 = 9,
			Unused10 = 10,
		}
	}

	/// <summary>
	/// Names a campaign group and a node by two string ids. Neither has an initializer, so both are
	/// null until assigned.
	/// </summary>
	public class CampaignBattleInfoTO : IExtensible
	{
		public string campaignGroupId;
		public string campaignNodeId;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps the played campaign groups, and each PlayedCampaignGroupTO holds its own played nodes,
	/// which gives a group-to-node tree. PlayerTO.campaignInfo holds one of these.
	/// </summary>
	public class CampaignInfoTO : IExtensible
	{
		private IExtension extensionObject;
		public PlayedCampaignGroupTO[] campaignGroups = new PlayedCampaignGroupTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// One chat message with its sender, an optional target, optional contest ids, a personal flag
	/// and an array of config action objects. message, senderClide and senderName have no
	/// initializers and start null. scope starts at 0, which is Scope.Unknown.
	/// </summary>
	public class ChatTO : IExtensible
	{
		public string message;
		public Scope scope;
		public string senderClide;
		public string senderName;
		private IExtension extensionObject;
		public long timestamp = 0L;
		public string contestTemplateId = "";
		public string contestId = "";
		public string targetClide = "";
		public string targetName = "";
		/// <summary>
		/// Starts null explicitly, so a message without a flag needs no allocation.
		/// </summary>
		public com.torvinex.wolf.config.PersonalFlagTO flag = null;
		public com.torvinex.wolf.config.BaseActionTO[] actions = new com.torvinex.wolf.config.BaseActionTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// The numbers are explicit and jump from KingdomLeague = 7 to Unused9 = 9, so no member
		/// has the value 8. (Scope)8 is still a legal value, and its ToString returns the digits
		/// "8" rather than a name.
		/// </summary>
		public enum Scope
		{
			Unknown = 0,
			Global = 1,
			Alliance = 2,
			KingdomRaid = 3,
			PersonalTournament = 4,
			Whisper = 5,
			Lords = 6,
			KingdomLeague = 7,
			Unused9 = 9,
			Unused10 = 10,
		}
	}

	/// <summary>
	/// Wraps an array of CompletedQuestTO. QuestsTO.completed uses the same element type.
	/// </summary>
	public class CompletedQuestCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public CompletedQuestTO[] quests = new CompletedQuestTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Records a quest id and a completedTime. id starts null and completedTime starts at 0.
	/// </summary>
	public class CompletedQuestTO : IExtensible
	{
		public string id;
		private IExtension extensionObject;
		public long completedTime = 0L;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// History of one contest template for one participant: how many times it was played, plus the
	/// best and last scores. timesPlayed has no initializer, but as an int it still starts at 0,
	/// like bestScore and lastScore. PlayerTO.contestHistory holds an array of these.
	/// </summary>
	public class ContestHistoryTO : IExtensible
	{
		public string contestTemplateId;
		public string participantId;
		public int timesPlayed;
		private IExtension extensionObject;
		public int bestScore = 0;
		public int lastScore = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Identifies a contest and a participant by three ids, which start null, and carries a
	/// ptProgress item and a klProgress item. Both items start null, and nothing here limits how
	/// many of them are set.
	/// </summary>
	public class ContestParticipantUpdateTO : IExtensible
	{
		public string contestTemplateId;
		public string contestId;
		public string participantId;
		private IExtension extensionObject;
		public PTProgressItemTO ptProgress = null;
		public KLProgressItemTO klProgress = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// One contest instance: its stage name and stage start time, declare and expected end times,
	/// contestType, a rewardsProcessed flag and four progress references. All four progress fields
	/// start null, so a reader must check the one it needs before use. contestStage starts null,
	/// while id and contestTemplateId start as empty strings.
	/// </summary>
	public class ContestTO : IExtensible
	{
		public string contestStage;
		public long stageStartTime;
		private IExtension extensionObject;
		public string id = "";
		public string contestTemplateId = "";
		public long declareTime = 0L;
		public WarProgressTO warProgress = null;
		public PTProgressTO ptProgress = null;
		public KLProgressTO klProgress = null;
		public EliteProgressTO eliteProgress = null;
		public long expectedEndTime = 0L;
		public long expectedStageEndTime = 0L;
		/// <summary>
		/// Defaults to the config enum's ContestTypeUnknown member rather than relying on the
		/// numeric default.
		/// </summary>
		public com.torvinex.wolf.config.ContestType contestType = com.torvinex.wolf.config.ContestType.ContestTypeUnknown;
		public bool rewardsProcessed = false;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Tracks a daily campaign run: the current campaign and node, the last start time, a completed
	/// flag and the resources raided from the current node. currentNodeId is an int, while
	/// PlayedCampaignNodeTO.nodeId is a string, so comparing the two needs a conversion.
	/// </summary>
	public class DailyCampaignInfoTO : IExtensible
	{
		private IExtension extensionObject;
		public string currentCampaignId = "";
		public int currentNodeId = 0;
		public long lastStartTime = 0L;
		public bool completed = false;
		public com.torvinex.wolf.config.ResourceTO[] raidedFromCurrentNode = new com.torvinex.wolf.config.ResourceTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Holds only currentRound, which starts at 0. ContestTO.eliteProgress refers to one of these.
	/// </summary>
	public class EliteProgressTO : IExtensible
	{
		private IExtension extensionObject;
		public int currentRound = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Groups the fixtures of one round. The round number is stored as a field, so an entry's
	/// position inside FixturesTO.fixtureList and its round value are independent numbers. For
	/// example, index 0 may hold round 3.
	/// </summary>
	public class FixtureListTO : IExtensible
	{
		public int round;
		private IExtension extensionObject;
		public FixtureTO[] fixtures = new FixtureTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Holds the per-round fixture lists plus a currentRound that starts at 0.
	/// KLProgressTO.fixtures refers to one of these.
	/// </summary>
	public class FixturesTO : IExtensible
	{
		private IExtension extensionObject;
		public FixtureListTO[] fixtureList = new FixtureListTO[0];
		public int currentRound = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// One pairing of two participant ids with score1, score2 and a finished flag. Every field
	/// except contestId lacks an initializer, so the ids start null, finished starts false and both
	/// scores start at 0.
	/// </summary>
	public class FixtureTO : IExtensible
	{
		public string participantId1;
		public string participantId2;
		public bool finished;
		public int score1;
		public int score2;
		private IExtension extensionObject;
		public string contestId = "";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// A friends array plus lastRefreshTime, which starts at 0. PlayerTO.friends refers to one of
	/// these.
	/// </summary>
	public class FriendsCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public FriendTO[] friends = new FriendTO[0];
		public long lastRefreshTime = 0L;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// One friend entry keyed by clide, which starts null. The name fields start empty, castleLevel
	/// and both times start at 0, and flag starts null.
	/// </summary>
	public class FriendTO : IExtensible
	{
		public string clide;
		private IExtension extensionObject;
		public string name = "";
		public string facebookId = "";
		public string facebookName = "";
		public int castleLevel = 0;
		public com.torvinex.wolf.config.PersonalFlagTO flag = null;
		public long lastHarvestTime = 0L;
		public long lastOnlineTime = 0L;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Bundles a BattleResultTO, a village layout and TitanLevelsTO. All three start null, so a new
	/// instance carries no replay data until each one is assigned.
	/// </summary>
	public class FullReplayTO : IExtensible
	{
		private IExtension extensionObject;
		public BattleResultTO battleResult = null;
		public com.torvinex.wolf.config.VillageLayoutTO villageLayout = null;
		public TitanLevelsTO titanLevels = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// An array of picks plus an expiry long. expiry has no initializer, so it starts at 0.
	/// </summary>
	public class GuardianPicksTO : IExtensible
	{
		public long expiry;
		private IExtension extensionObject;
		public GuardianPickTO[] picks = new GuardianPickTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// One pick: clide starts null, released starts false and attackId starts empty.
	/// </summary>
	public class GuardianPickTO : IExtensible
	{
		public string clide;
		private IExtension extensionObject;
		public bool released = false;
		public string attackId = "";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps the InventoryItemTO array that PlayerTO.inventory exposes.
	/// </summary>
	public class InventoryCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public InventoryItemTO[] items = new InventoryItemTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Pairs a config reward object with a count. reward starts null, and count and updatedTime
	/// start at 0.
	/// </summary>
	public class InventoryItemTO : IExtensible
	{
		public com.torvinex.wolf.config.BaseRewardTO reward;
		public int count;
		private IExtension extensionObject;
		public long updatedTime = 0L;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// KL progress counters for one entry plus an optional alliance. The six int counters start at
	/// 0. totalRaidPoints and currentRaidPoints are separate fields, and nothing here keeps them in
	/// step.
	/// </summary>
	public class KLProgressItemTO : IExtensible
	{
		public int points;
		public int totalRaidPoints;
		public int currentRaidPoints;
		public int matchesPlayed;
		public int wins;
		public int secondsToAchieveScore;
		private IExtension extensionObject;
		public AllianceTO alliance = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Holds the per-entry KL items and an optional FixturesTO, which starts null.
	/// </summary>
	public class KLProgressTO : IExtensible
	{
		private IExtension extensionObject;
		public KLProgressItemTO[] klProgressItems = new KLProgressItemTO[0];
		public FixturesTO fixtures = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Leaderboard result for one config LeaderboardType. Player rows go in items, alliance rows go
	/// in allianceItems, and myPosition, myItem and myAllianceItem are separate fields. myPosition
	/// starts at 0, and myItem and myAllianceItem start null.
	/// </summary>
	public class LeaderboardDataTO : IExtensible
	{
		/// <summary>
		/// Has no initializer, so it holds the enum's numeric 0 until assigned.
		/// </summary>
		public com.torvinex.wolf.config.LeaderboardType type;
		private IExtension extensionObject;
		public PlayerLeaderBoardItemTO[] items = new PlayerLeaderBoardItemTO[0];
		public AllianceSearchTO[] allianceItems = new AllianceSearchTO[0];
		public int myPosition = 0;
		public PlayerLeaderBoardItemTO myItem = null;
		public AllianceSearchTO myAllianceItem = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Records a move of one building, identified by a uint id, from (previousX, previousY) to
	/// (newX, newY) in floats. No field has an initializer, so a new instance reads id 0 and all
	/// four coordinates 0.
	/// </summary>
	public class MoveBuildingTO : IExtensible
	{
		public uint id;
		public float previousX;
		public float previousY;
		public float newX;
		public float newY;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Wraps an array of config NotificationPref values. ProfileExtraTO.disabledNotifications uses
	/// the same element type.
	/// </summary>
	public class NotificationPrefCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public com.torvinex.wolf.config.NotificationPref[] notifications = new com.torvinex.wolf.config.NotificationPref[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A boost id, which starts null, and its count, which starts at 0.
	/// </summary>
	public class OwnedBoostTO : IExtensible
	{
		public string id;
		public int count;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps the PerkTO array.
	/// </summary>
	public class PerkCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public PerkTO[] items = new PerkTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// A perk id, which starts empty, and an expiry, which starts at 0.
	/// </summary>
	public class PerkTO : IExtensible
	{
		private IExtension extensionObject;
		public string perkId = "";
		public long expiry = 0L;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Names a campaign group by groupId, which starts null, and lists its played nodes.
	/// </summary>
	public class PlayedCampaignGroupTO : IExtensible
	{
		public string groupId;
		private IExtension extensionObject;
		public PlayedCampaignNodeTO[] playedNodes = new PlayedCampaignNodeTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Holds the same PlayedCampaignNodeTO array as PlayedCampaignGroupTO but without a group id.
	/// </summary>
	public class PlayedCampaignNodeCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public PlayedCampaignNodeTO[] playedNodes = new PlayedCampaignNodeTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// State of one campaign node: nodeId starts null, completed starts false, destruction starts
	/// at 0, battleId starts empty and the raided resources start as an empty array.
	/// </summary>
	public class PlayedCampaignNodeTO : IExtensible
	{
		public string nodeId;
		public bool completed;
		private IExtension extensionObject;
		public int destruction = 0;
		public string battleId = "";
		public com.torvinex.wolf.config.ResourceTO[] raided = new com.torvinex.wolf.config.ResourceTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Camera state in floats x, y and fov, plus a uint tickCount of the same type as
	/// PlayerInputTO.tickNumber.
	/// </summary>
	public class PlayerInputCameraTO : IExtensible
	{
		public float x;
		public float y;
		public float fov;
		public uint tickCount;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A spell cast at int x and y, while the squad, command and camera inputs use float
	/// coordinates. spellConfigId starts null and spellLevel starts at 0.
	/// </summary>
	public class PlayerInputCastSpellTO : IExtensible
	{
		public int x;
		public int y;
		public string spellConfigId;
		public int spellLevel;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Unit command with a tag, which starts empty, and float x and y, which start at 0.
	/// </summary>
	public class PlayerInputCommandUnitTO : IExtensible
	{
		private IExtension extensionObject;
		public string tag = "";
		public float x = 0f;
		public float y = 0f;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Building placement at int x and y. buildingConfigId has no initializer and starts null.
	/// </summary>
	public class PlayerInputDeployBuildingTO : IExtensible
	{
		public int x;
		public int y;
		public string buildingConfigId;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Squad deployment at float x and y, with the squad chosen by squardId, which starts at 0.
	/// </summary>
	public class PlayerInputDeploySquadTO : IExtensible
	{
		public float x;
		public float y;
		private IExtension extensionObject;
		public int squardId = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One input event at tickNumber, with two int seeds and five payload references. Nothing in
	/// this class ties type to a payload, so a type of CastSpell with castSpell still null can be
	/// built. All payloads start null and type starts at 0, which is Unknown.
	/// </summary>
	public class PlayerInputTO : IExtensible
	{
		public Type type;
		public uint tickNumber;
		private IExtension extensionObject;
		public int seedAtTick = 0;
		public int seed2AtTick = 0;
		public PlayerInputDeploySquadTO deploySquad = null;
		public PlayerInputDeployBuildingTO deployBuilding = null;
		public PlayerInputCastSpellTO castSpell = null;
		public PlayerInputCameraTO camera = null;
		public PlayerInputCommandUnitTO commandUnit = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// The values run from 0 to 12. Ended = 4 has no payload field of its own, unlike
		/// DeploySquad, DeployBuilding, CastSpell, Camera and CommandUnit.
		/// </summary>
		public enum Type
		{
			Unknown = 0,
			DeploySquad = 1,
			DeployBuilding = 2,
			CastSpell = 3,
			Ended = 4,
			Camera = 5,
			CommandUnit = 6,
			Unused7 = 7,
			Unused8 = 8,
			Unused9 = 9,
			Unused10 = 10,
			Unused11 = 11,
			Unused12 = 12,
		}
	}

	/// <summary>
	/// One player row on a leaderboard. score has no initializer but still starts at 0, like score2
	/// and position. clide and playerName start empty, and alliance and player start null.
	/// </summary>
	public class PlayerLeaderBoardItemTO : IExtensible
	{
		public int score;
		private IExtension extensionObject;
		public string clide = "";
		public string playerName = "";
		public int position = 0;
		public AllianceTO alliance = null;
		public PlayerTO player = null;
		public int score2 = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// The top-level player aggregate. Every reference field starts null and every array starts
	/// empty, so a partly filled PlayerTO, for example one with only profile set, is a valid
	/// instance. A reader must null-check each sub-record before using it.
	/// </summary>
	public class PlayerTO : IExtensible
	{
		private IExtension extensionObject;
		public ProfileTO profile = null;
		public com.torvinex.wolf.config.VillageLayoutTO villageLayout = null;
		public ProfileExtraTO profileExtra = null;
		public AllianceTO alliance = null;
		public ContestHistoryTO[] contestHistory = new ContestHistoryTO[0];
		public TroopDonationTO[] donatedTroops = new TroopDonationTO[0];
		public AllianceMembershipRequestTO membershipRequest = null;
		public InventoryCollectionTO inventory = null;
		public CampaignInfoTO campaignInfo = null;
		public StatTO[] stats = new StatTO[0];
		public StatsByTimeTO[] statsByTime = new StatsByTimeTO[0];
		public DailyCampaignInfoTO dailyCampaignInfo = null;
		public QuestsTO quests = null;
		public FriendsCollectionTO friends = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Secondary profile data: timers, titan and troop levels, tutorial and battle stage counters,
	/// rooster values, disabled notifications, prompt times, client version strings and login
	/// reward state. Every long and every int field here starts at 0, and the reference fields
	/// start null.
	/// </summary>
	public class ProfileExtraTO : IExtensible
	{
		private IExtension extensionObject;
		public long stonesHarvestTime = 0L;
		public TitanLevelsTO titanLevels = null;
		public string[] switches = new string[0];
		public TimelineStatusTO[] timelineStatuses = new TimelineStatusTO[0];
		public BattleSetupTO previousBattleSetup = null;
		public string adviserTitanId = "";
		public int tutorialGroup = 0;
		public TroopLevelsTO troopLevels = null;
		public int freeBattleStoneTopups = 0;
		public int battleStage = 0;
		public int nameChangesAvailable = 0;
		public RoosterDataTO[] roosterData = new RoosterDataTO[0];
		public com.torvinex.wolf.config.NotificationPref[] disabledNotifications = new com.torvinex.wolf.config.NotificationPref[0];
		public int offenceReportCount = 0;
		public string country = "";
		/// <summary>
		/// Confirmed and dismissed times are separate fields, for this prompt and for the
		/// push-notification pair below, so both times of a pair can be nonzero at once.
		/// </summary>
		public long rateGameConfirmedTime = 0L;
		public long rateGameDismissedTime = 0L;
		public string rateGameClientVersion = "";
		public long pushNotificationConfirmedTime = 0L;
		public long pushNotificationDismissedTime = 0L;
		public int streakTotalHonor = 0;
		public string lastUsedClientVersion = "";
		public long lastClaimedLoginRewardTime = 0L;
		public int lastClaimedLoginRewardDay = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// The main profile record: identity, resources, alliance role, flag, league, timestamps,
	/// moderation flags, language, shard and logLevel. Every bool starts false, every int and long
	/// starts at 0 and every string starts empty. flag starts null.
	/// </summary>
	public class ProfileTO : IExtensible
	{
		private IExtension extensionObject;
		public string clide = "";
		public string name = "";
		public com.torvinex.wolf.config.ResourceTO[] resources = new com.torvinex.wolf.config.ResourceTO[0];
		public long lastPollTime = 0L;
		public string allianceRole = "";
		public int nameId = 0;
		public long previousOnlineTime = 0L;
		public com.torvinex.wolf.config.PersonalFlagTO flag = null;
		public int league = 0;
		public long registrationTimestamp = 0L;
		public int titanStars = 0;
		public bool debug = false;
		public long lastLoginTimestamp = 0L;
		public int version = 0;
		public bool muted = false;
		/// <summary>
		/// muted and muteEndTimestamp are separate fields, and nothing here keeps them consistent.
		/// </summary>
		public long muteEndTimestamp = 0L;
		public bool whiteListed = false;
		public string language = "";
		public bool banned = false;
		public string shard = "";
		public long lastTroopRequestTime = 0L;
		public LogLevel logLevel = LogLevel.Log_None;
		public bool guardian = false;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// PT progress for one player. The three int counters have no initializers and start at 0, and
	/// player starts null.
	/// </summary>
	public class PTProgressItemTO : IExtensible
	{
		public int fightsRemaining;
		public int points;
		public int secondsToAchieveScore;
		private IExtension extensionObject;
		public PlayerTO player = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps the PTProgressItemTO array that ContestTO.ptProgress exposes.
	/// </summary>
	public class PTProgressTO : IExtensible
	{
		private IExtension extensionObject;
		public PTProgressItemTO[] ptProgressItems = new PTProgressItemTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A quest id, which starts null, plus the StatTO values stored in initalStats.
	/// </summary>
	public class QuestStateTO : IExtensible
	{
		public string id;
		private IExtension extensionObject;
		public StatTO[] initalStats = new StatTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Joins completed quests with per-quest states. Both arrays start empty, and nothing here
	/// links entries between them.
	/// </summary>
	public class QuestsTO : IExtensible
	{
		private IExtension extensionObject;
		public CompletedQuestTO[] completed = new CompletedQuestTO[0];
		public QuestStateTO[] states = new QuestStateTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// One raidable building: buildingId starts at 0, the resource and stolen arrays start empty
	/// and type starts at Unknown.
	/// </summary>
	public class RaidableBuildingTO : IExtensible
	{
		private IExtension extensionObject;
		public int buildingId = 0;
		public com.torvinex.wolf.config.ResourceTO[] resource = new com.torvinex.wolf.config.ResourceTO[0];
		public com.torvinex.wolf.config.ResourceTO[] stolen = new com.torvinex.wolf.config.ResourceTO[0];
		public RaidableBuildingType type = RaidableBuildingType.Unknown;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		/// <summary>
		/// Unused1 has the value 3 and Unused2 has the value 4, so code must go by these numbers
		/// and not by the digits in the names.
		/// </summary>
		public enum RaidableBuildingType
		{
			Unknown = 0,
			Mine = 1,
			Storage = 2,
			Unused1 = 3,
			Unused2 = 4,
		}
	}
	
	/// <summary>
	/// Wraps the RaidableBuildingTO array.
	/// </summary>
	public class RaidableTO : IExtensible
	{
		private IExtension extensionObject;
		public RaidableBuildingTO[] buildings = new RaidableBuildingTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Wraps an array of config ResourceTO values, the same element type as ProfileTO.resources.
	/// </summary>
	public class ResourcesCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public com.torvinex.wolf.config.ResourceTO[] items = new com.torvinex.wolf.config.ResourceTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps RoosterDataTO entries, the same element type as ProfileExtraTO.roosterData.
	/// </summary>
	public class RoosterCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public RoosterDataTO[] roosters = new RoosterDataTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A rooster id, which starts null, and roosterValue, which starts at 0.
	/// </summary>
	public class RoosterDataTO : IExtensible
	{
		public string roosterId;
		private IExtension extensionObject;
		public int roosterValue = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps StatTO values, the same element type as PlayerTO.stats and QuestStateTO.initalStats.
	/// </summary>
	public class StatCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public StatTO[] stats = new StatTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps StatsByTimeTO values, the same element type as PlayerTO.statsByTime.
	/// </summary>
	public class StatsByTimeCollectionTO : IExtensible
	{
		private IExtension extensionObject;
		public StatsByTimeTO[] stats = new StatsByTimeTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
