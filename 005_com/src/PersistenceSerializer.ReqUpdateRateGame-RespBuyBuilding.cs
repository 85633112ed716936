/*
 * Converts game request and response command objects to and from the protocol-buffer wire format
 * using protobuf-net's ProtoReader and ProtoWriter, with one static Write or Read overload per
 * type inside this partial TypeModel subclass. Each Read loops over field headers until the reader
 * reports the end of the current message. It creates the target object lazily on the first field
 * and registers it with NoteObject, assigns known field numbers, skips unknown ones, and creates
 * an empty object when no field arrives, so the result is never null. Each Write first rejects
 * subclasses, then emits fields in ascending field-number order, leaving out some default values.
 * Nested messages and repeated entries are framed with StartSubItem and EndSubItem, and the nested
 * type's own overload is called between them, so those calls must stay paired and in that order.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Fills the ReqUpdateRateGame passed by the caller, or a new one when it is null. Fields 1 and
    /// 2 are int64 times and field 3 is a string. With a null instance and an empty message the
    /// loop never runs, and the fallback after it supplies the object.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdateRateGame Read(com.torvinex.wolf.commands.ReqUpdateRateGame instance, ProtoReader reader)
    {
        int num2;
        // ReadFieldHeader returns the next field number, and returns 0 once the current message or
        // sub-item is used up, which ends the loop.
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                    // The object is created only when a field actually arrives, and NoteObject
                    // registers it with the reader straight after construction, before any value
                    // is read into it; every case below repeats this step.
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpdateRateGame reqUpdateRateGame = new com.torvinex.wolf.commands.ReqUpdateRateGame();
                        ProtoReader.NoteObject(reqUpdateRateGame, reader);
                        instance = reqUpdateRateGame;
                    }
                    // A later occurrence of the same field number overwrites the earlier value, so
                    // the last one read wins.
                    instance.rateGameConfirmedTime = reader.ReadInt64();
                    break;

                case 2:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpdateRateGame reqUpdateRateGame2 = new com.torvinex.wolf.commands.ReqUpdateRateGame();
                        ProtoReader.NoteObject(reqUpdateRateGame2, reader);
                        instance = reqUpdateRateGame2;
                    }
                    instance.rateGameDismissedTime = reader.ReadInt64();
                    break;

                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpdateRateGame reqUpdateRateGame3 = new com.torvinex.wolf.commands.ReqUpdateRateGame();
                            ProtoReader.NoteObject(reqUpdateRateGame3, reader);
                            instance = reqUpdateRateGame3;
                        }
                        // A null result leaves any value already on the instance in place; only a
                        // non-null string overwrites it.
                        string rateGameClientVersion = reader.ReadString();
                        if (rateGameClientVersion != null)
                        {
                            instance.rateGameClientVersion = rateGameClientVersion;
                        }
                        break;
                    }

                // Unknown field numbers are consumed with SkipField so the reader stays aligned;
                // without it the next ReadFieldHeader would start inside this field's payload.
                default:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpdateRateGame reqUpdateRateGame4 = new com.torvinex.wolf.commands.ReqUpdateRateGame();
                        ProtoReader.NoteObject(reqUpdateRateGame4, reader);
                        instance = reqUpdateRateGame4;
                    }
                    reader.SkipField();
                    break;
            }
        }
        // Reached when the message had no fields at all, for example a zero-length payload with a
        // null instance.
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdateRateGame reqUpdateRateGame5 = new com.torvinex.wolf.commands.ReqUpdateRateGame();
            ProtoReader.NoteObject(reqUpdateRateGame5, reader);
            instance = reqUpdateRateGame5;
        }
        return instance;
    }

    /// <summary>
    /// Writes the roosters array as repeated field 1, one length-delimited entry per element, in
    /// array order.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdateRoosters instance, ProtoWriter writer)
    {
        // Requires an exact type match; an instance of a subclass goes to ThrowUnexpectedSubtype
        // instead of being written as its base type.
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdateRoosters))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdateRoosters), instance.GetType());
        }
        // A null array and an empty array both produce no bytes for field 1, so a reader cannot
        // tell them apart.
        List<RoosterDataTO> roosters = instance.roosters?.ToList();
        if (roosters != null)
        {
            foreach (RoosterDataTO data in roosters)
            {
                // Each element gets its own header with WireType.String (length-delimited).
                // StartSubItem opens the length-prefixed section, the RoosterDataTO overload of
                // Write fills it, and EndSubItem closes it, so three roosters give three field-1
                // entries.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(data, writer);
                Write(data, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Reads ReqUpdateRoosters, appending rooster entries to whatever array the instance already
    /// holds.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpdateRoosters Read(com.torvinex.wolf.commands.ReqUpdateRoosters instance, ProtoReader reader)
    {
        int num7;
        while ((num7 = reader.ReadFieldHeader()) > 0)
        {
            switch (num7)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpdateRoosters reqUpdateRoosters = new com.torvinex.wolf.commands.ReqUpdateRoosters();
                            ProtoReader.NoteObject(reqUpdateRoosters, reader);
                            instance = reqUpdateRoosters;
                        }
                        // The existing array is copied into a list so new entries go after it
                        // rather than replacing it: an instance holding 2 roosters that reads 3
                        // entries ends up with 5.
                        List<RoosterDataTO> roosters = instance.roosters?.ToList();
                        if (roosters == null)
                        {
                            roosters = new List<RoosterDataTO>();
                        }
                        // Remembers the current field number. TryReadFieldHeader consumes the next
                        // header only when it repeats that number, so a consecutive run of field-1
                        // entries is read in one pass, and any other number is left for the outer
                        // loop.
                        int fieldNumber = reader.FieldNumber;
                        // A do-while is used because the outer loop has already consumed the first
                        // entry's header, so that entry must be read before checking for more.
                        do
                        {
                            List<RoosterDataTO> list2 = roosters;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The null cast picks the RoosterDataTO overload and asks it for a
                            // fresh object for each entry; the sub-item token limits that read to
                            // the entry's length prefix.
                            RoosterDataTO item = Read((RoosterDataTO)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list2.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        // Stores the list as a new array. If field 1 appears again after some
                        // other field, this case runs again and appends to that array.
                        if (roosters != null) instance.roosters = roosters.ToArray();
                        break;
                    }
                    
                default:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpdateRoosters reqUpdateRoosters2 = new com.torvinex.wolf.commands.ReqUpdateRoosters();
                            ProtoReader.NoteObject(reqUpdateRoosters2, reader);
                            instance = reqUpdateRoosters2;
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdateRoosters reqUpdateRoosters3 = new com.torvinex.wolf.commands.ReqUpdateRoosters();
            ProtoReader.NoteObject(reqUpdateRoosters3, reader);
            instance = reqUpdateRoosters3;
        }
        return instance;
    }

    /// <summary>
    /// Writes switches as repeated string field 1, with one header per string in array order; a
    /// null or empty array writes nothing.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpdateSwitches instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpdateSwitches))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpdateSwitches), instance.GetType());
        }
        List<string> switches = instance.switches?.ToList();
        if (switches != null)
        {
            foreach (string str in switches)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(str, writer);
            }
        }
    }

    private static com.torvinex.wolf.commands.ReqUpdateSwitches Read(com.torvinex.wolf.commands.ReqUpdateSwitches instance, ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpdateSwitches reqUpdateSwitches = new com.torvinex.wolf.commands.ReqUpdateSwitches();
                            ProtoReader.NoteObject(reqUpdateSwitches, reader);
                            instance = reqUpdateSwitches;
                        }
                        // Uses the same copy, append and replace steps as the roosters case: the
                        // existing strings stay at the front and each consecutive field-1 string
                        // is added, so one existing string plus two read ones gives three.
                        List<string> switches = instance.switches?.ToList();
                        if (switches == null)
                        {
                            switches = new List<string>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            switches.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        if (switches != null) instance.switches = switches.ToArray();
                        break;
                    }
                    
                default:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpdateSwitches reqUpdateSwitches2 = new com.torvinex.wolf.commands.ReqUpdateSwitches();
                            ProtoReader.NoteObject(reqUpdateSwitches2, reader);
                            instance = reqUpdateSwitches2;
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpdateSwitches reqUpdateSwitches3 = new com.torvinex.wolf.commands.ReqUpdateSwitches();
            ProtoReader.NoteObject(reqUpdateSwitches3, reader);
            instance = reqUpdateSwitches3;
        }
        return instance;
    }

    private static void Write(com.torvinex.wolf.commands.ReqUpgradeBuilding instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpgradeBuilding))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpgradeBuilding), instance.GetType());
        }
        // buildingId (field 1) and startTime (field 3) are written even when they are 0, so they
        // always appear on the wire.
        int buildingId = instance.buildingId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(buildingId, writer);
        string upgradeTargetTemplateId = instance.upgradeTargetTemplateId;
        // Both null and "" are left out, so a reader sees either as an absent field 2 and keeps
        // its own value.
        if ((upgradeTargetTemplateId != null) && (upgradeTargetTemplateId != ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(upgradeTargetTemplateId, writer);
        }
        long startTime = instance.startTime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(startTime, writer);
    }

    /// <summary>
    /// Assigns fields in whatever order they arrive; for the two numeric fields a repeated field
    /// number overwrites the earlier value.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpgradeBuilding Read(com.torvinex.wolf.commands.ReqUpgradeBuilding instance, ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpgradeBuilding reqUpgradeBuilding = new com.torvinex.wolf.commands.ReqUpgradeBuilding();
                        ProtoReader.NoteObject(reqUpgradeBuilding, reader);
                        instance = reqUpgradeBuilding;
                    }
                    instance.buildingId = reader.ReadInt32();
                    break;

                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpgradeBuilding reqUpgradeBuilding2 = new com.torvinex.wolf.commands.ReqUpgradeBuilding();
                            ProtoReader.NoteObject(reqUpgradeBuilding2, reader);
                            instance = reqUpgradeBuilding2;
                        }
                        string upgradeTargetTemplateId = reader.ReadString();
                        if (upgradeTargetTemplateId != null)
                        {
                            instance.upgradeTargetTemplateId = upgradeTargetTemplateId;
                        }
                        break;
                    }

                case 3:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpgradeBuilding reqUpgradeBuilding3 = new com.torvinex.wolf.commands.ReqUpgradeBuilding();
                        ProtoReader.NoteObject(reqUpgradeBuilding3, reader);
                        instance = reqUpgradeBuilding3;
                    }
                    instance.startTime = reader.ReadInt64();
                    break;

                default:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpgradeBuilding reqUpgradeBuilding4 = new com.torvinex.wolf.commands.ReqUpgradeBuilding();
                        ProtoReader.NoteObject(reqUpgradeBuilding4, reader);
                        instance = reqUpgradeBuilding4;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpgradeBuilding reqUpgradeBuilding5 = new com.torvinex.wolf.commands.ReqUpgradeBuilding();
            ProtoReader.NoteObject(reqUpgradeBuilding5, reader);
            instance = reqUpgradeBuilding5;
        }
        return instance;
    }

    /// <summary>
    /// titanId is skipped only when null, so an empty string is still written as a zero-length
    /// field 1; upgradeLevel is always written as variant field 2.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpgradeTitan instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpgradeTitan))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpgradeTitan), instance.GetType());
        }
        string titanId = instance.titanId;
        if (titanId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(titanId, writer);
        }
        int upgradeLevel = instance.upgradeLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(upgradeLevel, writer);
    }

    /// <summary>
    /// upgradeLevel is assigned directly, while titanId is assigned only when the read string is
    /// non-null.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpgradeTitan Read(com.torvinex.wolf.commands.ReqUpgradeTitan instance, ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpgradeTitan reqUpgradeTitan = new com.torvinex.wolf.commands.ReqUpgradeTitan();
                            ProtoReader.NoteObject(reqUpgradeTitan, reader);
                            instance = reqUpgradeTitan;
                        }
                        string titanId = reader.ReadString();
                        if (titanId != null)
                        {
                            instance.titanId = titanId;
                        }
                        break;
                    }

                case 2:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpgradeTitan reqUpgradeTitan2 = new com.torvinex.wolf.commands.ReqUpgradeTitan();
                        ProtoReader.NoteObject(reqUpgradeTitan2, reader);
                        instance = reqUpgradeTitan2;
                    }
                    instance.upgradeLevel = reader.ReadInt32();
                    break;

                default:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpgradeTitan reqUpgradeTitan3 = new com.torvinex.wolf.commands.ReqUpgradeTitan();
                        ProtoReader.NoteObject(reqUpgradeTitan3, reader);
                        instance = reqUpgradeTitan3;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpgradeTitan reqUpgradeTitan4 = new com.torvinex.wolf.commands.ReqUpgradeTitan();
            ProtoReader.NoteObject(reqUpgradeTitan4, reader);
            instance = reqUpgradeTitan4;
        }
        return instance;
    }

    /// <summary>
    /// The two id strings are left out only when null, so empty strings are written; startTime is
    /// always written as int64 field 3.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqUpgradeTroop instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqUpgradeTroop))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqUpgradeTroop), instance.GetType());
        }
        string troopId = instance.troopId;
        if (troopId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(troopId, writer);
        }
        string upgradeTargetTroopId = instance.upgradeTargetTroopId;
        if (upgradeTargetTroopId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(upgradeTargetTroopId, writer);
        }
        long startTime = instance.startTime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(startTime, writer);
    }

    /// <summary>
    /// Reads the troop id (field 1), target troop id (field 2) and start time (field 3); a field
    /// that is not present keeps the instance's current value.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqUpgradeTroop Read(com.torvinex.wolf.commands.ReqUpgradeTroop instance, ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpgradeTroop reqUpgradeTroop = new com.torvinex.wolf.commands.ReqUpgradeTroop();
                            ProtoReader.NoteObject(reqUpgradeTroop, reader);
                            instance = reqUpgradeTroop;
                        }
                        string troopId = reader.ReadString();
                        if (troopId != null)
                        {
                            instance.troopId = troopId;
                        }
                        break;
                    }

                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqUpgradeTroop reqUpgradeTroop2 = new com.torvinex.wolf.commands.ReqUpgradeTroop();
                            ProtoReader.NoteObject(reqUpgradeTroop2, reader);
                            instance = reqUpgradeTroop2;
                        }
                        string upgradeTargetTroopId = reader.ReadString();
                        if (upgradeTargetTroopId != null)
                        {
                            instance.upgradeTargetTroopId = upgradeTargetTroopId;
                        }
                        break;
                    }

                case 3:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpgradeTroop reqUpgradeTroop3 = new com.torvinex.wolf.commands.ReqUpgradeTroop();
                        ProtoReader.NoteObject(reqUpgradeTroop3, reader);
                        instance = reqUpgradeTroop3;
                    }
                    instance.startTime = reader.ReadInt64();
                    break;

                default:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqUpgradeTroop reqUpgradeTroop4 = new com.torvinex.wolf.commands.ReqUpgradeTroop();
                        ProtoReader.NoteObject(reqUpgradeTroop4, reader);
                        instance = reqUpgradeTroop4;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqUpgradeTroop reqUpgradeTroop5 = new com.torvinex.wolf.commands.ReqUpgradeTroop();
            ProtoReader.NoteObject(reqUpgradeTroop5, reader);
            instance = reqUpgradeTroop5;
        }
        return instance;
    }

    /// <summary>
    /// Both strings are left out when null or empty, so an object whose two strings are both empty
    /// writes zero bytes.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.ReqVisitPlayer instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.commands.ReqVisitPlayer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.ReqVisitPlayer), instance.GetType());
        }
        string clide = instance.clide;
        if ((clide != null) && (clide != ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        string contestNodeId = instance.contestNodeId;
        if ((contestNodeId != null) && (contestNodeId != ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(contestNodeId, writer);
        }
    }

    /// <summary>
    /// Any field not present in the payload keeps the instance's current value; for a newly created
    /// instance that is whatever its constructor sets.
    /// </summary>
    private static com.torvinex.wolf.commands.ReqVisitPlayer Read(com.torvinex.wolf.commands.ReqVisitPlayer instance, ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqVisitPlayer reqVisitPlayer = new com.torvinex.wolf.commands.ReqVisitPlayer();
                            ProtoReader.NoteObject(reqVisitPlayer, reader);
                            instance = reqVisitPlayer;
                        }
                        string clide = reader.ReadString();
                        if (clide != null)
                        {
                            instance.clide = clide;
                        }
                        break;
                    }

                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.commands.ReqVisitPlayer reqVisitPlayer2 = new com.torvinex.wolf.commands.ReqVisitPlayer();
                            ProtoReader.NoteObject(reqVisitPlayer2, reader);
                            instance = reqVisitPlayer2;
                        }
                        string contestNodeId = reader.ReadString();
                        if (contestNodeId != null)
                        {
                            instance.contestNodeId = contestNodeId;
                        }
                        break;
                    }

                default:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.ReqVisitPlayer reqVisitPlayer3 = new com.torvinex.wolf.commands.ReqVisitPlayer();
                        ProtoReader.NoteObject(reqVisitPlayer3, reader);
                        instance = reqVisitPlayer3;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            com.torvinex.wolf.commands.ReqVisitPlayer reqVisitPlayer4 = new com.torvinex.wolf.commands.ReqVisitPlayer();
            ProtoReader.NoteObject(reqVisitPlayer4, reader);
            instance = reqVisitPlayer4;
        }
        return instance;
    }
    /// <summary>
    /// Writes status as variant field 1. Unknown is not written at all; the other values map Ok→1,
    /// Full→2 and OutOfDate→3.
    /// </summary>
    private static void Write(RespApproveMembership instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(RespApproveMembership))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(RespApproveMembership), instance.GetType());
        }
        RespApproveMembership.ApproveMembershipStatus status = instance.status;
        if (status != RespApproveMembership.ApproveMembershipStatus.Unknown)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            RespApproveMembership.ApproveMembershipStatus status2 = status;
            if (status2 == RespApproveMembership.ApproveMembershipStatus.Unknown)
            {
                ProtoWriter.WriteInt32(0, writer);
            }
            else if (status2 == RespApproveMembership.ApproveMembershipStatus.Ok)
            {
                ProtoWriter.WriteInt32(1, writer);
            }
            else if (status2 == RespApproveMembership.ApproveMembershipStatus.Full)
            {
                ProtoWriter.WriteInt32(2, writer);
            }
            else if (status2 == RespApproveMembership.ApproveMembershipStatus.OutOfDate)
            {
                ProtoWriter.WriteInt32(3, writer);
            }
            else
            {
                // A status outside the four named members, such as one cast from an undefined
                // integer, reaches ThrowEnumException.
                ProtoWriter.ThrowEnumException(writer, status2);
            }
        }
    }

    /// <summary>
    /// Reads the approval status from field 1 and skips every other field.
    /// </summary>
    private static RespApproveMembership Read(RespApproveMembership instance, ProtoReader reader)
    {
        int num2;
        while ((num2 = reader.ReadFieldHeader()) > 0)
        {
            switch (num2)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            RespApproveMembership respApproveMembership = new RespApproveMembership();
                            ProtoReader.NoteObject(respApproveMembership, reader);
                            instance = respApproveMembership;
                        }
                        // Wire numbers are decoded by explicit comparison rather than a cast, so
                        // only 0 through 3 are accepted: 2 becomes Full, and 7 goes to
                        // ThrowEnumException.
                        RespApproveMembership.ApproveMembershipStatus status = default(RespApproveMembership.ApproveMembershipStatus);
                        int num = reader.ReadInt32();
                        if (num == 0)
                        {
                            status = RespApproveMembership.ApproveMembershipStatus.Unknown;
                        }
                        else if (num == 1)
                        {
                            status = RespApproveMembership.ApproveMembershipStatus.Ok;
                        }
                        else if (num == 2)
                        {
                            status = RespApproveMembership.ApproveMembershipStatus.Full;
                        }
                        else if (num == 3)
                        {
                            status = RespApproveMembership.ApproveMembershipStatus.OutOfDate;
                        }
                        else
                        {
                            reader.ThrowEnumException(typeof(RespApproveMembership.ApproveMembershipStatus), num);
                        }
                        // Write never emits Unknown, but 0 is still accepted here, so a message
                        // that carries it explicitly reads without error.
                        instance.status = status;
                        break;
                    }
                    
                default:
                    if (instance == null)
                    {
                        RespApproveMembership respApproveMembership2 = new RespApproveMembership();
                        ProtoReader.NoteObject(respApproveMembership2, reader);
                        instance = respApproveMembership2;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            RespApproveMembership respApproveMembership3 = new RespApproveMembership();
            ProtoReader.NoteObject(respApproveMembership3, reader);
            instance = respApproveMembership3;
        }
        return instance;
    }

    /// <summary>
    /// Unlike the enum branch inside the message Write above, this always writes the field-1
    /// header, and writes Unknown as 0.
    /// </summary>
    private static void Write(RespApproveMembership.ApproveMembershipStatus instance, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (instance == RespApproveMembership.ApproveMembershipStatus.Unknown)
        {
            ProtoWriter.WriteInt32(0, writer);
        }
        else if (instance == RespApproveMembership.ApproveMembershipStatus.Ok)
        {
            ProtoWriter.WriteInt32(1, writer);
        }
        else if (instance == RespApproveMembership.ApproveMembershipStatus.Full)
        {
            ProtoWriter.WriteInt32(2, writer);
        }
        else if (instance == RespApproveMembership.ApproveMembershipStatus.OutOfDate)
        {
            ProtoWriter.WriteInt32(3, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, instance);
        }
    }

    /// <summary>
    /// Reads the number directly from the current position without reading a field header, so the
    /// caller must already have consumed it. The instance argument is not used; the result depends
    /// only on the number read.
    /// </summary>
    private static RespApproveMembership.ApproveMembershipStatus Read(RespApproveMembership.ApproveMembershipStatus instance, ProtoReader reader)
    {
        RespApproveMembership.ApproveMembershipStatus status = default(RespApproveMembership.ApproveMembershipStatus);
        int num = reader.ReadInt32();
        if (num == 0)
        {
            status = RespApproveMembership.ApproveMembershipStatus.Unknown;
        }
        else if (num == 1)
        {
            status = RespApproveMembership.ApproveMembershipStatus.Ok;
        }
        else if (num == 2)
        {
            status = RespApproveMembership.ApproveMembershipStatus.Full;
        }
        else if (num == 3)
        {
            status = RespApproveMembership.ApproveMembershipStatus.OutOfDate;
        }
        else
        {
            reader.ThrowEnumException(typeof(RespApproveMembership.ApproveMembershipStatus), num);
        }
        return status;
    }

    /// <summary>
    /// Writes the nested PlayerToAttackTO as length-delimited field 1, or nothing when it is null.
    /// </summary>
    private static void Write(RespAttackContestNode instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(RespAttackContestNode))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(RespAttackContestNode), instance.GetType());
        }
        PlayerToAttackTO playerToAttack = instance.playerToAttack;
        if (playerToAttack != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The sub-item token brackets the nested object's bytes so its length prefix can be
            // written; the PlayerToAttackTO overload of Write runs between the two calls.
            SubItemToken token = ProtoWriter.StartSubItem(playerToAttack, writer);
            Write(playerToAttack, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    private static RespAttackContestNode Read(RespAttackContestNode instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        RespAttackContestNode respAttackContestNode = new RespAttackContestNode();
                        ProtoReader.NoteObject(respAttackContestNode, reader);
                        instance = respAttackContestNode;
                    }
                    {
                        // The current playerToAttack, which may be null, is passed to the
                        // PlayerToAttackTO overload while the reader is limited to the sub-item;
                        // the result is stored only when it is non-null.
                        PlayerToAttackTO playerToAttack = instance.playerToAttack;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PlayerToAttackTO data = Read(playerToAttack, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (data != null)
                        {
                            instance.playerToAttack = data;
                        }
                        break;
                    }
                    
                default:
                    if (instance == null)
                    {
                        RespAttackContestNode respAttackContestNode2 = new RespAttackContestNode();
                        ProtoReader.NoteObject(respAttackContestNode2, reader);
                        instance = respAttackContestNode2;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            RespAttackContestNode respAttackContestNode3 = new RespAttackContestNode();
            ProtoReader.NoteObject(respAttackContestNode3, reader);
            instance = respAttackContestNode3;
        }
        return instance;
    }

    /// <summary>
    /// RespAttackMe has no fields, so after the type check nothing is written and the message is
    /// empty.
    /// </summary>
    private static void Write(RespAttackMe instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(RespAttackMe))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(RespAttackMe), instance.GetType());
        }
    }

    /// <summary>
    /// Every field is skipped, so any payload gives either a new instance or the given one,
    /// unchanged.
    /// </summary>
    private static RespAttackMe Read(RespAttackMe instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Creates the object before skipping, so a non-empty payload registers it with
            // NoteObject at the same point as the other Read methods.
            if (instance == null)
            {
                RespAttackMe respAttackMe = new RespAttackMe();
                ProtoReader.NoteObject(respAttackMe, reader);
                instance = respAttackMe;
            }
            reader.SkipField();
        }
        if (instance == null)
        {
            RespAttackMe respAttackMe2 = new RespAttackMe();
            ProtoReader.NoteObject(respAttackMe2, reader);
            instance = respAttackMe2;
        }
        return instance;
    }

    /// <summary>
    /// Only the exact-type check runs; no field bytes are written for RespBuyBuilding.
    /// </summary>
    private static void Write(RespBuyBuilding instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(RespBuyBuilding))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(RespBuyBuilding), instance.GetType());
        }
    }
}
