using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf.newsconfig;

public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Reads a full player sync. Fields 1, 2 and 8 to 10 are nested messages, 3 to 7 are repeated
    /// nested messages, and 11 is a varint. Any other field number is kept as extension data.
    /// </summary>
    private static RespSync Read(RespSync instance, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order and any number of times.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                // The target object is created only when the first field arrives. NoteObject
                // registers it with the reader before any nested data is read.
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                RespSync recordInstance4 = instance;
                // The current value is passed in, so a repeated field 1 merges into the player
                // that is already there rather than replacing it.
                PlayerTO player4 = instance.player;
                SubItemToken token = ProtoReader.StartSubItem(source);
                PlayerTO player5 = PersistenceSerializer.Read(player4, source);
                ProtoReader.EndSubItem(token, source);
                // A null result leaves the existing player untouched.
                if (player5 != null) recordInstance4.player = player5;
                continue;
            }
#if SERIALIZER_011_SHAPES // built field is GameConfig, the piece handles GameConfigTO
            if (fieldNumber == 2) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                RespSync recordInstance5 = instance;
                GameConfigTO gameConfig = instance.gameConfig;
                SubItemToken token = ProtoReader.StartSubItem(source);
                GameConfigTO config = PersistenceSerializer.Read(gameConfig, source);
                ProtoReader.EndSubItem(token, source);
                if (config != null) recordInstance5.gameConfig = config;
                continue;
            }
#endif
            if (fieldNumber == 3) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                List<AllianceMembershipRequestTO> recentMembershipNotifications = instance.recentMembershipNotifications?.ToList();
                if (recentMembershipNotifications == null) recentMembershipNotifications = new List<AllianceMembershipRequestTO>();
                // The field number is kept so TryReadFieldHeader can take in the whole run of
                // adjacent entries with this number in one pass. It consumes the next header only
                // when the number matches. A later, non-adjacent run of field 3 comes back through
                // this branch.
                int num = source.FieldNumber;
                do
                {
                    List<AllianceMembershipRequestTO> requestTos = recentMembershipNotifications;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Each entry is read into a fresh object, never merged, so every element on
                    // the wire becomes its own list item.
                    AllianceMembershipRequestTO req = PersistenceSerializer.Read((AllianceMembershipRequestTO)null, source);
                    ProtoReader.EndSubItem(token, source);
                    requestTos.Add(req);
                }
                while (source.TryReadFieldHeader(num));
                if (recentMembershipNotifications != null) instance.recentMembershipNotifications = recentMembershipNotifications.ToArray();
                continue;
            }
            if (fieldNumber == 4) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                List<NotificationTO> notificationTos1 = instance.historicNotifications?.ToList();
                if (notificationTos1 == null) notificationTos1 = new List<NotificationTO>();
                // Same run-reading pattern as field 3: adjacent field-4 entries are read in one
                // pass.
                int num = source.FieldNumber;
                do
                {
                    List<NotificationTO> notificationTos2 = notificationTos1;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    NotificationTO notification = PersistenceSerializer.Read((NotificationTO)null, source);
                    ProtoReader.EndSubItem(token, source);
                    notificationTos2.Add(notification);
                }
                while (source.TryReadFieldHeader(num));
                if (notificationTos1 != null) instance.historicNotifications = notificationTos1.ToArray();
                continue;
            }
            if (fieldNumber == 5) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                List<NotificationTO> notificationTos1 = instance.missedNotifications?.ToList();
                if (notificationTos1 == null) notificationTos1 = new List<NotificationTO>();
                // Same run-reading pattern as field 3. Fields 4 and 5 share the NotificationTO
                // layout but fill separate lists.
                int num = source.FieldNumber;
                do
                {
                    List<NotificationTO> notificationTos2 = notificationTos1;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    NotificationTO notification = PersistenceSerializer.Read((NotificationTO)null, source);
                    ProtoReader.EndSubItem(token, source);
                    notificationTos2.Add(notification);
                }
                while (source.TryReadFieldHeader(num));
                if (notificationTos1 != null) instance.missedNotifications = notificationTos1.ToArray();
                continue;
            }
            if (fieldNumber == 6) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                List<BattleResultTO> battleResultTos1 = instance.attackLog?.ToList();
                if (battleResultTos1 == null) battleResultTos1 = new List<BattleResultTO>();
                // Same run-reading pattern as field 3, applied to the battle log.
                int num = source.FieldNumber;
                do
                {
                    List<BattleResultTO> battleResultTos2 = battleResultTos1;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    BattleResultTO battleResult = PersistenceSerializer.Read((BattleResultTO)null, source);
                    ProtoReader.EndSubItem(token, source);
                    battleResultTos2.Add(battleResult);
                }
                while (source.TryReadFieldHeader(num));
                if (battleResultTos1 != null) instance.attackLog = battleResultTos1.ToArray();
                continue;
            }
            if (fieldNumber == 7) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                List<ContestTO> contestTos1 = instance.contest?.ToList();
                if (contestTos1 == null) contestTos1 = new List<ContestTO>();
                // Same run-reading pattern as field 3, applied to the contest list.
                int num = source.FieldNumber;
                do
                {
                    List<ContestTO> contestTos2 = contestTos1;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    ContestTO contest = PersistenceSerializer.Read((ContestTO)null, source);
                    ProtoReader.EndSubItem(token, source);
                    contestTos2.Add(contest);
                }
                while (source.TryReadFieldHeader(num));
                if (contestTos1 != null) instance.contest = contestTos1.ToArray();
                continue;
            }
