/*
 * Serializes an AdminReq message into protobuf wire format by hand through protobuf-net's
 * ProtoWriter. Write rejects subclasses and emits the optional authentication ticket as field 1
 * and the id as field 2. It writes the request type as field 3 only when it is nonzero and passes
 * the range check. It then writes each non-null payload message under its own field number,
 * followed by any stored extension data. WriteNestedMessage frames each payload as a
 * length-delimited sub-item and hands its body to the Write overload matching the payload's type.
 */
using pb = global::ProtoBuf;
using pbc = global::ProtoBuf.Meta;
using pbm = global::ProtoBuf.Meta;
using sc = global::System.ComponentModel;
using st = global::System;
using stcs = global::System.Collections.Specialized;
using scg = global::System.Collections.Generic;
using com.torvinex.wolf.admin;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Inclusive bounds for type values accepted in field 3; apart from this range only 100 is
    /// accepted. The payload field numbers below span the same 20010 to 20077 range.
    /// </summary>
    private const int FirstAdminRequestType = 20010;
    private const int LastAdminRequestType = 20077;

    private static void Write(com.torvinex.wolf.admin.AdminReq req, ProtoBuf.ProtoWriter writer) {
        // Compares Type objects by reference, so any derived instance throws rather than being
        // written with only the AdminReq fields.
        if (((object)(req.GetType())) != ((object)(typeof(com.torvinex.wolf.admin.AdminReq)))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.AdminReq), req.GetType());
        }
        string authenticationTicket = req.authenticationTicket;
        // Null and empty tickets are both treated as unset and omit field 1 entirely.
        if (authenticationTicket != null && authenticationTicket != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(authenticationTicket, writer);
        }
        int id = req.id;
        // The id is written even when zero: id 0 produces the header byte for field 2 as a varint
        // followed by a single zero byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        com.torvinex.wolf.admin.AdminReqRepType type = req.type;
        int typeValue = (int)type;
        // Zero is the enum default and is left off the wire.
        if (typeValue != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // Example: 20040 lies within 20010..20077 and is written, while 150 is neither 100 nor
            // in range and reaches ThrowEnumException. The field header has already been written
            // by that point.
            if (typeValue == 100 || (typeValue >= FirstAdminRequestType && typeValue <= LastAdminRequestType)) {
                ProtoBuf.ProtoWriter.WriteInt32(typeValue, writer);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
            }
        }
        // Each call writes nothing for a null payload, so normally only the payload matching the
        // request is emitted. The Write argument binds to the overload for that payload's static
        // type, and fields go out in ascending number order.
        WriteNestedMessage(200, req.createFakePlayer, Write, writer);
        WriteNestedMessage(20010, req.matchingStats, Write, writer);
        WriteNestedMessage(20011, req.publishDebugCMS, Write, writer);
        WriteNestedMessage(20012, req.lookupPlayers, Write, writer);
        WriteNestedMessage(20013, req.createBackup, Write, writer);
        WriteNestedMessage(20014, req.restoreBackup, Write, writer);
        WriteNestedMessage(20015, req.findBackups, Write, writer);
        WriteNestedMessage(20016, req.getPlayerDetail, Write, writer);
        WriteNestedMessage(20017, req.getJobs, Write, writer);
        WriteNestedMessage(20018, req.startJob, Write, writer);
        WriteNestedMessage(20019, req.getErrorReport, Write, writer);
        WriteNestedMessage(20020, req.getBattleInfo, Write, writer);
        WriteNestedMessage(20021, req.getCMSVersion, Write, writer);
        WriteNestedMessage(20022, req.simulateAttack, Write, writer);
        WriteNestedMessage(20023, req.scheduleDebugAttack, Write, writer);
        WriteNestedMessage(20024, req.giveReward, Write, writer);
        WriteNestedMessage(20025, req.getVersions, Write, writer);
        WriteNestedMessage(20026, req.setVersions, Write, writer);
        WriteNestedMessage(20027, req.getAllianceDetail, Write, writer);
        WriteNestedMessage(20028, req.addPerks, Write, writer);
        WriteNestedMessage(20029, req.removePerk, Write, writer);
        WriteNestedMessage(20030, req.getAllPerks, Write, writer);
        WriteNestedMessage(20031, req.shiftContestStage, Write, writer);
        WriteNestedMessage(20032, req.adjustServerTime, Write, writer);
        WriteNestedMessage(20033, req.saveTestBattle, Write, writer);
        WriteNestedMessage(20034, req.loadTestBattle, Write, writer);
        WriteNestedMessage(20035, req.sendMessage, Write, writer);
        WriteNestedMessage(20036, req.setMaintenance, Write, writer);
        WriteNestedMessage(20037, req.getMaintenance, Write, writer);
        WriteNestedMessage(20038, req.cancelWaiting, Write, writer);
        WriteNestedMessage(20039, req.getContest, Write, writer);
        WriteNestedMessage(20040, req.getRecentContest, Write, writer);
        WriteNestedMessage(20041, req.abortContest, Write, writer);
        WriteNestedMessage(20042, req.renamePlayer, Write, writer);
        WriteNestedMessage(20043, req.renameAlliance, Write, writer);
        WriteNestedMessage(20044, req.nudgeContest, Write, writer);
        WriteNestedMessage(20045, req.editPlayerInfo, Write, writer);
        WriteNestedMessage(20046, req.findMatchingQueues, Write, writer);
        WriteNestedMessage(20047, req.changeTitan, Write, writer);
        WriteNestedMessage(20048, req.changeStat, Write, writer);
        WriteNestedMessage(20049, req.debugConsumePurchase, Write, writer);
        WriteNestedMessage(20050, req.setLeague, Write, writer);
        WriteNestedMessage(20051, req.claimReward, Write, writer);
        WriteNestedMessage(20052, req.deleteReward, Write, writer);
        WriteNestedMessage(20053, req.abortJob, Write, writer);
        WriteNestedMessage(20054, req.getPaymentHistory, Write, writer);
        WriteNestedMessage(20055, req.startKingdomLeague, Write, writer);
        WriteNestedMessage(20056, req.getAudits, Write, writer);
        WriteNestedMessage(20057, req.stashReward, Write, writer);
        WriteNestedMessage(20058, req.completeProject, Write, writer);
        WriteNestedMessage(20059, req.getOffenceReport, Write, writer);
        WriteNestedMessage(20060, req.deleteReports, Write, writer);
        WriteNestedMessage(20061, req.editAllianceInfo, Write, writer);
        WriteNestedMessage(20062, req.setTimelineStepExpiry, Write, writer);
        WriteNestedMessage(20063, req.adminChangeRole, Write, writer);
        WriteNestedMessage(20064, req.peekMatchingQueue, Write, writer);
        WriteNestedMessage(20065, req.reconfigureMatchingQueues, Write, writer);
        WriteNestedMessage(20066, req.splitMatchingQueue, Write, writer);
        WriteNestedMessage(20067, req.reindexPlayer, Write, writer);
        WriteNestedMessage(20068, req.resetPlayerSkill, Write, writer);
        WriteNestedMessage(20069, req.mergeMatchingQueueUp, Write, writer);
        WriteNestedMessage(20070, req.createPromoCode, Write, writer);
        WriteNestedMessage(20071, req.verifyAlliance, Write, writer);
        WriteNestedMessage(20072, req.searchPromoCode, Write, writer);
        WriteNestedMessage(20073, req.listPromoCodeFiles, Write, writer);
        WriteNestedMessage(20074, req.listPromoCodes, Write, writer);
        WriteNestedMessage(20075, req.expirePromoCodes, Write, writer);
        WriteNestedMessage(20076, req.shareMessage, Write, writer);
        WriteNestedMessage(20077, req.deleteAlliance, Write, writer);
        // Appends any unknown fields held by the request through IExtensible after all known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)req, writer);
    }

    /// <summary>
    /// The class constraint lets the null check below work for every payload type.
    /// </summary>
    private static void WriteNestedMessage<T>(int fieldNumber, T item, st.Action<T, ProtoBuf.ProtoWriter> write, ProtoBuf.ProtoWriter writer) where T : class {
        if (((object)item) == null) {
            return;
        }
        // The String wire type marks the field as length-delimited, which is how protobuf encodes
        // embedded messages.
        ProtoBuf.ProtoWriter.WriteFieldHeader(fieldNumber, ProtoBuf.WireType.String, writer);
        // The token from StartSubItem must be passed to the matching EndSubItem, which completes
        // the length framing. The write callback runs between the two calls and may nest further
        // sub-items of its own.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }

}
