using System;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Every helper here has the same shape: a boxed current value in, the boxed result of the
    /// matching Read overload out. The cast decides which Read overload is bound, so it must name
    /// exactly the enumeration the helper serves.
    /// </summary>
    internal static object _1(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.admin.AdminReqRepType) : (global::com.torvinex.wolf.admin.AdminReqRepType)value, reader); }
    /// <summary>
    /// A non-null value is unboxed by the cast, so it must hold this enumeration or its underlying
    /// type, otherwise an InvalidCastException is thrown before anything is read.
    /// </summary>
    internal static object _3(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.admin.AdminRespStatus) : (global::com.torvinex.wolf.admin.AdminRespStatus)value, reader); }
    /// <summary>
    /// The result is boxed again on return, so callers get a fresh object rather than the value
    /// they passed in.
    /// </summary>
    internal static object _10(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.admin.BackupType) : (global::com.torvinex.wolf.admin.BackupType)value, reader); }
    /// <summary>
    /// RedemptionType is nested inside PromoCodeTO, so the full nested path is needed to bind the
    /// right Read overload.
    /// </summary>
    internal static object _25(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.admin.PromoCodeTO.RedemptionType) : (global::com.torvinex.wolf.admin.PromoCodeTO.RedemptionType)value, reader); }
    /// <summary>
    /// The nested enumeration is named through its declaring request type, which keeps it apart
    /// from any same-named type elsewhere.
    /// </summary>
    internal static object _60(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType) : (global::com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType)value, reader); }
    /// <summary>
    /// The result enumeration nested in the response type is read here. A missing value gives its
    /// zero member.
    /// </summary>
    internal static object _111(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult) : (global::com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult)value, reader); }
    /// <summary>
    /// This TimeSpan is the enumeration in the admin namespace. The global-qualified path keeps it
    /// from binding to System.TimeSpan, which the using directive brings into scope.
    /// </summary>
    internal static object _167(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.admin.TimeSpan) : (global::com.torvinex.wolf.admin.TimeSpan)value, reader); }
    /// <summary>
    /// Null falls back to the zero member of NotificationType before reading.
    /// </summary>
    internal static object _178(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.NotificationType) : (global::com.torvinex.wolf.commands.NotificationType)value, reader); }
    internal static object _181(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.PurchaseResult) : (global::com.torvinex.wolf.commands.PurchaseResult)value, reader); }
    internal static object _182(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.ReportReason) : (global::com.torvinex.wolf.commands.ReportReason)value, reader); }
    /// <summary>
    /// The commands request and reply type is kept apart from the admin and validator ones below,
    /// and each has its own helper.
    /// </summary>
    internal static object _243(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.ReqRepType) : (global::com.torvinex.wolf.commands.ReqRepType)value, reader); }
    /// <summary>
    /// The nested status enumeration is reached through its response type. Null gives its zero
    /// member.
    /// </summary>
    internal static object _277(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespApproveMembership.ApproveMembershipStatus) : (global::com.torvinex.wolf.commands.RespApproveMembership.ApproveMembershipStatus)value, reader); }
    internal static object _285(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus) : (global::com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus)value, reader); }
    internal static object _288(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespChangeRole.ChangeStatus) : (global::com.torvinex.wolf.commands.RespChangeRole.ChangeStatus)value, reader); }
    internal static object _300(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespDonateTroop.DonateStatus) : (global::com.torvinex.wolf.commands.RespDonateTroop.DonateStatus)value, reader); }
    internal static object _319(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespKickMember.KickStatus) : (global::com.torvinex.wolf.commands.RespKickMember.KickStatus)value, reader); }
    internal static object _338(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult) : (global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult)value, reader); }
    internal static object _343(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus) : (global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus)value, reader); }
    /// <summary>
    /// RespStatus sits at namespace level, not nested, unlike the per-response status enumerations
    /// around it.
    /// </summary>
    internal static object _360(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.RespStatus) : (global::com.torvinex.wolf.commands.RespStatus)value, reader); }
    internal static object _378(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.SetNameResult) : (global::com.torvinex.wolf.commands.SetNameResult)value, reader); }
    internal static object _380(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.StartStatus) : (global::com.torvinex.wolf.commands.StartStatus)value, reader); }
    internal static object _381(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.StoreType) : (global::com.torvinex.wolf.commands.StoreType)value, reader); }
    /// <summary>
    /// Scope here is nested in SystemMessageTO. It is a different type from ChatTO.Scope, which has
    /// its own helper further down.
    /// </summary>
    internal static object _383(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.commands.SystemMessageTO.Scope) : (global::com.torvinex.wolf.commands.SystemMessageTO.Scope)value, reader); }
    internal static object _388(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.AbilityAnimationType) : (global::com.torvinex.wolf.config.AbilityAnimationType)value, reader); }
    internal static object _391(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.AbilityTag) : (global::com.torvinex.wolf.config.AbilityTag)value, reader); }
    internal static object _392(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.AbilityTargets) : (global::com.torvinex.wolf.config.AbilityTargets)value, reader); }
    internal static object _408(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.AllianceRoleKingdomRaidMode) : (global::com.torvinex.wolf.config.AllianceRoleKingdomRaidMode)value, reader); }
    internal static object _427(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.BattleDirectorStage) : (global::com.torvinex.wolf.config.BattleDirectorStage)value, reader); }
    internal static object _428(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.BattleDraggingState) : (global::com.torvinex.wolf.config.BattleDraggingState)value, reader); }
    internal static object _432(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.BattleType) : (global::com.torvinex.wolf.config.BattleType)value, reader); }
    /// <summary>
    /// BooleanOrDontCare is read like any other enumeration. Its zero member stands in for a
    /// missing value.
    /// </summary>
    internal static object _435(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.BooleanOrDontCare) : (global::com.torvinex.wolf.config.BooleanOrDontCare)value, reader); }
    internal static object _448(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.BuildingType) : (global::com.torvinex.wolf.config.BuildingType)value, reader); }
    internal static object _453(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.CampaignNodeType) : (global::com.torvinex.wolf.config.CampaignNodeType)value, reader); }
    internal static object _459(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.ChestFrequency) : (global::com.torvinex.wolf.config.ChestFrequency)value, reader); }
    internal static object _468(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.ContestStageType) : (global::com.torvinex.wolf.config.ContestStageType)value, reader); }
    internal static object _470(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.ContestType) : (global::com.torvinex.wolf.config.ContestType)value, reader); }
    internal static object _475(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.DamageModifierDirection) : (global::com.torvinex.wolf.config.DamageModifierDirection)value, reader); }
    /// <summary>
    /// The platform enumeration follows the same default rule: null is read as its zero member.
    /// </summary>
    internal static object _481(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.DevicePlatform) : (global::com.torvinex.wolf.config.DevicePlatform)value, reader); }
    internal static object _482(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.DialogChoice) : (global::com.torvinex.wolf.config.DialogChoice)value, reader); }
    internal static object _495(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.EntityEventType) : (global::com.torvinex.wolf.config.EntityEventType)value, reader); }
    internal static object _498(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.EntityStatType) : (global::com.torvinex.wolf.config.EntityStatType)value, reader); }
    internal static object _532(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.HudType) : (global::com.torvinex.wolf.config.HudType)value, reader); }
    internal static object _548(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.LayoutEntityType) : (global::com.torvinex.wolf.config.LayoutEntityType)value, reader); }
    internal static object _551(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.LeaderboardType) : (global::com.torvinex.wolf.config.LeaderboardType)value, reader); }
    internal static object _555(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.ManaBarMode) : (global::com.torvinex.wolf.config.ManaBarMode)value, reader); }
    internal static object _564(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.NotificationGroup) : (global::com.torvinex.wolf.config.NotificationGroup)value, reader); }
    internal static object _566(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.NotificationPref) : (global::com.torvinex.wolf.config.NotificationPref)value, reader); }
    internal static object _572(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.PerkModifierType) : (global::com.torvinex.wolf.config.PerkModifierType)value, reader); }
    internal static object _586(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.ProjectileType) : (global::com.torvinex.wolf.config.ProjectileType)value, reader); }
    /// <summary>
    /// QuestStates is cast and read as a single enumeration value, and null gives the zero value.
    /// </summary>
    internal static object _590(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.QuestStates) : (global::com.torvinex.wolf.config.QuestStates)value, reader); }
    /// <summary>
    /// The operator enumeration gets no special handling. Null gives the zero member.
    /// </summary>
    internal static object _597(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.RequirementOperator) : (global::com.torvinex.wolf.config.RequirementOperator)value, reader); }
    internal static object _606(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.ResourceType) : (global::com.torvinex.wolf.config.ResourceType)value, reader); }
    internal static object _608(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.RewardSourceType) : (global::com.torvinex.wolf.config.RewardSourceType)value, reader); }
    internal static object _611(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.ScreenShakeScale) : (global::com.torvinex.wolf.config.ScreenShakeScale)value, reader); }
    internal static object _628(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.SquadPathfinderMode) : (global::com.torvinex.wolf.config.SquadPathfinderMode)value, reader); }
    internal static object _629(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.SquadPositionMode) : (global::com.torvinex.wolf.config.SquadPositionMode)value, reader); }
    internal static object _643(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.TitanElementType) : (global::com.torvinex.wolf.config.TitanElementType)value, reader); }
    internal static object _681(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.WorldGameEventType) : (global::com.torvinex.wolf.config.WorldGameEventType)value, reader); }
    internal static object _686(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.WorldType) : (global::com.torvinex.wolf.config.WorldType)value, reader); }
    internal static object _688(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.config.WorldVariableMode) : (global::com.torvinex.wolf.config.WorldVariableMode)value, reader); }
    internal static object _698(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus) : (global::com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus)value, reader); }
    internal static object _704(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.AllianceTO.AllianceType) : (global::com.torvinex.wolf.model.AllianceTO.AllianceType)value, reader); }
