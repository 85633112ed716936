/*
 * Converts several transfer objects to and from the protobuf wire format, with one Write and one
 * Read overload per type inside this partial TypeModel. Each Write checks that the runtime type is
 * exact, emits only fields that differ from their defaults in field-number order, and then appends
 * any stored extension data. Each Read walks the field headers until the message ends, creates the
 * target instance lazily or merges into the one passed in, and stores unrecognised fields as
 * extension data so they survive a later Write. The three environment types share fields 1, 3, 4
 * and 5 and differ only in how field 2 is encoded. FaqCategoryTO nests key/value pair sub-messages
 * through the pair type's own Write and Read overloads.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes an EnvironmentLongTO as fields 1 to 5 followed by extension data, skipping any field
    /// that holds its default value.
    /// </summary>
    private static void Write(EnvironmentLongTO value, ProtoWriter writer)
    {
        // Only the exact type is accepted: a subclass would carry fields this method does not
        // write, so it throws instead of silently dropping them.
        if (value.GetType() != typeof(EnvironmentLongTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(EnvironmentLongTO), value.GetType());
        }
        // Null and empty strings are both left out, so after a round trip the reader keeps
        // whatever value its target instance already had for this field.
        if (!string.IsNullOrEmpty(value.environment))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value.environment, writer);
        }
        if (value.value != 0L)
        {
            // SignedVariant uses zigzag encoding, so small negative numbers stay short: -1 is sent
            // as 1, 1 as 2, and -2 as 3. Read must hint the same wire type to decode it.
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt64(value.value, writer);
        }
        if (!string.IsNullOrEmpty(value.buildEnv))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(value.buildEnv, writer);
        }
        DevicePlatform platform = value.platform;
        // The default platform value is never written. A reader that sees no field 4 leaves the
        // platform at its existing value.
        if (platform != default(DevicePlatform))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // The header is already written at this point. An undefined number, such as an
            // arbitrary int cast to DevicePlatform, throws here rather than being emitted.
            if (Enum.IsDefined(typeof(DevicePlatform), platform))
            {
                ProtoWriter.WriteInt32((int)platform, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, platform);
            }
        }
        if (!string.IsNullOrEmpty(value.envGroup))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(value.envGroup, writer);
        }
        // Unknown fields captured by an earlier Read are written after the known ones, so data
        // from a newer schema passes through unchanged.
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Fills the given instance, or a new one when it is null. Fields absent from the stream keep
    /// their current values, so passing an existing object merges into it.
    /// </summary>
    private static EnvironmentLongTO Read(EnvironmentLongTO value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created only once a field actually arrives, and it is registered
            // with the reader before any field is assigned.
            if (value == null)
            {
                value = new EnvironmentLongTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string environment = reader.ReadString();
                    // A null result leaves the existing value in place instead of clearing it.
                    if (environment != null)
                    {
                        value.environment = environment;
                    }
                    break;
                }
                case 2:
                {
                    // Without this hint the raw zigzag number would be taken as-is. A stored -1
                    // arrives as 1 and would be read as 1 instead of -1.
                    reader.Hint(WireType.SignedVariant);
                    value.value = reader.ReadInt64();
                    break;
                }
                case 3:
                {
                    string buildEnv = reader.ReadString();
                    if (buildEnv != null)
                    {
                        value.buildEnv = buildEnv;
                    }
                    break;
                }
                case 4:
                {
                    int platform = reader.ReadInt32();
                    // Incoming platform numbers get the same check as on write, so an unknown
                    // number throws rather than being stored.
                    if (!Enum.IsDefined(typeof(DevicePlatform), platform))
                    {
                        reader.ThrowEnumException(typeof(DevicePlatform), platform);
                    }
                    value.platform = (DevicePlatform)platform;
                    break;
                }
                case 5:
                {
                    string envGroup = reader.ReadString();
                    if (envGroup != null)
                    {
                        value.envGroup = envGroup;
                    }
                    break;
                }
                default:
                    // Field numbers not listed above are kept as extension data on the instance
                    // rather than discarded, and Write appends them again.
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // An empty message contains no headers, so the loop never creates an instance. This makes
        // sure the caller still receives a non-null object.
        if (value == null)
        {
            value = new EnvironmentLongTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same layout as the long variant, except that field 2 is a 32-bit integer. For
    /// example, 300 is zigzag-encoded as 600 and -300 as 599.
    /// </summary>
    private static void Write(EnvironmentSecondsTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(EnvironmentSecondsTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(EnvironmentSecondsTO), value.GetType());
        }
        if (!string.IsNullOrEmpty(value.environment))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value.environment, writer);
        }
        // A value of zero is omitted, so a reader keeps its own current value for field 2.
        if (value.value != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(value.value, writer);
        }
        if (!string.IsNullOrEmpty(value.buildEnv))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(value.buildEnv, writer);
        }
        DevicePlatform platform = value.platform;
        if (platform != default(DevicePlatform))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            if (Enum.IsDefined(typeof(DevicePlatform), platform))
            {
                ProtoWriter.WriteInt32((int)platform, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, platform);
            }
        }
        if (!string.IsNullOrEmpty(value.envGroup))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(value.envGroup, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads with the same merge and lazy-creation rules as the long variant, decoding field 2 as a
    /// zigzag 32-bit integer.
    /// </summary>
    private static EnvironmentSecondsTO Read(EnvironmentSecondsTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new EnvironmentSecondsTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string environment = reader.ReadString();
                    if (environment != null)
                    {
                        value.environment = environment;
                    }
                    break;
                }
                case 2:
                {
                    // The hint must match the SignedVariant wire type used by the matching Write,
                    // or negative seconds come back as large positive numbers.
                    reader.Hint(WireType.SignedVariant);
                    value.value = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    string buildEnv = reader.ReadString();
                    if (buildEnv != null)
                    {
                        value.buildEnv = buildEnv;
                    }
                    break;
                }
                case 4:
                {
                    int platform = reader.ReadInt32();
                    if (!Enum.IsDefined(typeof(DevicePlatform), platform))
                    {
                        reader.ThrowEnumException(typeof(DevicePlatform), platform);
                    }
                    value.platform = (DevicePlatform)platform;
                    break;
                }
                case 5:
                {
                    string envGroup = reader.ReadString();
                    if (envGroup != null)
                    {
                        value.envGroup = envGroup;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new EnvironmentSecondsTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same layout as the other environment types, except that field 2 is a
    /// length-delimited string.
    /// </summary>
    private static void Write(EnvironmentStringTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(EnvironmentStringTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(EnvironmentStringTO), value.GetType());
        }
        if (!string.IsNullOrEmpty(value.environment))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value.environment, writer);
        }
        // As with the other strings, an empty value is dropped on write, so it cannot be told
        // apart from null after a round trip.
        if (!string.IsNullOrEmpty(value.value))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value.value, writer);
        }
        if (!string.IsNullOrEmpty(value.buildEnv))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(value.buildEnv, writer);
        }
        DevicePlatform platform = value.platform;
        if (platform != default(DevicePlatform))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            if (Enum.IsDefined(typeof(DevicePlatform), platform))
            {
                ProtoWriter.WriteInt32((int)platform, writer);
            }
            else
            {
                ProtoWriter.ThrowEnumException(writer, platform);
            }
        }
        if (!string.IsNullOrEmpty(value.envGroup))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(value.envGroup, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads with the same merge rules as the other environment types. Every string field is
    /// ignored when the reader yields null.
    /// </summary>
    private static EnvironmentStringTO Read(EnvironmentStringTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new EnvironmentStringTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string environment = reader.ReadString();
                    if (environment != null)
                    {
                        value.environment = environment;
                    }
                    break;
                }
                case 2:
                {
                    // The local is named text only because value already refers to the target
                    // object.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value.value = text;
                    }
                    break;
                }
                case 3:
                {
                    string buildEnv = reader.ReadString();
                    if (buildEnv != null)
                    {
                        value.buildEnv = buildEnv;
                    }
                    break;
                }
                case 4:
                {
                    int platform = reader.ReadInt32();
                    if (!Enum.IsDefined(typeof(DevicePlatform), platform))
                    {
                        reader.ThrowEnumException(typeof(DevicePlatform), platform);
                    }
                    value.platform = (DevicePlatform)platform;
                    break;
                }
                case 5:
                {
                    string envGroup = reader.ReadString();
                    if (envGroup != null)
                    {
                        value.envGroup = envGroup;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new EnvironmentStringTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// EvaluateContextEventTO declares no serialised fields here. Its output is empty unless an
    /// earlier Read stored unknown fields on it.
    /// </summary>
    private static void Write(EvaluateContextEventTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(EvaluateContextEventTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(EvaluateContextEventTO), value.GetType());
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static EvaluateContextEventTO Read(EvaluateContextEventTO value, ProtoReader reader)
    {
        // Every field that arrives is unknown to this type, so each one goes straight into
        // extension data.
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new EvaluateContextEventTO();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData((IExtensible)value);
        }
        // A message with no fields still produces an empty, registered instance.
        if (value == null)
        {
            value = new EvaluateContextEventTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Like the event type above, this writes only the exact type's extension data and no fields of
    /// its own.
    /// </summary>
    private static void Write(FakeBattleTimeActionTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(FakeBattleTimeActionTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FakeBattleTimeActionTO), value.GetType());
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Every incoming field is stored as extension data, and an empty message still yields a new
    /// instance.
    /// </summary>
    private static FakeBattleTimeActionTO Read(FakeBattleTimeActionTO value, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (value == null)
            {
                value = new FakeBattleTimeActionTO();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData((IExtensible)value);
        }
        if (value == null)
        {
            value = new FakeBattleTimeActionTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes fields 1 to 7 and then each extension pair as a repeated field 10. Numbers 8 and 9
    /// are not used here.
    /// </summary>
    private static void Write(FaqCategoryTO value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(FaqCategoryTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FaqCategoryTO), value.GetType());
        }
        // Unlike the other strings, id is tested only for null. An empty id is written and reads
        // back as "" rather than being skipped.
        if (value.id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value.id, writer);
        }
        if (!string.IsNullOrEmpty(value.title))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value.title, writer);
        }
        if (!string.IsNullOrEmpty(value.desc))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(value.desc, writer);
        }
        if (!string.IsNullOrEmpty(value.image))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(value.image, writer);
        }
        // The order value uses zigzag encoding like the environment values, so a negative order
        // stays compact.
        if (value.order != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(value.order, writer);
        }
        if (!string.IsNullOrEmpty(value.body))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(value.body, writer);
        }
        if (!string.IsNullOrEmpty(value.newsFeedId))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(value.newsFeedId, writer);
        }
        // Each pair gets its own field-10 header and length-delimited body, so the list is written
        // as repeated entries in list order.
        List<StringKeyStringValuePair> extensions = value.extensions;
        if (extensions != null)
        {
            foreach (StringKeyStringValuePair pair in extensions)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the pair's bytes so the length prefix
                // matches what the pair's Write produced.
                SubItemToken token = ProtoWriter.StartSubItem(pair, writer);
                Write(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads fields 1 to 7 and repeated field 10, merging into the given instance under the same
    /// rules as the other Read methods.
    /// </summary>
    private static FaqCategoryTO Read(FaqCategoryTO value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new FaqCategoryTO();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    string id = reader.ReadString();
                    if (id != null)
                    {
                        value.id = id;
                    }
                    break;
                }
                case 2:
                {
                    string title = reader.ReadString();
                    if (title != null)
                    {
                        value.title = title;
                    }
                    break;
                }
                case 3:
                {
                    string desc = reader.ReadString();
                    if (desc != null)
                    {
                        value.desc = desc;
                    }
                    break;
                }
                case 4:
                {
                    string image = reader.ReadString();
                    if (image != null)
                    {
                        value.image = image;
                    }
                    break;
                }
                case 5:
                {
                    reader.Hint(WireType.SignedVariant);
                    // Decodes the zigzag value that Write produced for order. For example, a raw 3
                    // on the wire becomes -2.
                    value.order = reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    string body = reader.ReadString();
                    if (body != null)
                    {
                        value.body = body;
                    }
                    break;
                }
                case 7:
                {
                    string newsFeedId = reader.ReadString();
                    if (newsFeedId != null)
                    {
                        value.newsFeedId = newsFeedId;
                    }
                    break;
                }
                case 10:
                {
                    // When the instance already has a list, incoming pairs are appended after its
                    // existing entries rather than replacing them.
                    List<StringKeyStringValuePair> extensions = value.extensions;
                    if (extensions == null)
                    {
                        extensions = new List<StringKeyStringValuePair>();
                    }
                    // The loop below consumes consecutive field-10 entries in one pass.
                    // TryReadFieldHeader advances only when the next header has this same number,
                    // and otherwise leaves that header for the outer loop. Non-adjacent field-10
                    // entries simply re-enter this case.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // The sub-item limits the nested Read to this pair's length, so its header
                        // loop stops at the end of the pair rather than running into the parent's
                        // fields.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read create a fresh pair for each entry,
                        // so list items never share an instance.
                        StringKeyStringValuePair pair = Read((StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        extensions.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // A FAQ category message with no fields still yields a new, registered instance rather
        // than null.
        if (value == null)
        {
            value = new FaqCategoryTO();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
