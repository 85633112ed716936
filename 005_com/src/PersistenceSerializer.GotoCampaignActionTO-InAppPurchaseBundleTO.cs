/*
 * Converts a group of configuration transfer objects (navigation actions, highlight actions, a HUD
 * enum and in-app purchase bundle data) to and from the protobuf wire format, as part of the
 * PersistenceSerializer type model. Each object Write checks the exact runtime type. It then emits
 * only members holding non-null, non-empty or non-zero values, in ascending field-number order,
 * and wraps nested messages in StartSubItem/EndSubItem. It ends with AppendExtensionData. Each
 * object Read loops over field headers, creates its target lazily or merges into one passed in,
 * and stores unrecognized fields as extension data so the matching Write re-emits them.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
    private static void Write(com.torvinex.wolf.config.GotoCampaignActionTO obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted; a subclass instance goes to ThrowUnexpectedSubtype
        // before anything is written for this object.
        if(obj.GetType() != typeof(com.torvinex.wolf.config.GotoCampaignActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.GotoCampaignActionTO), obj.GetType());
        string tmp5 = obj.level;
        // Null and empty level are both omitted, so after a round trip the field keeps whatever
        // value the constructor gave it. Field 5 with wire type String produces the single tag
        // byte (5<<3)|2 = 42.
        if((tmp5 != null) && (tmp5 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
        }
        // Writes out the unknown fields that Read stored on this object through
        // source.AppendExtensionData, so data this model does not understand survives a read/write
        // round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Passing an existing obj merges the stream's fields into it; passing null builds a new
    /// instance, and a non-null result is returned either way.
    /// </summary>
    private static com.torvinex.wolf.config.GotoCampaignActionTO Read(com.torvinex.wolf.config.GotoCampaignActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 5:
                    // The target is created only when the first field arrives, so a
                    // caller-supplied object is reused. NoteObject registers the new instance with
                    // the reader before any of its members are filled.
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoCampaignActionTO tmp2 = new com.torvinex.wolf.config.GotoCampaignActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        obj = tmp2;
                    }
                    string tmp4 = source.ReadString();
                    {
                        com.torvinex.wolf.config.GotoCampaignActionTO tmp1 = obj;
                        // level is assigned only when ReadString returns non-null; otherwise the
                        // existing value is kept.
                        if(tmp4 != null) tmp1.level = tmp4;
                        else {}
                    }
                    break;
                // Any field number other than 5 is kept on the object as extension data rather
                // than dropped.
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoCampaignActionTO tmp3 = new com.torvinex.wolf.config.GotoCampaignActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                        obj = tmp3;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        {
            com.torvinex.wolf.config.GotoCampaignActionTO tmp0 = obj;
            // A message with no fields never enters the switch, so obj would still be null here
            // when none was passed in. A fresh, registered instance is returned instead.
            if(tmp0 == null) {
                com.torvinex.wolf.config.GotoCampaignActionTO tmp6 = new com.torvinex.wolf.config.GotoCampaignActionTO();
                ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                tmp0 = tmp6;
            }            return tmp0;
        }
    }
    /// <summary>
    /// This type has no known members, so its encoding consists only of whatever extension data it
    /// carries.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.GotoHomeworldActionTO obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.wolf.config.GotoHomeworldActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.GotoHomeworldActionTO), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.GotoHomeworldActionTO Read(com.torvinex.wolf.config.GotoHomeworldActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                // With no known field numbers, every field read for this type becomes extension
                // data.
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoHomeworldActionTO tmp0 = new com.torvinex.wolf.config.GotoHomeworldActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        obj = tmp0;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) {
            com.torvinex.wolf.config.GotoHomeworldActionTO tmp1 = new com.torvinex.wolf.config.GotoHomeworldActionTO();
            ProtoBuf.ProtoReader.NoteObject(tmp1, source);
            obj = tmp1;
        }        return obj;
    }
    private static void Write(com.torvinex.wolf.config.GotoShopActionTO obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.wolf.config.GotoShopActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.GotoShopActionTO), obj.GetType());
        string tmp15 = obj.shopCategory;
        // shopCategory is field 1 (tag byte 10); null and empty values write nothing.
        if((tmp15 != null) && (tmp15 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp15, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.GotoShopActionTO Read(com.torvinex.wolf.config.GotoShopActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoShopActionTO tmp7 = new com.torvinex.wolf.config.GotoShopActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                        obj = tmp7;
                    }
                    // A repeated field 1 is handled by overwriting: the last non-null string read
                    // wins.
                    string tmp14 = source.ReadString();
                    {
                        com.torvinex.wolf.config.GotoShopActionTO tmp6 = obj;
                        if(tmp14 != null) tmp6.shopCategory = tmp14;
                        else {}
                    }
                    break;
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoShopActionTO tmp13 = new com.torvinex.wolf.config.GotoShopActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp13, source);
                        obj = tmp13;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        {
            com.torvinex.wolf.config.GotoShopActionTO tmp5 = obj;
            if(tmp5 == null) {
                com.torvinex.wolf.config.GotoShopActionTO tmp16 = new com.torvinex.wolf.config.GotoShopActionTO();
                ProtoBuf.ProtoReader.NoteObject(tmp16, source);
                tmp5 = tmp16;
            }            return tmp5;
        }
    }
    private static void Write(com.torvinex.wolf.config.GotoURLActionTO obj, ProtoBuf.ProtoWriter dest) {
        // Same exact-type check as the other writers; a derived instance is rejected before the
        // url list is touched.
        if(obj.GetType() != typeof(com.torvinex.wolf.config.GotoURLActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.GotoURLActionTO), obj.GetType());
        // ToList iterates a copy of url; a null url writes nothing. Each element becomes its own
        // length-delimited field-1 entry, so a two-element url produces two field-1 entries, each
        // wrapping the output of Write(EnvironmentStringTO).
        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO> tmp19 = obj.url?.ToList();
        if(tmp19 != null) {
            foreach(var tmp18 in tmp19) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested message so the writer can emit
                // its length prefix. Each token must be closed by the matching EndSubItem, in
                // nesting order.
                ProtoBuf.SubItemToken tmp20 = ProtoBuf.ProtoWriter.StartSubItem(tmp18, dest);
                Write(tmp18, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp20, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.GotoURLActionTO Read(com.torvinex.wolf.config.GotoURLActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoURLActionTO tmp11 = new com.torvinex.wolf.config.GotoURLActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp11, source);
                        obj = tmp11;
                    }
                    // Reading starts from the current url contents, so field-1 entries split
                    // across non-adjacent runs accumulate. Example: obj.url holds [a] and the
                    // stream has 1:b, 1:c; tmp12 becomes [a, b, c] and obj.url is replaced by a
                    // 3-element array.
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO> tmp12 = obj.url?.ToList();
                    if(tmp12 == null) tmp12 = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO>();
                    {
                        // FieldNumber is captured so the do/while continues only while the next
                        // header has the same number. TryReadFieldHeader leaves a different header
                        // unconsumed for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken tmp16 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the element Read build a new EnvironmentStringTO
                            // for each entry instead of merging into an existing one.
                            com.torvinex.wolf.config.EnvironmentStringTO tmp17 = Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmp16, source);
                            tmp12.Add(tmp17);
                        } while(source.TryReadFieldHeader(fieldNumber));
                    // url is replaced by a new array on every run of this case, never modified in
                    // place.
                    obj.url = tmp12.ToArray();
                    }
                    break;
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoURLActionTO tmp10 = new com.torvinex.wolf.config.GotoURLActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                        obj = tmp10;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) {
            com.torvinex.wolf.config.GotoURLActionTO tmp9 = new com.torvinex.wolf.config.GotoURLActionTO();
            ProtoBuf.ProtoReader.NoteObject(tmp9, source);
            obj = tmp9;
        }        return obj;
    }
    private static void Write(com.torvinex.wolf.config.GotoWorldMapActionTO obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.wolf.config.GotoWorldMapActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.GotoWorldMapActionTO), obj.GetType());
        // Like GotoHomeworldActionTO, this type writes nothing but extension data.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.GotoWorldMapActionTO Read(com.torvinex.wolf.config.GotoWorldMapActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.GotoWorldMapActionTO tmp0 = new com.torvinex.wolf.config.GotoWorldMapActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        obj = tmp0;
                    }
                    // Every field of this type is unknown to the model and is kept as extension
                    // data.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) {
            com.torvinex.wolf.config.GotoWorldMapActionTO tmp1 = new com.torvinex.wolf.config.GotoWorldMapActionTO();
            ProtoBuf.ProtoReader.NoteObject(tmp1, source);
            obj = tmp1;
        }        return obj;
    }
    private static void Write(com.torvinex.wolf.config.HighlightBuildingActionTO obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.wolf.config.HighlightBuildingActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.HighlightBuildingActionTO), obj.GetType());
        com.torvinex.wolf.config.BuildingSelectorTO tmp27 = obj.selector;
        // A null selector is omitted entirely. Otherwise it is written as field 1 (tag byte 10),
        // with the nested BuildingSelectorTO writer filling the length-delimited sub-item.
        if(tmp27 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmp26 = ProtoBuf.ProtoWriter.StartSubItem(tmp27, dest);
            Write(tmp27, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmp26, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.HighlightBuildingActionTO Read(com.torvinex.wolf.config.HighlightBuildingActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        com.torvinex.wolf.config.HighlightBuildingActionTO tmp22 = new com.torvinex.wolf.config.HighlightBuildingActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp22, source);
                        obj = tmp22;
                    }
                    {
                        com.torvinex.wolf.config.HighlightBuildingActionTO tmp21 = obj;
                        {
                            // The current selector is handed to the nested Read so the incoming
                            // fields merge into it. A repeated field 1 therefore keeps building on
                            // the same selector instead of replacing it.
                            com.torvinex.wolf.config.BuildingSelectorTO tmp23 = obj.selector;
                            ProtoBuf.SubItemToken tmp20 = ProtoBuf.ProtoReader.StartSubItem(source);
                            com.torvinex.wolf.config.BuildingSelectorTO tmp25 = Read(tmp23, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmp20, source);
                            // selector is replaced only by a non-null result; a null result keeps
                            // the previous value.
                            if(tmp25 != null) tmp21.selector = tmp25;
                            else {}
                        }
                    }
                    break;
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.HighlightBuildingActionTO tmp24 = new com.torvinex.wolf.config.HighlightBuildingActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp24, source);
                        obj = tmp24;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) {
            com.torvinex.wolf.config.HighlightBuildingActionTO tmp29 = new com.torvinex.wolf.config.HighlightBuildingActionTO();
            ProtoBuf.ProtoReader.NoteObject(tmp29, source);
            obj = tmp29;
        }        return obj;
    }
    private static void Write(com.torvinex.wolf.config.HighlightUiActionTO obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.wolf.config.HighlightUiActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.HighlightUiActionTO), obj.GetType());
        string tmp34 = obj.key;
        // key is field 1 (tag byte 10); null and empty values write nothing.
        if((tmp34 != null) && (tmp34 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp34, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.HighlightUiActionTO Read(com.torvinex.wolf.config.HighlightUiActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        com.torvinex.wolf.config.HighlightUiActionTO tmp31 = new com.torvinex.wolf.config.HighlightUiActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp31, source);
                        obj = tmp31;
                    }
                    string tmp33 = source.ReadString();
                    {
                        com.torvinex.wolf.config.HighlightUiActionTO tmp30 = obj;
                        // key is set only from a non-null string, so a null result leaves the
                        // existing key in place.
                        if(tmp33 != null) tmp30.key = tmp33;
                        else {}
                    }
                    break;
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.HighlightUiActionTO tmp32 = new com.torvinex.wolf.config.HighlightUiActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp32, source);
                        obj = tmp32;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        {
            // An empty message returns a new registered instance, so callers never receive null.
            com.torvinex.wolf.config.HighlightUiActionTO tmp4 = obj;
            if(tmp4 == null) {
                com.torvinex.wolf.config.HighlightUiActionTO tmp35 = new com.torvinex.wolf.config.HighlightUiActionTO();
                ProtoBuf.ProtoReader.NoteObject(tmp35, source);
                tmp4 = tmp35;
            }            return tmp4;
        }
    }
    private static void Write(com.torvinex.wolf.config.HighlightWorldActionTO obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.wolf.config.HighlightWorldActionTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.HighlightWorldActionTO), obj.GetType());
        // Floats use wire type Fixed32, which is four bytes with no varint. A value equal to 0.0f
        // is skipped, and -0.0f compares equal to 0.0f, so it is skipped too. Example: x = 0, y =
        // 1.5 writes only tag byte (3<<3)|5 = 29 followed by four bytes.
        float tmp38 = obj.x;
        if(tmp38 != 0.0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(tmp38, dest);
        }
        float tmp39 = obj.y;
        if(tmp39 != 0.0f) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(tmp39, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.HighlightWorldActionTO Read(com.torvinex.wolf.config.HighlightWorldActionTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 2:
                    if(obj == null) {
                        com.torvinex.wolf.config.HighlightWorldActionTO tmp36 = new com.torvinex.wolf.config.HighlightWorldActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp36, source);
                        obj = tmp36;
                    }
                    // ReadSingle consumes four bytes. A repeated field 2 overwrites, so the last
                    // value read wins; fields absent from the stream leave x or y unchanged.
                    obj.x = source.ReadSingle();
                    break;
                case 3:
                    if(obj == null) {
                        com.torvinex.wolf.config.HighlightWorldActionTO tmp37 = new com.torvinex.wolf.config.HighlightWorldActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp37, source);
                        obj = tmp37;
                    }
                    obj.y = source.ReadSingle();
                    break;
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.HighlightWorldActionTO tmp40 = new com.torvinex.wolf.config.HighlightWorldActionTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp40, source);
                        obj = tmp40;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) {
            com.torvinex.wolf.config.HighlightWorldActionTO tmp41 = new com.torvinex.wolf.config.HighlightWorldActionTO();
            ProtoBuf.ProtoReader.NoteObject(tmp41, source);
            obj = tmp41;
        }        return obj;
    }
    /// <summary>
    /// Writes field header 1 with Variant wire type, then maps each named member to 0, 1 or 2. Any
    /// other value, such as an integer cast to HudType, goes to ThrowEnumException after the header
    /// has already been written.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.HudType obj, ProtoBuf.ProtoWriter dest) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(obj) {
            case com.torvinex.wolf.config.HudType.NoHud:
                ProtoBuf.ProtoWriter.WriteInt32((int)(0), dest);
                break;
            case com.torvinex.wolf.config.HudType.Battle:
                ProtoBuf.ProtoWriter.WriteInt32((int)(1), dest);
                break;
            case com.torvinex.wolf.config.HudType.Selectable:
                ProtoBuf.ProtoWriter.WriteInt32((int)(2), dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }
    /// <summary>
    /// Reads no field header; it consumes one Int32 at the current position and maps 0, 1 and 2
    /// back to members. The obj argument is not used.
    /// </summary>
    private static com.torvinex.wolf.config.HudType Read(com.torvinex.wolf.config.HudType obj, ProtoBuf.ProtoReader source) {
        int token = source.ReadInt32();
        // result starts at the enum's default and is overwritten by each recognized token.
        com.torvinex.wolf.config.HudType result = default(com.torvinex.wolf.config.HudType);
        switch(token) {
            case 0:
                result = com.torvinex.wolf.config.HudType.NoHud;
                break;
            case 1:
                result = com.torvinex.wolf.config.HudType.Battle;
                break;
            case 2:
                result = com.torvinex.wolf.config.HudType.Selectable;
                break;
            default:
                // Any other token, for example 3, is passed with the enum type to
                // ThrowEnumException instead of being mapped.
                source.ThrowEnumException(typeof(com.torvinex.wolf.config.HudType), token);
                break;
        }        return result;
    }
    private static void Write(com.torvinex.wolf.config.InAppPurchaseBundleItemTO obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(com.torvinex.wolf.config.InAppPurchaseBundleItemTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.InAppPurchaseBundleItemTO), obj.GetType());
        // id is field 1; null and empty ids write nothing.
        string tmp59 = obj.id;
        if((tmp59 != null) && (tmp59 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp59, dest);
        }
        com.torvinex.wolf.config.BaseRewardTO tmp75 = obj.reward;
        // reward is field 10 (tag byte (10<<3)|2 = 82) and is written through the BaseRewardTO
        // writer inside a sub-item. A null reward is omitted.
        if(tmp75 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmp74 = ProtoBuf.ProtoWriter.StartSubItem(tmp75, dest);
            Write(tmp75, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmp74, dest);
        }
        // Each extension pair becomes its own field-100 entry. The tag (100<<3)|2 = 802 exceeds
        // 127, so every entry's header takes two varint bytes.
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> tmp73 = obj.extensions?.ToList();
        if(tmp73 != null) {
            foreach(var tmp72 in tmp73) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp71 = ProtoBuf.ProtoWriter.StartSubItem(tmp72, dest);
                Write(tmp72, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp71, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static com.torvinex.wolf.config.InAppPurchaseBundleItemTO Read(com.torvinex.wolf.config.InAppPurchaseBundleItemTO obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        com.torvinex.wolf.config.InAppPurchaseBundleItemTO tmp55 = new com.torvinex.wolf.config.InAppPurchaseBundleItemTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp55, source);
                        obj = tmp55;
                    }
                    string tmp58 = source.ReadString();
                    {
                        com.torvinex.wolf.config.InAppPurchaseBundleItemTO tmp54 = obj;
                        if(tmp58 != null) tmp54.id = tmp58;
                        else {}
                    }
                    break;
                case 10:
                    if(obj == null) {
                        com.torvinex.wolf.config.InAppPurchaseBundleItemTO tmp57 = new com.torvinex.wolf.config.InAppPurchaseBundleItemTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp57, source);
                        obj = tmp57;
                    }
                    {
                        com.torvinex.wolf.config.InAppPurchaseBundleItemTO tmp56 = obj;
                        {
                            // The current reward is passed to the nested Read so the incoming
                            // fields merge into it. The result replaces reward only when it is
                            // non-null.
                            com.torvinex.wolf.config.BaseRewardTO tmp60 = obj.reward;
                            ProtoBuf.SubItemToken tmp53 = ProtoBuf.ProtoReader.StartSubItem(source);
                            com.torvinex.wolf.config.BaseRewardTO tmp70 = Read(tmp60, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmp53, source);
                            if(tmp70 != null) tmp56.reward = tmp70;
                            else {}
                        }
                    }
                    break;
                case 100:
                    if(obj == null) {
                        com.torvinex.wolf.config.InAppPurchaseBundleItemTO tmp52 = new com.torvinex.wolf.config.InAppPurchaseBundleItemTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp52, source);
                        obj = tmp52;
                    }
                    {
                        // Like url above, extensions read so far are kept. Non-adjacent field-100
                        // runs append to the existing array's contents, and the array is rebuilt
                        // after each run.
                        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> tmp67 = obj.extensions?.ToList();
                        if(tmp67 == null) tmp67 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        {
                            int fieldNumber = source.FieldNumber;
                            do {
                                ProtoBuf.SubItemToken tmp61 = ProtoBuf.ProtoReader.StartSubItem(source);
                                // Each pair is read with null, so a new StringKeyStringValuePair
                                // is built per entry.
                                com.torvinex.wolf.config.StringKeyStringValuePair tmp68 = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tmp61, source);
                                tmp67.Add(tmp68);
                            } while(source.TryReadFieldHeader(fieldNumber));
                        }
                        if (tmp67 != null) obj.extensions = tmp67.ToArray();
                    }
                    break;
                default:
                    if(obj == null) {
                        com.torvinex.wolf.config.InAppPurchaseBundleItemTO tmp51 = new com.torvinex.wolf.config.InAppPurchaseBundleItemTO();
                        ProtoBuf.ProtoReader.NoteObject(tmp51, source);
                        obj = tmp51;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still yields a new, registered InAppPurchaseBundleItemTO rather
        // than null.
        if(obj == null) {
            com.torvinex.wolf.config.InAppPurchaseBundleItemTO tmp50 = new com.torvinex.wolf.config.InAppPurchaseBundleItemTO();
            ProtoBuf.ProtoReader.NoteObject(tmp50, source);
            obj = tmp50;
        }        return obj;
    }
    private static void Write(com.torvinex.wolf.config.InAppPurchaseBundleTO obj, ProtoBuf.ProtoWriter dest) {
        // Same exact-type check as the other writers; derived instances go to
        // ThrowUnexpectedSubtype.
        if(obj.GetType() != typeof(com.torvinex.wolf.config.InAppPurchaseBundleTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.InAppPurchaseBundleTO), obj.GetType());
        // Single-string members use fields 1 through 8 and 16 through 19. Each is omitted when
        // null or empty.
        string tmp81 = obj.id;
        if((tmp81 != null) && (tmp81 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp81, dest);
        }
        string tmp82 = obj.description;
        if((tmp82 != null) && (tmp82 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp82, dest);
        }
        string tmp83 = obj.sku;
        if((tmp83 != null) && (tmp83 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp83, dest);
        }
        string tmp84 = obj.requirement;
        if((tmp84 != null) && (tmp84 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp84, dest);
        }
        string tmp85 = obj.uiImage;
        if((tmp85 != null) && (tmp85 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp85, dest);
        }
        string tmp86 = obj.infoDescription;
        if((tmp86 != null) && (tmp86 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp86, dest);
        }
        string tmp87 = obj.shopPrefab;
        if((tmp87 != null) && (tmp87 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp87, dest);
        }
        string tmp88 = obj.buttonPortrait;
        if((tmp88 != null) && (tmp88 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp88, dest);
        }
        // items is written as one field-9 entry per element. Unlike the single-string fields there
        // is no per-element empty check, so an empty element still produces a zero-length entry. A
        // null items array writes nothing.
        System.Collections.Generic.List<string> tmp89 = obj.items?.ToList();
        if(tmp89 != null) {
            foreach(var tmp90 in tmp89) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp90, dest);
            }
        }
        string tmp91 = obj.dividerText;
        if((tmp91 != null) && (tmp91 != "")) {
            // Field 16's tag (16<<3)|2 = 130 exceeds 127, so from here on the string headers need
            // two varint bytes instead of one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp91, dest);
        }
        string tmp92 = obj.tipText;
        if((tmp92 != null) && (tmp92 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp92, dest);
        }
        string tmp93 = obj.bundleName;
        if((tmp93 != null) && (tmp93 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp93, dest);
        }
        string tmp94 = obj.calloutText;
        if((tmp94 != null) && (tmp94 != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp94, dest);
        }
        // Extension pairs are written last among known fields as field 100, each as a nested
        // sub-item through the StringKeyStringValuePair writer.
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> tmp95 = obj.extensions?.ToList();
        if(tmp95 != null) {
            foreach(var tmp96 in tmp95) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp97 = ProtoBuf.ProtoWriter.StartSubItem(tmp96, dest);
                Write(tmp96, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp97, dest);
            }
        }
        // Unknown fields collected when this bundle was read are appended after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
