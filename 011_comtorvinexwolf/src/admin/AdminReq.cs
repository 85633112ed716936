/*
 * Defines the admin request message carried as a Protocol Buffers payload by protobuf-net: a
 * caller sets the ticket, the required id and the type code, then assigns nested request objects
 * before serializing. Every property only reads or writes its private backing field, so the class
 * keeps no other state and runs no checks of its own. The serializer visits members by field
 * number, writing scalars that differ from their declared defaults and each nested request that is
 * not null. Field numbers the class does not declare are kept in the extension object, so they
 * survive a read followed by a rewrite of the same instance.
 */
using System;

namespace com.torvinex.wolf.admin
{
    using ProtoBuf;
    using System.ComponentModel;

    /// <summary>
    /// The contract name labels the message in generated schema text; the binary encoding carries
    /// only field numbers and values, never this name or any property name. Serializable also marks
    /// the type for the .NET runtime serializers, which work from the private fields rather than
    /// from the protobuf attributes.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "AdminReq")]
    [global::System.Serializable]
    public class AdminReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts out equal to the DefaultValue declared below, so an instance whose ticket was
        /// never assigned leaves field 1 off the wire, and a reader that finds no field 1 keeps
        /// this same starting value.
        /// </summary>
        private string _authenticationTicket = "";
        /// <summary>
        /// Field 1 is a string, written as UTF-8 bytes behind a length prefix. Its key is (1
        /// &lt;&lt; 3) | 2 = 10, a single byte, so a ticket up to 127 bytes long costs one key
        /// byte, one length byte, then the text itself.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "authenticationTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string authenticationTicket
        {
            get { return this._authenticationTicket; }
            // No trimming or checking happens here; whatever is assigned, null included, is
            // exactly what the serializer sees, and a null string is left out of the output.
            set { this._authenticationTicket = value; }
        }
        /// <summary>
        /// Has no initializer, so a new instance starts with id 0; unlike the members around it,
        /// that 0 is still sent because the member below is marked required.
        /// </summary>
        private int _id;
        /// <summary>
        /// IsRequired makes the serializer write field 2 on every call, even at 0, instead of
        /// comparing it with a default. TwosComplement sends the int as a plain varint behind the
        /// one-byte key (2 &lt;&lt; 3) | 0 = 16: id 300 is 0x12C and goes out as 0xAC 0x02, two
        /// bytes, while any negative id is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        /// <summary>
        /// Starts at UnknownAdminReqRepType, the same value named in DefaultValue, so the type code
        /// is only written once a caller sets some other member of the enum.
        /// </summary>
        private AdminReqRepType _type = AdminReqRepType.UnknownAdminReqRepType;
        /// <summary>
        /// Field 3 sends the enum's numeric value as a varint under the key (3 &lt;&lt; 3) | 0 =
        /// 24. The class does not check that type agrees with which nested request is set; the two
        /// are assigned and serialized independently of each other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AdminReqRepType.UnknownAdminReqRepType)]
        public AdminReqRepType type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        /// <summary>
        /// Every nested request starts as null and stays null until assigned. A null reference is
        /// skipped on write, so a serialized AdminReq carries only the payloads a caller filled in,
        /// and after reading, a non-null property is how a payload's presence shows.
        /// </summary>
        private ReqCreateFakePlayer _createFakePlayer = null;
        /// <summary>
        /// DataFormat.Default on a class-typed member writes it as an embedded message: key, length
        /// prefix, then the nested fields. The key for field 200 is (200 &lt;&lt; 3) | 2 = 1602,
        /// above 127 and below 16384, so it needs two varint bytes; an assigned but empty
        /// ReqCreateFakePlayer therefore still costs three bytes, two for the key and one zero
        /// length byte, and reads back as a non-null object.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(200, IsRequired = false, Name = "createFakePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqCreateFakePlayer))]
        public ReqCreateFakePlayer createFakePlayer
        {
            get { return this._createFakePlayer; }
            // The setter keeps the caller's object itself, so changes made to that object after
            // assignment and before serialization are what gets written.
            set { this._createFakePlayer = value; }
        }