#if SERIALIZER_011_SHAPES // no piece reads or writes BattleSquadTO.DeployType
    internal static object _713(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.BattleSquadTO.DeployType) : (global::com.torvinex.wolf.model.BattleSquadTO.DeployType)value, reader); }
#endif
    /// <summary>
    /// ChatTO.Scope must keep its full path, because SystemMessageTO.Scope shares the short name.
    /// </summary>
    internal static object _717(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.ChatTO.Scope) : (global::com.torvinex.wolf.model.ChatTO.Scope)value, reader); }
    /// <summary>
    /// LogLevel is the model namespace's own enumeration, named with global qualification so no
    /// other LogLevel in scope is bound.
    /// </summary>
    internal static object _733(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.LogLevel) : (global::com.torvinex.wolf.model.LogLevel)value, reader); }
    /// <summary>
    /// The nested enumeration named Type is reached only through PlayerInputTO, so the path cannot
    /// be shortened.
    /// </summary>
    internal static object _746(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.PlayerInputTO.Type) : (global::com.torvinex.wolf.model.PlayerInputTO.Type)value, reader); }
    internal static object _754(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType) : (global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType)value, reader); }
    /// <summary>
    /// Status is nested in TimelineStatusTO. Null gives its zero member.
    /// </summary>
    internal static object _765(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.TimelineStatusTO.Status) : (global::com.torvinex.wolf.model.TimelineStatusTO.Status)value, reader); }
    internal static object _772(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.VerificationType) : (global::com.torvinex.wolf.model.VerificationType)value, reader); }
    internal static object _775(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.model.WarNodeState) : (global::com.torvinex.wolf.model.WarNodeState)value, reader); }
    /// <summary>
    /// The news feed status lives in the newsconfig namespace, and the same default rule applies.
    /// </summary>
    internal static object _783(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.newsconfig.NewsFeedStoryStatus) : (global::com.torvinex.wolf.newsconfig.NewsFeedStoryStatus)value, reader); }
    /// <summary>
    /// The server configuration enumeration is read with the same null-to-default rule as the
    /// others.
    /// </summary>
    internal static object _807(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.serverconfig.MatchMakingType) : (global::com.torvinex.wolf.serverconfig.MatchMakingType)value, reader); }
    /// <summary>
    /// The validator request and reply type is distinct from the admin and commands ones. Passing a
    /// boxed value of either of those fails the cast.
    /// </summary>
    internal static object _820(object value, global::ProtoBuf.ProtoReader reader)
        { return Read(value==null ? default(global::com.torvinex.wolf.validator.ValidatorReqRepType) : (global::com.torvinex.wolf.validator.ValidatorReqRepType)value, reader); }
}
