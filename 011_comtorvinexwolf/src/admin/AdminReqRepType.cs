/*
 * Defines the numeric codes that identify each kind of admin request and its reply, for exchange
 * as protobuf messages through protobuf-net. The contract and enum attributes tie each C# member
 * to a schema name and a wire number. Only the number travels in the binary form, so it is the
 * number that both sides must agree on. The codes are one unset value at 0, one lone value at 100,
 * and a contiguous run from 20010 to 20077.
 */
namespace com.torvinex.wolf.admin {
  /// <summary>
  /// Name sets the enum's name in the schema that protobuf-net describes; the binary form carries
  /// only the numeric values below, so renaming the C# type does not change what is sent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AdminReqRepType")]
  public enum AdminReqRepType {
    
    /// <summary>
    /// Zero is default(AdminReqRepType) in C#, so any field or variable of this type that has not
    /// been assigned reads as this member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UnknownAdminReqRepType", Value=0)]
    UnknownAdminReqRepType = 0,
    /// <summary>
    /// This is the only value outside the 20010–20077 run. As a protobuf varint, 100 fits in one
    /// byte, while each 2xxxx value takes three bytes, because 16383 is the largest two-byte varint
    /// and 20010 exceeds it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CreateFakePlayer", Value=100)]
    CreateFakePlayer = 100,
    /// <summary>
    /// This starts the contiguous run: each later member is one above the previous one. Appending a
    /// new code at 20078 keeps the run unbroken, while renumbering an existing member breaks
    /// agreement with anything that already sends or stores the old number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MatchingStats", Value=20010)]
    MatchingStats = 20010,
    [global::ProtoBuf.ProtoEnum(Name=@"PublishDebugCMS", Value=20011)]
    PublishDebugCMS = 20011,
    [global::ProtoBuf.ProtoEnum(Name=@"LookupPlayers", Value=20012)]
    LookupPlayers = 20012,
    [global::ProtoBuf.ProtoEnum(Name=@"CreateBackup", Value=20013)]
    CreateBackup = 20013,
    [global::ProtoBuf.ProtoEnum(Name=@"RestoreBackup", Value=20014)]
    RestoreBackup = 20014,
    [global::ProtoBuf.ProtoEnum(Name=@"FindBackups", Value=20015)]
    FindBackups = 20015,
    [global::ProtoBuf.ProtoEnum(Name=@"GetPlayerDetail", Value=20016)]
    GetPlayerDetail = 20016,
    [global::ProtoBuf.ProtoEnum(Name=@"GetJobs", Value=20017)]
    GetJobs = 20017,
    [global::ProtoBuf.ProtoEnum(Name=@"StartJob", Value=20018)]
    StartJob = 20018,
    [global::ProtoBuf.ProtoEnum(Name=@"ErrorReport", Value=20019)]
    ErrorReport = 20019,
    [global::ProtoBuf.ProtoEnum(Name=@"BattleInfo", Value=20020)]
    BattleInfo = 20020,
    [global::ProtoBuf.ProtoEnum(Name=@"CmsVersion", Value=20021)]
    CmsVersion = 20021,
    [global::ProtoBuf.ProtoEnum(Name=@"SimulateAttack", Value=20022)]
    SimulateAttack = 20022,
    [global::ProtoBuf.ProtoEnum(Name=@"ScheduleDebugAttack", Value=20023)]
    ScheduleDebugAttack = 20023,
    [global::ProtoBuf.ProtoEnum(Name=@"GiveReward", Value=20024)]
    GiveReward = 20024,
    [global::ProtoBuf.ProtoEnum(Name=@"GetVersions", Value=20025)]
    GetVersions = 20025,
    [global::ProtoBuf.ProtoEnum(Name=@"SetVersions", Value=20026)]
    SetVersions = 20026,
    [global::ProtoBuf.ProtoEnum(Name=@"GetAllianceDetail", Value=20027)]
    GetAllianceDetail = 20027,
    [global::ProtoBuf.ProtoEnum(Name=@"AddPerks", Value=20028)]
    AddPerks = 20028,
    [global::ProtoBuf.ProtoEnum(Name=@"RemovePerk", Value=20029)]
    RemovePerk = 20029,
    [global::ProtoBuf.ProtoEnum(Name=@"GetAllPerks", Value=20030)]
    GetAllPerks = 20030,
    [global::ProtoBuf.ProtoEnum(Name=@"ShiftContestStage", Value=20031)]
    ShiftContestStage = 20031,
    [global::ProtoBuf.ProtoEnum(Name=@"AdjustServerTime", Value=20032)]
    AdjustServerTime = 20032,
    [global::ProtoBuf.ProtoEnum(Name=@"SaveTestBattle", Value=20033)]
    SaveTestBattle = 20033,
    [global::ProtoBuf.ProtoEnum(Name=@"LoadTestBattle", Value=20034)]
    LoadTestBattle = 20034,
    [global::ProtoBuf.ProtoEnum(Name=@"SendMessage", Value=20035)]
    SendMessage = 20035,
    [global::ProtoBuf.ProtoEnum(Name=@"SetMaintenance", Value=20036)]
    SetMaintenance = 20036,
    [global::ProtoBuf.ProtoEnum(Name=@"GetMaintenance", Value=20037)]
    GetMaintenance = 20037,
    [global::ProtoBuf.ProtoEnum(Name=@"CancelWaiting", Value=20038)]
    CancelWaiting = 20038,
    [global::ProtoBuf.ProtoEnum(Name=@"GetContest", Value=20039)]
    GetContest = 20039,
    [global::ProtoBuf.ProtoEnum(Name=@"GetRecentContests", Value=20040)]
    GetRecentContests = 20040,
    [global::ProtoBuf.ProtoEnum(Name=@"AbortContest", Value=20041)]
    AbortContest = 20041,
    [global::ProtoBuf.ProtoEnum(Name=@"RenamePlayer", Value=20042)]
    RenamePlayer = 20042,
    [global::ProtoBuf.ProtoEnum(Name=@"RenameAlliance", Value=20043)]
    RenameAlliance = 20043,
    [global::ProtoBuf.ProtoEnum(Name=@"NudgeContest", Value=20044)]
    NudgeContest = 20044,
    [global::ProtoBuf.ProtoEnum(Name=@"EditPlayerInfo", Value=20045)]
    EditPlayerInfo = 20045,
    [global::ProtoBuf.ProtoEnum(Name=@"FindMatchingQueues", Value=20046)]
    FindMatchingQueues = 20046,
    [global::ProtoBuf.ProtoEnum(Name=@"ChangeTitan", Value=20047)]
    ChangeTitan = 20047,
    [global::ProtoBuf.ProtoEnum(Name=@"ChangeStat", Value=20048)]
    ChangeStat = 20048,
    [global::ProtoBuf.ProtoEnum(Name=@"DebugConsumePurchase", Value=20049)]
    DebugConsumePurchase = 20049,
    [global::ProtoBuf.ProtoEnum(Name=@"SetLeague", Value=20050)]
    SetLeague = 20050,
    [global::ProtoBuf.ProtoEnum(Name=@"ClaimReward", Value=20051)]
    ClaimReward = 20051,
    [global::ProtoBuf.ProtoEnum(Name=@"DeleteReward", Value=20052)]
    DeleteReward = 20052,
    [global::ProtoBuf.ProtoEnum(Name=@"AbortJob", Value=20053)]
    AbortJob = 20053,
    [global::ProtoBuf.ProtoEnum(Name=@"GetPaymentHistory", Value=20054)]
    GetPaymentHistory = 20054,
    [global::ProtoBuf.ProtoEnum(Name=@"AdminStartKingdomLeague", Value=20055)]
    AdminStartKingdomLeague = 20055,
    [global::ProtoBuf.ProtoEnum(Name=@"GetAudits", Value=20056)]
    GetAudits = 20056,
    [global::ProtoBuf.ProtoEnum(Name=@"StashReward", Value=20057)]
    StashReward = 20057,
    [global::ProtoBuf.ProtoEnum(Name=@"CompleteProject", Value=20058)]
    CompleteProject = 20058,
    [global::ProtoBuf.ProtoEnum(Name=@"GetOffenceReport", Value=20059)]
    GetOffenceReport = 20059,
    [global::ProtoBuf.ProtoEnum(Name=@"DeleteReports", Value=20060)]
    DeleteReports = 20060,
    [global::ProtoBuf.ProtoEnum(Name=@"EditAllianceInfo", Value=20061)]
    EditAllianceInfo = 20061,
    [global::ProtoBuf.ProtoEnum(Name=@"SetTimelineStepExpiry", Value=20062)]
    SetTimelineStepExpiry = 20062,
    [global::ProtoBuf.ProtoEnum(Name=@"AdminChangeRole", Value=20063)]
    AdminChangeRole = 20063,
    [global::ProtoBuf.ProtoEnum(Name=@"PeekMatchingQueue", Value=20064)]
    PeekMatchingQueue = 20064,
    [global::ProtoBuf.ProtoEnum(Name=@"ReconfigureMatchingQueues", Value=20065)]
    ReconfigureMatchingQueues = 20065,
    [global::ProtoBuf.ProtoEnum(Name=@"SplitMatchingQueue", Value=20066)]
    SplitMatchingQueue = 20066,
    [global::ProtoBuf.ProtoEnum(Name=@"ReindexPlayer", Value=20067)]
    ReindexPlayer = 20067,
    [global::ProtoBuf.ProtoEnum(Name=@"ResetPlayerSkill", Value=20068)]
    ResetPlayerSkill = 20068,
    [global::ProtoBuf.ProtoEnum(Name=@"MergeMatchingQueueUp", Value=20069)]
    MergeMatchingQueueUp = 20069,
    [global::ProtoBuf.ProtoEnum(Name=@"CreatePromoCode", Value=20070)]
    CreatePromoCode = 20070,
    [global::ProtoBuf.ProtoEnum(Name=@"VerifyAlliance", Value=20071)]
    VerifyAlliance = 20071,
    [global::ProtoBuf.ProtoEnum(Name=@"SearchPromoCode", Value=20072)]
    SearchPromoCode = 20072,
    [global::ProtoBuf.ProtoEnum(Name=@"ListPromoCodeFiles", Value=20073)]
    ListPromoCodeFiles = 20073,
    [global::ProtoBuf.ProtoEnum(Name=@"ListPromoCodes", Value=20074)]
    ListPromoCodes = 20074,
    [global::ProtoBuf.ProtoEnum(Name=@"ExpirePromoCodes", Value=20075)]
    ExpirePromoCodes = 20075,
    [global::ProtoBuf.ProtoEnum(Name=@"ShareMessage", Value=20076)]
    ShareMessage = 20076,
    /// <summary>
    /// This is the highest code: 20077 − 20010 + 1 = 68 members in the run, plus
    /// UnknownAdminReqRepType and CreateFakePlayer, for 70 members in all.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"DeleteAlliance", Value=20077)]
    DeleteAlliance = 20077
  }
}
