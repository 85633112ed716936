/*
 * Reads and writes several building configuration objects in the protocol buffer wire format,
 * using protobuf-net's ProtoReader and ProtoWriter through overloads of Read and Write on the
 * partial serializer. Each Read loops over field headers until the reader reports zero. It creates
 * its target object only when one is first needed, registers it with the reader, and sends
 * unrecognized field numbers to the object's extension data. Each Write first rejects subtypes,
 * then emits the known fields in ascending number while skipping defaults such as null or empty
 * strings, zero enums and false booleans, and finally appends the stored extension data so unknown
 * fields survive a read and write round trip. Nested objects and list elements go through the
 * matching overloads between StartSubItem and EndSubItem.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : TypeModel
{
    #pragma warning disable CS1591, CS0612, CS3021, IDE1006
    /// <summary>
    /// Fills a BuildingFxGroupTO from the reader, merging into the instance passed in or creating
    /// one if it is null. Fields 1 to 8 and 10 to 12 are strings, field 9 is a ScreenShakeScale
    /// enum, and field 15 is the repeated extensions list. Any other number, including 13 and 14,
    /// goes to extension data. The method never returns null: a message with no fields still yields
    /// a fresh default object.
    /// </summary>
    private static com.torvinex.wolf.config.BuildingFxGroupTO Read(com.torvinex.wolf.config.BuildingFxGroupTO instance, ProtoReader source)
    {
        // Declared outside the loop so the enum case can assign and test the decoded value in one
        // switch expression.
        com.torvinex.wolf.config.ScreenShakeScale enumvalue;
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the data, or at the end of the enclosing
        // sub-item when this Read is called between StartSubItem and EndSubItem. That is what
        // stops the loop for nested messages.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created lazily, only once a field actually arrives.
                        // NoteObject registers it with the reader before any field is assigned.
                        // Every case below repeats this guard because any field may come first.
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        // A null string leaves the existing value in place. An empty string from
                        // the wire is still assigned.
                        if (value != null)
                        {
                            target.id = value;
                        }
                        // Continue skips the extension-data fallback after the switch, so only
                        // field numbers with no case reach it.
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.baseplateSprite = value;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.constructing = value;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.onDamage = value;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.damagedLow = value;
                        }
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.damagedHigh = value;
                        }
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.onDeath = value;
                        }
                        continue;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.destroyed = value;
                        }
                        continue;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        // The raw integer is cast and then checked against the accepted values 0
                        // to 4. For example, wire value 3 is stored in destroyedShake. Wire value
                        // 7 reaches ThrowEnumException and the field is left as it was.
                        switch ((enumvalue = (com.torvinex.wolf.config.ScreenShakeScale)source.ReadInt32()))
                        {
                            case 0:
                            case (com.torvinex.wolf.config.ScreenShakeScale)1:
                            case (com.torvinex.wolf.config.ScreenShakeScale)2:
                            case (com.torvinex.wolf.config.ScreenShakeScale)3:
                            case (com.torvinex.wolf.config.ScreenShakeScale)4:
                                target.destroyedShake = enumvalue;
                                break;
                            default:
                                source.ThrowEnumException(typeof(com.torvinex.wolf.config.ScreenShakeScale), (int)enumvalue);
                                break;
                        }
                        continue;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.onConstructed = value;
                        }
                        continue;
                    }
                case 11:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.repairing = value;
                        }
                        continue;
                    }
                case 12:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingFxGroupTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.onDamagePool = value;
                        }
                        continue;
                    }
                // Field 15 carries the extensions list. Each element arrives as its own
                // length-delimited entry with this field number.
                case 15:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // The existing array is copied into a list so that new elements are
                        // appended to what the object already holds. For example, an object that
                        // already has one pair and reads two more ends with three.
                        List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
                        if (extensions == null)
                        {
                            extensions = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }
                        // The current field number is saved so the do/while keeps going only while
                        // the next header repeats it. Once a different number follows,
                        // TryReadFieldHeader stops and that header is left for the outer loop.
                        int listFieldNumber = source.FieldNumber;
                        do
                        {
                            List<com.torvinex.wolf.config.StringKeyStringValuePair> target = extensions;
                            // The token bounds the element so the nested Read stops at the
                            // element's end instead of consuming the rest of the message.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element starts from a null instance, so every list entry is a
                            // separate object rather than a merge into an earlier one.
                            com.torvinex.wolf.config.StringKeyStringValuePair item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                            ProtoReader.EndSubItem(token, source);
                            target.Add(item);
                        }
                        while (source.TryReadFieldHeader(listFieldNumber));
                        // The accumulated list is stored back as an array, replacing the previous
                        // array reference on the object.
                        if (extensions != null) instance.extensions = extensions.ToArray();
                        continue;
                    }
            }
            // This is reached only for field numbers with no case above, such as 13. The instance
            // must exist first, because the unknown field is kept on it by AppendExtensionData for
            // Write to emit again later.
            if (instance == null)
            {
                com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // Handles a message with no fields at all, for example a zero-length sub-item, so callers
        // always get an object back.
        if (instance == null)
        {
            com.torvinex.wolf.config.BuildingFxGroupTO created = new com.torvinex.wolf.config.BuildingFxGroupTO();
            ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a BuildingInfoTemplateTO as fields 1 to 4 and then field 100 for each extension pair.
    /// The obj argument must not be null, because GetType is called on it straight away.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BuildingInfoTemplateTO obj, ProtoWriter dest)
    {
        // The type must match exactly. An instance of a derived type is rejected instead of being
        // written as its base type.
        if (obj.GetType() != typeof(com.torvinex.wolf.config.BuildingInfoTemplateTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BuildingInfoTemplateTO), obj.GetType());
        }
        string id = obj.id;
        // Null and empty ids both write nothing. On reading, the id then keeps whatever value the
        // new object starts with, so an empty id does not come back as an empty string unless that
        // is the default.
        switch (id)
        {
            case null:
            case "":
                break;
            default:
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(id, dest);
                break;
        }
        com.torvinex.wolf.config.BuildingType buildingType = obj.type;
        // Zero is the default and is not written, so a reader leaves type at its initial value.
        // Values 1 to 17 are written as the same integer. A value outside 0 to 17, such as
        // (BuildingType)18, reaches ThrowEnumException after the field header has already been
        // written.
        if (buildingType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            switch (buildingType)
            {
                case (com.torvinex.wolf.config.BuildingType)0:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)1:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)3:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)4:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)5:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)6:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)7:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)8:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)9:
                    ProtoWriter.WriteInt32(9, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)10:
                    ProtoWriter.WriteInt32(10, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)11:
                    ProtoWriter.WriteInt32(11, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)12:
                    ProtoWriter.WriteInt32(12, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)13:
                    ProtoWriter.WriteInt32(13, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)14:
                    ProtoWriter.WriteInt32(14, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)15:
                    ProtoWriter.WriteInt32(15, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)16:
                    ProtoWriter.WriteInt32(16, dest);
                    break;
                case (com.torvinex.wolf.config.BuildingType)17:
                    ProtoWriter.WriteInt32(17, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, buildingType);
                    break;
            }
        }
        string infoPrefab = obj.infoPrefab;
        // Written under field 3 only when the prefab name is non-empty. Otherwise the field is
        // omitted.
        switch (infoPrefab)
        {
            case null:
            case "":
                break;
            default:
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(infoPrefab, dest);
                break;
        }
        string upgradedPrefab = obj.upgradedPrefab;
        // Written under field 4 on the same rule as infoPrefab.
        switch (upgradedPrefab)
        {
            case null:
            case "":
                break;
            default:
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(upgradedPrefab, dest);
                break;
        }
        // A null extensions array writes nothing, and an empty array writes nothing either. Each
        // pair gets its own field 100 header, which matches the do/while loop that Read uses for
        // field 100.
        List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
        if (extensions != null)
        {
            List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator enumerator = extensions.GetEnumerator();
            while (enumerator.MoveNext())
            {
                com.torvinex.wolf.config.StringKeyStringValuePair current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                // The nested pair is written between StartSubItem and EndSubItem so that its body
                // is length-delimited, as the String wire type in the header requires.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields kept from an earlier read are appended after all known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills a BuildingInfoTemplateTO, merging into the given instance or creating one. Fields 1, 3
    /// and 4 are strings, field 2 is a BuildingType, and field 100 is the repeated extensions list.
    /// Other numbers are kept as extension data. The result is never null.
    /// </summary>
    private static com.torvinex.wolf.config.BuildingInfoTemplateTO Read(com.torvinex.wolf.config.BuildingInfoTemplateTO instance, ProtoReader source)
    {
        com.torvinex.wolf.config.BuildingType enumvalue;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingInfoTemplateTO created = new com.torvinex.wolf.config.BuildingInfoTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingInfoTemplateTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.id = value;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingInfoTemplateTO created = new com.torvinex.wolf.config.BuildingInfoTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingInfoTemplateTO target = instance;
                        // Accepts exactly the values 0 to 17 that Write emits. For example, 12 is
                        // stored in type, while 18 reaches ThrowEnumException and type is left
                        // unchanged.
                        switch ((enumvalue = (com.torvinex.wolf.config.BuildingType)source.ReadInt32()))
                        {
                            case 0:
                            case (com.torvinex.wolf.config.BuildingType)1:
                            case (com.torvinex.wolf.config.BuildingType)2:
                            case (com.torvinex.wolf.config.BuildingType)3:
                            case (com.torvinex.wolf.config.BuildingType)4:
                            case (com.torvinex.wolf.config.BuildingType)5:
                            case (com.torvinex.wolf.config.BuildingType)6:
                            case (com.torvinex.wolf.config.BuildingType)7:
                            case (com.torvinex.wolf.config.BuildingType)8:
                            case (com.torvinex.wolf.config.BuildingType)9:
                            case (com.torvinex.wolf.config.BuildingType)10:
                            case (com.torvinex.wolf.config.BuildingType)11:
                            case (com.torvinex.wolf.config.BuildingType)12:
                            case (com.torvinex.wolf.config.BuildingType)13:
                            case (com.torvinex.wolf.config.BuildingType)14:
                            case (com.torvinex.wolf.config.BuildingType)15:
                            case (com.torvinex.wolf.config.BuildingType)16:
                            case (com.torvinex.wolf.config.BuildingType)17:
                                target.type = enumvalue;
                                break;
                            default:
                                source.ThrowEnumException(typeof(com.torvinex.wolf.config.BuildingType), (int)enumvalue);
                                break;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingInfoTemplateTO created = new com.torvinex.wolf.config.BuildingInfoTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingInfoTemplateTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.infoPrefab = value;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingInfoTemplateTO created = new com.torvinex.wolf.config.BuildingInfoTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingInfoTemplateTO target = instance;
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.upgradedPrefab = value;
                        }
                        continue;
                    }
                case 100:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingInfoTemplateTO created = new com.torvinex.wolf.config.BuildingInfoTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // As with field 15 above, the existing pairs are kept and new ones
                        // appended. A second run of field 100 later in the same message adds to
                        // the first run's elements.
                        List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
                        if (extensions == null)
                        {
                            extensions = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }
                        // The loop takes consecutive field 100 entries in one pass. The first
                        // header with another number ends it and is handled by the outer loop.
                        int listFieldNumber = source.FieldNumber;
                        do
                        {
                            List<com.torvinex.wolf.config.StringKeyStringValuePair> target = extensions;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            com.torvinex.wolf.config.StringKeyStringValuePair item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                            ProtoReader.EndSubItem(token, source);
                            target.Add(item);
                        }
                        while (source.TryReadFieldHeader(listFieldNumber));
                        if (extensions != null) instance.extensions = extensions.ToArray();
                        continue;
                    }
            }
            // This fallback is reached for any number other than 1 to 4 and 100. The unknown field
            // is stored on the instance for a later Write to reproduce.
            if (instance == null)
            {
                com.torvinex.wolf.config.BuildingInfoTemplateTO created = new com.torvinex.wolf.config.BuildingInfoTemplateTO();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // An empty message still produces a default object.
        if (instance == null)
        {
            com.torvinex.wolf.config.BuildingInfoTemplateTO created = new com.torvinex.wolf.config.BuildingInfoTemplateTO();
            ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a BuildingRequirementTO. The selector (field 1) and quantityRequired (field 2) are
    /// written as nested length-delimited messages only when they are non-null. onCanvas (field 3)
    /// is written only when it is true.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BuildingRequirementTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.BuildingRequirementTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BuildingRequirementTO), obj.GetType());
        }
        com.torvinex.wolf.config.BuildingSelectorTO selector = obj.selector;
        if (selector != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The selector body is produced by the BuildingSelectorTO overload further down,
            // bracketed so that its length is recorded.
            SubItemToken token = ProtoWriter.StartSubItem(selector, dest);
            Write(selector, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        com.torvinex.wolf.config.IntRangeTO quantityRequired = obj.quantityRequired;
        if (quantityRequired != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(quantityRequired, dest);
            // The range body comes from the IntRangeTO overload of Write.
            Write(quantityRequired, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
        bool onCanvas = obj.onCanvas;
        // False is the default and is skipped, so a reader leaves onCanvas at its initial value in
        // that case.
        if (onCanvas)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(onCanvas, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills a BuildingRequirementTO. The two nested fields are read through their own overloads,
    /// starting from the values the object already has. The boolean is assigned directly. Unknown
    /// numbers go to extension data.
    /// </summary>
    private static com.torvinex.wolf.config.BuildingRequirementTO Read(com.torvinex.wolf.config.BuildingRequirementTO instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingRequirementTO created = new com.torvinex.wolf.config.BuildingRequirementTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingRequirementTO target = instance;
                        // The current selector is handed to the nested Read as its starting
                        // instance instead of a null, so that it is the object the incoming fields
                        // are applied to.
                        com.torvinex.wolf.config.BuildingSelectorTO buildingSelectorTO = instance.selector;
                        // StartSubItem limits the nested Read to this field's length, so the
                        // nested loop ends at zero without reaching the parent's later fields.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.BuildingSelectorTO selector = Read((com.torvinex.wolf.config.BuildingSelectorTO)buildingSelectorTO, source);
                        ProtoReader.EndSubItem(token, source);
                        // A null result keeps the existing selector.
                        if (selector != null)
                        {
                            target.selector = selector;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingRequirementTO created = new com.torvinex.wolf.config.BuildingRequirementTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingRequirementTO target = instance;
                        // Same pattern as field 1: the existing range is the starting instance for
                        // the nested Read.
                        com.torvinex.wolf.config.IntRangeTO intRangeTO = instance.quantityRequired;
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.IntRangeTO range = Read((com.torvinex.wolf.config.IntRangeTO)intRangeTO, source);
                        ProtoReader.EndSubItem(token2, source);
                        if (range != null)
                        {
                            target.quantityRequired = range;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingRequirementTO created = new com.torvinex.wolf.config.BuildingRequirementTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // The value is assigned unconditionally, so an explicit false on the wire
                        // clears an earlier true.
                        instance.onCanvas = source.ReadBoolean();
                        continue;
                    }
            }
            // This is reached only for field numbers other than 1, 2 and 3. The instance is
            // created first so the unknown field has an object to be stored on.
            if (instance == null)
            {
                com.torvinex.wolf.config.BuildingRequirementTO created = new com.torvinex.wolf.config.BuildingRequirementTO();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // Covers an empty sub-item, so the caller's nested Read still returns an object.
        if (instance == null)
        {
            com.torvinex.wolf.config.BuildingRequirementTO created = new com.torvinex.wolf.config.BuildingRequirementTO();
            ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a BuildingRewardTO, whose only known field is the building name under field 1. Null
    /// and empty names are omitted.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BuildingRewardTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.BuildingRewardTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BuildingRewardTO), obj.GetType());
        }
        string building = obj.building;
        switch (building)
        {
            case null:
            case "":
                break;
            default:
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(building, dest);
                break;
        }
        // Stored unknown fields follow the name so they are not lost on re-serialization.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills a BuildingRewardTO. Field 1 is its only known field. Every other number is kept as
    /// extension data, and an empty message yields a default object.
    /// </summary>
    private static com.torvinex.wolf.config.BuildingRewardTO Read(com.torvinex.wolf.config.BuildingRewardTO instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            com.torvinex.wolf.config.BuildingRewardTO created = new com.torvinex.wolf.config.BuildingRewardTO();
                            ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        com.torvinex.wolf.config.BuildingRewardTO target = instance;
                        // A null string keeps the current building value. An empty string is
                        // assigned.
                        string value = source.ReadString();
                        if (value != null)
                        {
                            target.building = value;
                        }
                        continue;
                    }
            }
            // Reached only for field numbers other than 1.
            if (instance == null)
            {
                com.torvinex.wolf.config.BuildingRewardTO created = new com.torvinex.wolf.config.BuildingRewardTO();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            com.torvinex.wolf.config.BuildingRewardTO created = new com.torvinex.wolf.config.BuildingRewardTO();
            ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a BuildingSelectorTO in field order. upgradePath (field 1) and tag (field 4) are
    /// written as strings when non-empty. levelRange (field 2) is written as a nested message when
    /// non-null. underConstruction (field 3) and readyToFinish (field 5) are written as variant
    /// integers when non-zero.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BuildingSelectorTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.BuildingSelectorTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BuildingSelectorTO), obj.GetType());
        }
        string upgradePath = obj.upgradePath;
        switch (upgradePath)
        {
            case null:
            case "":
                break;
            default:
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(upgradePath, dest);
                break;
        }
        com.torvinex.wolf.config.IntRangeTO levelRange = obj.levelRange;
        if (levelRange != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(levelRange, dest);
            // The range body comes from the IntRangeTO overload, the same one that
            // BuildingRequirementTO uses for quantityRequired.
            Write(levelRange, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        com.torvinex.wolf.config.BooleanOrDontCare underConstruction = obj.underConstruction;
        // Zero is omitted, and 1 and 2 are written as those integers. Any other value, for example
        // (BooleanOrDontCare)3, reaches ThrowEnumException after the field 3 header has already
        // been written.
        if (underConstruction != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            switch (underConstruction)
            {
                case (com.torvinex.wolf.config.BooleanOrDontCare)0:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case (com.torvinex.wolf.config.BooleanOrDontCare)1:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case (com.torvinex.wolf.config.BooleanOrDontCare)2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, underConstruction);
                    break;
            }
        }
        string tag = obj.tag;
        // An empty or null tag writes nothing, so a reader leaves the tag at its initial value.
        switch (tag)
        {
            case null:
            case "":
                break;
            default:
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(tag, dest);
                break;
        }
        com.torvinex.wolf.config.BooleanOrDontCare readyToFinish = obj.readyToFinish;
        // Same rule as underConstruction, under field 5: only 1 and 2 appear on the wire, and zero
        // is left implicit.
        if (readyToFinish != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            switch (readyToFinish)
            {
                case (com.torvinex.wolf.config.BooleanOrDontCare)0:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case (com.torvinex.wolf.config.BooleanOrDontCare)1:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case (com.torvinex.wolf.config.BooleanOrDontCare)2:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, readyToFinish);
                    break;
            }
        }
        // Unknown fields kept on the selector are appended last, after field 5.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
