public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a ReqSaveTestBattle from the reader one field at a time until ReadFieldHeader reports
    /// the end of the current message. A caller may pass an existing instance, and the fields are
    /// merged into it. With null, the object is created at the first field seen, or after the loop
    /// if no field arrived, so the result is never null. Field 1 is a string, fields 2 and 3 are
    /// nested messages, and any other number is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqSaveTestBattle Read(global::com.torvinex.wolf.admin.ReqSaveTestBattle instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns the next field number, and 0 at the end of the message or of the
        // enclosing sub-item, so the loop stops exactly at the message boundary. Fields may arrive
        // in any order and may repeat; for a repeated string field, the last value read wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                // Creation waits until a field actually arrives so that an instance supplied by
                // the caller is reused. NoteObject registers the new object with the reader right
                // after construction, before any of its fields are read, so the reader knows about
                // the object while it is still being filled.
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle = new global::com.torvinex.wolf.admin.ReqSaveTestBattle();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSaveTestBattle, source);
                    instance = reqSaveTestBattle;
                }
                global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle2 = instance;
                // The string replaces any earlier value of name. A null result from the reader
                // leaves the field as it was.
                string text = source.ReadString();
                if (text != null)
                {
                    reqSaveTestBattle2.name = text;
                }
            }
            else
            {
                bool flag2 = num == 2;
                if (flag2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle3 = new global::com.torvinex.wolf.admin.ReqSaveTestBattle();
                        global::ProtoBuf.ProtoReader.NoteObject(reqSaveTestBattle3, source);
                        instance = reqSaveTestBattle3;
                    }
                    global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle4 = instance;
                    // The current battleResult is passed into the nested Read. A second occurrence
                    // of field 2 therefore merges into the object built by the first occurrence
                    // instead of replacing it.
                    global::com.torvinex.wolf.model.BattleResultTO battleResultTO = instance.battleResult;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. The nested Read's loop ends there because ReadFieldHeader returns 0
                    // at the limit. EndSubItem must follow with the same token to restore the
                    // outer limit; without it the outer loop would stop early or read past the
                    // nested message.
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.model.BattleResultTO battleResult = global::PersistenceSerializer.Read(battleResultTO, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    // Only a non-null result is stored, so a value already on the instance is kept
                    // if the nested Read returns null.
                    if (battleResult != null)
                    {
                        reqSaveTestBattle4.battleResult = battleResult;
                    }
                }
                else
                {
                    bool flag3 = num == 3;
                    if (flag3)
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle5 = new global::com.torvinex.wolf.admin.ReqSaveTestBattle();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSaveTestBattle5, source);
                            instance = reqSaveTestBattle5;
                        }
                        global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle6 = instance;
                        // Same merge-then-assign steps as field 2, applied to villageLayout. The
                        // existing layout object is passed in so that repeated occurrences of
                        // field 3 accumulate into one object.
                        global::com.torvinex.wolf.config.VillageLayoutTO villageLayoutTO = instance.villageLayout;
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.config.VillageLayoutTO villageLayout = global::PersistenceSerializer.Read(villageLayoutTO, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        if (villageLayout != null)
                        {
                            reqSaveTestBattle6.villageLayout = villageLayout;
                        }
                    }
                    else
                    {
                        // Any field number other than 1, 2 or 3 lands here. AppendExtensionData
                        // copies that field into the instance's extension storage, so a later
                        // Write that calls ProtoWriter.AppendExtensionData emits it again. Unknown
                        // fields therefore survive a read-then-write round trip.
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle7 = new global::com.torvinex.wolf.admin.ReqSaveTestBattle();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSaveTestBattle7, source);
                            instance = reqSaveTestBattle7;
                        }
                        source.AppendExtensionData(instance);
                    }
                }
            }
        }
        // The instance can still be null here only when the caller passed null and the message had
        // no fields at all, for example a zero-length sub-item. An empty object is created in that
        // case so callers never receive null.
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqSaveTestBattle reqSaveTestBattle8 = new global::com.torvinex.wolf.admin.ReqSaveTestBattle();
            global::ProtoBuf.ProtoReader.NoteObject(reqSaveTestBattle8, source);
            obj = reqSaveTestBattle8;
        }
        return (global::com.torvinex.wolf.admin.ReqSaveTestBattle)obj;
    }
    /// <summary>
    /// Writes a ReqScheduleDebugAttack as field 1, followed by any extension data kept from an
    /// earlier read. Fields are emitted in ascending number order, and the Read below accepts them
    /// in any order.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqScheduleDebugAttack instance, global::ProtoBuf.ProtoWriter dest) {
        // This is an exact type check: an instance of a subclass is rejected through
        // ThrowUnexpectedSubtype. This method knows only the fields of this exact type and would
        // otherwise drop any others without notice.
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqScheduleDebugAttack))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqScheduleDebugAttack), ((object)instance).GetType());
        }
        string defenderClide = instance.defenderClide;
        // A null defenderClide is omitted, but an empty string is still written as a zero-length
        // field. The header for field 1 with wire type String is (1 << 3) | 2 = 10, so "ab"
        // becomes the bytes 10, 2, 'a', 'b'.
        if (defenderClide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(defenderClide, dest);
        }
        // Extension data is appended last, after the known fields, so unknown fields captured by
        // Read are written out again unchanged. Protobuf readers accept fields in any order, so
        // their position does not matter to a reader.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Same lazy-create pattern as the other Read methods: field 1 sets defenderClide, any other
    /// number is stored as extension data, and the returned object is never null.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqScheduleDebugAttack Read(global::com.torvinex.wolf.admin.ReqScheduleDebugAttack instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqScheduleDebugAttack reqScheduleDebugAttack = new global::com.torvinex.wolf.admin.ReqScheduleDebugAttack();
                    global::ProtoBuf.ProtoReader.NoteObject(reqScheduleDebugAttack, source);
                    instance = reqScheduleDebugAttack;
                }
                global::com.torvinex.wolf.admin.ReqScheduleDebugAttack reqScheduleDebugAttack2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    reqScheduleDebugAttack2.defenderClide = text;
                }
            }
            else
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqScheduleDebugAttack reqScheduleDebugAttack3 = new global::com.torvinex.wolf.admin.ReqScheduleDebugAttack();
                    global::ProtoBuf.ProtoReader.NoteObject(reqScheduleDebugAttack3, source);
                    instance = reqScheduleDebugAttack3;
                }
                source.AppendExtensionData(instance);
            }
        }
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqScheduleDebugAttack reqScheduleDebugAttack4 = new global::com.torvinex.wolf.admin.ReqScheduleDebugAttack();
            global::ProtoBuf.ProtoReader.NoteObject(reqScheduleDebugAttack4, source);
            obj = reqScheduleDebugAttack4;
        }
        return (global::com.torvinex.wolf.admin.ReqScheduleDebugAttack)obj;
    }
    /// <summary>
    /// Writes code as field 1 only when it is non-null. Unlike the optional strings of
    /// ReqSendMessage, an empty code is still written, so a reader sees an explicit empty string
    /// rather than an absent field.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqSearchPromoCode instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqSearchPromoCode))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSearchPromoCode), ((object)instance).GetType());
        }
        string code = instance.code;
        if (code != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(code, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into code and keeps every other field as extension data. A null from
    /// ReadString is ignored. Reading into an existing instance from a stream that has no field 1
    /// therefore leaves its earlier code in place.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqSearchPromoCode Read(global::com.torvinex.wolf.admin.ReqSearchPromoCode instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSearchPromoCode reqSearchPromoCode = new global::com.torvinex.wolf.admin.ReqSearchPromoCode();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSearchPromoCode, source);
                    instance = reqSearchPromoCode;
                }
                global::com.torvinex.wolf.admin.ReqSearchPromoCode reqSearchPromoCode2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    reqSearchPromoCode2.code = text;
                }
            }
            else
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSearchPromoCode reqSearchPromoCode3 = new global::com.torvinex.wolf.admin.ReqSearchPromoCode();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSearchPromoCode3, source);
                    instance = reqSearchPromoCode3;
                }
                source.AppendExtensionData(instance);
            }
        }
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqSearchPromoCode reqSearchPromoCode4 = new global::com.torvinex.wolf.admin.ReqSearchPromoCode();
            global::ProtoBuf.ProtoReader.NoteObject(reqSearchPromoCode4, source);
            obj = reqSearchPromoCode4;
        }
        return (global::com.torvinex.wolf.admin.ReqSearchPromoCode)obj;
    }
    /// <summary>
    /// Writes up to six fields. clide (field 1) is written whenever it is non-null. Fields 2 to 4
    /// are skipped when null or empty, and the two flags are written only when true. A
    /// default-valued message can therefore serialize to nothing but its extension data. The field
    /// numbers jump from 4 to 10; the numbers in between are simply unused on the wire.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqSendMessage instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqSendMessage))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSendMessage), ((object)instance).GetType());
        }
        string clide = instance.clide;
        if (clide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(clide, dest);
        }
        string messageTemplate = instance.messageTemplate;
        // Null and empty are both omitted. After a round trip, an empty messageTemplate comes back
        // as whatever value a freshly constructed ReqSendMessage holds, because Read never assigns
        // the field when it is absent. The same holds for fields 3 and 4 below.
        if (messageTemplate != null && messageTemplate != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(messageTemplate, dest);
        }
        string customLangKey = instance.customLangKey;
        if (customLangKey != null && customLangKey != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(customLangKey, dest);
        }
        string customLangFallback = instance.customLangFallback;
        if (customLangFallback != null && customLangFallback != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(customLangFallback, dest);
        }
        // false is the protobuf default for a bool and is not written. Field 10 with wire type
        // Variant has the header (10 << 3) | 0 = 80, so true is written as the two bytes 80, 1.
        bool sendSnsPush = instance.sendSnsPush;
        if (sendSnsPush)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(sendSnsPush, dest);
        }
        // Same rule for field 11: the header is (11 << 3) | 0 = 88, followed by the value 1 when
        // true. false writes nothing.
        bool sendInGame = instance.sendInGame;
        if (sendInGame)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(sendInGame, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Dispatches on field numbers 1 to 4, 10 and 11 through a chain of comparisons. Anything else,
    /// including 5 to 9, goes to extension data. Write omits false flags, so merging into an
    /// existing instance whose flag is true leaves it true when the message being read had that
    /// flag false.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqSendMessage Read(global::com.torvinex.wolf.admin.ReqSendMessage instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage = new global::com.torvinex.wolf.admin.ReqSendMessage();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage, source);
                    instance = reqSendMessage;
                }
                global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    reqSendMessage2.clide = text;
                }
            }
            else
            {
                bool flag2 = num == 2;
                if (flag2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage3 = new global::com.torvinex.wolf.admin.ReqSendMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage3, source);
                        instance = reqSendMessage3;
                    }
                    global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage4 = instance;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        reqSendMessage4.messageTemplate = text;
                    }
                }
                else
                {
                    bool flag3 = num == 3;
                    if (flag3)
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage5 = new global::com.torvinex.wolf.admin.ReqSendMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage5, source);
                            instance = reqSendMessage5;
                        }
                        global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage6 = instance;
                        string text = source.ReadString();
                        if (text != null)
                        {
                            reqSendMessage6.customLangKey = text;
                        }
                    }
                    else
                    {
                        bool flag4 = num == 4;
                        if (flag4)
                        {
                            if (instance == null)
                            {
                                global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage7 = new global::com.torvinex.wolf.admin.ReqSendMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage7, source);
                                instance = reqSendMessage7;
                            }
                            global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage8 = instance;
                            string text = source.ReadString();
                            if (text != null)
                            {
                                reqSendMessage8.customLangFallback = text;
                            }
                        }
                        else
                        {
                            bool flag5 = num == 10;
                            if (flag5)
                            {
                                if (instance == null)
                                {
                                    global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage9 = new global::com.torvinex.wolf.admin.ReqSendMessage();
                                    global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage9, source);
                                    instance = reqSendMessage9;
                                }
                                // ReadBoolean decodes the varint value. The result is assigned
                                // directly, since a bool has no null case to skip.
                                instance.sendSnsPush = source.ReadBoolean();
                            }
                            else
                            {
                                bool flag6 = num == 11;
                                if (flag6)
                                {
                                    if (instance == null)
                                    {
                                        global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage10 = new global::com.torvinex.wolf.admin.ReqSendMessage();
                                        global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage10, source);
                                        instance = reqSendMessage10;
                                    }
                                    instance.sendInGame = source.ReadBoolean();
                                }
                                else
                                {
                                    if (instance == null)
                                    {
                                        global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage11 = new global::com.torvinex.wolf.admin.ReqSendMessage();
                                        global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage11, source);
                                        instance = reqSendMessage11;
                                    }
                                    source.AppendExtensionData(instance);
                                }
                            }
                        }
                    }
                }
            }
        }
        // If the caller passed null and the message was empty, this is the first point where a
        // ReqSendMessage is created. The returned object is still registered with NoteObject, as
        // in the branches above.
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqSendMessage reqSendMessage12 = new global::com.torvinex.wolf.admin.ReqSendMessage();
            global::ProtoBuf.ProtoReader.NoteObject(reqSendMessage12, source);
            obj = reqSendMessage12;
        }
        return (global::com.torvinex.wolf.admin.ReqSendMessage)obj;
    }
    /// <summary>
    /// level is written unconditionally, even when 0, so every serialized ReqSetLeague starts with
    /// field 1. For level 0 that is the two bytes 8, 0: the header (1 &lt;&lt; 3) | 0 = 8, followed
    /// by the varint 0.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqSetLeague instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqSetLeague))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSetLeague), ((object)instance).GetType());
        }
        int level = instance.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteInt32 uses a plain varint. Values from 0 to 127 take one byte, and a negative level
        // is sign-extended to ten bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
        string clide = instance.clide;
        // clide and allianceId are both omitted when null or empty, so a reader cannot tell an
        // empty value from an absent one.
        if (clide != null && clide != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(clide, dest);
        }
        string allianceId = instance.allianceId;
        if (allianceId != null && allianceId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(allianceId, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads level as an int32 varint and then the two strings. If level is absent from the stream,
    /// the instance keeps its value. Data produced by the Write above always carries field 1, so
    /// that case arises only with input from other writers.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqSetLeague Read(global::com.torvinex.wolf.admin.ReqSetLeague instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSetLeague reqSetLeague = new global::com.torvinex.wolf.admin.ReqSetLeague();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSetLeague, source);
                    instance = reqSetLeague;
                }
                instance.level = source.ReadInt32();
            }
            else
            {
                bool flag2 = num == 2;
                if (flag2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.wolf.admin.ReqSetLeague reqSetLeague2 = new global::com.torvinex.wolf.admin.ReqSetLeague();
                        global::ProtoBuf.ProtoReader.NoteObject(reqSetLeague2, source);
                        instance = reqSetLeague2;
                    }
                    global::com.torvinex.wolf.admin.ReqSetLeague reqSetLeague3 = instance;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        reqSetLeague3.clide = text;
                    }
                }
                else
                {
                    bool flag3 = num == 3;
                    if (flag3)
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSetLeague reqSetLeague4 = new global::com.torvinex.wolf.admin.ReqSetLeague();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSetLeague4, source);
                            instance = reqSetLeague4;
                        }
                        global::com.torvinex.wolf.admin.ReqSetLeague reqSetLeague5 = instance;
                        string text = source.ReadString();
                        if (text != null)
                        {
                            reqSetLeague5.allianceId = text;
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSetLeague reqSetLeague6 = new global::com.torvinex.wolf.admin.ReqSetLeague();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSetLeague6, source);
                            instance = reqSetLeague6;
                        }
                        source.AppendExtensionData(instance);
                    }
                }
            }
        }
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqSetLeague reqSetLeague7 = new global::com.torvinex.wolf.admin.ReqSetLeague();
            global::ProtoBuf.ProtoReader.NoteObject(reqSetLeague7, source);
            obj = reqSetLeague7;
        }
        return (global::com.torvinex.wolf.admin.ReqSetLeague)obj;
    }
    /// <summary>
    /// All three fields are optional. Each flag is written only when true, and softConnections only
    /// when non-zero. With softConnections 300, the output is the header 24 ((3 &lt;&lt; 3) | 0)
    /// followed by the varint bytes 172, 2: the low seven bits, 44, plus the continuation bit 128,
    /// then 300 &gt;&gt; 7 = 2.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqSetMaintenance instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqSetMaintenance))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSetMaintenance), ((object)instance).GetType());
        }
        bool androidMaintenance = instance.androidMaintenance;
        if (androidMaintenance)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(androidMaintenance, dest);
        }
        bool iosMaintenance = instance.iosMaintenance;
        if (iosMaintenance)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(iosMaintenance, dest);
        }
        int softConnections = instance.softConnections;
        if (softConnections != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(softConnections, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fields 1 and 2 set the two flags, and field 3 sets softConnections. Absent fields are never
    /// reset, so reading an empty message into an existing instance keeps all three of its values.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqSetMaintenance Read(global::com.torvinex.wolf.admin.ReqSetMaintenance instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSetMaintenance reqSetMaintenance = new global::com.torvinex.wolf.admin.ReqSetMaintenance();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSetMaintenance, source);
                    instance = reqSetMaintenance;
                }
                instance.androidMaintenance = source.ReadBoolean();
            }
            else
            {
                bool flag2 = num == 2;
                if (flag2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.wolf.admin.ReqSetMaintenance reqSetMaintenance2 = new global::com.torvinex.wolf.admin.ReqSetMaintenance();
                        global::ProtoBuf.ProtoReader.NoteObject(reqSetMaintenance2, source);
                        instance = reqSetMaintenance2;
                    }
                    instance.iosMaintenance = source.ReadBoolean();
                }
                else
                {
                    bool flag3 = num == 3;
                    if (flag3)
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSetMaintenance reqSetMaintenance3 = new global::com.torvinex.wolf.admin.ReqSetMaintenance();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSetMaintenance3, source);
                            instance = reqSetMaintenance3;
                        }
                        instance.softConnections = source.ReadInt32();
                    }
                    else
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSetMaintenance reqSetMaintenance4 = new global::com.torvinex.wolf.admin.ReqSetMaintenance();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSetMaintenance4, source);
                            instance = reqSetMaintenance4;
                        }
                        source.AppendExtensionData(instance);
                    }
                }
            }
        }
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqSetMaintenance reqSetMaintenance5 = new global::com.torvinex.wolf.admin.ReqSetMaintenance();
            global::ProtoBuf.ProtoReader.NoteObject(reqSetMaintenance5, source);
            obj = reqSetMaintenance5;
        }
        return (global::com.torvinex.wolf.admin.ReqSetMaintenance)obj;
    }
    /// <summary>
    /// clide and timelineStepId are written when non-null, empty strings included. timestamp is
    /// always written, even when it is 0, so field 3 is present in every serialized
    /// ReqSetTimelineStepExpiry.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry), ((object)instance).GetType());
        }
        string clide = instance.clide;
        if (clide != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(clide, dest);
        }
        string timelineStepId = instance.timelineStepId;
        if (timelineStepId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(timelineStepId, dest);
        }
        long timestamp = instance.timestamp;
        // The Int64 varint takes one byte for values from 0 to 127 and up to ten bytes for large
        // or negative values. For timestamp 1000, the field is the header 24 followed by the bytes
        // 232, 7: the low seven bits, 104, plus 128, then 1000 >> 7 = 7.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(timestamp, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the two strings and the 64-bit timestamp. ReadInt64 matches the varint encoding used
    /// by the Write above, so timestamp values round-trip exactly, negative ones included.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry Read(global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry reqSetTimelineStepExpiry = new global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSetTimelineStepExpiry, source);
                    instance = reqSetTimelineStepExpiry;
                }
                global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry reqSetTimelineStepExpiry2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    reqSetTimelineStepExpiry2.clide = text;
                }
            }
            else
            {
                bool flag2 = num == 2;
                if (flag2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry reqSetTimelineStepExpiry3 = new global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry();
                        global::ProtoBuf.ProtoReader.NoteObject(reqSetTimelineStepExpiry3, source);
                        instance = reqSetTimelineStepExpiry3;
                    }
                    global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry reqSetTimelineStepExpiry4 = instance;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        reqSetTimelineStepExpiry4.timelineStepId = text;
                    }
                }
                else
                {
                    bool flag3 = num == 3;
                    if (flag3)
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry reqSetTimelineStepExpiry5 = new global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSetTimelineStepExpiry5, source);
                            instance = reqSetTimelineStepExpiry5;
                        }
                        // The timestamp is assigned directly, with no check on its range. A value
                        // of 0 is stored like any other.
                        instance.timestamp = source.ReadInt64();
                    }
                    else
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry reqSetTimelineStepExpiry6 = new global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSetTimelineStepExpiry6, source);
                            instance = reqSetTimelineStepExpiry6;
                        }
                        source.AppendExtensionData(instance);
                    }
                }
            }
        }
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry reqSetTimelineStepExpiry7 = new global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry();
            global::ProtoBuf.ProtoReader.NoteObject(reqSetTimelineStepExpiry7, source);
            obj = reqSetTimelineStepExpiry7;
        }
        return (global::com.torvinex.wolf.admin.ReqSetTimelineStepExpiry)obj;
    }
    /// <summary>
    /// Writes five string fields, numbered 1 to 5, each skipped when null or empty. An instance
    /// whose fields are all empty therefore writes only its extension data, and reading that back
    /// assigns none of the five fields.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqSetVersions instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqSetVersions))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqSetVersions), ((object)instance).GetType());
        }
        string minIOSVersion = instance.minIOSVersion;
        if (minIOSVersion != null && minIOSVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(minIOSVersion, dest);
        }
        string latestIOSVersion = instance.latestIOSVersion;
        if (latestIOSVersion != null && latestIOSVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(latestIOSVersion, dest);
        }
        string minAndroidVersion = instance.minAndroidVersion;
        if (minAndroidVersion != null && minAndroidVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(minAndroidVersion, dest);
        }
        string latestAndroidVersion = instance.latestAndroidVersion;
        if (latestAndroidVersion != null && latestAndroidVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(latestAndroidVersion, dest);
        }
        string reviewVersion = instance.reviewVersion;
        if (reviewVersion != null && reviewVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(reviewVersion, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Each of fields 1 to 5 replaces the matching string when it is present. Fields missing from
    /// the stream keep the values of the instance being filled, which is a freshly constructed
    /// object when the caller passes null.
    /// </summary>
    private static global::com.torvinex.wolf.admin.ReqSetVersions Read(global::com.torvinex.wolf.admin.ReqSetVersions instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = num == 1;
            if (flag)
            {
                if (instance == null)
                {
                    global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions = new global::com.torvinex.wolf.admin.ReqSetVersions();
                    global::ProtoBuf.ProtoReader.NoteObject(reqSetVersions, source);
                    instance = reqSetVersions;
                }
                global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions2 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    reqSetVersions2.minIOSVersion = text;
                }
            }
            else
            {
                bool flag2 = num == 2;
                if (flag2)
                {
                    if (instance == null)
                    {
                        global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions3 = new global::com.torvinex.wolf.admin.ReqSetVersions();
                        global::ProtoBuf.ProtoReader.NoteObject(reqSetVersions3, source);
                        instance = reqSetVersions3;
                    }
                    global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions4 = instance;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        reqSetVersions4.latestIOSVersion = text;
                    }
                }
                else
                {
                    bool flag3 = num == 3;
                    if (flag3)
                    {
                        if (instance == null)
                        {
                            global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions5 = new global::com.torvinex.wolf.admin.ReqSetVersions();
                            global::ProtoBuf.ProtoReader.NoteObject(reqSetVersions5, source);
                            instance = reqSetVersions5;
                        }
                        global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions6 = instance;
                        string text = source.ReadString();
                        if (text != null)
                        {
                            reqSetVersions6.minAndroidVersion = text;
                        }
                    }
                    else
                    {
                        bool flag4 = num == 4;
                        if (flag4)
                        {
                            if (instance == null)
                            {
                                global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions7 = new global::com.torvinex.wolf.admin.ReqSetVersions();
                                global::ProtoBuf.ProtoReader.NoteObject(reqSetVersions7, source);
                                instance = reqSetVersions7;
                            }
                            global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions8 = instance;
                            string text = source.ReadString();
                            if (text != null)
                            {
                                reqSetVersions8.latestAndroidVersion = text;
                            }
                        }
                        else
                        {
                            bool flag5 = num == 5;
                            if (flag5)
                            {
                                if (instance == null)
                                {
                                    global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions9 = new global::com.torvinex.wolf.admin.ReqSetVersions();
                                    global::ProtoBuf.ProtoReader.NoteObject(reqSetVersions9, source);
                                    instance = reqSetVersions9;
                                }
                                global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions10 = instance;
                                string text = source.ReadString();
                                if (text != null)
                                {
                                    reqSetVersions10.reviewVersion = text;
                                }
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions11 = new global::com.torvinex.wolf.admin.ReqSetVersions();
                                    global::ProtoBuf.ProtoReader.NoteObject(reqSetVersions11, source);
                                    instance = reqSetVersions11;
                                }
                                source.AppendExtensionData(instance);
                            }
                        }
                    }
                }
            }
        }
        object obj = instance;
        if (obj == null)
        {
            global::com.torvinex.wolf.admin.ReqSetVersions reqSetVersions12 = new global::com.torvinex.wolf.admin.ReqSetVersions();
            global::ProtoBuf.ProtoReader.NoteObject(reqSetVersions12, source);
            obj = reqSetVersions12;
        }
        return (global::com.torvinex.wolf.admin.ReqSetVersions)obj;
    }
    /// <summary>
    /// Writes the message text as field 1 when it is non-empty, then each action as its own
    /// length-delimited field 2, then the extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.admin.ReqShareMessage instance, global::ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.admin.ReqShareMessage))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.ReqShareMessage), ((object)instance).GetType());
        }
        string message = instance.message;
        if (message != null && message != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(message, dest);
        }
        // A null list and an empty list both write nothing for field 2, so the two cannot be told
        // apart on the wire.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> actions = instance.actions;
        if (actions != null)
        {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> list = actions;
            // The repeated field is not packed: every element gets its own field-2 header. Three
            // actions produce three headers of value 18 ((2 << 3) | 2), each followed by its own
            // length prefix and body. The order of elements on the wire matches the order of the
            // list.
            using (global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::com.torvinex.wolf.config.BaseActionTO baseActionTO = enumerator.Current;
                    // WireType.String means length-delimited here. Protobuf uses that wire type
                    // for nested messages as well as for strings.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested Write so the writer can place
                    // that element's byte length before its contents. Each token must be closed
                    // before the next element starts.
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(baseActionTO, dest);
                    // The nested Write is chosen by the static type BaseActionTO, not by the
                    // runtime type of the element.
                    global::PersistenceSerializer.Write(baseActionTO, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
        }
        // Unknown fields kept by an earlier read are written after the actions. A protobuf reader
        // still collects the field-2 entries into the list wherever they appear in the message.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