#if SERIALIZER_011_SHAPES // built field is LangConfig, the piece handles LangConfigTO
            if (fieldNumber == 8) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                RespSync recordInstance1 = instance;
                LangConfigTO recordInstance2 = instance.langConfig;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Merges into any language config already present. A null result keeps the old
                // one.
                LangConfigTO langConfigTo = PersistenceSerializer.Read(recordInstance2, source);
                ProtoReader.EndSubItem(token, source);
                if (langConfigTo != null) recordInstance1.langConfig = langConfigTo;
                continue;
            }
#endif
#if SERIALIZER_011_SHAPES // built field is NewsConfig, the piece handles NewsConfigTO
            if (fieldNumber == 9) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                RespSync recordInstance1 = instance;
                NewsConfigTO recordInstance2 = instance.newsConfig;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Merges into any news config already present. A null result keeps the old one.
                NewsConfigTO newsConfigTo = PersistenceSerializer.Read(recordInstance2, source);
                ProtoReader.EndSubItem(token, source);
                if (newsConfigTo != null) recordInstance1.newsConfig = newsConfigTo;
                continue;
            }
#endif
            if (fieldNumber == 10) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                RespSync recordInstance1 = instance;
                PlayerToAttackTO recordInstance2 = instance.activeAttack;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Merges into any active attack already present. A null result keeps the old one.
                PlayerToAttackTO playerToAttackTo = PersistenceSerializer.Read(recordInstance2, source);
                ProtoReader.EndSubItem(token, source);
                if (playerToAttackTo != null) recordInstance1.activeAttack = playerToAttackTo;
                continue;
            }
            if (fieldNumber == 11) {
                if (instance == null) {
                    RespSync player = new RespSync();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                // Plain varint read, with no zigzag decoding, matching WriteInt64 in Write. If
                // field 11 is absent, shieldExpiry keeps whatever the instance already held.
                instance.shieldExpiry = source.ReadInt64();
                continue;
            }
            // Unknown field numbers are stored on the object instead of being skipped, so Write
            // can emit them again and a round trip keeps them.
            if (instance == null) {
                RespSync player = new RespSync();
                ProtoReader.NoteObject(player, source);
                instance = player;
            }
            source.SkipField();
        }
        // An empty message still yields a new RespSync, never null, so callers get an object with
        // all defaults.
        if (instance == null) {
            RespSync player = new RespSync();
            ProtoReader.NoteObject(player, source);
            instance = player;
        }
        return instance;
    }

    /// <summary>
    /// RespStatus is carried on the wire as status-code numbers, not as the enum's own values.
    /// Accepted codes are 0, 200, 401, 409, 500 and 502 to 507. For example, 504 reads as
    /// PlayerHasNoKingdom. This table must stay the exact inverse of the one in Write(RespStatus).
    /// </summary>
    private static RespStatus Read(RespStatus value, ProtoReader source) {
        RespStatus respStatus = default(RespStatus);
        int num = source.ReadInt32();
        if (num != 0) {
            if (num != 200) {
                if (num != 401) {
                    if (num != 409) {
                        if (num != 500) {
                            if (num != 502) {
                                if (num != 503) {
                                    if (num != 504) {
                                        if (num != 505) {
                                            if (num != 506) {
                                                if (num != 507) {
                                                    // Any other number, including 501, throws here, so a
                                                    // status added on one side only makes reading fail.
                                                    source.ThrowEnumException(typeof (RespStatus), num);
                                                }
                                                else
                                                    respStatus = RespStatus.UNUSED4;
                                            }
                                            else
                                                respStatus = RespStatus.UNUSED3;
                                        }
                                        else
                                            respStatus = RespStatus.UNUSED2;
                                    }
                                    else
                                        respStatus = RespStatus.UNUSED1;
                                }
                                else
                                    respStatus = RespStatus.PLAYING_ON_ANOTHER_DEVICE;
                            }
                            else
                                respStatus = RespStatus.SERVER_BUSY;
                        }
                        else
                            respStatus = RespStatus.SERVER_ERROR;
                    }
                    else
                        respStatus = RespStatus.RELOAD;
                }
                else
                    respStatus = RespStatus.NOT_AUTHORIZED;
            }
            else
                respStatus = RespStatus.OK;
        }
        else
            respStatus = RespStatus.UNKNOWN_RESP;
        return respStatus;
    }

    /// <summary>
    /// Writes fields in ascending number order, then any stored extension data. Null members and a
    /// zero shieldExpiry are left out entirely.
    /// </summary>
    private static void Write(RespSync playerSyncWithClient, ProtoWriter destination) {
        // Only the exact type is accepted. A subclass would be written with this fixed layout and
        // lose its own members, so it throws instead.
        if (playerSyncWithClient.GetType() != typeof (RespSync))
            TypeModel.ThrowUnexpectedSubtype(typeof (RespSync), playerSyncWithClient.GetType());
        PlayerTO player = playerSyncWithClient.player;
        if (player != null) {
            // WireType.String is the length-delimited wire type. StartSubItem and EndSubItem frame
            // the nested message with its length prefix, so every nested write must sit between
            // them.
            ProtoWriter.WriteFieldHeader(1, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(player, destination);
            PersistenceSerializer.Write(player, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
#if SERIALIZER_011_SHAPES // built field holds GameConfig, a raksha item, not a protobuf-net type
        GameConfigTO gameConfig = playerSyncWithClient.gameConfig;
        if (gameConfig != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(gameConfig, destination);
            PersistenceSerializer.Write(gameConfig, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
#endif
        List<AllianceMembershipRequestTO> membershipNotifications = playerSyncWithClient.recentMembershipNotifications?.ToList();
        if (membershipNotifications != null) {
            // Each element gets its own field header, in the repeated (not packed) form that the
            // reader's run loop expects. An empty list writes nothing, just like a null list, so a
            // reader cannot tell the two apart.
            foreach (AllianceMembershipRequestTO request in membershipNotifications)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, destination);
                SubItemToken token = ProtoWriter.StartSubItem(request, destination);
                PersistenceSerializer.Write(request, destination);
                ProtoWriter.EndSubItem(token, destination);
            }
        }
        List<NotificationTO> historicNotifications = playerSyncWithClient.historicNotifications?.ToList();
        if (historicNotifications != null) {
            // Written in list order. The reader appends in wire order, so element order survives a
            // round trip.
            foreach (NotificationTO notification in historicNotifications)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, destination);
                SubItemToken token = ProtoWriter.StartSubItem(notification, destination);
                PersistenceSerializer.Write(notification, destination);
                ProtoWriter.EndSubItem(token, destination);
            }
        }
        List<NotificationTO> missedNotifications = playerSyncWithClient.missedNotifications?.ToList();
        if (missedNotifications != null) {
            foreach (NotificationTO to in missedNotifications)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, destination);
                SubItemToken token = ProtoWriter.StartSubItem(to, destination);
                PersistenceSerializer.Write(to, destination);
                ProtoWriter.EndSubItem(token, destination);
            }
        }
        List<BattleResultTO> attackLog = playerSyncWithClient.attackLog?.ToList();
        if (attackLog != null) {
            foreach (BattleResultTO battleResultTo in attackLog)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, destination);
                SubItemToken token = ProtoWriter.StartSubItem(battleResultTo, destination);
                PersistenceSerializer.Write(battleResultTo, destination);
                ProtoWriter.EndSubItem(token, destination);
            }
        }
        List<ContestTO> contest = playerSyncWithClient.contest?.ToList();
        if (contest != null) {
            foreach (ContestTO contestTo in contest)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, destination);
                SubItemToken token = ProtoWriter.StartSubItem(contestTo, destination);
                PersistenceSerializer.Write(contestTo, destination);
                ProtoWriter.EndSubItem(token, destination);
            }
        }
