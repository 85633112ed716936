using System.Linq;
using System;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    static com.torvinex.wolf.config.ClientContextTO Read(com.torvinex.wolf.config.ClientContextTO _b, ProtoBuf.ProtoReader 
            source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, so this
            // loop stops at the closing boundary set by the caller's StartSubItem and does not
            // read into the parent.
            while ((num = (source.ReadFieldHeader()))>0) {
                switch (num) {
                case 1:
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader before any nested read, which reference
                    // tracking needs if a nested item points back to it.
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    // StartSubItem limits the reader to this length-prefixed nested message.
                    // EndSubItem must follow the nested Read even if no fields were read, or the
                    // parent loop would resume at the wrong offset.
                    var subTypeToken_1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing context is passed in so a repeated field 1 merges into it
                    // instead of replacing it.
                    var toCheck_1 = Read(_b.MyCanvasContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_1, source);
                    // The nested Read returns an object for any sub-item it is given, so the
                    // property is only assigned, never cleared to null.
                    if (toCheck_1 != null) _b.MyCanvasContext = toCheck_1;
                    break;
                case 2:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_2 = Read(_b.InShopContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_2, source);
                    if (toCheck_2 != null) _b.InShopContext = toCheck_2;
                    break;
                // There is no case for field 3, so a field 3 on the wire falls to the default
                // branch and is kept as extension data.
                case 4:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_4 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_4 = Read(_b.DialogTypeContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_4, source);
                    if (toCheck_4 != null) _b.DialogTypeContext = toCheck_4;
                    break;
                case 5:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_5 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_5 = Read(_b.InBattleContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_5, source);
                    if (toCheck_5 != null) _b.InBattleContext = toCheck_5;
                    break;
                case 6:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_6 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_6 = Read(_b.PreWorldLoadContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_6, source);
                    if (toCheck_6 != null) _b.PreWorldLoadContext = toCheck_6;
                    break;
                case 7:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_7 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_7 = Read(_b.AllianceMapContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_7, source);
                    if (toCheck_7 != null) _b.AllianceMapContext = toCheck_7;
                    break;
                case 8:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_8 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_8 = Read(_b.WarMapContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_8, source);
                    if (toCheck_8 != null) _b.WarMapContext = toCheck_8;
                    break;
                case 9:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_9 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_9 = Read(_b.WorldMapContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_9, source);
                    if (toCheck_9 != null) _b.WorldMapContext = toCheck_9;
                    break;
                case 10:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_10 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_10 = Read(_b.EnhanceTitanContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_10, source);
                    if (toCheck_10 != null) _b.EnhanceTitanContext = toCheck_10;
                    break;
                case 11:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    var subTypeToken_11 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var toCheck_11 = Read(_b.CampaignMapContext, source);
                    ProtoBuf.ProtoReader.EndSubItem(subTypeToken_11, source);
                    if (toCheck_11 != null) _b.CampaignMapContext = toCheck_11;
                    break;
                // Unknown field numbers are stored on the object instead of skipped, so data from
                // newer clients survives a read and a later write.
                default:
                    if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                        com.torvinex.wolf.config.ClientContextTO(), source);
                    source.AppendExtensionData(_b);
                    break;
                }
            }
            // An empty message, which has no fields, still yields a new instance instead of null,
            // so callers always get an object back.
            if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                com.torvinex.wolf.config.ClientContextTO(), source); return _b;
        }

        /// <summary>
        /// Fields are written in ascending field-number order, and extension data goes last.
        /// Proto3-style defaults (null or empty string, false) are left out entirely.
        /// </summary>
        static void Write(com.torvinex.wolf.config.CloseDialogActionTO _ser, ProtoBuf.ProtoWriter ___dest)
        {
            // Only the exact type is accepted. A subclass would lose its extra members on the
            // wire, so it is rejected with an exception instead.
            if (_ser.GetType() != typeof(com.torvinex.wolf.config.CloseDialogActionTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.config.CloseDialogActionTO), _ser.GetType());
            {
                string tmp = _ser.dialog;
                // Null and "" both produce no field. On read, both come back as the type's default
                // for dialog, not necessarily as the value written.
                if (tmp != null && tmp != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, ___dest);
                    ProtoBuf.ProtoWriter.WriteString(tmp, ___dest);
                }
                else
                {
                }
            }
            {
                bool tmp = _ser.allDialogs; 
                // A false allDialogs writes nothing. A reader that sees no field 2 leaves the
                // property at its initial value.
                if (tmp) 
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, ___dest);
                    ProtoBuf.ProtoWriter.WriteBoolean(tmp, ___dest);
                }
                else
                {
                }
            }
            // Unknown fields kept by Read are re-emitted here unchanged, after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(_ser, ___dest);
        }

        /// <summary>
        /// Repeated scalar fields follow last-one-wins, because each occurrence overwrites the
        /// property.
        /// </summary>
        static com.torvinex.wolf.config.CloseDialogActionTO Read(com.torvinex.wolf.config.CloseDialogActionTO _b, ProtoBuf.ProtoReader 
            source)
        {
            int num;
            while ((num = (source.ReadFieldHeader()))>0) {
                switch (num) {
                    case 1:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.CloseDialogActionTO(), source);
                        {
                            string tmp = source.ReadString();
                            // The null check only guards the assignment. An empty string on the
                            // wire is still stored as "".
                            if (tmp != null)
                            {
                                _b.dialog = tmp;
                            }
                            else
                            {
                            }
                        }
                        break;
                    case 2:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.CloseDialogActionTO(), source);
                        {
                            _b.allDialogs = (bool)source.ReadBoolean();
                        }
                        break;
                    default:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.CloseDialogActionTO(), source);
                        source.AppendExtensionData(_b);
                        break;
                }
            }
            if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                com.torvinex.wolf.config.CloseDialogActionTO(), source); return _b;
        }

        /// <summary>
        /// Field 3 is never written. Anything read under number 3 lands in extension data and is
        /// written back by AppendExtensionData.
        /// </summary>
        static void Write(com.torvinex.wolf.config.ContestConfigTemplateTO _ser, ProtoBuf.ProtoWriter ___dest)
        {
            if (_ser.GetType() != typeof(com.torvinex.wolf.config.ContestConfigTemplateTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.config.ContestConfigTemplateTO), _ser.GetType());
            {
                string tmp = _ser.id;
                if (tmp != null && tmp != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, ___dest);
                    ProtoBuf.ProtoWriter.WriteString(tmp, ___dest);
                }
                else
                {
                }
            }
            {
                var tmp = _ser.extensions;
                // A null list and an empty list both write nothing, so on read they cannot be told
                // apart.
                if (tmp != null)
                {
                    var baseList = tmp;
                    foreach (var item in baseList)
                    {
                        // Each list item is its own length-delimited field 2 entry (not packed).
                        // The reader collects consecutive entries in one pass.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, ___dest);
                        // StartSubItem reserves the length prefix, and EndSubItem fills it in once
                        // the item's size is known. Every StartSubItem must be paired with an
                        // EndSubItem.
                        var token = ProtoBuf.ProtoWriter.StartSubItem(item, ___dest);
                        Write(item, ___dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token, ___dest);
                    }
                }
                else
                {
                }
            }
            {
                com.torvinex.wolf.config.PersonalTournamentConfigTO tmp = _ser.PersonalTournamentConfig;
                // A null nested config writes nothing. This differs from an empty config, which
                // writes a zero-length field 4.
                if (tmp != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, ___dest);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, ___dest);
                    Write(tmp, ___dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, ___dest);
                }
                else
                {
                }
            }
            {
                com.torvinex.wolf.config.AllianceWarConfigTO tmp = _ser.AllianceWarConfig;
                if (tmp != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, ___dest);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, ___dest);
                    Write(tmp, ___dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, ___dest);
                }
                else
                {
                }
            }
            {
                com.torvinex.wolf.config.KingdomLeagueConfigTO tmp = _ser.KingdomLeagueConfig;
                if (tmp != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, ___dest);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, ___dest);
                    Write(tmp, ___dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, ___dest);
                }
                else
                {
                }
            }
            {
                com.torvinex.wolf.config.EliteModeConfigTO tmp = _ser.EliteModeConfig;
                if (tmp != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, ___dest);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, ___dest);
                    Write(tmp, ___dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, ___dest);
                }
                else
                {
                }
            }
            // Extension data is appended after the known fields, so a reader sees known and
            // unknown fields in that order.
            ProtoBuf.ProtoWriter.AppendExtensionData(_ser, ___dest);
        }

        static com.torvinex.wolf.config.ContestConfigTemplateTO Read(com.torvinex.wolf.config.ContestConfigTemplateTO _b, ProtoBuf.ProtoReader 
            source)
        {
            int num;
            while ((num = (source.ReadFieldHeader()))>0) {
                switch (num) {
                    case 1:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.ContestConfigTemplateTO(), source);
                        {
                            string tmp = source.ReadString();
                            if (tmp != null)
                            {
                                _b.id = tmp;
                            }
                            else
                            {
                            }
                        }
                        break;
                    case 2:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.ContestConfigTemplateTO(), source);
                        {
                            // If extensions is null, items are added to a fresh list here.
                            var tmp51 = (_b.extensions?.ToList()) ?? new 
                                System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                            // The current field number is saved so the loop can keep consuming
                            // adjacent entries with the same number without going back through the
                            // outer switch.
                            int fieldNumber__ = source.FieldNumber;
                            do {
                                var subTypeToken_2 = ProtoBuf.ProtoReader.StartSubItem(source);
                                // Each list entry is read as a new object, so list items are never
                                // merged with existing ones.
                                var item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(subTypeToken_2, source);
                                tmp51.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber__)); if (tmp51 != null) _b.extensions = tmp51.ToArray();
                        }
                        break;
                    case 4:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.ContestConfigTemplateTO(), source);
                        {
                            var subTypeToken_4 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // As with the other nested configs, a repeated field merges into the
                            // existing object.
                            var toCheck_4 = Read(_b.PersonalTournamentConfig, source);
                            ProtoBuf.ProtoReader.EndSubItem(subTypeToken_4, source);
                            if (toCheck_4 != null) _b.PersonalTournamentConfig = toCheck_4;
                        }
                        break;
                    case 5:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.ContestConfigTemplateTO(), source);
                        {
                            var subTypeToken_5 = ProtoBuf.ProtoReader.StartSubItem(source);
                            var toCheck_5 = Read(_b.AllianceWarConfig, source);
                            ProtoBuf.ProtoReader.EndSubItem(subTypeToken_5, source);
                            if (toCheck_5 != null) _b.AllianceWarConfig = toCheck_5;
                        }
                        break;
                    case 6:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.ContestConfigTemplateTO(), source);
                        {
                            var subTypeToken_6 = ProtoBuf.ProtoReader.StartSubItem(source);
                            var toCheck_6 = Read(_b.KingdomLeagueConfig, source);
                            ProtoBuf.ProtoReader.EndSubItem(subTypeToken_6, source);
                            if (toCheck_6 != null) _b.KingdomLeagueConfig = toCheck_6;
                        }
                        break;
                    case 7:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.ContestConfigTemplateTO(), source);
                        {
                            var subTypeToken_7 = ProtoBuf.ProtoReader.StartSubItem(source);
                            var toCheck_7 = Read(_b.EliteModeConfig, source);
                            ProtoBuf.ProtoReader.EndSubItem(subTypeToken_7, source);
                            if (toCheck_7 != null) _b.EliteModeConfig = toCheck_7;
                        }
                        break;
                    default:
                        if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                            com.torvinex.wolf.config.ContestConfigTemplateTO(), source);
                        // Unknown fields, including field 3, are preserved for round-tripping.
                        source.AppendExtensionData(_b);
                        break;
                }
            }
            if (_b == null) ProtoBuf.ProtoReader.NoteObject(_b = new 
                com.torvinex.wolf.config.ContestConfigTemplateTO(), source); return _b;
        }

        /// <summary>
        /// The uint and enum fields are skipped when their numeric value is 0, which matches the
        /// proto3 implicit-default rule.
        /// </summary>
        static void Write(com.torvinex.wolf.config.ContestRequirementTO _ser, ProtoBuf.ProtoWriter ___dest)
        {
            if (_ser.GetType() != typeof(com.torvinex.wolf.config.ContestRequirementTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.config.ContestRequirementTO), _ser.GetType());
            {
                uint tmp = _ser.maxTimesPlayed;
                // A maxTimesPlayed of 0 is never written, so 0 and "absent" read back the same.
                if (tmp != 0U)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, ___dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(tmp, ___dest);
                }
                else
                {
                }
            }
            {
                com.torvinex.wolf.config.ContestType tmp = _ser.contestType;
                // The skip test uses the CLR numeric value of the enum, while the switch below
                // writes a fixed wire number per member. The two numberings do not have to agree.
                if ((int)tmp != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, ___dest);
                    // The wire number comes from this explicit table, not from the enum's CLR
                    // value. Reordering or renumbering the C# enum leaves the format unchanged,
                    // but adding a member requires a new case here.
                    switch (tmp) {
                    case com.torvinex.wolf.config.ContestType.ContestTypeUnknown:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)0), ___dest);
                        break;
                    case com.torvinex.wolf.config.ContestType.War:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)1), ___dest);
                        break;
                    case com.torvinex.wolf.config.ContestType.KingdomLeague:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)2), ___dest);
                        break;
