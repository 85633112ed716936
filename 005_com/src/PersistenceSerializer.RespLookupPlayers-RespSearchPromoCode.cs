public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a RespLookupPlayers into protobuf wire format. The players, alliances and contest
    /// go out as length-delimited embedded messages under field numbers 1, 2 and 3, in that order.
    /// Any unknown fields kept from an earlier read follow them.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespLookupPlayers obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass could carry fields this writer does not
        // know, so ThrowUnexpectedSubtype is raised instead of writing a partial message.
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespLookupPlayers)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespLookupPlayers), obj.GetType());
        }
        // Every embedded message below reuses this one token variable. Each
        // StartSubItem/EndSubItem pair is closed before the next one opens, so no two tokens are
        // live at once.
        ProtoBuf.SubItemToken token;
        global::System.Collections.Generic.List<com.torvinex.wolf.admin.PlayerSearchTO> players;
        players = obj.players;
        // A null list writes nothing. On the wire that looks the same as an empty list: neither
        // produces any field-1 entry.
        if (players != null) {
            // Each element gets its own field-1 header rather than one packed block. Two players
            // produce two separate length-delimited entries, which the reader gathers back into
            // one list.
            foreach (com.torvinex.wolf.admin.PlayerSearchTO player in players) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the length prefix. The nested Write then emits
                // the player's bytes, and EndSubItem settles the length once the size is known.
                // Writing the payload outside this pair would leave the prefix wrong.
                token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
                // Overload resolution picks the PlayerSearchTO writer from this partial class by
                // the static type of player.
                Write(player, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceSearchTO> alliances;
        alliances = obj.alliances;
        // Same repeated pattern as players, but under field 2. The alliance elements are of a type
        // from the model namespace rather than admin.
        if (alliances != null) {
            foreach (com.torvinex.wolf.model.AllianceSearchTO alliance in alliances) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(alliance, writer);
                Write(alliance, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        com.torvinex.wolf.model.ContestTO contest;
        contest = obj.contest;
        // The contest is a single optional message. It is written once under field 3 when present
        // and omitted entirely when null.
        if (contest != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(contest, writer);
            Write(contest, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured by an earlier Read are re-emitted after the known ones. A
        // message carrying a field number this code does not handle therefore survives a
        // read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Deserializes a RespLookupPlayers into the obj passed in. When obj is null, it reads into a
    /// new instance created on the first field or at the end. The loop runs until ReadFieldHeader
    /// returns 0, which marks the end of the current message or sub-item.
    /// </summary>
    private static com.torvinex.wolf.admin.RespLookupPlayers Read(com.torvinex.wolf.admin.RespLookupPlayers obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        int fieldNumber;
        ProtoBuf.SubItemToken token;
        // Field headers may arrive in any order, and a field number may appear again later. Each
        // pass through the switch handles one run of consecutive headers with the same number.
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                // Any field number other than 1, 2 or 3 is kept as extension data on obj. The
                // matching Write appends that data back out.
                default:
                // The object is built lazily, only when the first field arrives. NoteObject
                // registers the new instance with the reader before any of its contents are read.
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLookupPlayers(), reader);
                reader.AppendExtensionData(obj);
                break;
                case 1:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLookupPlayers(), reader);
                global::System.Collections.Generic.List<com.torvinex.wolf.admin.PlayerSearchTO> players;
                players = obj.players;
                // When obj has no players list, a fresh list is built here to collect this run of
                // entries.
                if (players == null)
                    players = new global::System.Collections.Generic.List<com.torvinex.wolf.admin.PlayerSearchTO>();
                // The current field number is saved so the do-while can keep consuming entries
                // while the next header repeats it. For two consecutive field-1 entries: the first
                // is read, then TryReadFieldHeader(1) succeeds and consumes the second header. The
                // second entry is read, the next check fails, and the following header is left for
                // the outer loop.
                fieldNumber = reader.FieldNumber;
                do {
                    // StartSubItem reads the length prefix and bounds the reader to this player's
                    // bytes, so the nested Read stops at its own end. EndSubItem then restores the
                    // outer message's limit.
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.admin.PlayerSearchTO player;
                    // Passing null asks the PlayerSearchTO reader to create a new element rather
                    // than merge into an existing one.
                    player = Read((com.torvinex.wolf.admin.PlayerSearchTO) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    players.Add(player);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
                case 2:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLookupPlayers(), reader);
                global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceSearchTO> alliances;
                alliances = obj.alliances;
                if (alliances == null)
                    alliances = new global::System.Collections.Generic.List<com.torvinex.wolf.model.AllianceSearchTO>();
                // Same repeated-entry loop as field 1, here collecting alliance entries that
                // arrive consecutively under field 2.
                fieldNumber = reader.FieldNumber;
                do {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.model.AllianceSearchTO alliance;
                    alliance = Read((com.torvinex.wolf.model.AllianceSearchTO) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    alliances.Add(alliance);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
                case 3:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLookupPlayers(), reader);
                // Unlike the list elements, the existing contest is handed to the nested reader as
                // its target instead of null.
                com.torvinex.wolf.model.ContestTO existing;
                existing = obj.contest;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.ContestTO contest;
                contest = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // obj.contest is only assigned when the nested reader returns an object. A null
                // result leaves the current contest in place.
                if (contest != null)
                    obj.contest = contest;
                break;
            }
        }
        // An empty message has no fields, so the loop body never runs. This line still returns a
        // new, registered instance instead of null.
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespLookupPlayers(), reader);
        return obj;
    }

    /// <summary>
    /// Writes RespMatchingStats. Each queue entry becomes a length-delimited embedded message under
    /// field number 2, followed by any retained unknown fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespMatchingStats obj, ProtoBuf.ProtoWriter writer)
    {
        // Same exact-type check as every writer here; subclasses are rejected before anything is
        // written.
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespMatchingStats)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespMatchingStats), obj.GetType());
        }
        global::System.Collections.Generic.List<com.torvinex.wolf.admin.MatchingQueueTO> queues;
        queues = obj.queues;
        // A null list writes nothing. Otherwise each queue element gets its own field-2 header, in
        // list order.
        if (queues != null) {
            foreach (com.torvinex.wolf.admin.MatchingQueueTO queue in queues) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // The token is scoped inside the loop here. Each sub-item is ended before the next
                // iteration starts a new one.
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(queue, writer);
                Write(queue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads RespMatchingStats. Only field 2 is decoded; every other number, including 1, is kept
    /// as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespMatchingStats Read(com.torvinex.wolf.admin.RespMatchingStats obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespMatchingStats(), reader);
                reader.AppendExtensionData(obj);
                break;
                case 2:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespMatchingStats(), reader);
                global::System.Collections.Generic.List<com.torvinex.wolf.admin.MatchingQueueTO> queues;
                queues = obj.queues;
                if (queues == null)
                    queues = new global::System.Collections.Generic.List<com.torvinex.wolf.admin.MatchingQueueTO>();
                int fieldNumber;
                // Saved so the do-while gathers consecutive field-2 entries in one pass. A field-2
                // entry appearing later, after some other field, starts a new pass through this
                // case.
                fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.admin.MatchingQueueTO queue;
                    // Null goes in and a new MatchingQueueTO comes out, bounded by the sub-item
                    // token around it.
                    queue = Read((com.torvinex.wolf.admin.MatchingQueueTO) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    queues.Add(queue);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        // For an empty input the loop never ran, so obj is created here; the method never returns
        // null.
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespMatchingStats(), reader);
        return obj;
    }

    /// <summary>
    /// RespMergeMatchingQueueUp has no known fields. Its writer only checks the type and re-emits
    /// retained unknown fields, so an instance with none produces zero bytes.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespMergeMatchingQueueUp obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespMergeMatchingQueueUp)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespMergeMatchingQueueUp), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// With no case other than default, every field read lands in extension data. An empty input
    /// still yields a new instance from the final null check.
    /// </summary>
    private static com.torvinex.wolf.admin.RespMergeMatchingQueueUp Read(com.torvinex.wolf.admin.RespMergeMatchingQueueUp obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespMergeMatchingQueueUp(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        // Needed because, for empty input, the switch never ran and obj would otherwise still be
        // the caller's null.
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespMergeMatchingQueueUp(), reader);
        return obj;
    }

    /// <summary>
    /// Same field-less shape as RespMergeMatchingQueueUp: a type check followed only by extension
    /// data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespNudgeContest obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespNudgeContest)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespNudgeContest), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// All incoming fields are kept as extension data, so reading and then writing back reproduces
    /// them unchanged.
    /// </summary>
    private static com.torvinex.wolf.admin.RespNudgeContest Read(com.torvinex.wolf.admin.RespNudgeContest obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespNudgeContest(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespNudgeContest(), reader);
        return obj;
    }

    /// <summary>
    /// Writes RespPeekMatchingQueue. Each string in clides becomes its own field-1 entry. No
    /// sub-item token is needed because WriteString emits the length-prefixed string directly.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespPeekMatchingQueue obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespPeekMatchingQueue)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespPeekMatchingQueue), obj.GetType());
        }
        global::System.Collections.Generic.List<string> clides;
        clides = obj.clides;
        if (clides != null) {
            // List order is kept on the wire, so a reader rebuilding the list sees the elements in
            // the same order.
            foreach (string clide in clides) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(clide, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads RespPeekMatchingQueue. Field-1 entries are strings; every other number goes to
    /// extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespPeekMatchingQueue Read(com.torvinex.wolf.admin.RespPeekMatchingQueue obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespPeekMatchingQueue(), reader);
                reader.AppendExtensionData(obj);
                break;
                case 1:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespPeekMatchingQueue(), reader);
                global::System.Collections.Generic.List<string> clides;
                clides = obj.clides;
                if (clides == null)
                    clides = new global::System.Collections.Generic.List<string>();
                int fieldNumber;
                fieldNumber = reader.FieldNumber;
                // Strings are read in place with ReadString, without StartSubItem, because a
                // string is not an embedded message. Consecutive field-1 entries, for example
                // three in a row, are all read in one pass of this loop through
                // TryReadFieldHeader.
                do {
                    clides.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespPeekMatchingQueue(), reader);
        return obj;
    }

    /// <summary>
    /// Writes RespPublishDebugCMS: the version string under field 1 when it has content, then
    /// extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespPublishDebugCMS obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespPublishDebugCMS)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespPublishDebugCMS), obj.GetType());
        }
        string version;
        version = obj.version;
        if (version != null) {
            // The switch skips the empty string, so both null and an empty version write no field
            // at all. On read-back, version is then left as the receiving object already has it.
            switch (version) {
                default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(version, writer);
                break;
                case "":
                break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads RespPublishDebugCMS. Field 1 fills version; anything else is kept as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespPublishDebugCMS Read(com.torvinex.wolf.admin.RespPublishDebugCMS obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespPublishDebugCMS(), reader);
                reader.AppendExtensionData(obj);
                break;
                case 1:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespPublishDebugCMS(), reader);
                string version;
                version = reader.ReadString();
                // Assignment only happens for a non-null string. If field 1 appears twice, the
                // later value replaces the earlier one.
                if (version != null)
                    obj.version = version;
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespPublishDebugCMS(), reader);
        return obj;
    }

    /// <summary>
    /// RespReconfigureMatchingQueues has no known fields to write. Only the type check and the
    /// retained unknown fields remain.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespReconfigureMatchingQueues obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespReconfigureMatchingQueues)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespReconfigureMatchingQueues), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field number falls into default and is stored on the object. The final check then
    /// guarantees a non-null result.
    /// </summary>
    private static com.torvinex.wolf.admin.RespReconfigureMatchingQueues Read(com.torvinex.wolf.admin.RespReconfigureMatchingQueues obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespReconfigureMatchingQueues(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespReconfigureMatchingQueues(), reader);
        return obj;
    }

    /// <summary>
    /// Field-less writer for RespReindexPlayer: a type check, then extension data only.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespReindexPlayer obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespReindexPlayer)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespReindexPlayer), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Collects every incoming field as extension data; no field is decoded into a member.
    /// </summary>
    private static com.torvinex.wolf.admin.RespReindexPlayer Read(com.torvinex.wolf.admin.RespReindexPlayer obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespReindexPlayer(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespReindexPlayer(), reader);
        return obj;
    }

    /// <summary>
    /// RespRemovePerk follows the same field-less pattern. Its output consists solely of retained
    /// unknown fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespRemovePerk obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespRemovePerk)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespRemovePerk), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reader for RespRemovePerk. The object is created lazily on the first field, all fields go to
    /// extension data, and an empty input gets its instance at the end.
    /// </summary>
    private static com.torvinex.wolf.admin.RespRemovePerk Read(com.torvinex.wolf.admin.RespRemovePerk obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRemovePerk(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRemovePerk(), reader);
        return obj;
    }

    /// <summary>
    /// Field-less writer for RespRenameAlliance; it rejects subclasses and emits only retained
    /// unknown fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespRenameAlliance obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespRenameAlliance)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespRenameAlliance), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same pass-through reader as the other field-less responses: unknown fields in, a non-null
    /// instance out.
    /// </summary>
    private static com.torvinex.wolf.admin.RespRenameAlliance Read(com.torvinex.wolf.admin.RespRenameAlliance obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRenameAlliance(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRenameAlliance(), reader);
        return obj;
    }

    /// <summary>
    /// Field-less writer for RespRenamePlayer, identical in shape to the alliance rename writer
    /// above.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespRenamePlayer obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespRenamePlayer)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespRenamePlayer), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field of RespRenamePlayer is stored as extension data for a later Write to reproduce.
    /// </summary>
    private static com.torvinex.wolf.admin.RespRenamePlayer Read(com.torvinex.wolf.admin.RespRenamePlayer obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRenamePlayer(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRenamePlayer(), reader);
        return obj;
    }

    /// <summary>
    /// RespResetPlayerSkill writes no members of its own, only the type check and extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespResetPlayerSkill obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespResetPlayerSkill)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespResetPlayerSkill), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// All fields go to extension data. The trailing null check covers a message with no fields.
    /// </summary>
    private static com.torvinex.wolf.admin.RespResetPlayerSkill Read(com.torvinex.wolf.admin.RespResetPlayerSkill obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespResetPlayerSkill(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespResetPlayerSkill(), reader);
        return obj;
    }

    /// <summary>
    /// Writes RespRestoreBackup. Each report in restored becomes a length-delimited embedded
    /// message under field 1, in list order.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespRestoreBackup obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespRestoreBackup)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespRestoreBackup), obj.GetType());
        }
        global::System.Collections.Generic.List<com.torvinex.wolf.admin.RestoreReportTO> restored;
        restored = obj.restored;
        if (restored != null) {
            foreach (com.torvinex.wolf.admin.RestoreReportTO report in restored) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
                token = ProtoBuf.ProtoWriter.StartSubItem(report, writer);
                Write(report, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads RespRestoreBackup. Consecutive field-1 entries are read as new RestoreReportTO objects
    /// in one pass; other numbers go to extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespRestoreBackup Read(com.torvinex.wolf.admin.RespRestoreBackup obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRestoreBackup(), reader);
                reader.AppendExtensionData(obj);
                break;
                case 1:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRestoreBackup(), reader);
                global::System.Collections.Generic.List<com.torvinex.wolf.admin.RestoreReportTO> restored;
                restored = obj.restored;
                if (restored == null)
                    restored = new global::System.Collections.Generic.List<com.torvinex.wolf.admin.RestoreReportTO>();
                int fieldNumber;
                // Saved so that, for example, three consecutive field-1 reports are all consumed
                // here. The loop stops at the first header with a different number.
                fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.admin.RestoreReportTO report;
                    // Each report is read fresh from null inside its own sub-item bounds, so one
                    // report's bytes cannot spill into the next.
                    report = Read((com.torvinex.wolf.admin.RestoreReportTO) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    restored.Add(report);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespRestoreBackup(), reader);
        return obj;
    }

    /// <summary>
    /// Field-less writer for RespSaveTestBattle: a type check, then extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespSaveTestBattle obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespSaveTestBattle)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespSaveTestBattle), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// RespSaveTestBattle decodes no members; the reader only collects unknown fields and
    /// guarantees a non-null result.
    /// </summary>
    private static com.torvinex.wolf.admin.RespSaveTestBattle Read(com.torvinex.wolf.admin.RespSaveTestBattle obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespSaveTestBattle(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespSaveTestBattle(), reader);
        return obj;
    }

    /// <summary>
    /// RespScheduleDebugAttack writes nothing but retained unknown fields after the exact-type
    /// check.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespScheduleDebugAttack obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespScheduleDebugAttack)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespScheduleDebugAttack), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same pass-through reader. For empty input, the final check creates and registers the
    /// instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespScheduleDebugAttack Read(com.torvinex.wolf.admin.RespScheduleDebugAttack obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        for (; (field = reader.ReadFieldHeader()) > 0; ) {
            switch (field) {
                default:
                if (((object) obj) == null)
                    ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespScheduleDebugAttack(), reader);
                reader.AppendExtensionData(obj);
                break;
            }
        }
        if (((object) obj) == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.admin.RespScheduleDebugAttack(), reader);
        return obj;
    }

    /// <summary>
    /// Writes RespSearchPromoCode: a single optional promo code as an embedded message under field
    /// 1, omitted when null, then extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespSearchPromoCode obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj.GetType()) != typeof (com.torvinex.wolf.admin.RespSearchPromoCode)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.admin.RespSearchPromoCode), obj.GetType());
        }
        com.torvinex.wolf.admin.PromoCodeTO promoCode;
        promoCode = obj.promoCode;
        if (promoCode != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token;
            // The sub-item pair frames the nested PromoCodeTO bytes with their length prefix, as
            // for the other embedded messages here.
            token = ProtoBuf.ProtoWriter.StartSubItem(promoCode, writer);
            Write(promoCode, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data comes last, after the one known field, matching the order used by every
        // writer in this class.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
