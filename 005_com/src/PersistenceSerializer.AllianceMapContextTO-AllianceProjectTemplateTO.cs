/*
 * Converts alliance configuration objects to and from the protobuf wire format through static
 * Write and Read overloads, which the partial PersistenceSerializer selects by argument type. Each
 * Write rejects subtypes and emits only fields whose value differs from that field's default. It
 * nests child objects as length-delimited sub-items through the matching Write overload and ends
 * by replaying any unknown fields the object carries. Each Read walks field headers until the
 * reader returns 0, creates and registers the target with NoteObject on the first field, and
 * stores unrecognised fields as extension data. Field numbers, wire types and defaults must agree
 * on both sides, because a skipped value is recovered only from the object's starting state.
 */
using System.Linq;
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Writes only the fields of an AllianceMapContextTO; the caller has already written the field
    /// header and opened the sub-item, as the nested writes further down do for their children.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.AllianceMapContextTO obj, ProtoWriter dest)
    {
        // Only the exact type is accepted: a derived instance would carry members this method
        // cannot write, so it is reported instead of being silently truncated.
        if (obj.GetType() != typeof(com.torvinex.wolf.config.AllianceMapContextTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceMapContextTO), obj.GetType());

        // DontCare is the default and produces no bytes, so an object left at DontCare serializes
        // to an empty message apart from extension data.
        com.torvinex.wolf.config.BooleanOrDontCare throneRoomOpen = obj.throneRoomOpen;
        if (throneRoomOpen != com.torvinex.wolf.config.BooleanOrDontCare.DontCare)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Wire numbers are 0 for DontCare, 1 for True and 2 for False; Read below decodes with
            // the same table, so a change to one mapping must be made in both places.
            switch (throneRoomOpen)
            {
                case com.torvinex.wolf.config.BooleanOrDontCare.DontCare: ProtoWriter.WriteInt32(0, dest); break;
                case com.torvinex.wolf.config.BooleanOrDontCare.True: ProtoWriter.WriteInt32(1, dest); break;
                case com.torvinex.wolf.config.BooleanOrDontCare.False: ProtoWriter.WriteInt32(2, dest); break;
                // Any enum value outside the three named members cannot be encoded and raises an
                // error instead of writing a guessed number.
                default: ProtoWriter.ThrowEnumException(dest, throneRoomOpen); break;
            }
        }

        String throneRoomRole = obj.throneRoomRole;
        if (throneRoomRole != null)
        {
            // Null and empty are both treated as absent, so a reader sees no field 2 and keeps
            // whatever the object already holds for throneRoomRole.
            if (throneRoomRole != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(throneRoomRole, dest);
            }
        }

        // Unknown fields captured by Read's default branch are written back last, so data from a
        // newer schema survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Fills obj when one is passed in, otherwise creates it lazily; the same instance is returned
    /// so a caller merging into an existing object gets its own reference back.
    /// </summary>
    private static com.torvinex.wolf.config.AllianceMapContextTO Read(com.torvinex.wolf.config.AllianceMapContextTO obj, ProtoReader source)
    {
        // Declared outside the loop and assigned on every path of the inner switch before use.
        com.torvinex.wolf.config.BooleanOrDontCare throneRoomOpen;
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; fields may arrive in any order and may repeat, the last value winning.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created on first use in every branch so that an absent
                        // message can still yield null until the final check, and NoteObject
                        // registers it with the reader for reference tracking before its contents
                        // are read.
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AllianceMapContextTO created = new com.torvinex.wolf.config.AllianceMapContextTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        com.torvinex.wolf.config.AllianceMapContextTO target = obj;
                        // Example: a raw 2 selects False, matching the encoding in Write; a raw 7
                        // falls to the default branch.
                        int rawValue = source.ReadInt32();
                        switch (rawValue)
                        {
                            case 0: throneRoomOpen = com.torvinex.wolf.config.BooleanOrDontCare.DontCare; break;
                            case 1: throneRoomOpen = com.torvinex.wolf.config.BooleanOrDontCare.True; break;
                            case 2: throneRoomOpen = com.torvinex.wolf.config.BooleanOrDontCare.False; break;
                            // ThrowEnumException reports the unknown number; the following
                            // assignment only keeps the local definitely assigned so the branch
                            // compiles.
                            default: source.ThrowEnumException(typeof(com.torvinex.wolf.config.BooleanOrDontCare), rawValue); throneRoomOpen = new com.torvinex.wolf.config.BooleanOrDontCare(); break;
                        }

                        target.throneRoomOpen = throneRoomOpen;
                        break;
                    }

                case 2:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AllianceMapContextTO created = new com.torvinex.wolf.config.AllianceMapContextTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        com.torvinex.wolf.config.AllianceMapContextTO target = obj;
                        String throneRoomRole = source.ReadString();
                        // Only a non-null string replaces the current value.
                        if (throneRoomRole != null)
                        {
                            target.throneRoomRole = throneRoomRole;
                        }

                        break;
                    }

                // Fields with numbers this type does not know are kept on the object so Write can
                // re-emit them unchanged.
                default:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AllianceMapContextTO created = new com.torvinex.wolf.config.AllianceMapContextTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        // An empty message never enters the switch, so the object is created here; the method
        // therefore never returns null.
        if (obj == null)
        {
            com.torvinex.wolf.config.AllianceMapContextTO created = new com.torvinex.wolf.config.AllianceMapContextTO();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// The only field written is number 2, and Read accepts the same number; any other number goes
    /// to extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.AllianceMembersRequirementTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.AllianceMembersRequirementTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceMembersRequirementTO), obj.GetType());

        com.torvinex.wolf.config.IntRangeTO membersRange = obj.membersRange;
        // A null range is omitted entirely; a non-null one is written even if all of its own
        // fields are defaults, producing an empty sub-item.
        if (membersRange != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested write so the writer can fill in the
            // length prefix of the length-delimited field; the token must be passed back to close
            // the matching level.
            SubItemToken token = ProtoWriter.StartSubItem(membersRange, dest);
            Write(membersRange, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 2 as a nested IntRangeTO and routes every other field number to extension data.
    /// </summary>
    private static com.torvinex.wolf.config.AllianceMembersRequirementTO Read(com.torvinex.wolf.config.AllianceMembersRequirementTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 2:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AllianceMembersRequirementTO created = new com.torvinex.wolf.config.AllianceMembersRequirementTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        com.torvinex.wolf.config.AllianceMembersRequirementTO target = obj;
                        // The current membersRange is passed into the nested Read as the instance
                        // to fill, so a second occurrence of field 2 continues from the value
                        // already held instead of starting from null.
                        com.torvinex.wolf.config.IntRangeTO existing = obj.membersRange;
                        // The sub-item token limits the nested Read to the bytes of this field;
                        // EndSubItem must follow before the outer loop reads the next header.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.IntRangeTO membersRange = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if (membersRange != null)
                        {
                            target.membersRange = membersRange;
                        }

                        break;
                    }

                default:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AllianceMembersRequirementTO created = new com.torvinex.wolf.config.AllianceMembersRequirementTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        if (obj == null)
        {
            com.torvinex.wolf.config.AllianceMembersRequirementTO created = new com.torvinex.wolf.config.AllianceMembersRequirementTO();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes id, portalLevel, banner, the repeated troops and the repeated extensions of an
    /// AlliancePortalTemplateTO, in ascending field order.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.AlliancePortalTemplateTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.AlliancePortalTemplateTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AlliancePortalTemplateTO), obj.GetType());

        String id = obj.id;
        // Unlike banner, id is skipped only when null: an empty id is still written as an empty
        // field 1.
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(id, dest);
        }

        uint portalLevel = obj.portalLevel;
        // Zero is the default for portalLevel and is omitted; any other value is written as a
        // plain unsigned varint.
        if (portalLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(portalLevel, dest);
        }

        String banner = obj.banner;
        if (banner != null)
        {
            if (banner != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(banner, dest);
            }
        }

        // Each troop becomes its own field-4 sub-item in list order; a null array writes nothing,
        // and an empty array also writes nothing because the loop never runs.
        System.Collections.Generic.List<com.torvinex.wolf.config.TroopDonationTemplateTO> troops = obj.troops?.ToList();
        if (troops != null)
        {
            foreach (var troop in troops)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(troop, dest);
                Write(troop, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // The extensions list is written as field 10 here, while AllianceProjectTemplateTO uses
        // field 100 for its extensions, so the numbers are per type and not shared.
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
        if (extensions != null)
        {
            foreach (var extension in extensions)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(extension, dest);
                Write(extension, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the portal template fields; the two repeated fields are appended to any arrays the
    /// object already holds rather than replacing them.
    /// </summary>
    private static com.torvinex.wolf.config.AlliancePortalTemplateTO Read(com.torvinex.wolf.config.AlliancePortalTemplateTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AlliancePortalTemplateTO created = new com.torvinex.wolf.config.AlliancePortalTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        com.torvinex.wolf.config.AlliancePortalTemplateTO target = obj;
                        String id = source.ReadString();
                        if (id != null)
                        {
                            target.id = id;
                        }

                        break;
                    }

                case 2:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AlliancePortalTemplateTO created = new com.torvinex.wolf.config.AlliancePortalTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        // A uint needs no null check, so each field 2 overwrites portalLevel
                        // directly.
                        obj.portalLevel = source.ReadUInt32();
                        break;
                    }

                case 3:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AlliancePortalTemplateTO created = new com.torvinex.wolf.config.AlliancePortalTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        com.torvinex.wolf.config.AlliancePortalTemplateTO target = obj;
                        String banner = source.ReadString();
                        if (banner != null)
                        {
                            target.banner = banner;
                        }

                        break;
                    }

                case 4:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AlliancePortalTemplateTO created = new com.torvinex.wolf.config.AlliancePortalTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        // The existing array is copied into a list so new entries are appended
                        // after it. Example: an object with 2 troops reading a stream with three
                        // consecutive field-4 records ends with 5 troops.
                        System.Collections.Generic.List<com.torvinex.wolf.config.TroopDonationTemplateTO> troops = obj.troops?.ToList();
                        if (troops == null)
                        {
                            troops = new System.Collections.Generic.List<com.torvinex.wolf.config.TroopDonationTemplateTO>();
                        }

                        // Remembers the current field number so the loop below can consume only
                        // further records with the same number.
                        int listField = source.FieldNumber;
                        // The loop runs at least once for the header already read, then
                        // TryReadFieldHeader consumes the next header only if it is also field 4;
                        // any other header stays for the outer loop.
                        do
                        {
                            System.Collections.Generic.List<com.torvinex.wolf.config.TroopDonationTemplateTO> list = troops;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element is read from default, so every troop is a new object
                            // and never shares state with earlier entries.
                            com.torvinex.wolf.config.TroopDonationTemplateTO troop = Read(default(com.torvinex.wolf.config.TroopDonationTemplateTO), source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(troop);
                        }
                        while (source.TryReadFieldHeader(listField));
                        // The array is replaced once per run of consecutive records; if field 4
                        // reappears after another field, this case runs again and appends to the
                        // array built by the previous run.
                        if (troops != null) obj.troops = troops.ToArray();

                        break;
                    }

                case 10:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AlliancePortalTemplateTO created = new com.torvinex.wolf.config.AlliancePortalTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
                        if (extensions == null)
                        {
                            extensions = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }

                        // Same run-reading pattern as troops, applied to field 10: consecutive
                        // extension records are read in one pass and appended to the copied array.
                        int listField = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            com.torvinex.wolf.config.StringKeyStringValuePair extension = Read(default(com.torvinex.wolf.config.StringKeyStringValuePair), source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(extension);
                        }
                        while (source.TryReadFieldHeader(listField));
                        if (extensions != null) obj.extensions = extensions.ToArray();

                        break;
                    }

                // Field numbers other than 1, 2, 3, 4 and 10 are preserved as extension data.
                default:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AlliancePortalTemplateTO created = new com.torvinex.wolf.config.AlliancePortalTemplateTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        // Guarantees a non-null result even when the message had no fields.
        if (obj == null)
        {
            com.torvinex.wolf.config.AlliancePortalTemplateTO created = new com.torvinex.wolf.config.AlliancePortalTemplateTO();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the single project field of an AllianceProjectRequirementTO; null and empty are both
    /// left out.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.AllianceProjectRequirementTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.AllianceProjectRequirementTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceProjectRequirementTO), obj.GetType());

        String project = obj.project;
        if (project != null)
        {
            if (project != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(project, dest);
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 into project and keeps every other field as extension data; an empty message
    /// still returns a new instance.
    /// </summary>
    private static com.torvinex.wolf.config.AllianceProjectRequirementTO Read(com.torvinex.wolf.config.AllianceProjectRequirementTO obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AllianceProjectRequirementTO created = new com.torvinex.wolf.config.AllianceProjectRequirementTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        com.torvinex.wolf.config.AllianceProjectRequirementTO target = obj;
                        String project = source.ReadString();
                        // A null from ReadString leaves the current project untouched.
                        if (project != null)
                        {
                            target.project = project;
                        }

                        break;
                    }

                default:
                    {
                        if (obj == null)
                        {
                            com.torvinex.wolf.config.AllianceProjectRequirementTO created = new com.torvinex.wolf.config.AllianceProjectRequirementTO();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        if (obj == null)
        {
            com.torvinex.wolf.config.AllianceProjectRequirementTO created = new com.torvinex.wolf.config.AllianceProjectRequirementTO();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes every field of an AllianceProjectTemplateTO in ascending number from 1 to 18, then
    /// the extensions at 100, each omitted when it equals its default.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.AllianceProjectTemplateTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(com.torvinex.wolf.config.AllianceProjectTemplateTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceProjectTemplateTO), obj.GetType());

        // Null or empty strings produce no field for id, name, upgradePath, requirement, uiImage,
        // description and the three prefab names alike.
        String id = obj.id;
        if (id != null)
        {
            if (id != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(id, dest);
            }
        }

        String name = obj.name;
        if (name != null)
        {
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(name, dest);
            }
        }

        // Zero is the default for level and is omitted.
        int level = obj.level;
        if (level != 0)
        {
            // SignedVariant applies zigzag encoding, which maps 0, -1, 1, -2 to 0, 1, 2, 3; a
            // level of 3 is stored as 6, and a small negative level stays a short varint instead
            // of taking ten bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(level, dest);
        }

        String upgradePath = obj.upgradePath;
        if (upgradePath != null)
        {
            if (upgradePath != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(upgradePath, dest);
            }
        }

        // Each perk string becomes a separate field-5 record in array order; entries are not
        // checked for null or empty here, unlike the scalar string fields.
        System.Collections.Generic.List<String> perks = obj.perks?.ToList();
        if (perks != null)
        {
            foreach (var perk in perks)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(perk, dest);
            }
        }

        String requirement = obj.requirement;
        if (requirement != null)
        {
            if (requirement != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(requirement, dest);
            }
        }

        // A non-null resource is written as a length-delimited sub-item through the ResourceTO
        // overload of Write.
        com.torvinex.wolf.config.ResourceTO resourceRequired = obj.resourceRequired;
        if (resourceRequired != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(resourceRequired, dest);
            Write(resourceRequired, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        String uiImage = obj.uiImage;
        if (uiImage != null)
        {
            if (uiImage != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(uiImage, dest);
            }
        }

        // The map node follows the same sub-item pattern as resourceRequired, using field 9 and
        // the MapNodeTO overload of Write.
        com.torvinex.wolf.config.MapNodeTO mapNode = obj.mapNode;
        if (mapNode != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(mapNode, dest);
            Write(mapNode, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        String description = obj.description;
        if (description != null)
        {
            if (description != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(description, dest);
            }
        }

        // Twenty is the default here rather than zero, so a value of 20 writes nothing and a value
        // of 0 is written; the reading side gets 20 back only if the object starts at 20.
        int donationChunks = obj.donationChunks;
        if (donationChunks != 20)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(donationChunks, dest);
        }

        // The default of 36000 seconds is omitted; any other value, including 0, is written
        // zigzag-encoded as field 12.
        int cooldownSeconds = obj.cooldownSeconds;
        if (cooldownSeconds != 36000)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(cooldownSeconds, dest);
        }

        // Each reward is nested as its own field-13 sub-item; a null or empty array writes no
        // records.
        System.Collections.Generic.List<com.torvinex.wolf.config.RewardsPerResourceTO> donationRewards = obj.donationRewards?.ToList();
        if (donationRewards != null)
        {
            foreach (var reward in donationRewards)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(reward, dest);
                Write(reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        String prefab = obj.prefab;
        if (prefab != null)
        {
            if (prefab != "")
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                ProtoWriter.WriteString(prefab, dest);
            }
        }

        String upgradingPrefab = obj.upgradingPrefab;
        if (upgradingPrefab != null)
        {
            if (upgradingPrefab != "")
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                ProtoWriter.WriteString(upgradingPrefab, dest);
            }
        }

        String zeroProgressPrefab = obj.zeroProgressPrefab;
        if (zeroProgressPrefab != null)
        {
            if (zeroProgressPrefab != "")
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                ProtoWriter.WriteString(zeroProgressPrefab, dest);
            }
        }

        // The default of 1 is skipped, so a fame value of 0 does appear on the wire as field 17.
        uint famePoints = obj.famePoints;
        if (famePoints != 1)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(famePoints, dest);
        }

        // Only true is written, as a varint 1; false is the default and is left out.
        bool mainProject = obj.mainProject;
        if (mainProject != false)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(mainProject, dest);
        }

        // Extensions use field 100, leaving numbers 19 to 99 free in this message; each pair is
        // nested through the StringKeyStringValuePair overload of Write.
        System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
        if (extensions != null)
        {
            foreach (var extension in extensions)
            {
                ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(extension, dest);
                Write(extension, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // Unknown fields held by the object are re-emitted after all known ones, so fields this
        // code does not model survive a round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
