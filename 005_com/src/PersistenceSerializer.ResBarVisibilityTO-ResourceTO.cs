using System.Linq;
using System;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Reads a ResBarVisibilityTO. Field 1 is the resource type and field 2 the requirement string;
    /// any other field is kept as extension data.
    /// </summary>
    private static global::com.torvinex.wolf.config.ResBarVisibilityTO Read(global::com.torvinex.wolf.config.ResBarVisibilityTO value, global::ProtoBuf.ProtoReader source)
    {
      int field;
      // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which ends
      // the loop. Field order on the wire does not matter, and a later occurrence of a scalar
      // field overwrites an earlier one.
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            // The instance is created only when the first field arrives, and it is registered with
            // the reader through NoteObject. When a value was passed in, fields are read into that
            // existing instance instead.
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResBarVisibilityTO(), source);
            global::com.torvinex.wolf.config.ResBarVisibilityTO resBarVisibilityTo1 = value;
            // Wire numbers 0 to 9 map one-to-one to the same ResourceType names the writers emit.
            // This table must stay in step with every Write switch, or stored data would decode to
            // a different resource. Any other number throws instead of being stored.
            int rawType = source.ReadInt32();
            switch (rawType)
            {
              case 0:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.NA;
                continue;
              case 1:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Platinum;
                continue;
              case 2:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Gold;
                continue;
              case 3:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Stones;
                continue;
              case 4:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Honour;
                continue;
              case 5:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Gold;
                continue;
              case 6:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Onyx;
                continue;
              case 7:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.ContestPoints;
                continue;
              case 8:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Morale;
                continue;
              case 9:
                resBarVisibilityTo1.type = global::com.torvinex.wolf.config.ResourceType.Custom;
                continue;
              default:
                source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ResourceType), rawType);
                continue;
            }
          case 2:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResBarVisibilityTO(), source);
            global::com.torvinex.wolf.config.ResBarVisibilityTO resBarVisibilityTo2 = value;
            string requirement = source.ReadString();
            // Only a non-null result is assigned, so a requirement already set on the object is
            // never replaced by null.
            if (requirement != null)
            {
              resBarVisibilityTo2.requirement = requirement;
              continue;
            }
            continue;
          // Unknown field numbers are kept as extension data on the object rather than dropped.
          // This lets a record with extra fields pass through here with those fields intact.
          default:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResBarVisibilityTO(), source);
            source.AppendExtensionData(value);
            continue;
        }
      }
      // An empty message still yields a new instance, so this method never returns null.
      if (value == null)
        global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResBarVisibilityTO(), source);
      return value;
    }
    /// <summary>
    /// Writes a ResistEffectTO. Fields go out in number order 1 to 4, followed by extension data.
    /// Each list entry gets its own header instead of a packed block, which matches the
    /// one-string-per-header loop in the reader.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.ResistEffectTO value, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type is accepted. The format carries no subtype marker, so a subclass could
      // only be written as its base type and would lose its own fields.
      if (value.GetType() != typeof(global::com.torvinex.wolf.config.ResistEffectTO))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ResistEffectTO), value.GetType());
      if (value.resistTypes != null)
      {
        System.Collections.Generic.List<string> resistTypes = value.resistTypes?.ToList();
        int index = 0;
        int count = resistTypes.Count;
        for (; index < count; ++index)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(resistTypes[index], dest);
        }
      }
      float modifier = value.modifier;
      // A zero modifier is not written and reads back as the constructed value. -0f compares equal
      // to 0f and is dropped as well, while NaN compares unequal to 0f and is written.
      if (modifier != 0f)
      {
        // Fixed32 stores the float in four bytes, so 0.25f costs a one-byte header plus four bytes
        // regardless of its value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(modifier, dest);
      }
      bool multiplicative = value.multiplicative;
      // Only true is written; false costs no bytes.
      if(multiplicative)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(multiplicative, dest);
      }
      if (value.effectStackKeys != null)
      {
        System.Collections.Generic.List<string> effectStackKeys = value.effectStackKeys?.ToList();
        int index = 0;
        int count = effectStackKeys.Count;
        for (; index < count; ++index)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(effectStackKeys[index], dest);
        }
      }
      // Extension data captured on read is written after the known fields. Unknown fields
      // therefore survive a read-then-write round trip, but they move to the end of the message.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a ResistEffectTO. When the object already holds a list for field 1 or 4, the read
    /// entries are appended to it. Field numbers must match the Write above.
    /// </summary>
    private static global::com.torvinex.wolf.config.ResistEffectTO Read(global::com.torvinex.wolf.config.ResistEffectTO value, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResistEffectTO(), source);
            System.Collections.Generic.List<string> resistTypes = value.resistTypes?.ToList();
            if (resistTypes == null)
              resistTypes = new global::System.Collections.Generic.List<string>();
            int resistFieldNumber = source.FieldNumber;
            // Entries of a repeated field are written back to back, so this loop takes every
            // adjacent entry with the same field number in one pass. Entries separated by other
            // fields come back through the outer loop.
            do
            {
              resistTypes.Add(source.ReadString());
            }
            while (source.TryReadFieldHeader(resistFieldNumber));
            if (resistTypes != null) value.resistTypes = resistTypes.ToArray();
            continue;
          case 2:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResistEffectTO(), source);
            value.modifier = source.ReadSingle();
            continue;
          case 3:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResistEffectTO(), source);
            value.multiplicative = source.ReadBoolean();
            continue;
          case 4:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResistEffectTO(), source);
            System.Collections.Generic.List<string> effectStackKeys = value.effectStackKeys?.ToList();
            if (effectStackKeys == null)
              effectStackKeys = new global::System.Collections.Generic.List<string>();
            int keysFieldNumber = source.FieldNumber;
            do
            {
              effectStackKeys.Add(source.ReadString());
            }
            while (source.TryReadFieldHeader(keysFieldNumber));
            if (effectStackKeys != null) value.effectStackKeys = effectStackKeys.ToArray();
            continue;
          default:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResistEffectTO(), source);
            source.AppendExtensionData(value);
            continue;
        }
      }
      if (value == null)
        global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResistEffectTO(), source);
      return value;
    }
    /// <summary>
    /// Writes a ResourceAssetTO, with type as field 1 and uiSprite as field 2. Each field is
    /// skipped when it holds its default.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.ResourceAssetTO value, global::ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(global::com.torvinex.wolf.config.ResourceAssetTO))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ResourceAssetTO), value.GetType());
      global::com.torvinex.wolf.config.ResourceType type = value.type;
      // COST is never written. A reader that meets no field 1 leaves type as the object was
      // constructed, so COST round-trips only while that is the constructed value.
      if (type != global::com.torvinex.wolf.config.ResourceType.NA)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (type)
        {
          case global::com.torvinex.wolf.config.ResourceType.NA:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Platinum:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Gold:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Stones:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Honour:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
#if SERIALIZER_011_SHAPES // ResourceType.Gold repeats label value 5 after the enum remap; the first case is kept
          case global::com.torvinex.wolf.config.ResourceType.Gold:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
#endif
          case global::com.torvinex.wolf.config.ResourceType.Onyx:
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.ContestPoints:
            global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Morale:
            global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Custom:
            global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
            break;
          default:
            // This is reached by a ResourceType value that has no listed case, such as one cast
            // from an int. The field header is already written at this point, so the whole write
            // fails rather than leaving a header with no value behind it.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
            break;
        }
      }
      string uiSprite = value.uiSprite;
      // Null and empty strings are both left out, so after a round trip an empty uiSprite cannot
      // be told apart from a null one. Either case reads back as the constructed value.
      if (uiSprite != null && !(uiSprite == ""))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(uiSprite, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    private static global::com.torvinex.wolf.config.ResourceAssetTO Read(global::com.torvinex.wolf.config.ResourceAssetTO value, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceAssetTO(), source);
            global::com.torvinex.wolf.config.ResourceAssetTO resourceAssetTo1 = value;
            int rawType = source.ReadInt32();
            switch (rawType)
            {
              case 0:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.NA;
                continue;
              case 1:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Platinum;
                continue;
              case 2:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Gold;
                continue;
              case 3:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Stones;
                continue;
              case 4:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Honour;
                continue;
              case 5:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Gold;
                continue;
              case 6:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Onyx;
                continue;
              case 7:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.ContestPoints;
                continue;
              case 8:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Morale;
                continue;
              case 9:
                resourceAssetTo1.type = global::com.torvinex.wolf.config.ResourceType.Custom;
                continue;
              default:
                source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ResourceType), rawType);
                continue;
            }
          case 2:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceAssetTO(), source);
            global::com.torvinex.wolf.config.ResourceAssetTO resourceAssetTo2 = value;
            string uiSprite = source.ReadString();
            if (uiSprite != null)
            {
              resourceAssetTo2.uiSprite = uiSprite;
              continue;
            }
            continue;
          default:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceAssetTO(), source);
            source.AppendExtensionData(value);
            continue;
        }
      }
      if (value == null)
        global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceAssetTO(), source);
      return value;
    }
    /// <summary>
    /// Writes a ResourceBundleTO. Field numbers 1 to 7 and 100 form the wire contract, and
    /// renumbering any of them breaks every stored record.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.ResourceBundleTO value, global::ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(global::com.torvinex.wolf.config.ResourceBundleTO))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ResourceBundleTO), value.GetType());
      string id = value.id;
      if (id != null && !(id == ""))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(id, dest);
      }
      string name = value.name;
      if (name != null && !(name == ""))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(name, dest);
      }
      if (value.cost != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        // Nested records use the String (length-delimited) wire type. StartSubItem and EndSubItem
        // wrap the nested Write so that a length prefix covers its bytes.
        global::ProtoBuf.SubItemToken costToken = global::ProtoBuf.ProtoWriter.StartSubItem(value.cost, dest);
        Write(value.cost, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(costToken, dest);
      }
      global::com.torvinex.wolf.config.ResourceType type = value.type;
      if (type != global::com.torvinex.wolf.config.ResourceType.NA)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        switch (type)
        {
          case global::com.torvinex.wolf.config.ResourceType.NA:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Platinum:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Gold:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Stones:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Honour:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
#if SERIALIZER_011_SHAPES // ResourceType.Gold repeats label value 5 after the enum remap; the first case is kept
          case global::com.torvinex.wolf.config.ResourceType.Gold:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
#endif
          case global::com.torvinex.wolf.config.ResourceType.Onyx:
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.ContestPoints:
            global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Morale:
            global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Custom:
            global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
            break;
          default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
            break;
        }
      }
      float percentageFill = value.percentageFill;
      // For example, 0.5f is written as a one-byte header plus four bytes; 0f is not written at
      // all.
      if (percentageFill != 0f)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(percentageFill, dest);
      }
      int absoluteAmount = value.absoluteAmount;
      if (absoluteAmount != 0)
      {
        // SignedVariant zigzag-encodes the amount so that small negative numbers stay short. For
        // example, -1 is stored as 1, 1 as 2 and -2 as 3, each in one byte instead of the ten
        // bytes a plain negative varint takes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(absoluteAmount, dest);
      }
      string uiImage = value.uiImage;
      if (uiImage != null && !(uiImage == ""))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(uiImage, dest);
      }
      if (value.extensions != null)
      {
        System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = value.extensions?.ToList();
        int index = 0;
        int count = extensions.Count;
        for (; index < count; ++index)
        {
          // Each extension pair is written as its own field 100 entry with its own length prefix,
          // in list order. The reader adds them to the list in that same order.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken pairToken = global::ProtoBuf.ProtoWriter.StartSubItem(extensions[index], dest);
          Write(extensions[index], dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(pairToken, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a ResourceBundleTO. Absent fields keep their constructed values, so a bundle written
    /// with absoluteAmount 0 and percentageFill 0f reads back with whatever the constructor set.
    /// </summary>
    private static global::com.torvinex.wolf.config.ResourceBundleTO Read(global::com.torvinex.wolf.config.ResourceBundleTO value, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            global::com.torvinex.wolf.config.ResourceBundleTO resourceBundleTo1 = value;
            string id = source.ReadString();
            if (id != null)
            {
              resourceBundleTo1.id = id;
              continue;
            }
            continue;
          case 2:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            global::com.torvinex.wolf.config.ResourceBundleTO resourceBundleTo2 = value;
            string name = source.ReadString();
            if (name != null)
            {
              resourceBundleTo2.name = name;
              continue;
            }
            continue;
          case 3:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            global::com.torvinex.wolf.config.ResourceBundleTO resourceBundleTo3 = value;
            // StartSubItem limits the nested Read to the length prefix, so the nested
            // ReadFieldHeader returns 0 at its end. EndSubItem must then be called with the same
            // token to move past the sub-item.
            global::ProtoBuf.SubItemToken costToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::com.torvinex.wolf.config.ResourceTO resourceTo = Read(value.cost, source);
            global::ProtoBuf.ProtoReader.EndSubItem(costToken, source);
            if (resourceTo != null)
            {
              resourceBundleTo3.cost = resourceTo;
              continue;
            }
            continue;
          case 4:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            global::com.torvinex.wolf.config.ResourceBundleTO resourceBundleTo4 = value;
            int rawType = source.ReadInt32();
            switch (rawType)
            {
              case 0:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.NA;
                continue;
              case 1:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Platinum;
                continue;
              case 2:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Gold;
                continue;
              case 3:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Stones;
                continue;
              case 4:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Honour;
                continue;
              case 5:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Gold;
                continue;
              case 6:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Onyx;
                continue;
              case 7:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.ContestPoints;
                continue;
              case 8:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Morale;
                continue;
              case 9:
                resourceBundleTo4.type = global::com.torvinex.wolf.config.ResourceType.Custom;
                continue;
              default:
                source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ResourceType), rawType);
                continue;
            }
          case 5:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            value.percentageFill = source.ReadSingle();
            continue;
          case 6:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            global::com.torvinex.wolf.config.ResourceBundleTO resourceBundleTo5 = value;
            // The Hint tells the reader that field 6 was written zigzag-encoded, as the writer
            // uses WireType.SignedVariant for it. Without the Hint, ReadInt32 decodes the raw
            // varint, so -1 (stored as 1) would come back as 1. Writer and reader must change
            // together.
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            int absoluteAmount = source.ReadInt32();
            resourceBundleTo5.absoluteAmount = absoluteAmount;
            continue;
          case 7:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            global::com.torvinex.wolf.config.ResourceBundleTO resourceBundleTo6 = value;
            string uiImage = source.ReadString();
            if (uiImage != null)
            {
              resourceBundleTo6.uiImage = uiImage;
              continue;
            }
            continue;
          case 100:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = value.extensions?.ToList();
            if (extensions == null)
              extensions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
            int extensionFieldNumber = source.FieldNumber;
            do
            {
              global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> pairList = extensions;
              global::ProtoBuf.SubItemToken pairToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Each pair is read starting from null, so every entry becomes a new object. By
              // contrast, cost and resource are read starting from the current value.
              global::com.torvinex.wolf.config.StringKeyStringValuePair pair = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(pairToken, source);
              pairList.Add(pair);
            }
            while (source.TryReadFieldHeader(extensionFieldNumber));
            if (extensions != null) value.extensions = extensions.ToArray();
            continue;
          default:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
            source.AppendExtensionData(value);
            continue;
        }
      }
      if (value == null)
        global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceBundleTO(), source);
      return value;
    }
    /// <summary>
    /// Writes a ResourceRequirementTO as a single nested ResourceTO in field 1. A null resource
    /// writes only the extension data.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.ResourceRequirementTO value, global::ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(global::com.torvinex.wolf.config.ResourceRequirementTO))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ResourceRequirementTO), value.GetType());
      if (value.resource != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken resourceToken = global::ProtoBuf.ProtoWriter.StartSubItem(value.resource, dest);
        Write(value.resource, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(resourceToken, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a ResourceRequirementTO. The current resource is handed to the nested Read, and the
    /// result is assigned only when it is not null.
    /// </summary>
    private static global::com.torvinex.wolf.config.ResourceRequirementTO Read(global::com.torvinex.wolf.config.ResourceRequirementTO value, global::ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceRequirementTO(), source);
            global::com.torvinex.wolf.config.ResourceRequirementTO requirementTo = value;
            // This follows the same bracketing as the cost field in ResourceBundleTO. The token
            // must be passed to EndSubItem, or the outer loop would resume inside the nested
            // record's bytes.
            global::ProtoBuf.SubItemToken resourceToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::com.torvinex.wolf.config.ResourceTO resourceTo = Read(value.resource, source);
            global::ProtoBuf.ProtoReader.EndSubItem(resourceToken, source);
            if (resourceTo != null)
            {
              requirementTo.resource = resourceTo;
              continue;
            }
            continue;
          default:
            if (value == null)
              global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceRequirementTO(), source);
            source.AppendExtensionData(value);
            continue;
        }
      }
      if (value == null)
        global::ProtoBuf.ProtoReader.NoteObject(value = new global::com.torvinex.wolf.config.ResourceRequirementTO(), source);
      return value;
    }
    /// <summary>
    /// Writes a ResourceTO, with type as field 1 (wire numbers 0 to 9) and amount as zigzag field
    /// 2. Both are skipped at their defaults.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.ResourceTO value, global::ProtoBuf.ProtoWriter dest)
    {
      if (value.GetType() != typeof(global::com.torvinex.wolf.config.ResourceTO))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ResourceTO), value.GetType());
      global::com.torvinex.wolf.config.ResourceType type = value.type;
      if (type != global::com.torvinex.wolf.config.ResourceType.NA)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (type)
        {
          case global::com.torvinex.wolf.config.ResourceType.NA:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Platinum:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Gold:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Stones:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Honour:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
#if SERIALIZER_011_SHAPES // ResourceType.Gold repeats label value 5 after the enum remap; the first case is kept
          case global::com.torvinex.wolf.config.ResourceType.Gold:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
#endif
          case global::com.torvinex.wolf.config.ResourceType.Onyx:
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.ContestPoints:
            global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Morale:
            global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
            break;
          case global::com.torvinex.wolf.config.ResourceType.Custom:
            global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
            break;
          default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
            break;
        }
      }
      // An amount of 0 is not written and reads back as the constructed value.
      int amount = value.amount;
      if (amount != 0)
      {
        // This uses the same zigzag encoding as absoluteAmount in ResourceBundleTO, so any reader
        // of field 2 has to hint SignedVariant before calling ReadInt32.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(amount, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}