        /// <summary>
        /// From here the nested requests use consecutive field numbers starting at 20010, each one
        /// higher than the last. A reader matches members by number alone, so declaration order
        /// does not matter, but a number in use must keep its type, because the receiving side
        /// decodes the bytes as whatever type it maps to that number.
        /// </summary>
        private ReqMatchingStats _matchingStats = null;
        /// <summary>
        /// Numbers this large cost three key bytes: (20010 &lt;&lt; 3) | 2 = 160082, which is above
        /// 16383, the largest two-byte varint, and below 2097152, where four bytes would begin. The
        /// same holds through field 20077, whose key is 160618.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20010, IsRequired = false, Name = "matchingStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqMatchingStats))]
        public ReqMatchingStats matchingStats
        {
            get { return this._matchingStats; }
            set { this._matchingStats = value; }
        }

        /// <summary>
        /// Nothing in the class stops several nested requests from being set at once; each non-null
        /// one is written under its own number, and all of them come back populated after reading.
        /// </summary>
        private ReqPublishDebugCMS _publishDebugCMS = null;
        [global::ProtoBuf.ProtoMemberAttribute(20011, IsRequired = false, Name = "publishDebugCMS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqPublishDebugCMS))]
        public ReqPublishDebugCMS publishDebugCMS
        {
            get { return this._publishDebugCMS; }
            set { this._publishDebugCMS = value; }
        }

        /// <summary>
        /// If the same number appears more than once in an incoming stream, the later embedded
        /// message is merged into the object already read for that field rather than replacing it,
        /// so repeated occurrences of field 20012 combine into one ReqLookupPlayers.
        /// </summary>
        private ReqLookupPlayers _lookupPlayers = null;
        [global::ProtoBuf.ProtoMemberAttribute(20012, IsRequired = false, Name = "lookupPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqLookupPlayers))]
        public ReqLookupPlayers lookupPlayers
        {
            get { return this._lookupPlayers; }
            set { this._lookupPlayers = value; }
        }

        private ReqCreateBackup _createBackup = null;
        [global::ProtoBuf.ProtoMemberAttribute(20013, IsRequired = false, Name = "createBackup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqCreateBackup))]
        public ReqCreateBackup createBackup
        {
            get { return this._createBackup; }
            set { this._createBackup = value; }
        }

        private ReqRestoreBackup _restoreBackup = null;
        [global::ProtoBuf.ProtoMemberAttribute(20014, IsRequired = false, Name = "restoreBackup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqRestoreBackup))]
        public ReqRestoreBackup restoreBackup
        {
            get { return this._restoreBackup; }
            set { this._restoreBackup = value; }
        }

        private ReqFindBackups _findBackups = null;
        [global::ProtoBuf.ProtoMemberAttribute(20015, IsRequired = false, Name = "findBackups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqFindBackups))]
        public ReqFindBackups findBackups
        {
            get { return this._findBackups; }
            set { this._findBackups = value; }
        }

        private ReqGetPlayerDetail _getPlayerDetail = null;
        /// <summary>
        /// Renaming the C# property leaves the binary format unchanged, since only the number 20016
        /// goes on the wire; the Name string is what schema text shows and is set separately from
        /// the identifier.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20016, IsRequired = false, Name = "getPlayerDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetPlayerDetail))]
        public ReqGetPlayerDetail getPlayerDetail
        {
            get { return this._getPlayerDetail; }
            set { this._getPlayerDetail = value; }
        }

        private ReqGetJobs _getJobs = null;
        /// <summary>
        /// default(ReqGetJobs) is null for this reference type, so the DefaultValue attribute
        /// restates the null initializer rather than naming a different starting value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20017, IsRequired = false, Name = "getJobs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetJobs))]
        public ReqGetJobs getJobs
        {
            get { return this._getJobs; }
            set { this._getJobs = value; }
        }

        private ReqStartJob _startJob = null;
        [global::ProtoBuf.ProtoMemberAttribute(20018, IsRequired = false, Name = "startJob", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqStartJob))]
        public ReqStartJob startJob
        {
            get { return this._startJob; }
            set { this._startJob = value; }
        }

        private ReqGetErrorReport _getErrorReport = null;
        [global::ProtoBuf.ProtoMemberAttribute(20019, IsRequired = false, Name = "getErrorReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetErrorReport))]
        public ReqGetErrorReport getErrorReport
        {
            get { return this._getErrorReport; }
            set { this._getErrorReport = value; }
        }

        private ReqGetBattleInfo _getBattleInfo = null;
        [global::ProtoBuf.ProtoMemberAttribute(20020, IsRequired = false, Name = "getBattleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetBattleInfo))]
        public ReqGetBattleInfo getBattleInfo
        {
            get { return this._getBattleInfo; }
            set { this._getBattleInfo = value; }
        }

        private ReqGetCMSVersion _getCMSVersion = null;
        [global::ProtoBuf.ProtoMemberAttribute(20021, IsRequired = false, Name = "getCMSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetCMSVersion))]
        public ReqGetCMSVersion getCMSVersion
        {
            // The getter hands back the stored reference, so a caller can assign an empty
            // ReqGetCMSVersion first and fill it in through this property afterwards.
            get { return this._getCMSVersion; }
            set { this._getCMSVersion = value; }
        }

        private ReqSimulateAttack _simulateAttack = null;
        [global::ProtoBuf.ProtoMemberAttribute(20022, IsRequired = false, Name = "simulateAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSimulateAttack))]
        public ReqSimulateAttack simulateAttack
        {
            get { return this._simulateAttack; }
            set { this._simulateAttack = value; }
        }

        private ReqScheduleDebugAttack _scheduleDebugAttack = null;
        [global::ProtoBuf.ProtoMemberAttribute(20023, IsRequired = false, Name = "scheduleDebugAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqScheduleDebugAttack))]
        public ReqScheduleDebugAttack scheduleDebugAttack
        {
            get { return this._scheduleDebugAttack; }
            set { this._scheduleDebugAttack = value; }
        }

        private ReqGiveReward _giveReward = null;
        [global::ProtoBuf.ProtoMemberAttribute(20024, IsRequired = false, Name = "giveReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGiveReward))]
        public ReqGiveReward giveReward
        {
            get { return this._giveReward; }
            set { this._giveReward = value; }
        }

        private ReqGetVersions _getVersions = null;
        [global::ProtoBuf.ProtoMemberAttribute(20025, IsRequired = false, Name = "getVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetVersions))]
        public ReqGetVersions getVersions
        {
            get { return this._getVersions; }
            set { this._getVersions = value; }
        }

        private ReqSetVersions _setVersions = null;
        [global::ProtoBuf.ProtoMemberAttribute(20026, IsRequired = false, Name = "setVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSetVersions))]
        public ReqSetVersions setVersions
        {
            get { return this._setVersions; }
            set { this._setVersions = value; }
        }

        private ReqGetAllianceDetail _getAllianceDetail = null;
        [global::ProtoBuf.ProtoMemberAttribute(20027, IsRequired = false, Name = "getAllianceDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetAllianceDetail))]
        public ReqGetAllianceDetail getAllianceDetail
        {
            get { return this._getAllianceDetail; }
            set { this._getAllianceDetail = value; }
        }

        private ReqAddPerks _addPerks = null;
        [global::ProtoBuf.ProtoMemberAttribute(20028, IsRequired = false, Name = "addPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqAddPerks))]
        public ReqAddPerks addPerks
        {
            get { return this._addPerks; }
            set { this._addPerks = value; }
        }

        private ReqRemovePerk _removePerk = null;
        [global::ProtoBuf.ProtoMemberAttribute(20029, IsRequired = false, Name = "removePerk", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqRemovePerk))]
        public ReqRemovePerk removePerk
        {
            get { return this._removePerk; }
            set { this._removePerk = value; }
        }

        private ReqGetAllPerks _getAllPerks = null;
        [global::ProtoBuf.ProtoMemberAttribute(20030, IsRequired = false, Name = "getAllPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetAllPerks))]
        public ReqGetAllPerks getAllPerks
        {
            get { return this._getAllPerks; }
            set { this._getAllPerks = value; }
        }

        private ReqShiftContestStage _shiftContestStage = null;
        [global::ProtoBuf.ProtoMemberAttribute(20031, IsRequired = false, Name = "shiftContestStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqShiftContestStage))]
        public ReqShiftContestStage shiftContestStage
        {
            get { return this._shiftContestStage; }
            set { this._shiftContestStage = value; }
        }

        private ReqAdjustServerTime _adjustServerTime = null;
        [global::ProtoBuf.ProtoMemberAttribute(20032, IsRequired = false, Name = "adjustServerTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqAdjustServerTime))]
        public ReqAdjustServerTime adjustServerTime
        {
            get { return this._adjustServerTime; }
            set { this._adjustServerTime = value; }
        }

        private ReqSaveTestBattle _saveTestBattle = null;
        [global::ProtoBuf.ProtoMemberAttribute(20033, IsRequired = false, Name = "saveTestBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSaveTestBattle))]
        public ReqSaveTestBattle saveTestBattle
        {
            get { return this._saveTestBattle; }
            set { this._saveTestBattle = value; }
        }

        private ReqLoadTestBattle _loadTestBattle = null;
        [global::ProtoBuf.ProtoMemberAttribute(20034, IsRequired = false, Name = "loadTestBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqLoadTestBattle))]
        public ReqLoadTestBattle loadTestBattle
        {
            get { return this._loadTestBattle; }
            set { this._loadTestBattle = value; }
        }

        private ReqSendMessage _sendMessage = null;
        [global::ProtoBuf.ProtoMemberAttribute(20035, IsRequired = false, Name = "sendMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSendMessage))]
        public ReqSendMessage sendMessage
        {
            get { return this._sendMessage; }
            set { this._sendMessage = value; }
        }

        private ReqSetMaintenance _setMaintenance = null;
        [global::ProtoBuf.ProtoMemberAttribute(20036, IsRequired = false, Name = "setMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSetMaintenance))]
        public ReqSetMaintenance setMaintenance
        {
            get { return this._setMaintenance; }
            set { this._setMaintenance = value; }
        }

        private ReqGetMaintenance _getMaintenance = null;
        [global::ProtoBuf.ProtoMemberAttribute(20037, IsRequired = false, Name = "getMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetMaintenance))]
        public ReqGetMaintenance getMaintenance
        {
            get { return this._getMaintenance; }
            set { this._getMaintenance = value; }
        }

        private ReqCancelWaiting _cancelWaiting = null;
        [global::ProtoBuf.ProtoMemberAttribute(20038, IsRequired = false, Name = "cancelWaiting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqCancelWaiting))]
        public ReqCancelWaiting cancelWaiting
        {
            get { return this._cancelWaiting; }
            set { this._cancelWaiting = value; }
        }

        private ReqGetContest _getContest = null;
        [global::ProtoBuf.ProtoMemberAttribute(20039, IsRequired = false, Name = "getContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetContest))]
        public ReqGetContest getContest
        {
            get { return this._getContest; }
            set { this._getContest = value; }
        }

        private ReqGetRecentContests _getRecentContest = null;
        [global::ProtoBuf.ProtoMemberAttribute(20040, IsRequired = false, Name = "getRecentContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetRecentContests))]
        public ReqGetRecentContests getRecentContest
        {
            get { return this._getRecentContest; }
            set { this._getRecentContest = value; }
        }

        private ReqAbortContest _abortContest = null;
        [global::ProtoBuf.ProtoMemberAttribute(20041, IsRequired = false, Name = "abortContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqAbortContest))]
        public ReqAbortContest abortContest
        {
            get { return this._abortContest; }
            set { this._abortContest = value; }
        }

        private ReqRenamePlayer _renamePlayer = null;
        /// <summary>
        /// Fields are read and written without any locking, so one instance filled in by several
        /// threads at once needs its callers to coordinate access.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20042, IsRequired = false, Name = "renamePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqRenamePlayer))]
        public ReqRenamePlayer renamePlayer
        {
            get { return this._renamePlayer; }
            set { this._renamePlayer = value; }
        }

        private ReqRenameAlliance _renameAlliance = null;
        [global::ProtoBuf.ProtoMemberAttribute(20043, IsRequired = false, Name = "renameAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqRenameAlliance))]
        public ReqRenameAlliance renameAlliance
        {
            get { return this._renameAlliance; }
            set { this._renameAlliance = value; }
        }

        private ReqNudgeContest _nudgeContest = null;
        [global::ProtoBuf.ProtoMemberAttribute(20044, IsRequired = false, Name = "nudgeContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqNudgeContest))]
        public ReqNudgeContest nudgeContest
        {
            get { return this._nudgeContest; }
            set { this._nudgeContest = value; }
        }

        private ReqEditPlayerInfo _editPlayerInfo = null;
        [global::ProtoBuf.ProtoMemberAttribute(20045, IsRequired = false, Name = "editPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqEditPlayerInfo))]
        public ReqEditPlayerInfo editPlayerInfo
        {
            get { return this._editPlayerInfo; }
            set { this._editPlayerInfo = value; }
        }

        private ReqFindMatchingQueues _findMatchingQueues = null;
        [global::ProtoBuf.ProtoMemberAttribute(20046, IsRequired = false, Name = "findMatchingQueues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqFindMatchingQueues))]
        public ReqFindMatchingQueues findMatchingQueues
        {
            get { return this._findMatchingQueues; }
            set { this._findMatchingQueues = value; }
        }

        private ReqChangeTitan _changeTitan = null;
        [global::ProtoBuf.ProtoMemberAttribute(20047, IsRequired = false, Name = "changeTitan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqChangeTitan))]
        public ReqChangeTitan changeTitan
        {
            get { return this._changeTitan; }
            set { this._changeTitan = value; }
        }

        private ReqChangeStat _changeStat = null;
        [global::ProtoBuf.ProtoMemberAttribute(20048, IsRequired = false, Name = "changeStat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqChangeStat))]
        public ReqChangeStat changeStat
        {
            get { return this._changeStat; }
            set { this._changeStat = value; }
        }

        private ReqDebugConsumePurchase _debugConsumePurchase = null;
        [global::ProtoBuf.ProtoMemberAttribute(20049, IsRequired = false, Name = "debugConsumePurchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqDebugConsumePurchase))]
        public ReqDebugConsumePurchase debugConsumePurchase
        {
            get { return this._debugConsumePurchase; }
            set { this._debugConsumePurchase = value; }
        }

        private ReqSetLeague _setLeague = null;
        [global::ProtoBuf.ProtoMemberAttribute(20050, IsRequired = false, Name = "setLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSetLeague))]
        public ReqSetLeague setLeague
        {
            get { return this._setLeague; }
            set { this._setLeague = value; }
        }

        private ReqClaimReward _claimReward = null;
        /// <summary>
        /// Reading into an instance that already holds payloads keeps the ones the stream does not
        /// mention and merges incoming ones into those already present; reading into a new instance
        /// starts from all nulls.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20051, IsRequired = false, Name = "claimReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqClaimReward))]
        public ReqClaimReward claimReward
        {
            get { return this._claimReward; }
            set { this._claimReward = value; }
        }

        private ReqDeleteReward _deleteReward = null;
        [global::ProtoBuf.ProtoMemberAttribute(20052, IsRequired = false, Name = "deleteReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqDeleteReward))]
        public ReqDeleteReward deleteReward
        {
            get { return this._deleteReward; }
            set { this._deleteReward = value; }
        }

        private ReqAbortJob _abortJob = null;
        [global::ProtoBuf.ProtoMemberAttribute(20053, IsRequired = false, Name = "abortJob", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqAbortJob))]
        public ReqAbortJob abortJob
        {
            get { return this._abortJob; }
            set { this._abortJob = value; }
        }

        private ReqGetPaymentHistory _getPaymentHistory = null;
        [global::ProtoBuf.ProtoMemberAttribute(20054, IsRequired = false, Name = "getPaymentHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetPaymentHistory))]
        public ReqGetPaymentHistory getPaymentHistory
        {
            get { return this._getPaymentHistory; }
            set { this._getPaymentHistory = value; }
        }

        private ReqAdminStartKingdomLeague _startKingdomLeague = null;
        /// <summary>
        /// protobuf-net writes members in ascending field-number order, so this payload lands after
        /// 20054 and before 20056 in the output regardless of where it is declared; readers accept
        /// fields in any order.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20055, IsRequired = false, Name = "startKingdomLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqAdminStartKingdomLeague))]
        public ReqAdminStartKingdomLeague startKingdomLeague
        {
            get { return this._startKingdomLeague; }
            set { this._startKingdomLeague = value; }
        }

        private ReqGetAudits _getAudits = null;
        [global::ProtoBuf.ProtoMemberAttribute(20056, IsRequired = false, Name = "getAudits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetAudits))]
        public ReqGetAudits getAudits
        {
            get { return this._getAudits; }
            set { this._getAudits = value; }
        }

        private ReqStashReward _stashReward = null;
        [global::ProtoBuf.ProtoMemberAttribute(20057, IsRequired = false, Name = "stashReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqStashReward))]
        public ReqStashReward stashReward
        {
            get { return this._stashReward; }
            set { this._stashReward = value; }
        }

        private ReqCompleteProject _completeProject = null;
        [global::ProtoBuf.ProtoMemberAttribute(20058, IsRequired = false, Name = "completeProject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqCompleteProject))]
        public ReqCompleteProject completeProject
        {
            get { return this._completeProject; }
            set { this._completeProject = value; }
        }

        private ReqGetOffenceReport _getOffenceReport = null;
        [global::ProtoBuf.ProtoMemberAttribute(20059, IsRequired = false, Name = "getOffenceReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqGetOffenceReport))]
        public ReqGetOffenceReport getOffenceReport
        {
            get { return this._getOffenceReport; }
            set { this._getOffenceReport = value; }
        }

        private ReqDeleteReports _deleteReports = null;
        [global::ProtoBuf.ProtoMemberAttribute(20060, IsRequired = false, Name = "deleteReports", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqDeleteReports))]
        public ReqDeleteReports deleteReports
        {
            get { return this._deleteReports; }
            set { this._deleteReports = value; }
        }

        private ReqEditAllianceInfo _editAllianceInfo = null;
        [global::ProtoBuf.ProtoMemberAttribute(20061, IsRequired = false, Name = "editAllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqEditAllianceInfo))]
        public ReqEditAllianceInfo editAllianceInfo
        {
            get { return this._editAllianceInfo; }
            set { this._editAllianceInfo = value; }
        }

        private ReqSetTimelineStepExpiry _setTimelineStepExpiry = null;
        [global::ProtoBuf.ProtoMemberAttribute(20062, IsRequired = false, Name = "setTimelineStepExpiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSetTimelineStepExpiry))]
        public ReqSetTimelineStepExpiry setTimelineStepExpiry
        {
            get { return this._setTimelineStepExpiry; }
            set { this._setTimelineStepExpiry = value; }
        }

        private ReqAdminChangeRole _adminChangeRole = null;
        /// <summary>
        /// Each nested property is separate storage; setting adminChangeRole does not clear any
        /// other payload or the type code, so a reused instance still carries every request
        /// assigned to it earlier.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20063, IsRequired = false, Name = "adminChangeRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqAdminChangeRole))]
        public ReqAdminChangeRole adminChangeRole
        {
            get { return this._adminChangeRole; }
            set { this._adminChangeRole = value; }
        }

        private ReqPeekMatchingQueue _peekMatchingQueue = null;
        [global::ProtoBuf.ProtoMemberAttribute(20064, IsRequired = false, Name = "peekMatchingQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqPeekMatchingQueue))]
        public ReqPeekMatchingQueue peekMatchingQueue
        {
            get { return this._peekMatchingQueue; }
            set { this._peekMatchingQueue = value; }
        }

        private ReqReconfigureMatchingQueues _reconfigureMatchingQueues = null;
        [global::ProtoBuf.ProtoMemberAttribute(20065, IsRequired = false, Name = "reconfigureMatchingQueues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqReconfigureMatchingQueues))]
        public ReqReconfigureMatchingQueues reconfigureMatchingQueues
        {
            get { return this._reconfigureMatchingQueues; }
            set { this._reconfigureMatchingQueues = value; }
        }

        private ReqSplitMatchingQueue _splitMatchingQueue = null;
        [global::ProtoBuf.ProtoMemberAttribute(20066, IsRequired = false, Name = "splitMatchingQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSplitMatchingQueue))]
        public ReqSplitMatchingQueue splitMatchingQueue
        {
            get { return this._splitMatchingQueue; }
            set { this._splitMatchingQueue = value; }
        }

        private ReqReindexPlayer _reindexPlayer = null;
        [global::ProtoBuf.ProtoMemberAttribute(20067, IsRequired = false, Name = "reindexPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqReindexPlayer))]
        public ReqReindexPlayer reindexPlayer
        {
            get { return this._reindexPlayer; }
            set { this._reindexPlayer = value; }
        }

        private ReqResetPlayerSkill _resetPlayerSkill = null;
        /// <summary>
        /// Clearing a payload means assigning null; the serializer then omits field 20068 entirely,
        /// and a reader built from this class sees null again.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20068, IsRequired = false, Name = "resetPlayerSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqResetPlayerSkill))]
        public ReqResetPlayerSkill resetPlayerSkill
        {
            get { return this._resetPlayerSkill; }
            set { this._resetPlayerSkill = value; }
        }

        private ReqMergeMatchingQueueUp _mergeMatchingQueueUp = null;
        [global::ProtoBuf.ProtoMemberAttribute(20069, IsRequired = false, Name = "mergeMatchingQueueUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqMergeMatchingQueueUp))]
        public ReqMergeMatchingQueueUp mergeMatchingQueueUp
        {
            get { return this._mergeMatchingQueueUp; }
            set { this._mergeMatchingQueueUp = value; }
        }

        private ReqCreatePromoCode _createPromoCode = null;
        /// <summary>
        /// Size worked through: field 20070 takes three key bytes, and a nested body of 200 bytes
        /// needs a two-byte length prefix because 200 exceeds 127, so this payload costs 3 + 2 +
        /// 200 = 205 bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20070, IsRequired = false, Name = "createPromoCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqCreatePromoCode))]
        public ReqCreatePromoCode createPromoCode
        {
            get { return this._createPromoCode; }
            set { this._createPromoCode = value; }
        }

        private ReqVerifyAlliance _verifyAlliance = null;
        [global::ProtoBuf.ProtoMemberAttribute(20071, IsRequired = false, Name = "verifyAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqVerifyAlliance))]
        public ReqVerifyAlliance verifyAlliance
        {
            get { return this._verifyAlliance; }
            set { this._verifyAlliance = value; }
        }

        private ReqSearchPromoCode _searchPromoCode = null;
        [global::ProtoBuf.ProtoMemberAttribute(20072, IsRequired = false, Name = "searchPromoCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqSearchPromoCode))]
        public ReqSearchPromoCode searchPromoCode
        {
            get { return this._searchPromoCode; }
            set { this._searchPromoCode = value; }
        }

        private ReqListPromoCodeFiles _listPromoCodeFiles = null;
        [global::ProtoBuf.ProtoMemberAttribute(20073, IsRequired = false, Name = "listPromoCodeFiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqListPromoCodeFiles))]
        public ReqListPromoCodeFiles listPromoCodeFiles
        {
            get { return this._listPromoCodeFiles; }
            set { this._listPromoCodeFiles = value; }
        }

        private ReqListPromoCodes _listPromoCodes = null;
        [global::ProtoBuf.ProtoMemberAttribute(20074, IsRequired = false, Name = "listPromoCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqListPromoCodes))]
        public ReqListPromoCodes listPromoCodes
        {
            get { return this._listPromoCodes; }
            set { this._listPromoCodes = value; }
        }

        private ReqExpirePromoCodes _expirePromoCodes = null;
        [global::ProtoBuf.ProtoMemberAttribute(20075, IsRequired = false, Name = "expirePromoCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqExpirePromoCodes))]
        public ReqExpirePromoCodes expirePromoCodes
        {
            get { return this._expirePromoCodes; }
            set { this._expirePromoCodes = value; }
        }

        private ReqShareMessage _shareMessage = null;
        [global::ProtoBuf.ProtoMemberAttribute(20076, IsRequired = false, Name = "shareMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqShareMessage))]
        public ReqShareMessage shareMessage
        {
            get { return this._shareMessage; }
            set { this._shareMessage = value; }
        }

        /// <summary>
        /// The highest number declared is 20077. Each number must be unique within the contract,
        /// since protobuf-net rejects duplicate field numbers when it builds the model, and numbers
        /// 19000 through 19999 are reserved by the protobuf format, so an added request needs an
        /// unused number outside that band.
        /// </summary>
        private ReqDeleteAlliance _deleteAlliance = null;
        [global::ProtoBuf.ProtoMemberAttribute(20077, IsRequired = false, Name = "deleteAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ReqDeleteAlliance))]
        public ReqDeleteAlliance deleteAlliance
        {
            get { return this._deleteAlliance; }
            set { this._deleteAlliance = value; }
        }

        /// <summary>
        /// Stays null until the serializer meets a field number it cannot map to a member, then
        /// holds those raw bytes so that serializing the same instance again writes them back
        /// unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject returns the stored extension,
        /// creates one in the field when createIfMissing is true and none exists yet, and otherwise
        /// leaves the field as it is; passing the field by ref is what lets a newly created
        /// extension persist on this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
