using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    private static global::com.torvinex.wolf.model.ContestTO Read(global::com.torvinex.wolf.model.ContestTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 2: {
                    // The instance is created lazily, on the first field, so that an object passed
                    // in by the caller is filled in place. NoteObject registers a newly built one
                    // with the reader right after construction and before any nested read.
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj86 = instance;
                    string importValue86 = (string) source.ReadString();
                    // Only a non-null result replaces the stored id. Otherwise the existing value
                    // is kept.
                    if (importValue86 != null)
                        obj86.id = importValue86;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj87 = instance;
                    string importValue87 = (string) source.ReadString();
                    if (importValue87 != null)
                        obj87.contestTemplateId = importValue87;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj88 = instance;
                    string importValue88 = (string) source.ReadString();
                    if (importValue88 != null)
                        obj88.contestStage = importValue88;
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // A later occurrence of the same field overwrites the earlier one. The same
                    // rule holds for every scalar field in these readers.
                    instance.stageStartTime = (long) source.ReadInt64();
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.declareTime = (long) source.ReadInt64();
                    continue;
                }
                case 9: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj92 = instance;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    // Passing the current warProgress lets a repeated field 9 merge into the same
                    // object instead of replacing it. StartSubItem and EndSubItem bound the nested
                    // read to its length prefix, so the nested reader cannot consume the outer
                    // fields. A null result leaves the stored value as it was.
                    global::com.torvinex.wolf.model.WarProgressTO importValue92 = (global::com.torvinex.wolf.model.WarProgressTO) Read(instance.warProgress, source);
                    ProtoReader.EndSubItem(token, source);
                    if (importValue92 != null)
                        obj92.warProgress = importValue92;
                    continue;
                }
                case 10: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj93 = instance;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.model.PTProgressTO importValue93 = (global::com.torvinex.wolf.model.PTProgressTO) Read(instance.ptProgress, source);
                    ProtoReader.EndSubItem(token, source);
                    if (importValue93 != null)
                        obj93.ptProgress = importValue93;
                    continue;
                }
                case 11: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj94 = instance;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.model.KLProgressTO importValue94 = (global::com.torvinex.wolf.model.KLProgressTO) Read(instance.klProgress, source);
                    ProtoReader.EndSubItem(token, source);
                    if (importValue94 != null)
                        obj94.klProgress = importValue94;
                    continue;
                }
                case 12: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj95 = instance;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.model.EliteProgressTO importValue95 = (global::com.torvinex.wolf.model.EliteProgressTO) Read(instance.eliteProgress, source);
                    ProtoReader.EndSubItem(token, source);
                    if (importValue95 != null)
                        obj95.eliteProgress = importValue95;
                    continue;
                }
                case 13: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.expectedEndTime = (long) source.ReadInt64();
                    continue;
                }
                case 14: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.expectedStageEndTime = (long) source.ReadInt64();
                    continue;
                }
                case 15: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.ContestTO obj98 = instance;
                    // The raw varint is mapped case by case rather than cast, so the stored number
                    // for each contest type is fixed here and does not follow the enum's declared
                    // order or numeric values. A new ContestType member needs its own case before
                    // it can be read.
                    int val99 = source.ReadInt32();
                    com.torvinex.wolf.config.ContestType obj99;
                    switch (val99) {
                        case 0: obj99 = com.torvinex.wolf.config.ContestType.ContestTypeUnknown; break;
                        case 1: obj99 = com.torvinex.wolf.config.ContestType.War; break;
                        case 2: obj99 = com.torvinex.wolf.config.ContestType.PersonalTournament; break;
                        case 3: obj99 = com.torvinex.wolf.config.ContestType.KingdomLeague; break;
                        case 4: obj99 = com.torvinex.wolf.config.ContestType.EliteMode; break;
                        case 5: obj99 = com.torvinex.wolf.config.ContestType.RelicWar; break;
                        case 6: obj99 = com.torvinex.wolf.config.ContestType.RelicLeague; break;
                        case 7: obj99 = com.torvinex.wolf.config.ContestType.War; break;
                        // Only wire values 0 through 7 are accepted. Any other number throws
                        // through ThrowEnumException, and the default assignment after that call
                        // exists only to satisfy definite assignment.
                        default: source.ThrowEnumException(typeof(com.torvinex.wolf.config.ContestType), val99); obj99 = default(com.torvinex.wolf.config.ContestType); break;
                    }
                    obj98.contestType = obj99;
                    continue;
                }
                case 16: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.ContestTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.rewardsProcessed = (bool) source.ReadBoolean();
                    continue;
                }
            }
            // Field numbers not matched above fall through to here and are kept as extension data.
            // That includes 7 and 8, which have no case. Fields this build does not know therefore
            // survive a later Write through AppendExtensionData.
            if (instance == null) {
                instance = new global::com.torvinex.wolf.model.ContestTO();
                ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        // An empty message never enters the loop. This block still returns a fresh instance, so
        // callers get a non-null result even for zero bytes of input.
        if (instance == null) {
            instance = new global::com.torvinex.wolf.model.ContestTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    private static void Write(global::com.torvinex.wolf.model.EliteProgressTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass throws, because this writer knows only
        // EliteProgressTO's own fields and any extra ones would be lost.
        if (instance.GetType() != typeof(global::com.torvinex.wolf.model.EliteProgressTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.EliteProgressTO), instance.GetType());
        int num91 = (int) instance.currentRound;
        // Zero is left off the wire, so a reader sees the field as absent and keeps whatever a new
        // EliteProgressTO starts with. For example, currentRound 0 writes no bytes here, while 3
        // writes header 0x08 followed by 0x03.
        if (num91 != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num91, dest);
        }
        // Extension data gathered by Read goes out after the known fields, so unknown fields from
        // newer data are written back unchanged. Protobuf readers accept fields in any order.
    }

    private static global::com.torvinex.wolf.model.EliteProgressTO Read(global::com.torvinex.wolf.model.EliteProgressTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.EliteProgressTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // A repeated field 1 keeps the last value read.
                    instance.currentRound = (int) source.ReadInt32();
                    continue;
                }
            }
            if (instance == null) {
                instance = new global::com.torvinex.wolf.model.EliteProgressTO();
                ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        if (instance == null) {
            instance = new global::com.torvinex.wolf.model.EliteProgressTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    private static void Write(global::com.torvinex.wolf.model.FixtureListTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.model.FixtureListTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.FixtureListTO), instance.GetType());
        int val89 = (int) instance.round;
        // round is written even when it is 0, unlike currentRound in EliteProgressTO and
        // FixturesTO. An explicit zero therefore always reaches the reader and overwrites its
        // value.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val89, dest);
        // A null list and an empty list both write nothing. Each element gets its own field-2
        // header (0x12) and length prefix, so the list is not packed and its order on the wire is
        // list order.
        if (instance.fixtures != null) {
            List<global::com.torvinex.wolf.model.FixtureTO> list90 = instance.fixtures?.ToList();
            int loopCount90 = (list90 == null ? 0 : list90.Count);
            for (int loop90 = 0; loop90 < loopCount90; loop90++) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                global::com.torvinex.wolf.model.FixtureTO element90 = list90[loop90];
                // StartSubItem reserves the element's length prefix and EndSubItem fills it in.
                // The pair must stay matched around exactly one Write call, or the framing of
                // every following field breaks.
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem((object) element90, dest);
                Write(element90, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    private static global::com.torvinex.wolf.model.FixtureListTO Read(global::com.torvinex.wolf.model.FixtureListTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureListTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.round = (int) source.ReadInt32();
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureListTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<global::com.torvinex.wolf.model.FixtureTO> list94 = instance.fixtures?.ToList();
                    if (list94 == null)
                        list94 = new List<global::com.torvinex.wolf.model.FixtureTO>();
                    // Consecutive entries with the same field number are drained in this loop.
                    // TryReadFieldHeader consumes a header only when it matches tagNum, so a
                    // different field ends the loop and goes back to the outer switch.
                    int tagNum = source.FieldNumber;
                    do {
                        List<global::com.torvinex.wolf.model.FixtureTO> obj94 = (List<global::com.torvinex.wolf.model.FixtureTO>) list94;
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read into a fresh FixtureTO, never merged into an
                        // earlier one, and is appended in stream order.
                        global::com.torvinex.wolf.model.FixtureTO importValue94 = (global::com.torvinex.wolf.model.FixtureTO) Read((global::com.torvinex.wolf.model.FixtureTO) null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj94.Add(importValue94);
                    } while (source.TryReadFieldHeader(tagNum));
                    if (list94 != null) instance.fixtures = list94.ToArray();
                    continue;
                }
            }
            if (instance == null) {
                instance = new global::com.torvinex.wolf.model.FixtureListTO();
                ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        if (instance == null) {
            instance = new global::com.torvinex.wolf.model.FixtureListTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    private static void Write(global::com.torvinex.wolf.model.FixturesTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.model.FixturesTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.FixturesTO), instance.GetType());
        if (instance.fixtureList != null) {
            List<global::com.torvinex.wolf.model.FixtureListTO> list91 = instance.fixtureList?.ToList();
            int loopCount91 = (list91 == null ? 0 : list91.Count);
            for (int loop91 = 0; loop91 < loopCount91; loop91++) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                global::com.torvinex.wolf.model.FixtureListTO element91 = list91[loop91];
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem((object) element91, dest);
                Write(element91, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // currentRound goes out after the fixture list, as field 2 after field 1. Zero is omitted,
        // as it is in EliteProgressTO.
        int num90 = (int) instance.currentRound;
        if (num90 != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num90, dest);
        }
    }

    private static global::com.torvinex.wolf.model.FixturesTO Read(global::com.torvinex.wolf.model.FixturesTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixturesTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<global::com.torvinex.wolf.model.FixtureListTO> list93 = instance.fixtureList?.ToList();
                    if (list93 == null)
                        list93 = new List<global::com.torvinex.wolf.model.FixtureListTO>();
                    int tagNum = source.FieldNumber;
                    do {
                        List<global::com.torvinex.wolf.model.FixtureListTO> obj93 = (List<global::com.torvinex.wolf.model.FixtureListTO>) list93;
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.model.FixtureListTO importValue93 = (global::com.torvinex.wolf.model.FixtureListTO) Read((global::com.torvinex.wolf.model.FixtureListTO) null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj93.Add(importValue93);
                    } while (source.TryReadFieldHeader(tagNum));
                    if (list93 != null) instance.fixtureList = list93.ToArray();
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixturesTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.currentRound = (int) source.ReadInt32();
                    continue;
                }
            }
            if (instance == null) {
                instance = new global::com.torvinex.wolf.model.FixturesTO();
                ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        if (instance == null) {
            instance = new global::com.torvinex.wolf.model.FixturesTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    private static void Write(global::com.torvinex.wolf.model.FixtureTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.model.FixtureTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.FixtureTO), instance.GetType());
        // Participant ids are written only when non-null. An empty string still writes a header
        // and a zero length, unlike contestId below.
        string val92 = instance.participantId1;
        if (val92 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(val92, dest);
        }
        string val93 = instance.participantId2;
        if (val93 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(val93, dest);
        }
        // finished, score1 and score2 are written on every call, including false and 0, so the
        // reader always overwrites them. A score1 of 0 still costs two bytes: header 0x20 and then
        // 0x00.
        bool val94 = instance.finished;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(val94, dest);
        int num93 = (int) instance.score1;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num93, dest);
        int num94 = (int) instance.score2;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num94, dest);
        string val95 = instance.contestId;
        // contestId is skipped when it is null or empty. Both cases read back as whatever a new
        // FixtureTO holds, not as the value that was written.
        if (val95 != null && val95 != "") {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(val95, dest);
        }
    }

    private static global::com.torvinex.wolf.model.FixtureTO Read(global::com.torvinex.wolf.model.FixtureTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.FixtureTO obj95 = instance;
                    string importValue95 = (string) source.ReadString();
                    if (importValue95 != null)
                        obj95.participantId1 = importValue95;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.FixtureTO obj96 = instance;
                    string importValue96 = (string) source.ReadString();
                    if (importValue96 != null)
                        obj96.participantId2 = importValue96;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.finished = (bool) source.ReadBoolean();
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.score1 = (int) source.ReadInt32();
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.score2 = (int) source.ReadInt32();
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FixtureTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.FixtureTO obj100 = instance;
                    string importValue100 = (string) source.ReadString();
                    if (importValue100 != null)
                        obj100.contestId = importValue100;
                    continue;
                }
            }
            if (instance == null) {
                instance = new global::com.torvinex.wolf.model.FixtureTO();
                ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        if (instance == null) {
            instance = new global::com.torvinex.wolf.model.FixtureTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    private static void Write(global::com.torvinex.wolf.model.FullReplayTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.model.FullReplayTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.FullReplayTO), instance.GetType());
        // Each nested record is written only when present, as a length-delimited field. A part
        // that is left out keeps the reader's existing value, because the reader only assigns
        // non-null results.
        global::com.torvinex.wolf.model.BattleResultTO val97 = instance.battleResult;
        if (val97 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem((object) val97, dest);
            Write(val97, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
#if SERIALIZER_011_SHAPES // built field holds VillageLayout, a raksha item, not a protobuf-net type
        global::com.torvinex.wolf.config.VillageLayoutTO instanceVillageLayout = (global::com.torvinex.wolf.config.VillageLayoutTO) instance.villageLayout;
        if (instanceVillageLayout != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem((object) instanceVillageLayout, dest);
            Write(instanceVillageLayout, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
#endif
        global::com.torvinex.wolf.model.TitanLevelsTO val98 = instance.titanLevels;
        if (val98 != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem((object) val98, dest);
            Write(val98, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    private static global::com.torvinex.wolf.model.FullReplayTO Read(global::com.torvinex.wolf.model.FullReplayTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FullReplayTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.FullReplayTO obj101 = instance;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    // Reading into the current battleResult merges repeated field-1 occurrences
                    // into one object. villageLayout and titanLevels follow the same rule.
                    global::com.torvinex.wolf.model.BattleResultTO importValue101 = (global::com.torvinex.wolf.model.BattleResultTO) Read(instance.battleResult, source);
                    ProtoReader.EndSubItem(token, source);
                    if (importValue101 != null)
                        obj101.battleResult = importValue101;
                    continue;
                }
#if SERIALIZER_011_SHAPES // built VillageLayout is a raksha item, not a protobuf-net type
                case 2: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FullReplayTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.FullReplayTO obj102 = instance;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.config.VillageLayoutTO importValue102 = (global::com.torvinex.wolf.config.VillageLayoutTO) Read(instance.villageLayout, source);
                    ProtoReader.EndSubItem(token, source);
                    if (importValue102 != null)
                        obj102.villageLayout = importValue102;
                    continue;
                }
#endif
                case 3: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.FullReplayTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::com.torvinex.wolf.model.FullReplayTO obj103 = instance;
                    ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.model.TitanLevelsTO importValue103 = (global::com.torvinex.wolf.model.TitanLevelsTO) Read(instance.titanLevels, source);
                    ProtoReader.EndSubItem(token, source);
                    if (importValue103 != null)
                        obj103.titanLevels = importValue103;
                    continue;
                }
            }
            if (instance == null) {
                instance = new global::com.torvinex.wolf.model.FullReplayTO();
                ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        if (instance == null) {
            instance = new global::com.torvinex.wolf.model.FullReplayTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    private static void Write(global::com.torvinex.wolf.model.InventoryCollectionTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.model.InventoryCollectionTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.InventoryCollectionTO), instance.GetType());
        // A null items list writes no field 1 at all. Items are written one framed record each and
        // are read back in the same order.
        if (instance.items != null) {
            List<global::com.torvinex.wolf.model.InventoryItemTO> list99 = instance.items?.ToList();
            int loopCount99 = (list99 == null ? 0 : list99.Count);
            for (int loop99 = 0; loop99 < loopCount99; loop99++) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                global::com.torvinex.wolf.model.InventoryItemTO element99 = list99[loop99];
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem((object) element99, dest);
                Write(element99, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    private static global::com.torvinex.wolf.model.InventoryCollectionTO Read(global::com.torvinex.wolf.model.InventoryCollectionTO instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::com.torvinex.wolf.model.InventoryCollectionTO();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<global::com.torvinex.wolf.model.InventoryItemTO> list102 = instance.items?.ToList();
                    if (list102 == null)
                        list102 = new List<global::com.torvinex.wolf.model.InventoryItemTO>();
                    int tagNum = source.FieldNumber;
                    do {
                        List<global::com.torvinex.wolf.model.InventoryItemTO> obj105 = (List<global::com.torvinex.wolf.model.InventoryItemTO>) list102;
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        // Every entry is read into a new InventoryItemTO, so duplicates in the
                        // stream become separate items in the list.
                        global::com.torvinex.wolf.model.InventoryItemTO importValue105 = (global::com.torvinex.wolf.model.InventoryItemTO) Read((global::com.torvinex.wolf.model.InventoryItemTO) null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj105.Add(importValue105);
                    } while (source.TryReadFieldHeader(tagNum));
                    if (list102 != null) instance.items = list102.ToArray();
                    continue;
                }
            }
            if (instance == null) {
                instance = new global::com.torvinex.wolf.model.InventoryCollectionTO();
                ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        if (instance == null) {
            instance = new global::com.torvinex.wolf.model.InventoryCollectionTO();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    private static void Write(global::com.torvinex.wolf.model.InventoryItemTO instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::com.torvinex.wolf.model.InventoryItemTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.InventoryItemTO), instance.GetType());
#if SERIALIZER_011_SHAPES // built field holds BaseReward, a raksha item, not a protobuf-net type
        global::com.torvinex.wolf.config.BaseRewardTO val100 = instance.reward;
        if (val100 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem((object) val100, dest);
            Write(val100, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
#endif
        // count is always written, including 0, so a zero count overwrites whatever the reader's
        // instance held.
        int num96 = (int) instance.count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num96, dest);
        long val101 = (long) instance.updatedTime;
        // An unset time costs no bytes. For example, updatedTime 0 writes nothing, while any
        // non-zero value writes header 0x18 followed by a varint.
        if (val101 != 0L) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(val101, dest);
        }
    }
}
