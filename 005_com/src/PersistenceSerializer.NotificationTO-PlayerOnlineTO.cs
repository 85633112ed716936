using System;
using ProtoBuf;
using ProtoBuf.Meta;

    public sealed partial class PersistenceSerializer : TypeModel {
        /// <summary>
        /// Reads one NotificationTO message from the reader until its field headers run out. Any
        /// field from 1 to 20 can arrive in any order, and a field seen twice overwrites the
        /// earlier value. Returns the passed instance when one is given, so fields absent from the
        /// stream keep their prior values, which allows merging into an existing object.
        /// </summary>
        private static com.torvinex.wolf.commands.NotificationTO Read(com.torvinex.wolf.commands.NotificationTO instance, global::ProtoBuf.ProtoReader reader) {
            // The type is declared outside the loop and defaults to the enum's zero value. A field
            // 2 always assigns it afresh before it is stored, so the default never reaches the
            // instance on its own.
            com.torvinex.wolf.commands.NotificationType type = default;
            int field;
            // ReadFieldHeader returns zero or less at the end of this message or sub-item, which
            // ends the loop. Each branch below handles one field number and then continues, so
            // only unmatched numbers fall through to the extension handling at the bottom.
            while ((field = reader . ReadFieldHeader()) > 0)
            {
                if (field != 1) {
                } else {
                    // The instance is created lazily, the first time a field actually arrives.
                    // NoteObject registers it with the reader before any nested read, so reference
                    // tracking sees this object as the current one.
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _id_ = instance; string value_id_ = reader.ReadString ();
                    // A null string from the reader leaves the existing id untouched rather than
                    // clearing it.
                    if (value_id_ != null) {
                        _id_.id = value_id_;
                    } else {
                    }
                    continue;
                }
                int rawType;
                if (field != 2) {
                }
                else
                {
                    if ((object) instance == null)
                    {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        ProtoReader.NoteObject((object) created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO typeTarget = instance;
                    // The enum is carried as a varint. ReadInt32 accepts negative numbers too, but
                    // every value outside 0 to 26 fails in the switch below.
                    rawType = reader.ReadInt32();
                    // This mapping must stay identical to the one in Write(NotificationType) and
                    // Read(NotificationType). Changing a number here alone would turn older saved
                    // data into a different kind of notification.
                    switch (rawType)
                    {
                        case 0: type = com.torvinex.wolf.commands.NotificationType.Unknown; break;
                        case 1: type = com.torvinex.wolf.commands.NotificationType.BattleResult; break;
                        case 2: type = com.torvinex.wolf.commands.NotificationType.Chat; break;
                        case 3: type = com.torvinex.wolf.commands.NotificationType.Reward; break;
                        case 4: type = com.torvinex.wolf.commands.NotificationType.AllianceMembership; break;
                        case 5: type = com.torvinex.wolf.commands.NotificationType.ProjectStatus; break;
                        case 6: type = com.torvinex.wolf.commands.NotificationType.ProjectDonation; break;
                        case 7: type = com.torvinex.wolf.commands.NotificationType.WarProgressUpdate; break;
                        case 8: type = com.torvinex.wolf.commands.NotificationType.ContestStageChange; break;
                        case 9: type = com.torvinex.wolf.commands.NotificationType.WarProgress; break;
                        case 10: type = com.torvinex.wolf.commands.NotificationType.AllianceInfoUpdated; break;
                        case 11: type = com.torvinex.wolf.commands.NotificationType.ContestParticipantUpdate; break;
                        case 12: type = com.torvinex.wolf.commands.NotificationType.AllianceLeagueChange; break;
                        case 13: type = com.torvinex.wolf.commands.NotificationType.EliteChange; break;
                        case 14: type = com.torvinex.wolf.commands.NotificationType.TroopDonationRequest; break;
                        case 15: type = com.torvinex.wolf.commands.NotificationType.TroopDonation; break;
                        case 16: type = com.torvinex.wolf.commands.NotificationType.SystemMessage; break;
                        case 17: type = com.torvinex.wolf.commands.NotificationType.ShieldChanged; break;
                        case 18: type = com.torvinex.wolf.commands.NotificationType.GuardianModeChange; break;
                        case 19: type = com.torvinex.wolf.commands.NotificationType.EventScoreChange; break;
                        case 20: type = com.torvinex.wolf.commands.NotificationType.RelicDonationsStarted; break;
                        case 21: type = com.torvinex.wolf.commands.NotificationType.RelicBiddingLost; break;
                        case 22: type = com.torvinex.wolf.commands.NotificationType.RelicChanged; break;
                        case 23: type = com.torvinex.wolf.commands.NotificationType.RelicBiddingChanged; break;
                        case 24: type = com.torvinex.wolf.commands.NotificationType.GiftSent; break;
                        case 25: type = com.torvinex.wolf.commands.NotificationType.InventoryItemExpired; break;
                        case 26: type = com.torvinex.wolf.commands.NotificationType.SystemMessage; break;
                        default:
                            // An unknown raw value throws instead of falling back to a default, so
                            // the whole read fails when the data holds a kind this build does not
                            // know.
                            reader.ThrowEnumException(typeof(com.torvinex.wolf.commands.NotificationType), rawType);
                            break;
                    }
                    typeTarget.type = type;
                    continue;
                }
                if (field != 3) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    // The timestamp is read as a signed 64-bit varint. A missing field 3 leaves
                    // the timestamp at whatever the instance already held.
                    instance.timestamp = reader.ReadInt64 ();
                    continue;
                }
                // A single token is shared by every nested field below. Each StartSubItem is
                // paired with its EndSubItem before the next field is read, so one variable is
                // enough.
                global::ProtoBuf.SubItemToken token;
                if (field != 4) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    // The existing battleResult is passed in as the target, so a repeated field 4
                    // merges into the earlier value instead of replacing it. EndSubItem must
                    // follow the nested Read, because it checks that the reader stopped exactly at
                    // the sub-message's end.
                    com.torvinex.wolf.commands.NotificationTO _warResult_ = instance; com.torvinex.wolf.model.BattleResultTO _warResult_1 = instance.battleResult; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.BattleResultTO value_warResult_ = Read (_warResult_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    // A nested Read returns a non-null object even for an empty sub-message, so
                    // this assignment effectively always runs. This null check matches the pattern
                    // used for every other detail field.
                    if ((object)value_warResult_ != null) {
                        _warResult_.battleResult = value_warResult_;
                    } else {
                    }
                    continue;
                }
#if SERIALIZER_011_SHAPES // built ChatTO is a raksha item, not a protobuf-net type
                if (field != 5) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    // Field 5 follows the same merge and sub-item pattern as field 4, applied to
                    // the chat details.
                    com.torvinex.wolf.commands.NotificationTO _chat_ = instance; com.torvinex.wolf.model.ChatTO _chat_1 = instance.chat; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.ChatTO value_chat_ = Read (_chat_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_chat_ != null) {
                        _chat_.chat = value_chat_;
                    } else {
                    }
                    continue;
                }
#endif
                if (field != 6) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _reward_ = instance; com.torvinex.wolf.commands.RewardTO _reward_1 = instance.reward; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.RewardTO value_reward_ = Read (_reward_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_reward_ != null) {
                        _reward_.reward = value_reward_;
                    } else {
                    }
                    continue;
                }
                if (field != 7) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _membership_ = instance; com.torvinex.wolf.model.AllianceMembershipRequestTO _membership_1 = instance.membership; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.AllianceMembershipRequestTO value_membership_ = Read (_membership_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_membership_ != null) {
                        _membership_.membership = value_membership_;
                    } else {
                    }
                    continue;
                }
                if (field != 8) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _projectStatus_ = instance; com.torvinex.wolf.model.AllianceProjectStatusTO _projectStatus_1 = instance.projectStatus; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.AllianceProjectStatusTO value_projectStatus_ = Read (_projectStatus_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_projectStatus_ != null) {
                        _projectStatus_.projectStatus = value_projectStatus_;
                    } else {
                    }
                    continue;
                }
                if (field != 9) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _projectDonation_ = instance; com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO _projectDonation_1 = instance.projectDonation; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.AllianceProjectDonationNotifcationTO value_projectDonation_ = Read (_projectDonation_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_projectDonation_ != null) {
                        _projectDonation_.projectDonation = value_projectDonation_;
                    } else {
                    }
                    continue;
                }
                if (field != 10) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _warProgressUpdate_ = instance; com.torvinex.wolf.model.WarPlayerProgressUpdateTO _warProgressUpdate_1 = instance.warProgressUpdate; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.WarPlayerProgressUpdateTO value_warProgressUpdate_ = Read (_warProgressUpdate_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_warProgressUpdate_ != null) {
                        _warProgressUpdate_.warProgressUpdate = value_warProgressUpdate_;
                    } else {
                    }
                    continue;
                }
                if (field != 11) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    // Fields 11 and 12 both hold a ContestTO but are stored in different members,
                    // contestStateChange and warProgress. The field number alone decides which
                    // member receives the value.
                    com.torvinex.wolf.commands.NotificationTO _contestStateChange_ = instance; com.torvinex.wolf.model.ContestTO _contestStateChange_1 = instance.contestStateChange; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.ContestTO value_contestStateChange_ = Read (_contestStateChange_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_contestStateChange_ != null) {
                        _contestStateChange_.contestStateChange = value_contestStateChange_;
                    } else {
                    }
                    continue;
                }
                if (field != 12) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    // Field 12 merges into the existing warProgress, even though its type matches
                    // that of field 11.
                    com.torvinex.wolf.commands.NotificationTO _warProgress_ = instance; com.torvinex.wolf.model.ContestTO _warProgress_1 = instance.warProgress; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.ContestTO value_warProgress_ = Read (_warProgress_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_warProgress_ != null) {
                        _warProgress_.warProgress = value_warProgress_;
                    } else {
                    }
                    continue;
                }
                if (field != 13) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _allianceInfoUpdated_ = instance; com.torvinex.wolf.model.AllianceTO _allianceInfoUpdated_1 = instance.allianceInfoUpdated; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.AllianceTO value_allianceInfoUpdated_ = Read (_allianceInfoUpdated_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_allianceInfoUpdated_ != null) {
                        _allianceInfoUpdated_.allianceInfoUpdated = value_allianceInfoUpdated_;
                    } else {
                    }
                    continue;
                }
                if (field != 14) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _contestParticipantUpdate_ = instance; com.torvinex.wolf.model.ContestParticipantUpdateTO _contestParticipantUpdate_1 = instance.contestParticipantUpdate; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.model.ContestParticipantUpdateTO value_contestParticipantUpdate_ = Read (_contestParticipantUpdate_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_contestParticipantUpdate_ != null) {
                        _contestParticipantUpdate_.contestParticipantUpdate = value_contestParticipantUpdate_;
                    } else {
                    }
                    continue;
                }
                if (field != 15) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _allianceLeagueChange_ = instance; com.torvinex.wolf.commands.AllianceLeagueChangeTO _allianceLeagueChange_1 = instance.allianceLeagueChange; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.AllianceLeagueChangeTO value_allianceLeagueChange_ = Read (_allianceLeagueChange_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_allianceLeagueChange_ != null) {
                        _allianceLeagueChange_.allianceLeagueChange = value_allianceLeagueChange_;
                    } else {
                    }
                    continue;
                }
                if (field != 16) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _eliteChange_ = instance; com.torvinex.wolf.commands.EliteChangeTO _eliteChange_1 = instance.eliteChange; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.EliteChangeTO value_eliteChange_ = Read (_eliteChange_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_eliteChange_ != null) {
                        _eliteChange_.eliteChange = value_eliteChange_;
                    } else {
                    }
                    continue;
                }
                if (field != 17) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _troopDonationRequest_ = instance; com.torvinex.wolf.commands.TroopDonationReqNotificationTO _troopDonationRequest_1 = instance.troopDonationRequest; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.TroopDonationReqNotificationTO value_troopDonationRequest_ = Read (_troopDonationRequest_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_troopDonationRequest_ != null) {
                        _troopDonationRequest_.troopDonationRequest = value_troopDonationRequest_;
                    } else {
                    }
                    continue;
                }
                if (field != 18) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _troopDonation_ = instance; com.torvinex.wolf.commands.TroopDonationNotificationTO _troopDonation_1 = instance.troopDonation; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.TroopDonationNotificationTO value_troopDonation_ = Read (_troopDonation_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_troopDonation_ != null) {
                        _troopDonation_.troopDonation = value_troopDonation_;
                    } else {
                    }
                    continue;
                }
                if (field != 19) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.NotificationTO _systemMessage_ = instance; com.torvinex.wolf.commands.SystemMessageTO _systemMessage_1 = instance.systemMessage; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.SystemMessageTO value_systemMessage_ = Read (_systemMessage_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_systemMessage_ != null) {
                        _systemMessage_.systemMessage = value_systemMessage_;
                    } else {
                    }
                    continue;
                }
                if (field != 20) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    // Field 20 is the highest number handled here. Anything above it, or any gap
                    // in the numbering, goes to the extension data below.
                    com.torvinex.wolf.commands.NotificationTO _shieldChanged_ = instance; com.torvinex.wolf.commands.ShieldChangeTO _shieldChanged_1 = instance.shieldChanged; token = global::ProtoBuf.ProtoReader.StartSubItem (reader); com.torvinex.wolf.commands.ShieldChangeTO value_shieldChanged_ = Read (_shieldChanged_1, reader); global::ProtoBuf.ProtoReader.EndSubItem (token, reader);
                    if ((object)value_shieldChanged_ != null) {
                        _shieldChanged_.shieldChanged = value_shieldChanged_;
                    } else {
                    }
                    continue;
                }
                // An unknown field still forces the instance to exist, so the data it carries has
                // somewhere to be kept.
                if ((object)instance == null) {
                    com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                    global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // The unrecognised field is copied into the object's extension storage, not thrown
                // away, so data written by a newer schema survives a read followed by a write.
                // This relies on NotificationTO implementing IExtensible; the cast throws if it
                // does not.
                reader.SkipField();
            }
            // An empty message, or one with no fields at all, still yields a fresh NotificationTO,
            // so callers never receive null.
            if ((object)instance == null) {
                com.torvinex.wolf.commands.NotificationTO created = new com.torvinex.wolf.commands.NotificationTO();
                global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                instance = created;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes the enum as field 1 with the same number mapping that Read uses. The header is
        /// written before the switch, so an unknown value throws after the header has already gone
        /// out, and the writer's output must then be discarded.
        /// </summary>
        private static void Write(com.torvinex.wolf.commands.NotificationType value, ProtoBuf.ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case com.torvinex.wolf.commands.NotificationType.Unknown: ProtoWriter.WriteInt32(0, writer); break;
                case com.torvinex.wolf.commands.NotificationType.BattleResult: ProtoWriter.WriteInt32(1, writer); break;
                case com.torvinex.wolf.commands.NotificationType.Chat: ProtoWriter.WriteInt32(2, writer); break;
                case com.torvinex.wolf.commands.NotificationType.Reward: ProtoWriter.WriteInt32(3, writer); break;
                case com.torvinex.wolf.commands.NotificationType.AllianceMembership: ProtoWriter.WriteInt32(4, writer); break;
                case com.torvinex.wolf.commands.NotificationType.ProjectStatus: ProtoWriter.WriteInt32(5, writer); break;
                case com.torvinex.wolf.commands.NotificationType.ProjectDonation: ProtoWriter.WriteInt32(6, writer); break;
                case com.torvinex.wolf.commands.NotificationType.WarProgressUpdate: ProtoWriter.WriteInt32(7, writer); break;
                case com.torvinex.wolf.commands.NotificationType.ContestStageChange: ProtoWriter.WriteInt32(8, writer); break;
                case com.torvinex.wolf.commands.NotificationType.WarProgress: ProtoWriter.WriteInt32(9, writer); break;
                case com.torvinex.wolf.commands.NotificationType.AllianceInfoUpdated: ProtoWriter.WriteInt32(10, writer); break;
                case com.torvinex.wolf.commands.NotificationType.ContestParticipantUpdate: ProtoWriter.WriteInt32(11, writer); break;
                case com.torvinex.wolf.commands.NotificationType.AllianceLeagueChange: ProtoWriter.WriteInt32(12, writer); break;
                case com.torvinex.wolf.commands.NotificationType.EliteChange: ProtoWriter.WriteInt32(13, writer); break;
                case com.torvinex.wolf.commands.NotificationType.TroopDonationRequest: ProtoWriter.WriteInt32(14, writer); break;
                case com.torvinex.wolf.commands.NotificationType.TroopDonation: ProtoWriter.WriteInt32(15, writer); break;
                case com.torvinex.wolf.commands.NotificationType.SystemMessage: ProtoWriter.WriteInt32(16, writer); break;
                case com.torvinex.wolf.commands.NotificationType.ShieldChanged: ProtoWriter.WriteInt32(17, writer); break;
                case com.torvinex.wolf.commands.NotificationType.GuardianModeChange: ProtoWriter.WriteInt32(18, writer); break;
                case com.torvinex.wolf.commands.NotificationType.EventScoreChange: ProtoWriter.WriteInt32(19, writer); break;
                case com.torvinex.wolf.commands.NotificationType.RelicDonationsStarted: ProtoWriter.WriteInt32(20, writer); break;
                case com.torvinex.wolf.commands.NotificationType.RelicBiddingLost: ProtoWriter.WriteInt32(21, writer); break;
                case com.torvinex.wolf.commands.NotificationType.RelicChanged: ProtoWriter.WriteInt32(22, writer); break;
                case com.torvinex.wolf.commands.NotificationType.RelicBiddingChanged: ProtoWriter.WriteInt32(23, writer); break;
                case com.torvinex.wolf.commands.NotificationType.GiftSent: ProtoWriter.WriteInt32(24, writer); break;
                case com.torvinex.wolf.commands.NotificationType.InventoryItemExpired: ProtoWriter.WriteInt32(25, writer); break;
#if SERIALIZER_011_SHAPES // NotificationType.SystemMessage repeats label value 16 after the enum remap; the first case is kept
                case com.torvinex.wolf.commands.NotificationType.SystemMessage: ProtoWriter.WriteInt32(26, writer); break;
#endif
                default:
                    // A value that is not a declared member, such as one cast from an integer,
                    // throws instead of writing a number the reader would reject.
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        /// <summary>
        /// Reads a bare enum value with no field header of its own, because the caller has already
        /// consumed it. The incoming value is ignored, since an enum replaces rather than merges.
        /// </summary>
        private static com.torvinex.wolf.commands.NotificationType Read(com.torvinex.wolf.commands.NotificationType value, ProtoReader reader) {
            com.torvinex.wolf.commands.NotificationType notificationType = default;
            int rawType = reader . ReadInt32();
            switch (rawType)
            {
                case 0: notificationType = com.torvinex.wolf.commands.NotificationType.Unknown; break;
                case 1: notificationType = com.torvinex.wolf.commands.NotificationType.BattleResult; break;
                case 2: notificationType = com.torvinex.wolf.commands.NotificationType.Chat; break;
                case 3: notificationType = com.torvinex.wolf.commands.NotificationType.Reward; break;
                case 4: notificationType = com.torvinex.wolf.commands.NotificationType.AllianceMembership; break;
                case 5: notificationType = com.torvinex.wolf.commands.NotificationType.ProjectStatus; break;
                case 6: notificationType = com.torvinex.wolf.commands.NotificationType.ProjectDonation; break;
                case 7: notificationType = com.torvinex.wolf.commands.NotificationType.WarProgressUpdate; break;
                case 8: notificationType = com.torvinex.wolf.commands.NotificationType.ContestStageChange; break;
                case 9: notificationType = com.torvinex.wolf.commands.NotificationType.WarProgress; break;
                case 10: notificationType = com.torvinex.wolf.commands.NotificationType.AllianceInfoUpdated; break;
                case 11: notificationType = com.torvinex.wolf.commands.NotificationType.ContestParticipantUpdate; break;
                case 12: notificationType = com.torvinex.wolf.commands.NotificationType.AllianceLeagueChange; break;
                case 13: notificationType = com.torvinex.wolf.commands.NotificationType.EliteChange; break;
                case 14: notificationType = com.torvinex.wolf.commands.NotificationType.TroopDonationRequest; break;
                case 15: notificationType = com.torvinex.wolf.commands.NotificationType.TroopDonation; break;
                case 16: notificationType = com.torvinex.wolf.commands.NotificationType.SystemMessage; break;
                case 17: notificationType = com.torvinex.wolf.commands.NotificationType.ShieldChanged; break;
                case 18: notificationType = com.torvinex.wolf.commands.NotificationType.GuardianModeChange; break;
                case 19: notificationType = com.torvinex.wolf.commands.NotificationType.EventScoreChange; break;
                case 20: notificationType = com.torvinex.wolf.commands.NotificationType.RelicDonationsStarted; break;
                case 21: notificationType = com.torvinex.wolf.commands.NotificationType.RelicBiddingLost; break;
                case 22: notificationType = com.torvinex.wolf.commands.NotificationType.RelicChanged; break;
                case 23: notificationType = com.torvinex.wolf.commands.NotificationType.RelicBiddingChanged; break;
                case 24: notificationType = com.torvinex.wolf.commands.NotificationType.GiftSent; break;
                case 25: notificationType = com.torvinex.wolf.commands.NotificationType.InventoryItemExpired; break;
                case 26: notificationType = com.torvinex.wolf.commands.NotificationType.SystemMessage; break;
                default:
                    reader . ThrowEnumException (typeof (com.torvinex.wolf.commands.NotificationType), rawType);
                    break;
            }
            return notificationType;
        }
        
        /// <summary>
        /// Rejects any subclass, because its extra members would otherwise be lost without notice.
        /// Only the exact PlayerOnlineTO type is written.
        /// </summary>
        private static void Write(com.torvinex.wolf.commands.PlayerOnlineTO instance, ProtoBuf.ProtoWriter writer) {
            if ((object)instance.GetType() != (object)typeof(com.torvinex.wolf.commands.PlayerOnlineTO))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.PlayerOnlineTO), instance.GetType());
            }
            // Both null and empty strings are skipped, so after a round trip an empty clide comes
            // back as null on a fresh object, not as an empty string.
            string _clide_ = instance.clide; if (_clide_ == null) {
            } else if (!(_clide_ == ""))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString (_clide_, writer);
            } else {
            }
            // A zero timestamp is omitted, matching the reader's default for a missing field, so
            // zero and absent cannot be told apart after reading.
            long _timestamp_ = instance.timestamp; if (_timestamp_ != 0L)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt64(_timestamp_, writer);
            } else {
            }
            // Fields kept from an earlier read are appended after the known fields, which
            // preserves data this build does not understand.
        }
        
        /// <summary>
        /// Reads a PlayerOnlineTO using the same lazy-create, merge and extension rules as the
        /// notification reader, with field 1 for clide and field 2 for the timestamp.
        /// </summary>
        private static com.torvinex.wolf.commands.PlayerOnlineTO Read(com.torvinex.wolf.commands.PlayerOnlineTO instance, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader . ReadFieldHeader()) > 0)
            {
                if (field != 1) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.PlayerOnlineTO created = new com.torvinex.wolf.commands.PlayerOnlineTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.PlayerOnlineTO _clide_ = instance; string value_clide_ = reader.ReadString ();
                    // A null from the reader keeps the previous clide rather than overwriting it.
                    if (value_clide_ != null) {
                        _clide_.clide = value_clide_;
                    } else {
                    }
                    continue;
                }
                if (field != 2) {
                } else {
                    if ((object)instance == null) {
                        com.torvinex.wolf.commands.PlayerOnlineTO created = new com.torvinex.wolf.commands.PlayerOnlineTO();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        instance = created;
                    }
                    instance.timestamp = reader.ReadInt64 ();
                    continue;
                }
                if ((object)instance == null) {
                    com.torvinex.wolf.commands.PlayerOnlineTO created = new com.torvinex.wolf.commands.PlayerOnlineTO();
                    global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Fields other than 1 and 2 are kept as extension data so they can be written back
                // out later.
                reader.SkipField();
            }
            // With no fields present, a new empty PlayerOnlineTO is returned, never null.
            if ((object)instance == null) {
                com.torvinex.wolf.commands.PlayerOnlineTO created = new com.torvinex.wolf.commands.PlayerOnlineTO();
                global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                instance = created;
            }
            return instance;
        }
    }