#if SERIALIZER_011_SHAPES // built field holds LangConfig, a raksha item, not a protobuf-net type
        LangConfigTO langConfig = playerSyncWithClient.langConfig;
        if (langConfig != null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(langConfig, destination);
            PersistenceSerializer.Write(langConfig, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
#endif
#if SERIALIZER_011_SHAPES // built field holds NewsConfig, a raksha item, not a protobuf-net type
        NewsConfigTO newsConfig = playerSyncWithClient.newsConfig;
        if (newsConfig != null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(newsConfig, destination);
            PersistenceSerializer.Write(newsConfig, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
#endif
        PlayerToAttackTO activeAttack = playerSyncWithClient.activeAttack;
        if (activeAttack != null) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(activeAttack, destination);
            PersistenceSerializer.Write(activeAttack, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
        long num = playerSyncWithClient.shieldExpiry;
        // Zero is the default and is not written. A shieldExpiry of 0 therefore reads back as
        // "field absent", and the reader keeps the target's current value.
        if (num != 0L) {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, destination);
            ProtoWriter.WriteInt64(num, destination);
        }
        // Extension data goes last, after all known fields, and carries back any unknown fields
        // collected by Read.
    }

    /// <summary>
    /// Always writes field 1 as a varint holding the status code. For example, UserFrozen is
    /// written as 506 and Failure as 0. Unlike the message writers, Failure is not skipped even
    /// though it maps to 0.
    /// </summary>
    private static void Write(RespStatus value, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (value != RespStatus.UNKNOWN_RESP) {
            if (value != RespStatus.OK) {
                if (value != RespStatus.NOT_AUTHORIZED) {
                    if (value != RespStatus.RELOAD) {
                        if (value != RespStatus.SERVER_ERROR) {
                            if (value != RespStatus.SERVER_BUSY) {
                                if (value != RespStatus.PLAYING_ON_ANOTHER_DEVICE) {
                                    if (value != RespStatus.UNUSED1) {
                                        if (value != RespStatus.UNUSED2) {
                                            if (value != RespStatus.UNUSED3) {
                                                if (value != RespStatus.UNUSED4) {
                                                    // A RespStatus value outside this table, such as one
                                                    // produced by a cast, throws instead of writing an
                                                    // unmapped code.
                                                    ProtoWriter.ThrowEnumException(dest, value);
                                                }
                                                else
                                                    ProtoWriter.WriteInt32(507, dest);
                                            }
                                            else
                                                ProtoWriter.WriteInt32(506, dest);
                                        }
                                        else
                                            ProtoWriter.WriteInt32(505, dest);
                                    }
                                    else
                                        ProtoWriter.WriteInt32(504, dest);
                                }
                                else
                                    ProtoWriter.WriteInt32(503, dest);
                            }
                            else
                                ProtoWriter.WriteInt32(502, dest);
                        }
                        else
                            ProtoWriter.WriteInt32(500, dest);
                    }
                    else
                        ProtoWriter.WriteInt32(409, dest);
                }
                else
                    ProtoWriter.WriteInt32(401, dest);
            }
            else
                ProtoWriter.WriteInt32(200, dest);
        }
        else
            ProtoWriter.WriteInt32(0, dest);
    }

    /// <summary>
    /// RespStashReward has no known fields, so the only content written is extension data carried
    /// over from an earlier read.
    /// </summary>
    private static void Write(RespStashReward playerOpensStashWithClient, ProtoWriter destination) {
        if (playerOpensStashWithClient.GetType() != typeof(RespStashReward))
            TypeModel.ThrowUnexpectedSubtype(typeof(RespStashReward), playerOpensStashWithClient.GetType());
        // With nothing stored, this produces an empty message, which Read turns back into a new
        // RespStashReward.
    }

    /// <summary>
    /// Every field is unknown to this type and is kept as extension data. An empty message still
    /// returns a new object.
    /// </summary>
    private static RespStashReward Read(RespStashReward instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (instance == null) {
                RespStashReward player = new RespStashReward();
                ProtoReader.NoteObject(player, source);
                instance = player;
            }
            source.SkipField();
        }
        if (instance == null) {
            RespStashReward respStashReward = new RespStashReward();
            ProtoReader.NoteObject(respStashReward, source);
            instance = respStashReward;
        }
        return instance;
    }

    /// <summary>
    /// RespStartPurchase has no known fields. Only extension data collected by Read is written
    /// back.
    /// </summary>
    private static void Write(RespStartPurchase purchase, ProtoWriter destination) {
        if (purchase.GetType() != typeof (RespStartPurchase))
            TypeModel.ThrowUnexpectedSubtype(typeof (RespStartPurchase), purchase.GetType());
    }

    /// <summary>
    /// Every field is kept as extension data. An empty message still returns a new object, never
    /// null.
    /// </summary>
    private static RespStartPurchase Read(RespStartPurchase instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (instance == null) {
                RespStartPurchase player = new RespStartPurchase();
                ProtoReader.NoteObject(player, source);
                instance = player;
            }
            source.SkipField();
        }
        if (instance == null) {
            RespStartPurchase respStartPurchase = new RespStartPurchase();
            ProtoReader.NoteObject(respStartPurchase, source);
            instance = respStartPurchase;
        }
        return instance;
    }

    /// <summary>
    /// Field 1 (status) is always written, including the value that maps to 0. Field 2 (contest) is
    /// written only when it is non-null.
    /// </summary>
    private static void Write(RespStartPersonalTournament instance, ProtoWriter destination) {
        if (instance.GetType() != typeof(RespStartPersonalTournament))
            TypeModel.ThrowUnexpectedSubtype(typeof(RespStartPersonalTournament), instance.GetType());
        StartStatus recordValue = instance.status;
        // Unlike shieldExpiry in RespSync, the status has no default skip. Every written message
        // carries field 1.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, destination);
        StartStatus startStatus = recordValue;
        // StartStatus is mapped by explicit table to 0 through 6 in this order. It must match the
        // table in the Read below and both tables for RespStartKingdomLeague, since all four
        // encode the same enum.
        if (startStatus != StartStatus.UnknownStartStatus) {
            if (startStatus != StartStatus.Ok) {
                if (startStatus != StartStatus.AlreadyStarted) {
                    if (startStatus != StartStatus.NotAllowed) {
                        if (startStatus != StartStatus.Unavailable) {
                            if (startStatus != StartStatus.Unused5) {
                                if (startStatus != StartStatus.Unused6)
                                    ProtoWriter.ThrowEnumException(destination, recordValue);
                                else
                                    ProtoWriter.WriteInt32(6, destination);
                            }
                            else
                                ProtoWriter.WriteInt32(5, destination);
                        }
                        else
                            ProtoWriter.WriteInt32(4, destination);
                    }
                    else
                        ProtoWriter.WriteInt32(3, destination);
                }
                else
                    ProtoWriter.WriteInt32(2, destination);
            }
            else
                ProtoWriter.WriteInt32(1, destination);
        }
        else
            ProtoWriter.WriteInt32(0, destination);
        ContestTO contest = instance.contest;
        if (contest != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(contest, destination);
            PersistenceSerializer.Write(contest, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
    }

    /// <summary>
    /// Field 1 is the status, field 2 is the contest, and any other field is kept as extension
    /// data. A missing field 1 leaves status at the instance's current value.
    /// </summary>
    private static RespStartPersonalTournament Read(RespStartPersonalTournament instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            // Reset on each pass, but it is only stored when the field is 1 and the number maps.
            // Unmapped numbers throw before the assignment.
            StartStatus startStatus = default(StartStatus);
            if (fieldNumber == 1) {
                if (instance == null) {
                    RespStartPersonalTournament player = new RespStartPersonalTournament();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                RespStartPersonalTournament recordInstance = instance;
                // Wire values 0 to 6 are accepted. For example, 4 reads as
                // WeeklyAttackLimitReached and 7 throws.
                int num = source.ReadInt32();
                if (num != 0) {
                    if (num != 1) {
                        if (num != 2) {
                            if (num != 3) {
                                if (num != 4) {
                                    if (num != 5) {
                                        if (num != 6) {
                                            source.ThrowEnumException(typeof (StartStatus), num);
                                        }
                                        else
                                            startStatus = StartStatus.Unused6;
                                    }
                                    else
                                        startStatus = StartStatus.Unused5;
                                }
                                else
                                    startStatus = StartStatus.Unavailable;
                            }
                            else
                                startStatus = StartStatus.NotAllowed;
                        }
                        else
                            startStatus = StartStatus.AlreadyStarted;
                    }
                    else
                        startStatus = StartStatus.Ok;
                }
                else
                    startStatus = StartStatus.UnknownStartStatus;
                recordInstance.status = startStatus;
                continue;
            }
            if (fieldNumber == 2) {
                if (instance == null) {
                    RespStartPersonalTournament player = new RespStartPersonalTournament();
                    ProtoReader.NoteObject(player, source);
                    instance = player;
                }
                RespStartPersonalTournament recordInstance1 = instance;
                ContestTO recordInstance2 = instance.contest;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Merges into any contest already held. A null result keeps the old one.
                ContestTO contestTo = PersistenceSerializer.Read(recordInstance2, source);
                ProtoReader.EndSubItem(token, source);
                if (contestTo != null) recordInstance1.contest = contestTo;
                continue;
            }
            if (instance == null) {
                RespStartPersonalTournament player = new RespStartPersonalTournament();
                ProtoReader.NoteObject(player, source);
                instance = player;
            }
            source.SkipField();
        }
        // An empty message still yields a new object.
        if (instance == null) {
            RespStartPersonalTournament player = new RespStartPersonalTournament();
            ProtoReader.NoteObject(player, source);
            instance = player;
        }
        return instance;
    }

    /// <summary>
    /// Same layout as RespStartPersonalTournament: status always in field 1, contest in field 2
    /// when non-null, then extension data.
    /// </summary>
    private static void Write(RespStartKingdomLeague recordToWrite, ProtoWriter destination) {
        if (recordToWrite.GetType() != typeof(RespStartKingdomLeague))
            TypeModel.ThrowUnexpectedSubtype(typeof(RespStartKingdomLeague), recordToWrite.GetType());
        StartStatus startStatus = recordToWrite.status;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, destination);
        StartStatus startStatus1 = startStatus;
        // This table must match the other three StartStatus tables, so that any StartStatus value
        // is written with the same number here as in the tournament writer.
        if (startStatus1 != StartStatus.UnknownStartStatus) {
            if (startStatus1 != StartStatus.Ok) {
                if (startStatus1 != StartStatus.AlreadyStarted) {
                    if (startStatus1 != StartStatus.NotAllowed) {
                        if (startStatus1 != StartStatus.Unavailable) {
                            if (startStatus1 != StartStatus.Unused5) {
                                if (startStatus1 != StartStatus.Unused6)
                                    ProtoWriter.ThrowEnumException(destination, startStatus);
                                else
                                    ProtoWriter.WriteInt32(6, destination);
                            }
                            else
                                ProtoWriter.WriteInt32(5, destination);
                        }
                        else
                            ProtoWriter.WriteInt32(4, destination);
                    }
                    else
                        ProtoWriter.WriteInt32(3, destination);
                }
                else
                    ProtoWriter.WriteInt32(2, destination);
            }
            else
                ProtoWriter.WriteInt32(1, destination);
        }
        else
            ProtoWriter.WriteInt32(0, destination);
        ContestTO contest = recordToWrite.contest;
        if (contest != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, destination);
            SubItemToken token = ProtoWriter.StartSubItem(contest, destination);
            PersistenceSerializer.Write(contest, destination);
            ProtoWriter.EndSubItem(token, destination);
        }
    }

    /// <summary>
    /// Mirror of the tournament reader. Status numbers 0 to 6 map in the same order, and any other
    /// number throws.
    /// </summary>
    private static RespStartKingdomLeague Read(RespStartKingdomLeague instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            StartStatus startStatus = default(StartStatus);
            if (fieldNumber == 1) {
                if (instance == null) {
                    RespStartKingdomLeague league = new RespStartKingdomLeague();
                    ProtoReader.NoteObject(league, source);
                    instance = league;
                }
                RespStartKingdomLeague recordInstance = instance;
                int num = source.ReadInt32();
                if (num != 0) {
                    if (num != 1) {
                        if (num != 2) {
                            if (num != 3) {
                                if (num != 4) {
                                    if (num != 5) {
                                        if (num != 6) {
                                            source.ThrowEnumException(typeof (StartStatus), num);
                                        }
                                        else
                                            startStatus = StartStatus.Unused6;
                                    }
                                    else
                                        startStatus = StartStatus.Unused5;
                                }
                                else
                                    startStatus = StartStatus.Unavailable;
                            }
                            else
                                startStatus = StartStatus.NotAllowed;
                        }
                        else
                            startStatus = StartStatus.AlreadyStarted;
                    }
                    else
                        startStatus = StartStatus.Ok;
                }
                else
                    startStatus = StartStatus.UnknownStartStatus;
                recordInstance.status = startStatus;
                continue;
            }
            if (fieldNumber == 2) {
                if (instance == null) {
                    RespStartKingdomLeague league = new RespStartKingdomLeague();
                    ProtoReader.NoteObject(league, source);
                    instance = league;
                }
                RespStartKingdomLeague recordInstance = instance;
                ContestTO recordContest = instance.contest;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Merges into any contest already held. A null result keeps the old one.
                ContestTO contestTo = PersistenceSerializer.Read(recordContest, source);
                ProtoReader.EndSubItem(token, source);
                if (contestTo != null) recordInstance.contest = contestTo;
                continue;
            }
            if (instance == null) {
                RespStartKingdomLeague league = new RespStartKingdomLeague();
                ProtoReader.NoteObject(league, source);
                instance = league;
            }
            source.SkipField();
        }
        // An empty message still returns a new RespStartKingdomLeague, never null.
        if (instance == null) {
            RespStartKingdomLeague league = new RespStartKingdomLeague();
            ProtoReader.NoteObject(league, source);
            instance = league;
        }
        return instance;
    }
}
