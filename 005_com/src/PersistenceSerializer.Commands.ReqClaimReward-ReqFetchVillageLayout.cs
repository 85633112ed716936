using System.Linq;
#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable IDE1006


/// <summary>Protocol Buffer Serializer</summary>
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Merges a ReqClaimReward from the current message or sub-item into instance, or into a new
    /// object when instance is null. Fields missing from the input keep the values instance already
    /// had.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqClaimReward Read(global::com.torvinex.wolf.commands.ReqClaimReward instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // stops at the sub-item's boundary, not at the end of the whole stream.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        // The object is created lazily, on the first field that needs it.
                        // NoteObject registers it with the reader before any nested read can run.
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqClaimReward(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        // Only a non-null result is assigned, so a null read leaves any existing
                        // rewardId in place.
                        if (tmpValue != null) __typed.rewardId = tmpValue;
                    }
                    continue;
                case 2:
                    {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqClaimReward(), source);
                        var __typed = instance;
                        var oldValue = __typed.data;
                        // StartSubItem returns a token for the length-prefixed region. EndSubItem
                        // must get the same token after the nested Read, or the reader's position
                        // and nesting fall out of step.
                        var __token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current data object is passed in, so a repeated field 2 merges into
                        // it instead of replacing it, as protobuf requires for embedded messages.
                        var tmpValue = global::PersistenceSerializer.Read((global::com.torvinex.wolf.commands.RewardClaimDataTO)oldValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__token, source);
                        if (tmpValue != null) __typed.data = tmpValue;
                    }
                    continue;
                // Unknown field numbers are kept as extension data, not dropped. The matching
                // Write appends them back, so fields this type doesn't declare survive a read and
                // write.
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqClaimReward(), source);
                    source.SkipField();
                    continue;
            }
        // An empty message (no fields at all) still yields a new object, so this method never
        // returns null.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqClaimReward(), source);
        return instance;
    }

    /// <summary>
    /// Writes ReqCompleteQuest's declared fields and then any extension data kept from an earlier
    /// read.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqCompleteQuest instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass would have members this writer can't see, so
        // a subclass throws here before anything is written.
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqCompleteQuest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqCompleteQuest), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.questId;
            // A null questId writes nothing. Field 1 as a length-delimited string gives the tag
            // byte 0x0A ((1 << 3) | 2).
            if (propValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
        // Extension data goes after the known fields. Protobuf readers accept fields in any order,
        // so this placement doesn't change how the message decodes.
    }

    private static global::com.torvinex.wolf.commands.ReqCompleteQuest Read(global::com.torvinex.wolf.commands.ReqCompleteQuest instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqCompleteQuest(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.questId = tmpValue;
                    }
                    continue;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqCompleteQuest(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqCompleteQuest(), source);
        return instance;
    }

    /// <summary>
    /// Writes reward as field 1 and data as field 2, each as a nested, length-prefixed message. A
    /// null reference leaves its field out.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqConsumeInventory instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqConsumeInventory)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqConsumeInventory), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.reward;
#if SERIALIZER_011_SHAPES // built BaseReward is a raksha item, not a protobuf-net type
            if (propValue != null)
            {
                // WireType.String is the length-delimited wire type. Sub-messages use it as well
                // as strings.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix. EndSubItem fills it in once the nested
                // Write has finished.
                var __token = global::ProtoBuf.ProtoWriter.StartSubItem(propValue, dest);
                global::PersistenceSerializer.Write(propValue, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
            }
#endif
        }
        {
            var __typed = instance;
            var propValue = __typed.data;
            if (propValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var __token = global::ProtoBuf.ProtoWriter.StartSubItem(propValue, dest);
                global::PersistenceSerializer.Write(propValue, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
            }
        }
    }

    private static global::com.torvinex.wolf.commands.ReqConsumeInventory Read(global::com.torvinex.wolf.commands.ReqConsumeInventory instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
#if SERIALIZER_011_SHAPES // built field holds BaseReward, a raksha item, not a protobuf-net type
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumeInventory(), source);
                        var __typed = instance;
                        var oldValue = __typed.reward;
                        var __token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmpValue = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.BaseRewardTO)oldValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__token, source);
                        if (tmpValue != null) __typed.reward = tmpValue;
                    }
                    continue;
