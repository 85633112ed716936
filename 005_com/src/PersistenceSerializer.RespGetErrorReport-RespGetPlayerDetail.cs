sealed public partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Encodes a RespGetErrorReport onto the writer as protobuf fields. The caller must pass a
    /// non-null message, because the first step calls GetType on it. Field 1 repeats once for each
    /// error item, and any extension data kept from an earlier read is appended after it.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetErrorReport message, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. An instance of a derived class throws here, because
        // this method writes only the members declared for this type and would not encode the
        // subclass's own members.
        if (message.GetType() != typeof(com.torvinex.wolf.admin.RespGetErrorReport))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetErrorReport), message.GetType());
        System.Collections.Generic.List<com.torvinex.wolf.admin.ErrorItemTO> errors = message.errors;
        // A null list and an empty list both write nothing. Either one then decodes as a message
        // with no field 1 at all.
        if (errors != null)
            foreach (com.torvinex.wolf.admin.ErrorItemTO item in errors) {
                // Each element gets its own header instead of one packed block. Field 1 with the
                // length-delimited wire type is the single byte 10, that is (1 << 3) | 2.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested item so the writer can produce
                // its length prefix. Each token must be ended before the next item is started.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        // Writes back fields that Read could not map and stored as extension data, so unknown
        // fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes fields until the current message or sub-item ends. When the caller passes a message,
    /// fields are merged into it; when message is null, a new instance is built. The returned
    /// object is never null.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetErrorReport Read(com.torvinex.wolf.admin.RespGetErrorReport message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive value is the number of the field that follows.
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == 1) {
                // The instance is created lazily, on the first field that needs it. NoteObject
                // registers it with the reader straight after construction, before any nested item
                // is read.
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetErrorReport created = new com.torvinex.wolf.admin.RespGetErrorReport();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<com.torvinex.wolf.admin.ErrorItemTO> errors = message.errors;
                if (errors == null)
                    errors = new System.Collections.Generic.List<com.torvinex.wolf.admin.ErrorItemTO>();
                // The field number is saved so the inner loop can keep taking consecutive repeats
                // of field 1 without going back through the outer dispatch.
                int fieldNumber = reader.FieldNumber;
                // TryReadFieldHeader consumes the next header only if it carries the saved number;
                // otherwise that header is left for the outer loop. Example: headers 1, 1, 1, 2
                // read three items here, and the outer loop then sends 2 to the else branch. If
                // field 1 appears again later, this branch runs again.
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The typed null selects the ErrorItemTO overload and makes it build a fresh
                    // item for each element.
                    com.torvinex.wolf.admin.ErrorItemTO item = Read((com.torvinex.wolf.admin.ErrorItemTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    errors.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                // Any field number other than 1 still forces the message into existence, so that
                // the unknown field has somewhere to be stored.
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetErrorReport created = new com.torvinex.wolf.admin.RespGetErrorReport();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The unrecognised field is kept as extension data on the message, which is where
                // the Write overload's AppendExtensionData call finds it.
                reader.AppendExtensionData(message);
            }
        // Input with no fields at all, such as an empty sub-item, still yields a fresh default
        // instance, so callers never receive null.
        if (message == null) {
            com.torvinex.wolf.admin.RespGetErrorReport created = new com.torvinex.wolf.admin.RespGetErrorReport();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Same encoding shape as the error report, but over the jobs list. Each JobTO is written as
    /// its own length-delimited field 1, and unknown fields follow at the end.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetJobs message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(com.torvinex.wolf.admin.RespGetJobs))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetJobs), message.GetType());
        System.Collections.Generic.List<com.torvinex.wolf.admin.JobTO> jobs = message.jobs;
        // A null jobs list writes nothing, exactly as an empty list does.
        if (jobs != null)
            foreach (com.torvinex.wolf.admin.JobTO item in jobs) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a RespGetJobs, merging into the passed message or into a newly created one when none
    /// is given. Repeated field 1 entries are read as JobTO sub-items; any other field goes to
    /// extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetJobs Read(com.torvinex.wolf.admin.RespGetJobs message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == 1) {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetJobs created = new com.torvinex.wolf.admin.RespGetJobs();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<com.torvinex.wolf.admin.JobTO> jobs = message.jobs;
                if (jobs == null)
                    jobs = new System.Collections.Generic.List<com.torvinex.wolf.admin.JobTO>();
                // Runs of adjacent field 1 headers are drained by the do-while below, one JobTO
                // sub-item per header.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.admin.JobTO item = Read((com.torvinex.wolf.admin.JobTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    jobs.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetJobs created = new com.torvinex.wolf.admin.RespGetJobs();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        if (message == null) {
            com.torvinex.wolf.admin.RespGetJobs created = new com.torvinex.wolf.admin.RespGetJobs();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes up to three scalar fields, skipping every field that holds its default value. A
    /// message with both flags false and softConnections at 0 therefore encodes only its extension
    /// data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetMaintenance message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(com.torvinex.wolf.admin.RespGetMaintenance))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetMaintenance), message.GetType());
        bool androidMaintenance = message.androidMaintenance;
        // Only true is written. Field 1 as a varint has the header byte 8, followed by the value
        // byte 1.
        if (androidMaintenance) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(androidMaintenance, writer);
        }
        bool iosMaintenance = message.iosMaintenance;
        if (iosMaintenance) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(iosMaintenance, writer);
        }
        int softConnections = message.softConnections;
        // Zero is skipped, which round-trips because an absent field 3 leaves the default 0 on
        // read. Example: 5 encodes as header byte 24, that is (3 << 3) | 0, then byte 5. A
        // negative value is written as a ten-byte varint under protobuf int32 rules.
        if (softConnections != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(softConnections, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes the three scalar fields onto message, creating it when null. Each field simply
    /// overwrites the member, so if a field number repeats in the input, the last value read wins.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetMaintenance Read(com.torvinex.wolf.admin.RespGetMaintenance message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == 1) {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetMaintenance created = new com.torvinex.wolf.admin.RespGetMaintenance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ReadBoolean reads a varint, and any non-zero value reads as true.
                message.androidMaintenance = reader.ReadBoolean();
            } else if (field == 2) {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetMaintenance created = new com.torvinex.wolf.admin.RespGetMaintenance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                message.iosMaintenance = reader.ReadBoolean();
            } else if (field == 3) {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetMaintenance created = new com.torvinex.wolf.admin.RespGetMaintenance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The value is read as a plain varint int32, matching the WriteInt32 encoding used
                // by Write.
                message.softConnections = reader.ReadInt32();
            } else {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetMaintenance created = new com.torvinex.wolf.admin.RespGetMaintenance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Unknown fields, including any field number above 3, are kept as extension data
                // instead of being discarded.
                reader.AppendExtensionData(message);
            }
        if (message == null) {
            com.torvinex.wolf.admin.RespGetMaintenance created = new com.torvinex.wolf.admin.RespGetMaintenance();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Encodes two repeated message fields in a fixed order: player offences as field 1, then
    /// alliance offences as field 2. Unknown fields are appended last.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetOffenceReport message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(com.torvinex.wolf.admin.RespGetOffenceReport))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetOffenceReport), message.GetType());
        System.Collections.Generic.List<com.torvinex.wolf.admin.PlayerOffenceTO> playerOffences = message.playerOffences;
        // One token variable is shared by both loops. This works only because every StartSubItem
        // is closed by its EndSubItem before the next item begins.
        ProtoBuf.SubItemToken token;
        if (playerOffences != null)
            foreach (com.torvinex.wolf.admin.PlayerOffenceTO item in playerOffences) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        System.Collections.Generic.List<com.torvinex.wolf.admin.AllianceOffenceTO> allianceOffences = message.allianceOffences;
        if (allianceOffences != null)
            foreach (com.torvinex.wolf.admin.AllianceOffenceTO item in allianceOffences) {
                // Field 2 length-delimited has the header byte 18, that is (2 << 3) | 2. Each
                // alliance offence gets its own header.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes both repeated fields. Each field number has its own branch and its own inner loop,
    /// so the two element types never mix even if the entries alternate in the input.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetOffenceReport Read(com.torvinex.wolf.admin.RespGetOffenceReport message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == 1) {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetOffenceReport created = new com.torvinex.wolf.admin.RespGetOffenceReport();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<com.torvinex.wolf.admin.PlayerOffenceTO> playerOffences = message.playerOffences;
                if (playerOffences == null)
                    playerOffences = new System.Collections.Generic.List<com.torvinex.wolf.admin.PlayerOffenceTO>();
                // For a stream such as 1, 1, 2, 1, this branch runs twice. Two items are taken on
                // the first pass and one on the second, with the field 2 branch running in
                // between.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.admin.PlayerOffenceTO item = Read((com.torvinex.wolf.admin.PlayerOffenceTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    playerOffences.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else if (field == 2) {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetOffenceReport created = new com.torvinex.wolf.admin.RespGetOffenceReport();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<com.torvinex.wolf.admin.AllianceOffenceTO> allianceOffences = message.allianceOffences;
                if (allianceOffences == null)
                    allianceOffences = new System.Collections.Generic.List<com.torvinex.wolf.admin.AllianceOffenceTO>();
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The typed null selects the AllianceOffenceTO overload, so each element is
                    // built fresh rather than merged into an existing one.
                    com.torvinex.wolf.admin.AllianceOffenceTO item = Read((com.torvinex.wolf.admin.AllianceOffenceTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    allianceOffences.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetOffenceReport created = new com.torvinex.wolf.admin.RespGetOffenceReport();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        if (message == null) {
            com.torvinex.wolf.admin.RespGetOffenceReport created = new com.torvinex.wolf.admin.RespGetOffenceReport();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes each payment record as its own length-delimited field 1, then any extension data. A
    /// null or empty payments list produces no field 1.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetPaymentHistory message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(com.torvinex.wolf.admin.RespGetPaymentHistory))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetPaymentHistory), message.GetType());
        System.Collections.Generic.List<com.torvinex.wolf.admin.PaymentRecordTO> payments = message.payments;
        if (payments != null)
            foreach (com.torvinex.wolf.admin.PaymentRecordTO item in payments) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes payment records from repeated field 1 into PaymentRecordTO sub-items, creating the
    /// message on first use. Anything else is stored as extension data, and a fieldless input
    /// returns a default instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespGetPaymentHistory Read(com.torvinex.wolf.admin.RespGetPaymentHistory message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            if (field == 1) {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetPaymentHistory created = new com.torvinex.wolf.admin.RespGetPaymentHistory();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<com.torvinex.wolf.admin.PaymentRecordTO> payments = message.payments;
                if (payments == null)
                    payments = new System.Collections.Generic.List<com.torvinex.wolf.admin.PaymentRecordTO>();
                // Adjacent field 1 headers are consumed by the inner loop below; a header with
                // another number goes back to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.admin.PaymentRecordTO item = Read((com.torvinex.wolf.admin.PaymentRecordTO)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    payments.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                if (message == null) {
                    com.torvinex.wolf.admin.RespGetPaymentHistory created = new com.torvinex.wolf.admin.RespGetPaymentHistory();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            }
        if (message == null) {
            com.torvinex.wolf.admin.RespGetPaymentHistory created = new com.torvinex.wolf.admin.RespGetPaymentHistory();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Encodes a player detail: an optional nested player, then eight repeated lists, then an
    /// optional village attributes block. Fields are written in ascending number order, and
    /// extension data comes last.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespGetPlayerDetail message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(com.torvinex.wolf.admin.RespGetPlayerDetail))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespGetPlayerDetail), message.GetType());
        com.torvinex.wolf.model.PlayerTO player = message.player;
        ProtoBuf.SubItemToken token;
        // A null player writes no field 1. Otherwise the whole PlayerTO is nested as one
        // length-delimited sub-item.
        if (player != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
            Write(player, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO> battleAttackLog = message.battleAttackLog;
        // Attack and defence logs share the element type BattleResultTO. They are told apart only
        // by field number, 2 versus 3, so a reader separates them by the header alone.
        if (battleAttackLog != null)
            foreach (com.torvinex.wolf.model.BattleResultTO item in battleAttackLog) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        System.Collections.Generic.List<com.torvinex.wolf.model.BattleResultTO> battleDefenceLog = message.battleDefenceLog;
        if (battleDefenceLog != null)
            foreach (com.torvinex.wolf.model.BattleResultTO item in battleDefenceLog) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        System.Collections.Generic.List<com.torvinex.wolf.commands.RewardTO> rewards = message.rewards;
        if (rewards != null)
            foreach (com.torvinex.wolf.commands.RewardTO item in rewards) {
                // Rewards are written under field 5, with the header byte 42, that is (5 << 3) |
                // 2.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        System.Collections.Generic.List<com.torvinex.wolf.model.AllianceProjectDonationTO> projectDonations = message.projectDonations;
        if (projectDonations != null)
            foreach (com.torvinex.wolf.model.AllianceProjectDonationTO item in projectDonations) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        System.Collections.Generic.List<com.torvinex.wolf.admin.PlayerOffenceTO> playerOffences = message.playerOffences;
        if (playerOffences != null)
            foreach (com.torvinex.wolf.admin.PlayerOffenceTO item in playerOffences) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        System.Collections.Generic.List<com.torvinex.wolf.admin.RedeemedPromoCodeTO> redeemedPromoCodes = message.redeemedPromoCodes;
        if (redeemedPromoCodes != null)
            foreach (com.torvinex.wolf.admin.RedeemedPromoCodeTO item in redeemedPromoCodes) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        // Current and past contests also share ContestTO and are split by field number, 9 versus
        // 10. Each list writes one header for each element it holds.
        System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> contests = message.contests;
        if (contests != null)
            foreach (com.torvinex.wolf.model.ContestTO item in contests) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        System.Collections.Generic.List<com.torvinex.wolf.model.ContestTO> pastContests = message.pastContests;
        if (pastContests != null)
            foreach (com.torvinex.wolf.model.ContestTO item in pastContests) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        com.torvinex.wolf.admin.VillageAttributesTO villageAttributes = message.villageAttributes;
        if (villageAttributes != null) {
            // Field 11 still fits in a single header byte: (11 << 3) | 2 is 90, below 128.
            // villageAttributes is written only when it is non-null.
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(villageAttributes, writer);
            Write(villageAttributes, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Appended after every known field, so stored unknown fields always come at the end of the
        // encoded player detail.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