#if SERIALIZER_011_SHAPES // ContestType.KingdomLeague repeats label value 3 after the enum remap; the first case is kept
                    case com.torvinex.wolf.config.ContestType.KingdomLeague:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)3), ___dest);
                        break;
#endif
                    case com.torvinex.wolf.config.ContestType.EliteMode:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)4), ___dest);
                        break;
#if SERIALIZER_011_SHAPES // ContestType.EliteMode repeats label value 4 after the enum remap; the first case is kept
                    case com.torvinex.wolf.config.ContestType.EliteMode:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)5), ___dest);
                        break;
#endif
                    case com.torvinex.wolf.config.ContestType.RelicLeague:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)6), ___dest);
                        break;
                    case com.torvinex.wolf.config.ContestType.ContestTypeUnused5:
                        ProtoBuf.ProtoWriter.WriteInt32(((int)7), ___dest);
                        break;
                    default:
                        // A value with no case here, such as a cast integer, throws during
                        // serialization instead of writing an unmapped number.
                        ProtoBuf.ProtoWriter.ThrowEnumException(___dest, tmp);
                        break;
                    }
                }
                else
                {
                }
            }
            {
                // requiredStages is written unpacked, with one field 3 header and varint per
                // element, keeping list order and duplicates.
                var tmp = _ser.requiredStages;
                if (tmp != null)
                {
                    var baseList = tmp;
                    foreach (var item in baseList)
                    {
                        // The header is written before the switch, so an unmapped stage throws
                        // after a header has already gone to the stream. The output is unusable
                        // once that exception is raised.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, ___dest);
                        switch (item) {
                        case com.torvinex.wolf.config.ContestStageType.ContestStageUnknown:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)0), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStageNone:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)1), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStageWaiting:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)2), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStagePre:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)3), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStageInProgress:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)4), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStagePost:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)5), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStageFinished:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)6), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStageReserved1:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)7), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStageReserved2:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)8), ___dest);
                            break;
                        case com.torvinex.wolf.config.ContestStageType.ContestStageReserved3:
                            ProtoBuf.ProtoWriter.WriteInt32(((int)9), ___dest);
                            break;
                        default:
                            // An unknown stage value aborts the whole write instead of being
                            // dropped silently.
                            ProtoBuf.ProtoWriter.ThrowEnumException(___dest, item);
                            break;
                        }
                    }
                }
                else
                {
                }
            }
            // Extension data kept from reading is written back last.
            ProtoBuf.ProtoWriter.AppendExtensionData(_ser, ___dest);
        }
}
