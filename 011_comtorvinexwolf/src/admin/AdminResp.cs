/*
 * Defines the response message that an admin operation returns, mapped to the Protocol Buffers
 * wire format through protobuf-net attributes. Three header fields (tags 1 to 3) are always
 * written and carry an identifier, the operation kind and its outcome. Two optional fields carry
 * an error code and an error text. Every remaining property is one optional nested message under
 * its own tag, either 200 or 20010 through 20077, and a null property is left off the wire, so a
 * reply carries only the payloads that were set. Fields whose tag this class does not declare are
 * kept in an extension object, so they survive a read followed by a rewrite.
 */
namespace com.torvinex.wolf.admin
{
  /// <summary>
  /// On the wire, members are matched only by their tag numbers. Renaming a C# property is
  /// therefore invisible to peers, but changing a tag breaks every peer already built against the
  /// old number. Serializable also lets .NET runtime serializers copy the object through its
  /// private fields, including extensionObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AdminResp")]
  public class AdminResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this public parameterless constructor before it fills
    /// members from the stream. The field initializers below (0, an empty errorMessage, null
    /// payloads) are therefore exactly what remains for any tag missing from the input.
    /// </summary>
    public AdminResp() {}
    
    /// <summary>
    /// Starts at 0 and nothing in this class assigns it, so a sender that never sets it still
    /// writes 0.
    /// </summary>
    private int _id;
    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it holds 0, so tag 1 is
    /// always present. TwosComplement is the plain int32 varint. The key byte is (1 &lt;&lt; 3) | 0
    /// = 8, and the value 5 then takes one byte. A negative value is sign-extended to 64 bits and
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// An enum field defaults to the value 0, whether or not the enum names a member with that
    /// value.
    /// </summary>
    private AdminReqRepType _type;
    /// <summary>
    /// Tag 2 uses key byte (2 &lt;&lt; 3) | 0 = 16, and the enum travels as its underlying integer
    /// varint. Nothing in this class ties the filled payload property to this value: each payload
    /// property is independent, and every non-null one is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AdminReqRepType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Holds the outcome reported to the caller; like the other enum field, it is 0 until assigned.
    /// </summary>
    private AdminRespStatus _status;
    /// <summary>
    /// Tag 3 uses key byte 24. Because the field is required, an outcome with the value 0 is still
    /// sent rather than being left for the reader to assume.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AdminRespStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// The initializer default(int) equals the DefaultValue(0) below, so the in-memory value when
    /// unset and the value implied by an omitted tag are the same.
    /// </summary>
    private int _errorCode = default(int);
    /// <summary>
    /// protobuf-net skips a member whose value equals its DefaultValue. A code of 0 therefore never
    /// reaches the wire, and a reader cannot tell an explicit 0 from an absent field. A code of -1
    /// costs key byte 32 plus ten varint bytes. If tag 4 appears twice in one input, the later
    /// value wins.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int errorCode
    {
      get { return _errorCode; }
      set { _errorCode = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null, so code reading a reply without tag 5 gets ""
    /// and can call string members without a null check.
    /// </summary>
    private string _errorMessage = "";
    /// <summary>
    /// Strings go out length-prefixed in UTF-8 under key 42, which is (5 &lt;&lt; 3) | 2. An empty
    /// string equals the DefaultValue and is skipped. For example, "denied" costs 1 key byte, 1
    /// length byte and 6 data bytes, 8 bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errorMessage
    {
      get { return _errorMessage; }
      // Stores whatever it is given, including null, without checks. A null is not written, so
      // after a round trip the reader sees the initializer's "" instead.
      set { _errorMessage = value; }
    }
    
    /// <summary>
    /// Each payload field starts null, meaning "not present". Its type must be a reference type,
    /// since the plain name accepts a null initializer.
    /// </summary>
    private RespCreateFakePlayer _createFakePlayer = null;
    /// <summary>
    /// An embedded message uses wire type 2, so the key is 200 * 8 + 2 = 1602. That needs two
    /// varint bytes, since 1602 is at least 128 and below 16384, and it is followed by a length
    /// varint and the nested bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"createFakePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespCreateFakePlayer createFakePlayer
    {
      // Returns the stored instance itself, not a copy, so a caller that edits the result edits
      // this response.
      get { return _createFakePlayer; }
      // Replaces any earlier payload. The object is held by reference, so changes made to it after
      // assignment but before serialization still appear in the output.
      set { _createFakePlayer = value; }
    }
    private RespMatchingStats _matchingStats = null;
    /// <summary>
    /// From this tag on, keys need three bytes: 20010 * 8 + 2 = 160082, which lies between 16384
    /// and 2097152. Any field number from 2048 up to 262143 takes three key bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20010, IsRequired = false, Name=@"matchingStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespMatchingStats matchingStats
    {
      get { return _matchingStats; }
      set { _matchingStats = value; }
    }
    private RespPublishDebugCMS _publishDebugCMS = null;
    /// <summary>
    /// Tags run consecutively from 20010, one per payload. Giving an existing number to a different
    /// message type would make older peers decode those bytes as the wrong shape.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20011, IsRequired = false, Name=@"publishDebugCMS", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespPublishDebugCMS publishDebugCMS
    {
      get { return _publishDebugCMS; }
      set { _publishDebugCMS = value; }
    }
    private RespLookupPlayers _lookupPlayers = null;
    [global::ProtoBuf.ProtoMember(20012, IsRequired = false, Name=@"lookupPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespLookupPlayers lookupPlayers
    {
      get { return _lookupPlayers; }
      set { _lookupPlayers = value; }
    }
    private RespCreateBackup _createBackup = null;
    [global::ProtoBuf.ProtoMember(20013, IsRequired = false, Name=@"createBackup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespCreateBackup createBackup
    {
      get { return _createBackup; }
      set { _createBackup = value; }
    }
    private RespRestoreBackup _restoreBackup = null;
    /// <summary>
    /// A payload that is set but has no fields still goes out as its key plus a zero length byte, 4
    /// bytes here. A reader therefore gets a non-null object, which differs from leaving the
    /// property null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20014, IsRequired = false, Name=@"restoreBackup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespRestoreBackup restoreBackup
    {
      get { return _restoreBackup; }
      set { _restoreBackup = value; }
    }
    private RespFindBackups _findBackups = null;
    /// <summary>
    /// When a tag for a nested message appears more than once in one input, the Protocol Buffers
    /// rules merge the later occurrence into the object already read rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20015, IsRequired = false, Name=@"findBackups", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespFindBackups findBackups
    {
      get { return _findBackups; }
      set { _findBackups = value; }
    }
    private RespGetPlayerDetail _getPlayerDetail = null;
    [global::ProtoBuf.ProtoMember(20016, IsRequired = false, Name=@"getPlayerDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetPlayerDetail getPlayerDetail
    {
      get { return _getPlayerDetail; }
      set { _getPlayerDetail = value; }
    }
    private RespGetJobs _getJobs = null;
    [global::ProtoBuf.ProtoMember(20017, IsRequired = false, Name=@"getJobs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetJobs getJobs
    {
      get { return _getJobs; }
      set { _getJobs = value; }
    }
    private RespStartJob _startJob = null;
    /// <summary>
    /// The assigned object is written as it stands at serialization time. Only null suppresses it,
    /// so an empty instance is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20018, IsRequired = false, Name=@"startJob", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespStartJob startJob
    {
      get { return _startJob; }
      set { _startJob = value; }
    }
    private RespGetErrorReport _getErrorReport = null;
    [global::ProtoBuf.ProtoMember(20019, IsRequired = false, Name=@"getErrorReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetErrorReport getErrorReport
    {
      get { return _getErrorReport; }
      set { _getErrorReport = value; }
    }
    private RespGetBattleInfo _getBattleInfo = null;
    [global::ProtoBuf.ProtoMember(20020, IsRequired = false, Name=@"getBattleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetBattleInfo getBattleInfo
    {
      get { return _getBattleInfo; }
      set { _getBattleInfo = value; }
    }
    private RespGetCMSVersion _getCMSVersion = null;
    [global::ProtoBuf.ProtoMember(20021, IsRequired = false, Name=@"getCMSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetCMSVersion getCMSVersion
    {
      get { return _getCMSVersion; }
      set { _getCMSVersion = value; }
    }
    private RespSimulateAttack _simulateAttack = null;
    [global::ProtoBuf.ProtoMember(20022, IsRequired = false, Name=@"simulateAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSimulateAttack simulateAttack
    {
      get { return _simulateAttack; }
      set { _simulateAttack = value; }
    }
    private RespScheduleDebugAttack _scheduleDebugAttack = null;
    [global::ProtoBuf.ProtoMember(20023, IsRequired = false, Name=@"scheduleDebugAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespScheduleDebugAttack scheduleDebugAttack
    {
      get { return _scheduleDebugAttack; }
      set { _scheduleDebugAttack = value; }
    }
    private RespGiveReward _giveReward = null;
    /// <summary>
    /// For example, a 300-byte nested message under this tag costs 3 key bytes, 2 length bytes (300
    /// needs two varint bytes) and the 300 data bytes, 305 in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20024, IsRequired = false, Name=@"giveReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGiveReward giveReward
    {
      get { return _giveReward; }
      set { _giveReward = value; }
    }
    private RespGetVersions _getVersions = null;
    [global::ProtoBuf.ProtoMember(20025, IsRequired = false, Name=@"getVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetVersions getVersions
    {
      get { return _getVersions; }
      set { _getVersions = value; }
    }
    private RespSetVersions _setVersions = null;
    [global::ProtoBuf.ProtoMember(20026, IsRequired = false, Name=@"setVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSetVersions setVersions
    {
      get { return _setVersions; }
      set { _setVersions = value; }
    }
    private RespGetAllianceDetail _getAllianceDetail = null;
    [global::ProtoBuf.ProtoMember(20027, IsRequired = false, Name=@"getAllianceDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetAllianceDetail getAllianceDetail
    {
      get { return _getAllianceDetail; }
      set { _getAllianceDetail = value; }
    }
    private RespAddPerks _addPerks = null;
    [global::ProtoBuf.ProtoMember(20028, IsRequired = false, Name=@"addPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAddPerks addPerks
    {
      get { return _addPerks; }
      set { _addPerks = value; }
    }
    private RespRemovePerk _removePerk = null;
    [global::ProtoBuf.ProtoMember(20029, IsRequired = false, Name=@"removePerk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespRemovePerk removePerk
    {
      get { return _removePerk; }
      set { _removePerk = value; }
    }
    private RespGetAllPerks _getAllPerks = null;
    [global::ProtoBuf.ProtoMember(20030, IsRequired = false, Name=@"getAllPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetAllPerks getAllPerks
    {
      get { return _getAllPerks; }
      set { _getAllPerks = value; }
    }
    private RespShiftContestStage _shiftContestStage = null;
    [global::ProtoBuf.ProtoMember(20031, IsRequired = false, Name=@"shiftContestStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespShiftContestStage shiftContestStage
    {
      get { return _shiftContestStage; }
      set { _shiftContestStage = value; }
    }
    private RespAdjustServerTime _adjustServerTime = null;
    /// <summary>
    /// Like every payload, this one is optional. A reader built against a version of this class
    /// without tag 20032 keeps the bytes in the extension object instead of failing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20032, IsRequired = false, Name=@"adjustServerTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAdjustServerTime adjustServerTime
    {
      get { return _adjustServerTime; }
      set { _adjustServerTime = value; }
    }
    private RespSaveTestBattle _saveTestBattle = null;
    [global::ProtoBuf.ProtoMember(20033, IsRequired = false, Name=@"saveTestBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSaveTestBattle saveTestBattle
    {
      get { return _saveTestBattle; }
      set { _saveTestBattle = value; }
    }
    private RespLoadTestBattle _loadTestBattle = null;
    [global::ProtoBuf.ProtoMember(20034, IsRequired = false, Name=@"loadTestBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespLoadTestBattle loadTestBattle
    {
      get { return _loadTestBattle; }
      set { _loadTestBattle = value; }
    }
    private RespSendMessage _sendMessage = null;
    [global::ProtoBuf.ProtoMember(20035, IsRequired = false, Name=@"sendMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSendMessage sendMessage
    {
      get { return _sendMessage; }
      set { _sendMessage = value; }
    }
    private RespSetMaintenance _setMaintenance = null;
    [global::ProtoBuf.ProtoMember(20036, IsRequired = false, Name=@"setMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSetMaintenance setMaintenance
    {
      get { return _setMaintenance; }
      set { _setMaintenance = value; }
    }
    private RespGetMaintenance _getMaintenance = null;
    [global::ProtoBuf.ProtoMember(20037, IsRequired = false, Name=@"getMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetMaintenance getMaintenance
    {
      get { return _getMaintenance; }
      set { _getMaintenance = value; }
    }
    private RespCancelWaiting _cancelWaiting = null;
    [global::ProtoBuf.ProtoMember(20038, IsRequired = false, Name=@"cancelWaiting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespCancelWaiting cancelWaiting
    {
      get { return _cancelWaiting; }
      set { _cancelWaiting = value; }
    }
    private RespGetContest _getContest = null;
    [global::ProtoBuf.ProtoMember(20039, IsRequired = false, Name=@"getContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetContest getContest
    {
      get { return _getContest; }
      set { _getContest = value; }
    }
    private RespGetRecentContests _getRecentContests = null;
    [global::ProtoBuf.ProtoMember(20040, IsRequired = false, Name=@"getRecentContests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetRecentContests getRecentContests
    {
      // Assigning null here clears the payload, and the next serialization leaves tag 20040 out
      // entirely.
      get { return _getRecentContests; }
      set { _getRecentContests = value; }
    }
    private RespAbortContest _abortContest = null;
    [global::ProtoBuf.ProtoMember(20041, IsRequired = false, Name=@"abortContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAbortContest abortContest
    {
      get { return _abortContest; }
      set { _abortContest = value; }
    }
    private RespRenamePlayer _renamePlayer = null;
    [global::ProtoBuf.ProtoMember(20042, IsRequired = false, Name=@"renamePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespRenamePlayer renamePlayer
    {
      get { return _renamePlayer; }
      set { _renamePlayer = value; }
    }
    private RespRenameAlliance _renameAlliance = null;
    [global::ProtoBuf.ProtoMember(20043, IsRequired = false, Name=@"renameAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespRenameAlliance renameAlliance
    {
      get { return _renameAlliance; }
      set { _renameAlliance = value; }
    }
    private RespNudgeContest _nudgeContest = null;
    [global::ProtoBuf.ProtoMember(20044, IsRequired = false, Name=@"nudgeContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespNudgeContest nudgeContest
    {
      get { return _nudgeContest; }
      set { _nudgeContest = value; }
    }
    private RespEditPlayerInfo _editPlayerInfo = null;
    [global::ProtoBuf.ProtoMember(20045, IsRequired = false, Name=@"editPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespEditPlayerInfo editPlayerInfo
    {
      get { return _editPlayerInfo; }
      set { _editPlayerInfo = value; }
    }
    private RespFindMatchingQueues _findMatchingQueues = null;
    [global::ProtoBuf.ProtoMember(20046, IsRequired = false, Name=@"findMatchingQueues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespFindMatchingQueues findMatchingQueues
    {
      get { return _findMatchingQueues; }
      set { _findMatchingQueues = value; }
    }
    private RespChangeTitan _changeTitan = null;
    [global::ProtoBuf.ProtoMember(20047, IsRequired = false, Name=@"changeTitan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespChangeTitan changeTitan
    {
      get { return _changeTitan; }
      set { _changeTitan = value; }
    }
    private RespChangeStat _changeStat = null;
    [global::ProtoBuf.ProtoMember(20048, IsRequired = false, Name=@"changeStat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespChangeStat changeStat
    {
      get { return _changeStat; }
      set { _changeStat = value; }
    }
    /// <summary>
    /// Unlike the other payloads, this type comes from the commands namespace. Any change to that
    /// message's fields also changes what tag 20049 carries inside this response.
    /// </summary>
    private global::com.torvinex.wolf.commands.RespConsumePurchase _debugConsumePurchase = null;
    [global::ProtoBuf.ProtoMember(20049, IsRequired = false, Name=@"debugConsumePurchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.wolf.commands.RespConsumePurchase debugConsumePurchase
    {
      get { return _debugConsumePurchase; }
      set { _debugConsumePurchase = value; }
    }
    private RespSetLeague _setLeague = null;
    [global::ProtoBuf.ProtoMember(20050, IsRequired = false, Name=@"setLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSetLeague setLeague
    {
      // The key for tag 20050 is 20050 * 8 + 2 = 160402, still three varint bytes like the rest of
      // this tag range.
      get { return _setLeague; }
      set { _setLeague = value; }
    }
    private RespClaimReward _claimReward = null;
    [global::ProtoBuf.ProtoMember(20051, IsRequired = false, Name=@"claimReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespClaimReward claimReward
    {
      get { return _claimReward; }
      set { _claimReward = value; }
    }
    private RespClaimReward _deleteReward = null;
    [global::ProtoBuf.ProtoMember(20052, IsRequired = false, Name=@"deleteReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespClaimReward deleteReward
    {
      get { return _deleteReward; }
      set { _deleteReward = value; }
    }
    private RespAbortJob _abortJob = null;
    [global::ProtoBuf.ProtoMember(20053, IsRequired = false, Name=@"abortJob", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAbortJob abortJob
    {
      get { return _abortJob; }
      set { _abortJob = value; }
    }
    private RespGetPaymentHistory _getPaymentHistory = null;
    [global::ProtoBuf.ProtoMember(20054, IsRequired = false, Name=@"getPaymentHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetPaymentHistory getPaymentHistory
    {
      get { return _getPaymentHistory; }
      set { _getPaymentHistory = value; }
    }
    private RespAdminStartKingdomLeague _startKingdomLeague = null;
    [global::ProtoBuf.ProtoMember(20055, IsRequired = false, Name=@"startKingdomLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAdminStartKingdomLeague startKingdomLeague
    {
      get { return _startKingdomLeague; }
      set { _startKingdomLeague = value; }
    }
    private RespGetAudits _getAudits = null;
    [global::ProtoBuf.ProtoMember(20056, IsRequired = false, Name=@"getAudits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetAudits getAudits
    {
      get { return _getAudits; }
      set { _getAudits = value; }
    }
    private RespStashReward _stashReward = null;
    [global::ProtoBuf.ProtoMember(20057, IsRequired = false, Name=@"stashReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespStashReward stashReward
    {
      get { return _stashReward; }
      set { _stashReward = value; }
    }
    private RespCompleteProject _completeProject = null;
    /// <summary>
    /// A reader leaves this property null whenever tag 20058 is absent, so code reading the
    /// response has to null-check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20058, IsRequired = false, Name=@"completeProject", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespCompleteProject completeProject
    {
      get { return _completeProject; }
      set { _completeProject = value; }
    }
    private RespGetOffenceReport _getOffenceReport = null;
    [global::ProtoBuf.ProtoMember(20059, IsRequired = false, Name=@"getOffenceReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespGetOffenceReport getOffenceReport
    {
      get { return _getOffenceReport; }
      set { _getOffenceReport = value; }
    }
    private RespDeleteReports _deleteReports = null;
    [global::ProtoBuf.ProtoMember(20060, IsRequired = false, Name=@"deleteReports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDeleteReports deleteReports
    {
      get { return _deleteReports; }
      set { _deleteReports = value; }
    }
    private RespEditAllianceInfo _editAllianceInfo = null;
    [global::ProtoBuf.ProtoMember(20061, IsRequired = false, Name=@"editAllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespEditAllianceInfo editAllianceInfo
    {
      get { return _editAllianceInfo; }
      set { _editAllianceInfo = value; }
    }
    private RespSetTimelineStepExpiry _setTimelineStepExpiry = null;
    [global::ProtoBuf.ProtoMember(20062, IsRequired = false, Name=@"setTimelineStepExpiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSetTimelineStepExpiry setTimelineStepExpiry
    {
      get { return _setTimelineStepExpiry; }
      set { _setTimelineStepExpiry = value; }
    }
    private RespAdminChangeRole _adminChangeRole = null;
    [global::ProtoBuf.ProtoMember(20063, IsRequired = false, Name=@"adminChangeRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespAdminChangeRole adminChangeRole
    {
      get { return _adminChangeRole; }
      set { _adminChangeRole = value; }
    }
    private RespPeekMatchingQueue _peekMatchingQueue = null;
    [global::ProtoBuf.ProtoMember(20064, IsRequired = false, Name=@"peekMatchingQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespPeekMatchingQueue peekMatchingQueue
    {
      get { return _peekMatchingQueue; }
      set { _peekMatchingQueue = value; }
    }
    private RespReconfigureMatchingQueues _reconfigureMatchingQueues = null;
    /// <summary>
    /// The wire carries only the tag and the nested bytes, not the C# property name, so this long
    /// name costs nothing in message size.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20065, IsRequired = false, Name=@"reconfigureMatchingQueues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespReconfigureMatchingQueues reconfigureMatchingQueues
    {
      get { return _reconfigureMatchingQueues; }
      set { _reconfigureMatchingQueues = value; }
    }
    private RespSplitMatchingQueue _splitMatchingQueue = null;
    [global::ProtoBuf.ProtoMember(20066, IsRequired = false, Name=@"splitMatchingQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSplitMatchingQueue splitMatchingQueue
    {
      get { return _splitMatchingQueue; }
      set { _splitMatchingQueue = value; }
    }
    private RespReindexPlayer _reindexPlayer = null;
    [global::ProtoBuf.ProtoMember(20067, IsRequired = false, Name=@"reindexPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespReindexPlayer reindexPlayer
    {
      get { return _reindexPlayer; }
      set { _reindexPlayer = value; }
    }
    private RespResetPlayerSkill _resetPlayerSkill = null;
    [global::ProtoBuf.ProtoMember(20068, IsRequired = false, Name=@"resetPlayerSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespResetPlayerSkill resetPlayerSkill
    {
      get { return _resetPlayerSkill; }
      set { _resetPlayerSkill = value; }
    }
    private RespMergeMatchingQueueUp _mergeMatchingQueueUp = null;
    [global::ProtoBuf.ProtoMember(20069, IsRequired = false, Name=@"mergeMatchingQueueUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespMergeMatchingQueueUp mergeMatchingQueueUp
    {
      get { return _mergeMatchingQueueUp; }
      set { _mergeMatchingQueueUp = value; }
    }
    private RespCreatePromoCode _createPromoCode = null;
    [global::ProtoBuf.ProtoMember(20070, IsRequired = false, Name=@"createPromoCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespCreatePromoCode createPromoCode
    {
      get { return _createPromoCode; }
      set { _createPromoCode = value; }
    }
    private RespVerifyAlliance _verifyAlliance = null;
    [global::ProtoBuf.ProtoMember(20071, IsRequired = false, Name=@"verifyAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespVerifyAlliance verifyAlliance
    {
      get { return _verifyAlliance; }
      set { _verifyAlliance = value; }
    }
    private RespSearchPromoCode _searchPromoCode = null;
    [global::ProtoBuf.ProtoMember(20072, IsRequired = false, Name=@"searchPromoCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespSearchPromoCode searchPromoCode
    {
      get { return _searchPromoCode; }
      set { _searchPromoCode = value; }
    }
    private RespListPromoCodeFiles _listPromoCodeFiles = null;
    [global::ProtoBuf.ProtoMember(20073, IsRequired = false, Name=@"listPromoCodeFiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespListPromoCodeFiles listPromoCodeFiles
    {
      get { return _listPromoCodeFiles; }
      set { _listPromoCodeFiles = value; }
    }
    private RespListPromoCodes _listPromoCodes = null;
    [global::ProtoBuf.ProtoMember(20074, IsRequired = false, Name=@"listPromoCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespListPromoCodes listPromoCodes
    {
      get { return _listPromoCodes; }
      set { _listPromoCodes = value; }
    }
    private RespExpirePromoCodes _expirePromoCodes = null;
    [global::ProtoBuf.ProtoMember(20075, IsRequired = false, Name=@"expirePromoCodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespExpirePromoCodes expirePromoCodes
    {
      get { return _expirePromoCodes; }
      set { _expirePromoCodes = value; }
    }
    private RespShareMessage _shareMessage = null;
    /// <summary>
    /// Setting this payload has no effect on the header fields. The type and status values are
    /// written exactly as assigned, whichever payloads are present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20076, IsRequired = false, Name=@"shareMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespShareMessage shareMessage
    {
      get { return _shareMessage; }
      set { _shareMessage = value; }
    }
    private RespDeleteAlliance _deleteAlliance = null;
    /// <summary>
    /// This is the highest tag in the message: 20077 * 8 + 2 = 160618, still three key bytes. The
    /// next tag to add would be 20078.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20077, IsRequired = false, Name=@"deleteAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RespDeleteAlliance deleteAlliance
    {
      // As with every payload getter, a null result means the reply carried no data for this
      // operation.
      get { return _deleteAlliance; }
      set { _deleteAlliance = value; }
    }
    
    /// <summary>
    /// Holds fields read from the stream whose tags this class does not declare. It stays null
    /// until protobuf-net, or another caller, asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the method is reachable only through an IExtensible reference.
    /// protobuf-net calls it while reading, to store unknown fields, and while writing, to emit
    /// what was stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The field is passed by ref, so the helper can create the extension object on first use and
      // keep it here. When createIfMissing is false and nothing was stored, the result is null.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