#endif
                case 2:
                    {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumeInventory(), source);
                        var __typed = instance;
                        var oldValue = __typed.data;
                        var __token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmpValue = global::PersistenceSerializer.Read((global::com.torvinex.wolf.commands.RewardClaimDataTO)oldValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__token, source);
                        if (tmpValue != null) __typed.data = tmpValue;
                    }
                    continue;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumeInventory(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumeInventory(), source);
        return instance;
    }

    /// <summary>
    /// The receipt text is carried as an opaque string. This method doesn't parse it.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqConsumePurchase instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqConsumePurchase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqConsumePurchase), ((object)instance).GetType());
        {
            var __typed = instance;
            // The header is written before the enum is checked. If the value is unmapped, the
            // throw happens with the header already in dest, so dest can't be reused afterwards.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            var tmpValue = __typed.storeType;
            // storeType is always written, even for STORE_TYPE_APPLE, which maps to 0. An explicit
            // 0 on the wire therefore means Apple, not "unset".
            switch(tmpValue)
            {
                case global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;
                case global::com.torvinex.wolf.commands.StoreType.APP_STORE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                // Any StoreType value other than the two mapped here throws instead of writing a
                // number the reader would reject.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpValue);
                    break;
            }
        }
        {
            var __typed = instance;
            var propValue = __typed.receiptJson;
            if (propValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
    }

    private static global::com.torvinex.wolf.commands.ReqConsumePurchase Read(global::com.torvinex.wolf.commands.ReqConsumePurchase instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumePurchase(), source);
                        var __typed = instance;
                        // Wire numbers map back to StoreType: 0 is Apple and 1 is Google. Any
                        // other number throws, so an unknown store never reaches storeType.
                        var tmpValue = source.ReadInt32();
                        switch(tmpValue)
                        {
                            case (int)0:
                                ((global::com.torvinex.wolf.commands.ReqConsumePurchase)__typed).storeType = global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY;
                                break;
                            case (int)1:
                                ((global::com.torvinex.wolf.commands.ReqConsumePurchase)__typed).storeType = global::com.torvinex.wolf.commands.StoreType.APP_STORE;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.StoreType), tmpValue);
                                break;
                        }
                    }
                    continue;
                case 2:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumePurchase(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.receiptJson = tmpValue;
                    }
                    continue;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumePurchase(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqConsumePurchase(), source);
        return instance;
    }

    /// <summary>
    /// Field 2 (amount) is always written. Field 3 (contributionTime) is left out when it is 0.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqContributeToAllianceProject instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqContributeToAllianceProject)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqContributeToAllianceProject), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.projectTemplateId;
            if (propValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
        {
            var __typed = instance;
            var propValue = __typed.amount;
            // amount is written even when it is 0, so a reader always sees field 2. Varint sizes:
            // 300 takes 2 bytes, and a negative int32 is sign-extended, so -1 takes 10 bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(propValue, dest);
        }
        {
            var __typed = instance;
            var propValue = __typed.contributionTime;
            // A contributionTime of 0 is not written, so on reading, 0 and "absent" look the same
            // and the reader keeps its prior value.
            if (propValue != default)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(propValue, dest);
            }
        }
    }

    /// <summary>
    /// Reading field 2 or 3 overwrites the value with no merge. If a field repeats, the last
    /// occurrence wins.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqContributeToAllianceProject Read(global::com.torvinex.wolf.commands.ReqContributeToAllianceProject instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqContributeToAllianceProject(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.projectTemplateId = tmpValue;
                    }
                    continue;
                case 2:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqContributeToAllianceProject(), source);
                        var __typed = instance;
                        var tmpValue = source.ReadInt32();
                        ((global::com.torvinex.wolf.commands.ReqContributeToAllianceProject)__typed).amount = tmpValue;
                    }
                    continue;
                case 3:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqContributeToAllianceProject(), source);
                        var __typed = instance;
                        var tmpValue = source.ReadInt64();
                        ((global::com.torvinex.wolf.commands.ReqContributeToAllianceProject)__typed).contributionTime = tmpValue;
                    }
                    continue;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqContributeToAllianceProject(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqContributeToAllianceProject(), source);
        return instance;
    }

    /// <summary>
    /// Writes the alliance name. A null or empty name is left out.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqCreateAlliance instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqCreateAlliance)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqCreateAlliance), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.name;
            // This check also skips the empty string, unlike the null-only checks elsewhere. An
            // empty name sent here reaches the reader as no field 1 at all, and the reader keeps
            // its own name value.
            if (!string.IsNullOrEmpty(propValue))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
    }

    private static global::com.torvinex.wolf.commands.ReqCreateAlliance Read(global::com.torvinex.wolf.commands.ReqCreateAlliance instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqCreateAlliance(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.name = tmpValue;
                    }
                    continue;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqCreateAlliance(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqCreateAlliance(), source);
        return instance;
    }

    /// <summary>
    /// Writes targetClide (field 1), troopId (field 2) and each entry of spent as a separate field
    /// 3.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqDonateTroop instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqDonateTroop)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqDonateTroop), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.targetClide;
            if (propValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
        {
            var __typed = instance;
            var propValue = __typed.troopId;
            if (propValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
        {
            var __typed = instance;
            var propValue = __typed.spent;
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
            if (propValue != null)
            {
                // The cast assumes spent is a List<ResourceTO>.
                System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> items = (System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>)propValue;
                // An empty list writes nothing. A reader can't tell an empty list from a missing
                // one.
                if (items.Count > 0)
                {
                    foreach (var item in items)
                    {
                        // Repeated messages aren't packed. Each item gets its own field-3 header
                        // and its own length prefix.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        var __token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        global::PersistenceSerializer.Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
                    }
                }
            }
#endif
        }
    }

    /// <summary>
    /// Strings overwrite the current values. Items in field 3 are added after any items already in
    /// an existing spent list, not replacing them.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqDonateTroop Read(global::com.torvinex.wolf.commands.ReqDonateTroop instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqDonateTroop(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.targetClide = tmpValue;
                    }
                    continue;
                case 2:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqDonateTroop(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.troopId = tmpValue;
                    }
                    continue;
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
                case 3:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqDonateTroop(), source);
                        var __typed = instance;
                        var oldValue = __typed.spent?.ToList();
                        // A fresh list is made only when spent is null. Otherwise the existing
                        // list is extended in place.
                        if (oldValue == null) oldValue = new System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>();
                        var tmpValue = oldValue;
                        // The field number is captured so the do/while below can take consecutive
                        // field-3 entries in one pass.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            var __token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes each entry a new ResourceTO, so nothing carries
                            // over from one item to the next.
                            var __item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.ResourceTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__token, source);
                            // TryReadFieldHeader only consumes the next header if it has the same
                            // field number. Field-3 entries that come back later, after other
                            // fields, re-enter case 3 and are added too.
                            tmpValue.Add(__item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber)); if (oldValue != null) __typed.spent = oldValue.ToArray(); if (tmpValue != null) __typed.spent = tmpValue.ToArray();
                    }
                    continue;
