/*
 * Decodes one AdminResp message from a protobuf-net ProtoReader, reading it field header by field
 * header until the reader reports that the current message is done. Fields 1 to 5 are scalars and
 * enums copied straight onto the object. Each of the 69 message-valued fields is opened as a
 * sub-item, passed to the Read overload for its own type together with the member's current value,
 * and then closed again. Any other field number is kept on the object as extension data. The
 * AdminResp is created lazily, or at the very end if no field arrived, so the result is never
 * null. A caller that passes an existing instance gets the incoming fields merged into it.
 */
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Takes either null or an existing AdminResp to merge into, and returns the object that was
    /// filled in. The source must be positioned at the first field of the message body, which for a
    /// nested AdminResp means just after StartSubItem. The method is private static, so it is
    /// reached only from within PersistenceSerializer. Each sub-message call below binds to another
    /// Read overload through the static type of the member passed in.
    /// </summary>
    private static com.torvinex.wolf.admin.AdminResp Read(com.torvinex.wolf.admin.AdminResp instance, ProtoBuf.ProtoReader source)
    {
        // Wire field numbers for AdminResp. The decoder relies only on these numbers, never on the
        // constant names. Fields 1 to 5 form the common header, and 200 plus the contiguous run
        // 20010 to 20077 (68 numbers) each carry one sub-message. That makes 69 sub-message fields
        // and 74 known fields in all.
        const int FIELD_id = 1;
        const int FIELD_type = 2;
        const int FIELD_status = 3;
        const int FIELD_error_code = 4;
        const int FIELD_error_message = 5;
        // Tags grow with the field number. Field 200 with wire type 2 encodes as 200*8+2 = 1602,
        // which needs two varint bytes because it lies between 128 and 16383. Every field from
        // 20010 upward needs three bytes, for example 20010*8+2 = 160082.
        const int FIELD_create_fake_player = 200;
        // Changing any of these values stops older data from landing in its typed member. Such a
        // field would fall through to the default branch and survive only as extension data.
        const int FIELD_matching_stats = 20010;
        const int FIELD_publish_debug_cms = 20011;
        const int FIELD_lookup_players = 20012;
        const int FIELD_create_backup = 20013;
        const int FIELD_restore_backup = 20014;
        const int FIELD_find_backups = 20015;
        const int FIELD_get_player_detail = 20016;
        const int FIELD_get_jobs = 20017;
        const int FIELD_start_job = 20018;
        const int FIELD_get_error_report = 20019;
        const int FIELD_get_battle_info = 20020;
        const int FIELD_get_c_m_s_version = 20021;
        const int FIELD_simulate_attack = 20022;
        const int FIELD_schedule_debug_attack = 20023;
        const int FIELD_give_reward = 20024;
        const int FIELD_get_versions = 20025;
        const int FIELD_set_versions = 20026;
        const int FIELD_get_alliance_detail = 20027;
        const int FIELD_add_perks = 20028;
        const int FIELD_remove_perk = 20029;
        const int FIELD_get_all_perks = 20030;
        const int FIELD_shift_contest_stage = 20031;
        const int FIELD_adjust_server_time = 20032;
        const int FIELD_save_test_battle = 20033;
        const int FIELD_load_test_battle = 20034;
        const int FIELD_send_message = 20035;
        const int FIELD_set_maintenance = 20036;
        const int FIELD_get_maintenance = 20037;
        const int FIELD_cancel_waiting = 20038;
        const int FIELD_get_contest = 20039;
        const int FIELD_get_recent_contests = 20040;
        const int FIELD_abort_contest = 20041;
        const int FIELD_rename_player = 20042;
        const int FIELD_rename_alliance = 20043;
        const int FIELD_nudge_contest = 20044;
        const int FIELD_edit_player_info = 20045;
        const int FIELD_find_matching_queues = 20046;
        const int FIELD_change_titan = 20047;
        const int FIELD_change_stat = 20048;
        const int FIELD_debug_consume_purchase = 20049;
        const int FIELD_set_league = 20050;
        const int FIELD_claim_reward = 20051;
        const int FIELD_delete_reward = 20052;
        const int FIELD_abort_job = 20053;
        const int FIELD_get_payment_history = 20054;
        const int FIELD_start_kingdom_league = 20055;
        const int FIELD_get_audits = 20056;
        const int FIELD_stash_reward = 20057;
        const int FIELD_complete_project = 20058;
        const int FIELD_get_offence_report = 20059;
        const int FIELD_delete_reports = 20060;
        const int FIELD_edit_alliance_info = 20061;
        const int FIELD_set_timeline_step_expiry = 20062;
        const int FIELD_admin_change_role = 20063;
        const int FIELD_peek_matching_queue = 20064;
        const int FIELD_reconfigure_matching_queues = 20065;
        const int FIELD_split_matching_queue = 20066;
        const int FIELD_reindex_player = 20067;
        const int FIELD_reset_player_skill = 20068;
        const int FIELD_merge_matching_queue_up = 20069;
        const int FIELD_create_promo_code = 20070;
        const int FIELD_verify_alliance = 20071;
        const int FIELD_search_promo_code = 20072;
        const int FIELD_list_promo_code_files = 20073;
        const int FIELD_list_promo_codes = 20074;
        const int FIELD_expire_promo_codes = 20075;
        const int FIELD_share_message = 20076;
        // A new sub-message field needs both a constant here and a case of the same shape below.
        // Without the case, its bytes are still preserved through the default branch, but the
        // typed member stays unset.
        const int FIELD_delete_alliance = 20077;
        // The two enum locals start at each enum's zero value. They are written only after
        // IsDefined accepts the number just read. Their initial defaults never reach the instance,
        // because an undefined number throws before the assignment line runs.
        com.torvinex.wolf.admin.AdminReqRepType reqRepType = default(com.torvinex.wolf.admin.AdminReqRepType); com.torvinex.wolf.admin.AdminRespStatus respStatus = default(com.torvinex.wolf.admin.AdminRespStatus);
        // Scratch locals shared by every case. enumValue holds the raw varint before validation.
        // token is valid only between one StartSubItem and its matching EndSubItem. Reusing token
        // across cases works because each case closes its sub-item before the next header is read.
        int enumValue;
        ProtoBuf.SubItemToken token;
        int num;
        // ReadFieldHeader returns the number of the next field, and 0 once the current message or
        // sub-item has no data left, which ends the loop. Fields may arrive in any order and may
        // repeat. Each case handles one occurrence and then continues to the next header.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Scalar fields are overwritten on every occurrence, so the last one wins. If id
                // arrives twice, first as 5 and then as 7, instance.id ends as 7. The tag byte for
                // this varint field is 1*8+0 = 8.
                case FIELD_id:
                    // Every case opens with this same lazy creation. An AdminResp is therefore
                    // made only once a field is actually seen, and a caller-supplied instance is
                    // reused as it is. NoteObject records the new object with the reader as soon
                    // as it exists, before any member is assigned.
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    instance.id = source.ReadInt32();
                    continue;
                case FIELD_type:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    // Enums travel on the wire as plain varints, so the raw number is read first
                    // and validated before it is cast.
                    enumValue = source.ReadInt32();
                    // Only numbers declared in AdminReqRepType are accepted. Any other number
                    // makes ThrowEnumException raise an exception, which aborts the whole read, so
                    // an unknown type is never stored as an out-of-range enum.
                    if (System.Enum.IsDefined(typeof(com.torvinex.wolf.admin.AdminReqRepType), enumValue)) reqRepType = (com.torvinex.wolf.admin.AdminReqRepType)enumValue;
                    else source.ThrowEnumException(typeof(com.torvinex.wolf.admin.AdminReqRepType), enumValue);
                    // This line is reached only after the check above stored a defined value,
                    // because ThrowEnumException does not return. The local therefore always holds
                    // the number just read, never a value left over from an earlier occurrence of
                    // field 2.
                    instance.type = reqRepType;
                    continue;
                case FIELD_status:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    // Status goes through the same read-then-validate sequence against
                    // AdminRespStatus. A response carrying an unrecognised status fails to decode
                    // rather than reaching callers.
                    enumValue = source.ReadInt32();
                    if (System.Enum.IsDefined(typeof(com.torvinex.wolf.admin.AdminRespStatus), enumValue)) respStatus = (com.torvinex.wolf.admin.AdminRespStatus)enumValue;
                    else source.ThrowEnumException(typeof(com.torvinex.wolf.admin.AdminRespStatus), enumValue);
                    instance.status = respStatus;
                    continue;
                case FIELD_error_code:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    // errorCode is not range-checked, so any int32 is kept, including negative
                    // values. On the wire a negative int32 takes a ten-byte varint, and ReadInt32
                    // turns it back into the signed value.
                    instance.errorCode = source.ReadInt32();
                    continue;
                case FIELD_error_message:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    // Field 5 is length-delimited UTF-8 text, and its tag byte is 5*8+2 = 42.
                    string errorMessage = source.ReadString();
                    // A null result leaves any earlier errorMessage in place. Any non-null string,
                    // an empty one included, replaces it.
                    if (errorMessage != null) instance.errorMessage = errorMessage;
                    continue;
                // From here on, every case reads one embedded message in a fixed order.
                // StartSubItem consumes the length prefix and limits the reader to that many
                // bytes. The type's own Read overload then loops until the limit, and EndSubItem
                // closes the sub-item and restores the outer limit.
                case FIELD_create_fake_player:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    // The token records where this sub-item began and ends. It must go back to
                    // EndSubItem unchanged.
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the current member value means a second occurrence of field 200
                    // merges into the object built by the first one, as protobuf expects for
                    // repeated embedded messages. On the first occurrence the member is null, so
                    // there is nothing to merge into.
                    com.torvinex.wolf.admin.RespCreateFakePlayer createFakePlayer = Read(instance.createFakePlayer, source);
                    // Skipping or moving this call would leave the reader held to the
                    // sub-message's byte limit. The outer loop would then see end-of-data early,
                    // and the remaining AdminResp fields would be lost or misread. EndSubItem
                    // expects the reader to stand exactly at the sub-item's end.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The null guard keeps an existing sub-object from being cleared by this read.
                    if (createFakePlayer != null) instance.createFakePlayer = createFakePlayer;
                    continue;
                // Nothing here stops several different sub-message fields from appearing in one
                // response. Each is stored in its own member independently, and neither type nor
                // status is checked against which sub-message is present.
                case FIELD_matching_stats:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // In C#, locals declared in case sections share the scope of the whole switch
                    // block, so each sub-message local needs a name of its own. tmp can repeat
                    // only because every declaration of it sits inside its own braces.
                    com.torvinex.wolf.admin.RespMatchingStats matchingStats = Read(instance.matchingStats, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (matchingStats != null) instance.matchingStats = matchingStats;
                    continue;
                case FIELD_publish_debug_cms:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespPublishDebugCMS publishDebugCMS = Read(instance.publishDebugCMS, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (publishDebugCMS != null) instance.publishDebugCMS = publishDebugCMS;
                    continue;
                case FIELD_lookup_players:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespLookupPlayers lookupPlayers = Read(instance.lookupPlayers, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (lookupPlayers != null) instance.lookupPlayers = lookupPlayers;
                    continue;
                // Paired operations such as creating and restoring a backup each have their own
                // field number and member. Decoding one never touches the other, even when both
                // are present in the same response.
                case FIELD_create_backup:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespCreateBackup createBackup = Read(instance.createBackup, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (createBackup != null) instance.createBackup = createBackup;
                    continue;
                case FIELD_restore_backup:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespRestoreBackup restoreBackup = Read(instance.restoreBackup, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (restoreBackup != null) instance.restoreBackup = restoreBackup;
                    continue;
                case FIELD_find_backups:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespFindBackups findBackups = Read(instance.findBackups, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (findBackups != null) instance.findBackups = findBackups;
                    continue;
                // This method only routes bytes by field number. Any checking of a sub-message's
                // contents is left to that type's own Read overload.
                case FIELD_get_player_detail:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetPlayerDetail getPlayerDetail = Read(instance.getPlayerDetail, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getPlayerDetail != null) instance.getPlayerDetail = getPlayerDetail;
                    continue;
                case FIELD_get_jobs:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetJobs getJobs = Read(instance.getJobs, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getJobs != null) instance.getJobs = getJobs;
                    continue;
                case FIELD_start_job:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespStartJob startJob = Read(instance.startJob, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (startJob != null) instance.startJob = startJob;
                    continue;
                case FIELD_get_error_report:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetErrorReport getErrorReport = Read(instance.getErrorReport, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getErrorReport != null) instance.getErrorReport = getErrorReport;
                    continue;
                case FIELD_get_battle_info:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetBattleInfo getBattleInfo = Read(instance.getBattleInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getBattleInfo != null) instance.getBattleInfo = getBattleInfo;
                    continue;
                case FIELD_get_c_m_s_version:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The constant name spells the acronym letter by letter while the member and
                    // type use CMS. Only the number 20021 matters when decoding.
                    com.torvinex.wolf.admin.RespGetCMSVersion getCMSVersion = Read(instance.getCMSVersion, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getCMSVersion != null) instance.getCMSVersion = getCMSVersion;
                    continue;
                case FIELD_simulate_attack:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSimulateAttack simulateAttack = Read(instance.simulateAttack, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (simulateAttack != null) instance.simulateAttack = simulateAttack;
                    continue;
                case FIELD_schedule_debug_attack:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespScheduleDebugAttack scheduleDebugAttack = Read(instance.scheduleDebugAttack, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (scheduleDebugAttack != null) instance.scheduleDebugAttack = scheduleDebugAttack;
                    continue;
                case FIELD_give_reward:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGiveReward giveReward = Read(instance.giveReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (giveReward != null) instance.giveReward = giveReward;
                    continue;
                case FIELD_get_versions:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetVersions getVersions = Read(instance.getVersions, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getVersions != null) instance.getVersions = getVersions;
                    continue;
                case FIELD_set_versions:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSetVersions setVersions = Read(instance.setVersions, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (setVersions != null) instance.setVersions = setVersions;
                    continue;
                case FIELD_get_alliance_detail:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetAllianceDetail getAllianceDetail = Read(instance.getAllianceDetail, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getAllianceDetail != null) instance.getAllianceDetail = getAllianceDetail;
                    continue;
                case FIELD_add_perks:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespAddPerks addPerks = Read(instance.addPerks, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (addPerks != null) instance.addPerks = addPerks;
                    continue;
                case FIELD_remove_perk:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespRemovePerk removePerk = Read(instance.removePerk, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (removePerk != null) instance.removePerk = removePerk;
                    continue;
                case FIELD_get_all_perks:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetAllPerks getAllPerks = Read(instance.getAllPerks, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getAllPerks != null) instance.getAllPerks = getAllPerks;
                    continue;
                case FIELD_shift_contest_stage:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespShiftContestStage shiftContestStage = Read(instance.shiftContestStage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (shiftContestStage != null) instance.shiftContestStage = shiftContestStage;
                    continue;
                case FIELD_adjust_server_time:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespAdjustServerTime adjustServerTime = Read(instance.adjustServerTime, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (adjustServerTime != null) instance.adjustServerTime = adjustServerTime;
                    continue;
                case FIELD_save_test_battle:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSaveTestBattle saveTestBattle = Read(instance.saveTestBattle, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (saveTestBattle != null) instance.saveTestBattle = saveTestBattle;
                    continue;
                case FIELD_load_test_battle:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespLoadTestBattle loadTestBattle = Read(instance.loadTestBattle, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (loadTestBattle != null) instance.loadTestBattle = loadTestBattle;
                    continue;
                case FIELD_send_message:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSendMessage sendMessage = Read(instance.sendMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (sendMessage != null) instance.sendMessage = sendMessage;
                    continue;
                // The set and get maintenance fields are separate numbers, 20036 and 20037. A
                // response can fill either member, or both, without one affecting the other.
                case FIELD_set_maintenance:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSetMaintenance setMaintenance = Read(instance.setMaintenance, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (setMaintenance != null) instance.setMaintenance = setMaintenance;
                    continue;
                case FIELD_get_maintenance:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetMaintenance getMaintenance = Read(instance.getMaintenance, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getMaintenance != null) instance.getMaintenance = getMaintenance;
                    continue;
                case FIELD_cancel_waiting:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespCancelWaiting cancelWaiting = Read(instance.cancelWaiting, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (cancelWaiting != null) instance.cancelWaiting = cancelWaiting;
                    continue;
                case FIELD_get_contest:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetContest getContest = Read(instance.getContest, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getContest != null) instance.getContest = getContest;
                    continue;
                case FIELD_get_recent_contests:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetRecentContests getRecentContests = Read(instance.getRecentContests, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getRecentContests != null) instance.getRecentContests = getRecentContests;
                    continue;
                case FIELD_abort_contest:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespAbortContest abortContest = Read(instance.abortContest, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (abortContest != null) instance.abortContest = abortContest;
                    continue;
                case FIELD_rename_player:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespRenamePlayer renamePlayer = Read(instance.renamePlayer, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (renamePlayer != null) instance.renamePlayer = renamePlayer;
                    continue;
                case FIELD_rename_alliance:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespRenameAlliance renameAlliance = Read(instance.renameAlliance, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (renameAlliance != null) instance.renameAlliance = renameAlliance;
                    continue;
                case FIELD_nudge_contest:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespNudgeContest nudgeContest = Read(instance.nudgeContest, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (nudgeContest != null) instance.nudgeContest = nudgeContest;
                    continue;
                case FIELD_edit_player_info:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespEditPlayerInfo editPlayerInfo = Read(instance.editPlayerInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (editPlayerInfo != null) instance.editPlayerInfo = editPlayerInfo;
                    continue;
                // The matching-queue fields are not numbered together: they are 20046, 20064 to
                // 20066 and 20069. Field numbers follow the order of the constant list, not the
                // topic.
                case FIELD_find_matching_queues:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespFindMatchingQueues findMatchingQueues = Read(instance.findMatchingQueues, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (findMatchingQueues != null) instance.findMatchingQueues = findMatchingQueues;
                    continue;
                case FIELD_change_titan:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespChangeTitan changeTitan = Read(instance.changeTitan, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (changeTitan != null) instance.changeTitan = changeTitan;
                    continue;
                case FIELD_change_stat:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespChangeStat changeStat = Read(instance.changeStat, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (changeStat != null) instance.changeStat = changeStat;
                    continue;
                case FIELD_debug_consume_purchase:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // This field's type lives in the commands namespace rather than admin. Its
                    // overload is still chosen by the static type of debugConsumePurchase.
                    com.torvinex.wolf.commands.RespConsumePurchase debugConsumePurchase = Read(instance.debugConsumePurchase, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (debugConsumePurchase != null) instance.debugConsumePurchase = debugConsumePurchase;
                    continue;
                case FIELD_set_league:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSetLeague setLeague = Read(instance.setLeague, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (setLeague != null) instance.setLeague = setLeague;
                    continue;
                // claim_reward and delete_reward use the same message type, RespClaimReward.
                case FIELD_claim_reward:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespClaimReward claimReward = Read(instance.claimReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (claimReward != null) instance.claimReward = claimReward;
                    continue;
                case FIELD_delete_reward:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Field 20052 is decoded by the same RespClaimReward overload as 20051 but
                    // lands in its own deleteReward member. The two members never overwrite each
                    // other, even when both fields are present.
                    com.torvinex.wolf.admin.RespClaimReward deleteReward = Read(instance.deleteReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (deleteReward != null) instance.deleteReward = deleteReward;
                    continue;
                case FIELD_abort_job:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespAbortJob abortJob = Read(instance.abortJob, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (abortJob != null) instance.abortJob = abortJob;
                    continue;
                case FIELD_get_payment_history:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetPaymentHistory getPaymentHistory = Read(instance.getPaymentHistory, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getPaymentHistory != null) instance.getPaymentHistory = getPaymentHistory;
                    continue;
                case FIELD_start_kingdom_league:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The type name carries an extra Admin prefix compared with the member name.
                    // Only the static type of startKingdomLeague decides which Read overload runs.
                    com.torvinex.wolf.admin.RespAdminStartKingdomLeague startKingdomLeague = Read(instance.startKingdomLeague, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (startKingdomLeague != null) instance.startKingdomLeague = startKingdomLeague;
                    continue;
                case FIELD_get_audits:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetAudits getAudits = Read(instance.getAudits, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getAudits != null) instance.getAudits = getAudits;
                    continue;
                // Stash and give reward use their own types and members, apart from the shared
                // claim/delete type above.
                case FIELD_stash_reward:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespStashReward stashReward = Read(instance.stashReward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (stashReward != null) instance.stashReward = stashReward;
                    continue;
                case FIELD_complete_project:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespCompleteProject completeProject = Read(instance.completeProject, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (completeProject != null) instance.completeProject = completeProject;
                    continue;
                case FIELD_get_offence_report:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespGetOffenceReport getOffenceReport = Read(instance.getOffenceReport, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (getOffenceReport != null) instance.getOffenceReport = getOffenceReport;
                    continue;
                case FIELD_delete_reports:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespDeleteReports deleteReports = Read(instance.deleteReports, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (deleteReports != null) instance.deleteReports = deleteReports;
                    continue;
                case FIELD_edit_alliance_info:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespEditAllianceInfo editAllianceInfo = Read(instance.editAllianceInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (editAllianceInfo != null) instance.editAllianceInfo = editAllianceInfo;
                    continue;
                case FIELD_set_timeline_step_expiry:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSetTimelineStepExpiry setTimelineStepExpiry = Read(instance.setTimelineStepExpiry, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (setTimelineStepExpiry != null) instance.setTimelineStepExpiry = setTimelineStepExpiry;
                    continue;
                case FIELD_admin_change_role:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespAdminChangeRole adminChangeRole = Read(instance.adminChangeRole, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (adminChangeRole != null) instance.adminChangeRole = adminChangeRole;
                    continue;
                case FIELD_peek_matching_queue:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespPeekMatchingQueue peekMatchingQueue = Read(instance.peekMatchingQueue, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (peekMatchingQueue != null) instance.peekMatchingQueue = peekMatchingQueue;
                    continue;
                case FIELD_reconfigure_matching_queues:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespReconfigureMatchingQueues reconfigureMatchingQueues = Read(instance.reconfigureMatchingQueues, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (reconfigureMatchingQueues != null) instance.reconfigureMatchingQueues = reconfigureMatchingQueues;
                    continue;
                case FIELD_split_matching_queue:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSplitMatchingQueue splitMatchingQueue = Read(instance.splitMatchingQueue, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (splitMatchingQueue != null) instance.splitMatchingQueue = splitMatchingQueue;
                    continue;
                case FIELD_reindex_player:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespReindexPlayer reindexPlayer = Read(instance.reindexPlayer, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (reindexPlayer != null) instance.reindexPlayer = reindexPlayer;
                    continue;
                case FIELD_reset_player_skill:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespResetPlayerSkill resetPlayerSkill = Read(instance.resetPlayerSkill, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (resetPlayerSkill != null) instance.resetPlayerSkill = resetPlayerSkill;
                    continue;
                case FIELD_merge_matching_queue_up:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespMergeMatchingQueueUp mergeMatchingQueueUp = Read(instance.mergeMatchingQueueUp, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (mergeMatchingQueueUp != null) instance.mergeMatchingQueueUp = mergeMatchingQueueUp;
                    continue;
                // Promo-code fields occupy 20070 and 20072 to 20075, with 20071 (verify_alliance)
                // between them. Each number still maps to exactly one member.
                case FIELD_create_promo_code:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespCreatePromoCode createPromoCode = Read(instance.createPromoCode, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (createPromoCode != null) instance.createPromoCode = createPromoCode;
                    continue;
                case FIELD_verify_alliance:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespVerifyAlliance verifyAlliance = Read(instance.verifyAlliance, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (verifyAlliance != null) instance.verifyAlliance = verifyAlliance;
                    continue;
                case FIELD_search_promo_code:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespSearchPromoCode searchPromoCode = Read(instance.searchPromoCode, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (searchPromoCode != null) instance.searchPromoCode = searchPromoCode;
                    continue;
                case FIELD_list_promo_code_files:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespListPromoCodeFiles listPromoCodeFiles = Read(instance.listPromoCodeFiles, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (listPromoCodeFiles != null) instance.listPromoCodeFiles = listPromoCodeFiles;
                    continue;
                case FIELD_list_promo_codes:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespListPromoCodes listPromoCodes = Read(instance.listPromoCodes, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (listPromoCodes != null) instance.listPromoCodes = listPromoCodes;
                    continue;
                case FIELD_expire_promo_codes:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespExpirePromoCodes expirePromoCodes = Read(instance.expirePromoCodes, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (expirePromoCodes != null) instance.expirePromoCodes = expirePromoCodes;
                    continue;
                case FIELD_share_message:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespShareMessage shareMessage = Read(instance.shareMessage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (shareMessage != null) instance.shareMessage = shareMessage;
                    continue;
                // 20077 is the highest known number. A header for 20078, or for any number from 6
                // to 199 or 201 to 20009, has no case and falls to the default branch.
                case FIELD_delete_alliance:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.admin.RespDeleteAlliance deleteAlliance = Read(instance.deleteAlliance, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (deleteAlliance != null) instance.deleteAlliance = deleteAlliance;
                    continue;
                // Unknown field numbers still create the instance first, so a message made up only
                // of unknown fields still returns an object that holds them.
                default:
                    if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
                    // The raw bytes of the unrecognised field are kept on the instance instead of
                    // being dropped. Passing instance here requires AdminResp to implement
                    // protobuf-net's IExtensible.
                    source.AppendExtensionData(instance);
                    // break leaves only the switch, not the while loop. So, like continue in the
                    // other cases, it goes straight on to read the next field header.
                    break;
            }
        // An empty message, such as a zero-length sub-item, never enters the loop body. This final
        // lazy creation still returns a fresh, registered AdminResp rather than null.
        if (instance == null) { com.torvinex.wolf.admin.AdminResp tmp = new com.torvinex.wolf.admin.AdminResp(); ProtoBuf.ProtoReader.NoteObject(tmp, source); instance = tmp; }
        // If the caller passed an instance, this is that same object, with any fields read above
        // merged in.
        return instance;
    }
}
