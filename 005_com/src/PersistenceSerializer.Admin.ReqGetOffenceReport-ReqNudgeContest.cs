public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes a ReqGetOffenceReport message field by field until ReadFieldHeader returns 0 at the
    /// end of the message or sub-item. The instance passed in is filled in place; if it is null,
    /// one is created the first time any field arrives, or at the end if none arrive. The result is
    /// therefore never null, even for an empty message.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqGetOffenceReport Read(com.torvinex.wolf.admin.ReqGetOffenceReport obj, ProtoBuf.ProtoReader reader)
    {
        // Declared outside the loop, so if field 1 appears more than once the last valid
        // occurrence wins, and each value still goes through the same 1..3 mapping before it is
        // stored.
        com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType reportType = default(com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType);
        // Same rule as reportType: declared once and overwritten by each occurrence of field 2, so
        // a repeated field leaves its last value on the object.
        com.torvinex.wolf.admin.TimeSpan timeSpan = default(com.torvinex.wolf.admin.TimeSpan);
        int fieldNumber;
        // A header of 0 marks the end of this message or sub-item, so the loop stops there and
        // leaves any following bytes for the caller's reader.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created only when a field actually arrives, and it goes
                    // through NoteObject before any value is stored on it; every case below
                    // repeats this pattern.
                    if (obj == null)
                    {
                        com.torvinex.wolf.admin.ReqGetOffenceReport created = new com.torvinex.wolf.admin.ReqGetOffenceReport();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    com.torvinex.wolf.admin.ReqGetOffenceReport reportTarget = obj;
                    // The enum travels as a plain varint and is mapped by explicit value, not
                    // cast, so only 1, 2 and 3 are accepted. For example, wire value 2 becomes
                    // MostReportedPlayerChat.
                    int value = reader.ReadInt32();
                    if (value != 1)
                    {
                        if (value != 2)
                        {
                            if (value != 3)
                            {
                                // Any other number, including 0 or a negative value, is rejected
                                // through the reader's enum error rather than stored as an
                                // undefined enum value.
                                reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType), value);
                            }
                            else
                            {
                                reportType = com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedAllianceName;
                            }
                        }
                        else
                        {
                            reportType = com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedPlayerChat;
                        }
                    }
                    else
                    {
                        reportType = com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedPlayerName;
                    }
                    // Stored only after the mapping has succeeded, so a rejected value never
                    // reaches the object.
                    reportTarget.reportType = reportType;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.wolf.admin.ReqGetOffenceReport created = new com.torvinex.wolf.admin.ReqGetOffenceReport();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    com.torvinex.wolf.admin.ReqGetOffenceReport spanTarget = obj;
                    // Reuses the variable from case 1; each case reads its own fresh varint, so
                    // nothing carries over between fields.
                    value = reader.ReadInt32();
                    // Maps wire values 1 through 7 in ascending order: LastDay, LastTwoDays,
                    // LastWeek, LastMonth, LastTwoMonths, LastSixMonths and LastYear. For example,
                    // 4 becomes LastMonth.
                    if (value != 1)
                    {
                        if (value != 2)
                        {
                            if (value != 3)
                            {
                                if (value != 4)
                                {
                                    if (value != 5)
                                    {
                                        if (value != 6)
                                        {
                                            if (value != 7)
                                            {
                                                // A value outside 1..7, such as 0 or 8, is rejected
                                                // with the TimeSpan enum type named in the error.
                                                reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.TimeSpan), value);
                                            }
                                            else
                                            {
                                                timeSpan = com.torvinex.wolf.admin.TimeSpan.LastYear;
                                            }
                                        }
                                        else
                                        {
                                            timeSpan = com.torvinex.wolf.admin.TimeSpan.LastSixMonths;
                                        }
                                    }
                                    else
                                    {
                                        timeSpan = com.torvinex.wolf.admin.TimeSpan.LastTwoMonths;
                                    }
                                }
                                else
                                {
                                    timeSpan = com.torvinex.wolf.admin.TimeSpan.LastMonth;
                                }
                            }
                            else
                            {
                                timeSpan = com.torvinex.wolf.admin.TimeSpan.LastWeek;
                            }
                        }
                        else
                        {
                            timeSpan = com.torvinex.wolf.admin.TimeSpan.LastTwoDays;
                        }
                    }
                    else
                    {
                        timeSpan = com.torvinex.wolf.admin.TimeSpan.LastDay;
                    }
                    // Assigned through the alias taken before reading, which is the same object
                    // that obj refers to.
                    spanTarget.timeSpan = timeSpan;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.wolf.admin.ReqGetOffenceReport created = new com.torvinex.wolf.admin.ReqGetOffenceReport();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    com.torvinex.wolf.admin.ReqGetOffenceReport languageTarget = obj;
                    // A null result leaves the language already on the object untouched, so a
                    // merge into an existing instance keeps its old value. An empty string is a
                    // real value and is stored.
                    string language = reader.ReadString();
                    if (language == null)
                    {
                        continue;
                    }
                    languageTarget.language = language;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.wolf.admin.ReqGetOffenceReport created = new com.torvinex.wolf.admin.ReqGetOffenceReport();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // A bool is a value type, so no null check is needed; the value read is
                    // written straight to the object.
                    bool includeWhiteListed = reader.ReadBoolean();
                    obj.includeWhiteListed = includeWhiteListed;
                    continue;
            }
            // Reached only for field numbers that no case handles. These are kept as extension
            // data instead of being skipped, so a later Write can emit them again unchanged.
            if (obj == null)
            {
                com.torvinex.wolf.admin.ReqGetOffenceReport created = new com.torvinex.wolf.admin.ReqGetOffenceReport();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // Covers a message with no fields at all, such as a zero-length payload, so callers always
        // get an instance back.
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqGetOffenceReport created = new com.torvinex.wolf.admin.ReqGetOffenceReport();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes one OffenceReportType as field 1 with the varint wire type. The header is written
    /// here and not by the caller, giving the key byte (1 &lt;&lt; 3) | 0 = 0x08, followed by the
    /// mapped number.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Uses the reverse of the mapping in the Read methods: MostReportedPlayerName goes out as
        // 1, MostReportedPlayerChat as 2, and MostReportedAllianceName as 3.
        if (value == com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedPlayerName)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            return;
        }
        if (value == com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedPlayerChat)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            return;
        }
        // Any enum value outside the three known members is reported through the writer's enum
        // error. By that point the field header has already been emitted.
        if (value != com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedAllianceName)
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            return;
        }
        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
    }
    /// <summary>
    /// Reads a single OffenceReportType varint with the same 1..3 mapping used in field 1 above.
    /// The incoming value parameter is not consulted; the result depends only on the stream.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType Read(com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType value, ProtoBuf.ProtoReader reader)
    {
        com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType result = default(com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType);
        // Only one varint is consumed here. Field headers are the caller's job, unlike the
        // matching Write, which emits its own header.
        int raw = reader.ReadInt32();
        if (raw != 1)
        {
            if (raw != 2)
            {
                if (raw != 3)
                {
                    reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType), raw);
                }
                else
                {
                    result = com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedAllianceName;
                }
            }
            else
            {
                result = com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedPlayerChat;
            }
        }
        else
        {
            result = com.torvinex.wolf.admin.ReqGetOffenceReport.OffenceReportType.MostReportedPlayerName;
        }
        return result;
    }
    /// <summary>
    /// Serializes a ReqGetPaymentHistory: an optional clide string as field 1, then any retained
    /// unknown fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqGetPaymentHistory obj, ProtoBuf.ProtoWriter writer)
    {
        // Compares exact runtime types, so a subclass instance is rejected rather than silently
        // written as the base message.
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetPaymentHistory))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetPaymentHistory), obj.GetType());
        }
        // The only test is for null, so an empty clide is still written as field 1 with length 0
        // and reads back as an empty string, not as absent.
        string clide = obj.clide;
        if (clide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(clide, writer);
        }
        // Re-emits fields that an earlier Read stored as extension data, so unknown fields survive
        // a read/write round trip. They are placed after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqGetPaymentHistory. Field 1 fills clide, and every other field number is kept as
    /// extension data. It follows the same lazy-creation and never-null-result pattern as the other
    /// Read methods.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqGetPaymentHistory Read(com.torvinex.wolf.admin.ReqGetPaymentHistory obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqGetPaymentHistory created = new com.torvinex.wolf.admin.ReqGetPaymentHistory();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                com.torvinex.wolf.admin.ReqGetPaymentHistory target = obj;
                string clide = reader.ReadString();
                // A null string leaves clide as it was. With continue, the loop moves straight to
                // the next header.
                if (clide == null)
                {
                    continue;
                }
                target.clide = clide;
            }
            else
            {
                // Any field number other than 1 lands here, and the instance is created first
                // because extension data needs an object to attach to.
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqGetPaymentHistory created = new com.torvinex.wolf.admin.ReqGetPaymentHistory();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqGetPaymentHistory created = new com.torvinex.wolf.admin.ReqGetPaymentHistory();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes ReqGetPlayerDetail in the same shape as ReqGetPaymentHistory: clide as field 1
    /// when non-null, then the retained extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqGetPlayerDetail obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetPlayerDetail))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetPlayerDetail), obj.GetType());
        }
        // An empty string passes the null check and is written, so the reader sees field 1 present
        // with zero length.
        string clide = obj.clide;
        if (clide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(clide, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqGetPlayerDetail, filling clide from field 1 and storing any other field as
    /// extension data. It returns a new instance when the input is null and the stream holds no
    /// fields.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqGetPlayerDetail Read(com.torvinex.wolf.admin.ReqGetPlayerDetail obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqGetPlayerDetail created = new com.torvinex.wolf.admin.ReqGetPlayerDetail();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                com.torvinex.wolf.admin.ReqGetPlayerDetail target = obj;
                // A null from the reader leaves the current clide in place, so merging into an
                // existing object does not clear it.
                string clide = reader.ReadString();
                if (clide == null)
                {
                    continue;
                }
                target.clide = clide;
            }
            else
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqGetPlayerDetail created = new com.torvinex.wolf.admin.ReqGetPlayerDetail();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqGetPlayerDetail created = new com.torvinex.wolf.admin.ReqGetPlayerDetail();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// ReqGetRecentContests has no known fields, so only the type check and the retained extension
    /// data are written. A fresh instance serializes to zero bytes.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqGetRecentContests obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetRecentContests))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetRecentContests), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field in the stream is treated as unknown and kept as extension data, which lets Write
    /// reproduce the bytes it was given.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqGetRecentContests Read(com.torvinex.wolf.admin.ReqGetRecentContests obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created on the first field so that the extension data has somewhere
            // to go.
            if (obj == null)
            {
                com.torvinex.wolf.admin.ReqGetRecentContests created = new com.torvinex.wolf.admin.ReqGetRecentContests();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty stream, the usual case for this message, still produces a new instance.
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqGetRecentContests created = new com.torvinex.wolf.admin.ReqGetRecentContests();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Like ReqGetRecentContests, ReqGetVersions writes no known fields, only its retained
    /// extension data after the exact-type check.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqGetVersions obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGetVersions))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGetVersions), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqGetVersions by storing every field it meets as extension data. It always returns
    /// an instance, creating one if none was supplied.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqGetVersions Read(com.torvinex.wolf.admin.ReqGetVersions obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.admin.ReqGetVersions created = new com.torvinex.wolf.admin.ReqGetVersions();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqGetVersions created = new com.torvinex.wolf.admin.ReqGetVersions();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes ReqGiveReward: clide as field 1, reward as nested message field 3 and
    /// pvpMapLocation as field 4, then extension data. Field number 2 is not written here.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqGiveReward obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqGiveReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqGiveReward), obj.GetType());
        }
        string clide = obj.clide;
        if (clide != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(clide, writer);
        }
        // Written only when present; a null reward emits nothing for field 3.
        com.torvinex.wolf.config.BaseRewardTO reward = obj.reward;
        if (reward != null)
        {
            // Nested messages use the length-delimited wire type, giving the key byte (3 << 3) | 2
            // = 0x1A.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // The nested reward is bracketed between StartSubItem and EndSubItem so that its bytes
            // are framed by a length prefix. The token must be passed back to EndSubItem in the
            // same order.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
            // Resolves to the BaseRewardTO overload of Write, which writes only the reward's own
            // fields inside the frame opened above.
            Write(reward, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Unlike clide, this field is skipped when it is empty as well as when it is null. An
        // empty location is therefore not sent, and the reader keeps whatever the object's default
        // is.
        string pvpMapLocation = obj.pvpMapLocation;
        if (pvpMapLocation != null && !(pvpMapLocation == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(pvpMapLocation, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqGiveReward, handling fields 1, 3 and 4. Any other number, including 2, goes to
    /// extension data. A nested reward is merged into the object's existing reward when there is
    /// one.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqGiveReward Read(com.torvinex.wolf.admin.ReqGiveReward obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.wolf.admin.ReqGiveReward created = new com.torvinex.wolf.admin.ReqGiveReward();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    com.torvinex.wolf.admin.ReqGiveReward clideTarget = obj;
                    string clide = reader.ReadString();
                    if (clide == null)
                    {
                        continue;
                    }
                    clideTarget.clide = clide;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.wolf.admin.ReqGiveReward created = new com.torvinex.wolf.admin.ReqGiveReward();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    com.torvinex.wolf.admin.ReqGiveReward rewardTarget = obj;
                    // The current reward is passed into the nested Read so that its fields can be
                    // merged into that object. When it is null, the nested Read creates a new
                    // reward instead.
                    com.torvinex.wolf.config.BaseRewardTO existingReward = obj.reward;
                    // Opens the length-delimited frame, so the nested Read's loop sees header 0 at
                    // the frame's end rather than reading on into ReqGiveReward's remaining
                    // fields.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.config.BaseRewardTO reward = Read(existingReward, reader);
                    // Closes the frame with the token from StartSubItem; this must happen before
                    // the outer loop reads its next header.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Guards the assignment so a null result never replaces an existing reward.
                    if (reward == null)
                    {
                        continue;
                    }
                    rewardTarget.reward = reward;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.wolf.admin.ReqGiveReward created = new com.torvinex.wolf.admin.ReqGiveReward();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    com.torvinex.wolf.admin.ReqGiveReward locationTarget = obj;
                    // An empty string read here is stored. Write omits empty locations, so that
                    // case arises only from data produced elsewhere.
                    string pvpMapLocation = reader.ReadString();
                    if (pvpMapLocation == null)
                    {
                        continue;
                    }
                    locationTarget.pvpMapLocation = pvpMapLocation;
                    continue;
            }
            // Reached for any field number not handled by the switch, so the field is preserved as
            // extension data instead of being dropped.
            if (obj == null)
            {
                com.torvinex.wolf.admin.ReqGiveReward created = new com.torvinex.wolf.admin.ReqGiveReward();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqGiveReward created = new com.torvinex.wolf.admin.ReqGiveReward();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// ReqListPromoCodeFiles has no known fields; only the exact-type check and the retained
    /// extension data are written.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqListPromoCodeFiles obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqListPromoCodeFiles))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqListPromoCodeFiles), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqListPromoCodeFiles by treating every field as extension data. It returns a new
    /// instance when given null, even if the stream is empty.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqListPromoCodeFiles Read(com.torvinex.wolf.admin.ReqListPromoCodeFiles obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.admin.ReqListPromoCodeFiles created = new com.torvinex.wolf.admin.ReqListPromoCodeFiles();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqListPromoCodeFiles created = new com.torvinex.wolf.admin.ReqListPromoCodeFiles();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes ReqListPromoCodes. Field 1, the redemption type, is always written, even when it
    /// holds the enum's default value, and it is followed by extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqListPromoCodes obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqListPromoCodes))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqListPromoCodes), obj.GetType());
        }
        // The header is emitted before the value is checked. An unmapped value is reported after
        // the key byte 0x08 has already been written.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // The mapping is MultiUse to 1, SingleUse to 2 and SingleGroupUse to 3, matching the
        // decoding in Read below.
        com.torvinex.wolf.admin.PromoCodeTO.RedemptionType redemptionType = obj.redemptionType;
        if (redemptionType == com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.MultiUse)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        }
        else if (redemptionType == com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleUse)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        }
        else if (redemptionType == com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleGroupUse)
        {
            ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        }
        else
        {
            // Any RedemptionType outside the three mapped members goes to the writer's enum error
            // rather than being written as a raw number.
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, redemptionType);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqListPromoCodes. Field 1 maps the numbers 1..3 back to RedemptionType, and any
    /// other field becomes extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqListPromoCodes Read(com.torvinex.wolf.admin.ReqListPromoCodes obj, ProtoBuf.ProtoReader reader)
    {
        // Held across iterations, so the last field 1 in the stream decides the stored value.
        com.torvinex.wolf.admin.PromoCodeTO.RedemptionType redemptionType = default(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType);
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqListPromoCodes created = new com.torvinex.wolf.admin.ReqListPromoCodes();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                com.torvinex.wolf.admin.ReqListPromoCodes target = obj;
                // Wire value 3 becomes SingleGroupUse and 1 becomes MultiUse. Any number outside
                // 1..3 is rejected with the RedemptionType enum named in the error.
                int value = reader.ReadInt32();
                if (value != 1)
                {
                    if (value != 2)
                    {
                        if (value == 3)
                        {
                            redemptionType = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleGroupUse;
                        }
                        else
                        {
                            reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType), value);
                        }
                    }
                    else
                    {
                        redemptionType = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleUse;
                    }
                }
                else
                {
                    redemptionType = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.MultiUse;
                }
                // Stored only after a successful mapping, so a rejected number does not change the
                // object.
                target.redemptionType = redemptionType;
            }
            else
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqListPromoCodes created = new com.torvinex.wolf.admin.ReqListPromoCodes();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqListPromoCodes created = new com.torvinex.wolf.admin.ReqListPromoCodes();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes ReqLoadTestBattle: name as field 1 whenever it is non-null, including when it is
    /// empty, then extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqLoadTestBattle obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqLoadTestBattle))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqLoadTestBattle), obj.GetType());
        }
        string name = obj.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqLoadTestBattle, filling name from field 1 and storing any other field as
    /// extension data. It always returns a non-null instance.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqLoadTestBattle Read(com.torvinex.wolf.admin.ReqLoadTestBattle obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqLoadTestBattle created = new com.torvinex.wolf.admin.ReqLoadTestBattle();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                com.torvinex.wolf.admin.ReqLoadTestBattle target = obj;
                // A null read leaves the existing name untouched; an empty string replaces it.
                string name = reader.ReadString();
                if (name == null)
                {
                    continue;
                }
                target.name = name;
            }
            else
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqLoadTestBattle created = new com.torvinex.wolf.admin.ReqLoadTestBattle();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqLoadTestBattle created = new com.torvinex.wolf.admin.ReqLoadTestBattle();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes ReqLookupPlayers. The search term goes out as field 1 only when it is neither
    /// null nor empty.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqLookupPlayers obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqLookupPlayers))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqLookupPlayers), obj.GetType());
        }
        string searchTerm = obj.searchTerm;
        // Because empty terms are omitted, an empty search term and a missing one produce the same
        // bytes, and both read back as the type's default.
        if (searchTerm != null && !(searchTerm == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(searchTerm, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqLookupPlayers, filling searchTerm from field 1 and keeping any other field as
    /// extension data. The result is never null.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqLookupPlayers Read(com.torvinex.wolf.admin.ReqLookupPlayers obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqLookupPlayers created = new com.torvinex.wolf.admin.ReqLookupPlayers();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                com.torvinex.wolf.admin.ReqLookupPlayers target = obj;
                // A null result does not overwrite searchTerm, so a merge into an existing object
                // keeps its previous term.
                string searchTerm = reader.ReadString();
                if (searchTerm == null)
                {
                    continue;
                }
                target.searchTerm = searchTerm;
            }
            else
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqLookupPlayers created = new com.torvinex.wolf.admin.ReqLookupPlayers();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqLookupPlayers created = new com.torvinex.wolf.admin.ReqLookupPlayers();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// ReqMatchingStats writes no known fields, only the exact-type check and whatever extension
    /// data it retained.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqMatchingStats obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqMatchingStats))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqMatchingStats), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqMatchingStats by storing every field as extension data. It creates an instance on
    /// the first field or at the end if the stream is empty.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqMatchingStats Read(com.torvinex.wolf.admin.ReqMatchingStats obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                com.torvinex.wolf.admin.ReqMatchingStats created = new com.torvinex.wolf.admin.ReqMatchingStats();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqMatchingStats created = new com.torvinex.wolf.admin.ReqMatchingStats();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes ReqMergeMatchingQueueUp: queueFrom as field 1 when non-null, with empty strings
    /// still written, then the retained extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqMergeMatchingQueueUp obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqMergeMatchingQueueUp))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqMergeMatchingQueueUp), obj.GetType());
        }
        string queueFrom = obj.queueFrom;
        if (queueFrom != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(queueFrom, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes ReqMergeMatchingQueueUp, filling queueFrom from field 1 and keeping any other field
    /// as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.ReqMergeMatchingQueueUp Read(com.torvinex.wolf.admin.ReqMergeMatchingQueueUp obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqMergeMatchingQueueUp created = new com.torvinex.wolf.admin.ReqMergeMatchingQueueUp();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                com.torvinex.wolf.admin.ReqMergeMatchingQueueUp target = obj;
                // A null read skips the assignment, leaving queueFrom at its current value.
                string queueFrom = reader.ReadString();
                if (queueFrom == null)
                {
                    continue;
                }
                target.queueFrom = queueFrom;
            }
            else
            {
                if (obj == null)
                {
                    com.torvinex.wolf.admin.ReqMergeMatchingQueueUp created = new com.torvinex.wolf.admin.ReqMergeMatchingQueueUp();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            com.torvinex.wolf.admin.ReqMergeMatchingQueueUp created = new com.torvinex.wolf.admin.ReqMergeMatchingQueueUp();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes ReqNudgeContest's three string fields in field-number order. The first two are
    /// skipped when empty, while the third is written whenever it is non-null.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.ReqNudgeContest obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqNudgeContest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqNudgeContest), obj.GetType());
        }
        string contestTemplateId = obj.contestTemplateId;
        // An empty or null template id emits nothing for field 1.
        if (contestTemplateId != null && !(contestTemplateId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(contestTemplateId, writer);
        }
        string stageId = obj.stageId;
        // The same rule as field 1: stageId is sent as field 2 only when it has content. Its key
        // byte is (2 << 3) | 2 = 0x12.
        if (stageId != null && !(stageId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(stageId, writer);
        }
        string contestId = obj.contestId;
        // Only null is excluded here, so an empty contestId is still written as field 3 with
        // length 0.
        if (contestId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(contestId, writer);
        }
        // Appended last, after the known fields, so unknown fields that Read retained travel with
        // the message.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