#endif
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqDonateTroop(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqDonateTroop(), source);
        return instance;
    }

    /// <summary>
    /// Writes each building move as its own field-1 sub-message. A null or empty moveBuildings
    /// writes nothing.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqEditVillage instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqEditVillage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqEditVillage), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.moveBuildings;
            if (propValue != null)
            {
                System.Collections.Generic.List<global::com.torvinex.wolf.model.MoveBuildingTO> items = propValue?.ToList();
                if (items.Count > 0)
                {
                    foreach (var item in items)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        var __token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        global::PersistenceSerializer.Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Field 1 entries are read one MoveBuildingTO at a time into an existing moveBuildings list. A
    /// repeated field 1 adds entries and never clears the list.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqEditVillage Read(global::com.torvinex.wolf.commands.ReqEditVillage instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqEditVillage(), source);
                        var __typed = instance;
                        var oldValue = __typed.moveBuildings?.ToList();
                        if (oldValue == null) oldValue = new System.Collections.Generic.List<global::com.torvinex.wolf.model.MoveBuildingTO>();
                        var tmpValue = oldValue;
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            var __token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var __item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.model.MoveBuildingTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__token, source);
                            tmpValue.Add(__item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber)); if (oldValue != null) __typed.moveBuildings = oldValue.ToArray(); if (tmpValue != null) __typed.moveBuildings = tmpValue.ToArray();
                    }
                    continue;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqEditVillage(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqEditVillage(), source);
        return instance;
    }

    /// <summary>
    /// Writes titanId as field 1 and each BaseRewardTO in rewards as its own field-2 sub-message.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqEnhanceTitan instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqEnhanceTitan)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqEnhanceTitan), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.titanId;
            if (propValue != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
        {
            var __typed = instance;
            var propValue = __typed.rewards;
#if SERIALIZER_011_SHAPES // built field holds BaseReward, a raksha item, not a protobuf-net type
            if (propValue != null)
            {
                System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO> items = (System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO>)propValue;
                if (items.Count > 0)
                {
                    foreach (var item in items)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        var __token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        global::PersistenceSerializer.Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
                    }
                }
            }
#endif
        }
    }

    /// <summary>
    /// titanId is overwritten by the last field 1 read. Each field-2 entry becomes a new
    /// BaseRewardTO added after any existing rewards.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqEnhanceTitan Read(global::com.torvinex.wolf.commands.ReqEnhanceTitan instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqEnhanceTitan(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.titanId = tmpValue;
                    }
                    continue;
#if SERIALIZER_011_SHAPES // built field holds BaseReward, a raksha item, not a protobuf-net type
                case 2:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqEnhanceTitan(), source);
                        var __typed = instance;
                        var oldValue = __typed.rewards?.ToList();
                        if (oldValue == null) oldValue = new System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO>();
                        var tmpValue = oldValue;
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            var __token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var __item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.BaseRewardTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__token, source);
                            tmpValue.Add(__item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber)); if (oldValue != null) __typed.rewards = oldValue.ToArray(); if (tmpValue != null) __typed.rewards = tmpValue.ToArray();
                    }
                    continue;
#endif
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqEnhanceTitan(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqEnhanceTitan(), source);
        return instance;
    }

    /// <summary>
    /// Field 1 uses the Variant wire type, so its tag byte is 0x08. Field 2 is length-delimited, so
    /// its tag byte is 0x12.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.commands.ReqFetchVillageLayout instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(global::com.torvinex.wolf.commands.ReqFetchVillageLayout)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqFetchVillageLayout), ((object)instance).GetType());
        {
            var __typed = instance;
            var propValue = __typed.snapshotTimestamp;
            // A snapshotTimestamp of 0 is not written. A receiver can't tell it apart from a
            // request that omitted the timestamp.
            if (propValue != default)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(propValue, dest);
            }
        }
        {
            var __typed = instance;
            var propValue = __typed.clide;
            // An empty clide is treated like a null one and left off the wire.
            if (!string.IsNullOrEmpty(propValue))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(propValue, dest);
            }
        }
    }

    /// <summary>
    /// snapshotTimestamp is set from field 1 as an Int64, and the last occurrence wins. clide is
    /// set only when the string read isn't null.
    /// </summary>
    private static global::com.torvinex.wolf.commands.ReqFetchVillageLayout Read(global::com.torvinex.wolf.commands.ReqFetchVillageLayout instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqFetchVillageLayout(), source);
                        var __typed = instance;
                        var tmpValue = source.ReadInt64();
                        ((global::com.torvinex.wolf.commands.ReqFetchVillageLayout)__typed).snapshotTimestamp = tmpValue;
                    }
                    continue;
                case 2:
                    {
                        if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqFetchVillageLayout(), source);
                        var __typed = instance;
                        var tmpValue = (string)source.ReadString();
                        if (tmpValue != null) __typed.clide = tmpValue;
                    }
                    continue;
                default:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqFetchVillageLayout(), source);
                    source.SkipField();
                    continue;
            }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.torvinex.wolf.commands.ReqFetchVillageLayout(), source);
        return instance;
    }

}
