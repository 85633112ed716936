using System.Linq;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps stored numbers to Status members. The numbers 0 to 4 are what sits in saved data, so
    /// changing a case number misreads every record already written.
    /// </summary>
    private static global::com.torvinex.wolf.model.TimelineStatusTO.Status Read(global::com.torvinex.wolf.model.TimelineStatusTO.Status value, global::ProtoBuf.ProtoReader source) {
        global::com.torvinex.wolf.model.TimelineStatusTO.Status result = default(global::com.torvinex.wolf.model.TimelineStatusTO.Status);
        int i = source.ReadInt32();
        switch(i) {
            case 0: result = global::com.torvinex.wolf.model.TimelineStatusTO.Status.Inactive; break;
            case 1: result = global::com.torvinex.wolf.model.TimelineStatusTO.Status.Countdown; break;
            case 2: result = global::com.torvinex.wolf.model.TimelineStatusTO.Status.InProgress; break;
            case 3: result = global::com.torvinex.wolf.model.TimelineStatusTO.Status.Cooldown; break;
            case 4: result = global::com.torvinex.wolf.model.TimelineStatusTO.Status.Finished; break;
            // A number outside 0 to 4 throws, so it is never silently read as the default member.
            default: source.ThrowEnumException(typeof(global::com.torvinex.wolf.model.TimelineStatusTO.Status), i); break;
        }
        return result;
    }
    /// <summary>
    /// Each list entry is written as its own field-1 sub-message, not packed. A null list writes
    /// nothing, and so does an empty one, so on disk the two look the same.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.TitanLevelsTO obj, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. A subclass would lose any members this method does not
        // write, so it is refused.
        if(obj.GetType() != typeof(global::com.torvinex.wolf.model.TitanLevelsTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.TitanLevelsTO),obj.GetType());
        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TitanLevelTO> tmp_levels;
        if((tmp_levels = obj.levels?.ToList() /* field:levels */) != null) {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TitanLevelTO>.Enumerator enumerator;
            for (enumerator = tmp_levels.GetEnumerator(); enumerator.MoveNext(); ) {
                global::com.torvinex.wolf.model.TitanLevelTO item = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // The built TitanLevelTO is a raksha item: its own protobuf bytes are the nested message.
                global::ProtoBuf.ProtoWriter.WriteBytes(item.ToBytes(), dest);
            }
        }
        // Unknown fields kept from an earlier read are written again after the known ones. This
        // lets data from field numbers this code does not handle survive a load and save cycle.
    }
    /// <summary>
    /// obj may be null. It is created on the first field, or at the end, so an empty message still
    /// returns an instance. ReadFieldHeader returns 0 at the end of the current sub-item or stream.
    /// </summary>
    private static global::com.torvinex.wolf.model.TitanLevelsTO Read(global::com.torvinex.wolf.model.TitanLevelsTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    // The new instance is registered with the reader before any of its fields are
                    // filled.
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelsTO(), source);
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TitanLevelTO> tmp_levels;
                    if((tmp_levels = obj.levels?.ToList() /* field:levels */) == null) tmp_levels = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TitanLevelTO>();
                    // The field number is kept so the do/while takes a whole run of back-to-back
                    // field-1 entries in one pass. If another field breaks the run, the next
                    // field-1 entry comes back through case 1.
                    int num1 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TitanLevelTO> item;
                        global::com.torvinex.wolf.model.TitanLevelTO tmp_0;
                        // The built TitanLevelTO is a raksha item: each element is its own protobuf bytes.
                        tmp_0 = global::raksha.ProtoItem.FromBytes<global::com.torvinex.wolf.model.TitanLevelTO>(global::ProtoBuf.ProtoReader.AppendBytes(null, source));
                        if(null != (item=tmp_levels)) { item.Add(tmp_0); }
                    } while(source.TryReadFieldHeader(num1));
                    if (tmp_levels != null) obj.levels = tmp_levels.ToArray();
                    continue;
                }
            }
            // Field numbers not handled above drop out of the switch and are stored as extension
            // data on the object rather than skipped.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelsTO(), source);
            source.SkipField();
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelsTO(), source);
        return (global::com.torvinex.wolf.model.TitanLevelsTO) obj;
    }

    private static void Write(global::com.torvinex.wolf.model.TitanLevelTO obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.model.TitanLevelTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.TitanLevelTO),obj.GetType());
        string tmp;
        if((tmp = obj.titanId /* field:titanId */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString((string) tmp, dest);
        }
        // level is always written, even at 0, unlike the optional numbers below. A reader
        // therefore always sees field 2 for a record this code wrote.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.level /* field:level */, dest);
        int def_stars;
        // stars is left out when it equals 1, and the reader never sets stars when field 3 is
        // missing. So a saved 1 comes back only if a new TitanLevelTO starts with stars at 1. For
        // example, stars 1 writes nothing, while stars 0 writes field 3 with value 0.
        if((def_stars = (int)obj.stars /* field:stars */) != (int) 1) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32((int) def_stars, dest);
        }
        long def_unlockedTime;
        // unlockedTime and experience are left out at 0 and are not set on read when missing, so
        // their round trip depends on a new TitanLevelTO starting at 0.
        if((def_unlockedTime = (long)obj.unlockedTime /* field:unlockedTime */) != (long) 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64((long) def_unlockedTime, dest);
        }
        int def_experience;
        if((def_experience = (int)obj.experience /* field:experience */) != (int) 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32((int) def_experience, dest);
        }
    }
    /// <summary>
    /// Fields may arrive in any order. If a scalar field repeats, the last value read wins.
    /// </summary>
    private static global::com.torvinex.wolf.model.TitanLevelTO Read(global::com.torvinex.wolf.model.TitanLevelTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelTO(), source);
                    global::com.torvinex.wolf.model.TitanLevelTO tmp_0;
                    string tmp_1;
                    tmp_0 = obj;
                    tmp_1 = source.ReadString();
                    // A null string leaves the previous titanId in place.
                    if(null != tmp_1) { tmp_0.titanId = tmp_1; }
                    continue;
                }
                case 2: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelTO(), source);
                    obj.level = source.ReadInt32();
                    continue;
                }
                case 3: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelTO(), source);
                    obj.stars = source.ReadInt32();
                    continue;
                }
                case 4: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelTO(), source);
                    obj.unlockedTime = source.ReadInt64();
                    continue;
                }
                case 5: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelTO(), source);
                    obj.experience = source.ReadInt32();
                    continue;
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelTO(), source);
            source.SkipField();
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TitanLevelTO(), source);
        return (global::com.torvinex.wolf.model.TitanLevelTO) obj;
    }

    /// <summary>
    /// Each donation is written as its own field-1 sub-message. A null list writes nothing.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.TroopDonationCollectionTO obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.model.TroopDonationCollectionTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.TroopDonationCollectionTO),obj.GetType());
        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopDonationTO> tmp_donations;
        if((tmp_donations = obj.donations?.ToList() /* field:donations */) != null) {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopDonationTO>.Enumerator enumerator;
            for (enumerator = tmp_donations.GetEnumerator(); enumerator.MoveNext(); ) {
                global::com.torvinex.wolf.model.TroopDonationTO item = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                PersistenceSerializer.Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
            }
        }
    }
    private static global::com.torvinex.wolf.model.TroopDonationCollectionTO Read(global::com.torvinex.wolf.model.TroopDonationCollectionTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationCollectionTO(), source);
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopDonationTO> tmp_donations;
                    if((tmp_donations = obj.donations?.ToList() /* field:donations */) == null) tmp_donations = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopDonationTO>();
                    int num1 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopDonationTO> item;
                        global::ProtoBuf.SubItemToken token_0;
                        global::com.torvinex.wolf.model.TroopDonationTO tmp_0;
                        token_0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each donation is read into a fresh TroopDonationTO.
                        tmp_0 = PersistenceSerializer.Read((global::com.torvinex.wolf.model.TroopDonationTO) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                        if(null != (item=tmp_donations)) { item.Add(tmp_0); }
                    } while(source.TryReadFieldHeader(num1));
                    if (tmp_donations != null) obj.donations = tmp_donations.ToArray();
                    continue;
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationCollectionTO(), source);
            source.SkipField();
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationCollectionTO(), source);
        return (global::com.torvinex.wolf.model.TroopDonationCollectionTO) obj;
    }

    /// <summary>
    /// The three strings are written only when non-null, and senderFlag only when present.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.TroopDonationTO obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.model.TroopDonationTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.TroopDonationTO),obj.GetType());
        string tmp;
        if((tmp = obj.senderClide /* field:senderClide */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString((string) tmp, dest);
        }
        string tmp_0;
        if((tmp_0 = obj.senderName /* field:senderName */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString((string) tmp_0, dest);
        }
        string tmp_1;
        if((tmp_1 = obj.troopId /* field:troopId */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString((string) tmp_1, dest);
        }
        bool def_spent;
        // spent is written only when true. A record without field 4 reads back with whatever spent
        // the new TroopDonationTO starts with, so false survives the round trip only if that
        // starting value is false.
        if((def_spent = (bool) obj.spent /* field:spent */)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean((bool)def_spent, dest);
        }
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
        global::com.torvinex.wolf.config.PersonalFlagTO tmp_2;
        // senderFlag is nested as a length-delimited sub-message and written by the PersonalFlagTO
        // overload.
        if((tmp_2 = obj.senderFlag /* field:senderFlag */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_;
            global::ProtoBuf.SubItemToken tmp_3;
            tmp_3 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_2, dest);
            token_ = tmp_3;
            PersistenceSerializer.Write(tmp_2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }
#endif
    }
    private static global::com.torvinex.wolf.model.TroopDonationTO Read(global::com.torvinex.wolf.model.TroopDonationTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationTO(), source);
                    global::com.torvinex.wolf.model.TroopDonationTO tmp_0;
                    string tmp_1;
                    tmp_0 = obj;
                    tmp_1 = source.ReadString();
                    if(null != tmp_1) { tmp_0.senderClide = tmp_1; }
                    continue;
                }
                case 2: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationTO(), source);
                    global::com.torvinex.wolf.model.TroopDonationTO tmp_2;
                    string tmp_3;
                    tmp_2 = obj;
                    tmp_3 = source.ReadString();
                    if(null != tmp_3) { tmp_2.senderName = tmp_3; }
                    continue;
                }
                case 3: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationTO(), source);
                    global::com.torvinex.wolf.model.TroopDonationTO tmp_4;
                    string tmp_5;
                    tmp_4 = obj;
                    tmp_5 = source.ReadString();
                    if(null != tmp_5) { tmp_4.troopId = tmp_5; }
                    continue;
                }
                case 4: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationTO(), source);
                    obj.spent = source.ReadBoolean();
                    continue;
                }
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
                case 5: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationTO(), source);
                    global::com.torvinex.wolf.model.TroopDonationTO tmp_6;
                    global::com.torvinex.wolf.config.PersonalFlagTO tmp_7;
                    tmp_6 = obj;
                    // The current senderFlag is passed in, so a second field-5 entry fills the
                    // same flag rather than replacing it. Only a non-null result is stored.
                    tmp_7 = obj.senderFlag;
                    global::ProtoBuf.SubItemToken token_;
                    global::ProtoBuf.SubItemToken tmp_8;
                    tmp_8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    token_ = tmp_8;
                    global::com.torvinex.wolf.config.PersonalFlagTO tmp_9;
                    tmp_9 = PersistenceSerializer.Read(tmp_7, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                    // A null read result keeps the previous senderFlag.
                    if(null != tmp_9) { tmp_6.senderFlag = tmp_9; }
                    continue;
                }
#endif
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationTO(), source);
            source.SkipField();
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopDonationTO(), source);
        return (global::com.torvinex.wolf.model.TroopDonationTO) obj;
    }

    /// <summary>
    /// Each troop level is written as its own field-1 sub-message. A null list writes nothing.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.TroopLevelsTO obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.model.TroopLevelsTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.TroopLevelsTO),obj.GetType());
        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopLevelTO> tmp_levels;
        if((tmp_levels = obj.levels?.ToList() /* field:levels */) != null) {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopLevelTO>.Enumerator enumerator;
            for (enumerator = tmp_levels.GetEnumerator(); enumerator.MoveNext(); ) {
                global::com.torvinex.wolf.model.TroopLevelTO item = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                PersistenceSerializer.Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
            }
        }
    }
    private static global::com.torvinex.wolf.model.TroopLevelsTO Read(global::com.torvinex.wolf.model.TroopLevelsTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelsTO(), source);
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopLevelTO> tmp_levels;
                    if((tmp_levels = obj.levels?.ToList() /* field:levels */) == null) tmp_levels = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopLevelTO>();
                    int num1 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TroopLevelTO> item;
                        global::ProtoBuf.SubItemToken token_0;
                        global::com.torvinex.wolf.model.TroopLevelTO tmp_0;
                        token_0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry is read into a fresh TroopLevelTO.
                        tmp_0 = PersistenceSerializer.Read((global::com.torvinex.wolf.model.TroopLevelTO) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                        if(null != (item=tmp_levels)) { item.Add(tmp_0); }
                    } while(source.TryReadFieldHeader(num1));
                    if (tmp_levels != null) obj.levels = tmp_levels.ToArray();
                    continue;
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelsTO(), source);
            source.SkipField();
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelsTO(), source);
        return (global::com.torvinex.wolf.model.TroopLevelsTO) obj;
    }

    /// <summary>
    /// Field numbers 1 to 6 are the stored layout. Changing a number or a wire type breaks reading
    /// of records already saved.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.TroopLevelTO obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.model.TroopLevelTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.TroopLevelTO),obj.GetType());
        string tmp;
        if((tmp = obj.troopUpgradePathId /* field:troopUpgradePathId */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString((string) tmp, dest);
        }
        // level is always written, even at 0. The other numbers here are left out at 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.level /* field:level */, dest);
        string tmp_0;
        if((tmp_0 = obj.troopId /* field:troopId */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString((string) tmp_0, dest);
        }
        long def_unlockedTime;
        // Zero times are left out and are not set on read when missing, so they come back as the
        // starting value of a new TroopLevelTO.
        if((def_unlockedTime = (long)obj.unlockedTime /* field:unlockedTime */) != (long) 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64((long) def_unlockedTime, dest);
        }
        string tmp_1;
        if((tmp_1 = obj.upgradeTargetId /* field:upgradeTargetId */) != null) {
            // Both null and an empty upgradeTargetId are left out. After a read, the field holds
            // the object's starting value whichever of the two was saved.
            if(tmp_1 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString((string) tmp_1, dest);
            }
        }
        long def_upgradeStartTime;
        if((def_upgradeStartTime = (long)obj.upgradeStartTime /* field:upgradeStartTime */) != (long) 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64((long) def_upgradeStartTime, dest);
        }
    }
    /// <summary>
    /// Missing fields keep the starting values of the TroopLevelTO being filled.
    /// </summary>
    private static global::com.torvinex.wolf.model.TroopLevelTO Read(global::com.torvinex.wolf.model.TroopLevelTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
                    global::com.torvinex.wolf.model.TroopLevelTO tmp_0;
                    string tmp_1;
                    tmp_0 = obj;
                    tmp_1 = source.ReadString();
                    if(null != tmp_1) { tmp_0.troopUpgradePathId = tmp_1; }
                    continue;
                }
                case 2: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
                    obj.level = source.ReadInt32();
                    continue;
                }
                case 3: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
                    global::com.torvinex.wolf.model.TroopLevelTO tmp_2;
                    string tmp_3;
                    tmp_2 = obj;
                    tmp_3 = source.ReadString();
                    if(null != tmp_3) { tmp_2.troopId = tmp_3; }
                    continue;
                }
                case 4: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
                    obj.unlockedTime = source.ReadInt64();
                    continue;
                }
                case 5: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
                    global::com.torvinex.wolf.model.TroopLevelTO tmp_4;
                    string tmp_5;
                    tmp_4 = obj;
                    tmp_5 = source.ReadString();
                    // An empty string read here is stored as is. Only a null result keeps the old
                    // upgradeTargetId.
                    if(null != tmp_5) { tmp_4.upgradeTargetId = tmp_5; }
                    continue;
                }
                case 6: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
                    obj.upgradeStartTime = source.ReadInt64();
                    continue;
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
            source.SkipField();
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.TroopLevelTO(), source);
        return (global::com.torvinex.wolf.model.TroopLevelTO) obj;
    }

    /// <summary>
    /// This writes its own field-1 header, so the enum value always appears as field 1. Stored
    /// numbers are 0 to 2, and any other member throws instead of writing a value no reader
    /// accepts.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.VerificationType value, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(value) {
            case global::com.torvinex.wolf.model.VerificationType.NotVerified: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case global::com.torvinex.wolf.model.VerificationType.Verified: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case global::com.torvinex.wolf.model.VerificationType.TorviNex: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    /// <summary>
    /// Reads only the number. The field header has already been taken by the caller.
    /// </summary>
    private static global::com.torvinex.wolf.model.VerificationType Read(global::com.torvinex.wolf.model.VerificationType value, global::ProtoBuf.ProtoReader source) {
        global::com.torvinex.wolf.model.VerificationType result = default(global::com.torvinex.wolf.model.VerificationType);
        int i = source.ReadInt32();
        switch(i) {
            case 0: result = global::com.torvinex.wolf.model.VerificationType.NotVerified; break;
            case 1: result = global::com.torvinex.wolf.model.VerificationType.Verified; break;
            case 2: result = global::com.torvinex.wolf.model.VerificationType.TorviNex; break;
            // A stored number outside 0 to 2 throws instead of becoming the default member.
            default: source.ThrowEnumException(typeof(global::com.torvinex.wolf.model.VerificationType), i); break;
        }
        return result;
    }
    /// <summary>
    /// The snapshot nests a VillageLayoutTO as field 2 and a TitanLevelsTO as field 3, each
    /// length-delimited.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.VillageSnapshotTO obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.model.VillageSnapshotTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.VillageSnapshotTO),obj.GetType());
        // timestamp is always written, even at 0. layout and titanLevels are written only when
        // non-null.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(obj.timestamp /* field:timestamp */, dest);
#if SERIALIZER_011_SHAPES // built field holds VillageLayout, a raksha item, not a protobuf-net type
        global::com.torvinex.wolf.config.VillageLayoutTO tmp_layout;
        if((tmp_layout = obj.layout /* field:layout */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_;
            global::ProtoBuf.SubItemToken tmp_5;
            tmp_5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_layout, dest);
            token_ = tmp_5;
            PersistenceSerializer.Write(tmp_layout, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }
#endif
        global::com.torvinex.wolf.model.TitanLevelsTO tmp_titanLevels;
        if((tmp_titanLevels = obj.titanLevels /* field:titanLevels */) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_titanLevels, dest);
            PersistenceSerializer.Write(tmp_titanLevels, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }
    }
    private static global::com.torvinex.wolf.model.VillageSnapshotTO Read(global::com.torvinex.wolf.model.VillageSnapshotTO obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.VillageSnapshotTO(), source);
                    obj.timestamp = source.ReadInt64();
                    continue;
                }
#if SERIALIZER_011_SHAPES // built field holds VillageLayout, a raksha item, not a protobuf-net type
                case 2: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.VillageSnapshotTO(), source);
                    global::com.torvinex.wolf.model.VillageSnapshotTO tmp_0;
                    global::com.torvinex.wolf.config.VillageLayoutTO tmp_1;
                    tmp_0 = obj;
                    // The current layout is passed in, so a repeated field 2 reads into the same
                    // layout instead of starting a new one.
                    tmp_1 = obj.layout;
                    global::ProtoBuf.SubItemToken token_;
                    global::ProtoBuf.SubItemToken tmp_2;
                    tmp_2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    token_ = tmp_2;
                    global::com.torvinex.wolf.config.VillageLayoutTO tmp_3;
                    tmp_3 = PersistenceSerializer.Read(tmp_1, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                    // A null read result keeps the previous layout.
                    if(null != tmp_3) { tmp_0.layout = tmp_3; }
                    continue;
                }
#endif
                case 3: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.VillageSnapshotTO(), source);
                    global::com.torvinex.wolf.model.VillageSnapshotTO tmp_4;
                    global::com.torvinex.wolf.model.TitanLevelsTO tmp_5;
                    tmp_4 = obj;
                    // As with layout, a repeated field 3 reads into the titanLevels already
                    // present on the snapshot.
                    tmp_5 = obj.titanLevels;
                    global::ProtoBuf.SubItemToken token_0;
                    global::ProtoBuf.SubItemToken tmp_6;
                    tmp_6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    token_0 = tmp_6;
                    global::com.torvinex.wolf.model.TitanLevelsTO tmp_7;
                    tmp_7 = PersistenceSerializer.Read(tmp_5, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                    if(null != tmp_7) { tmp_4.titanLevels = tmp_7; }
                    continue;
                }
            }
            // Unknown snapshot fields are kept as extension data and written again by the Write
            // overload.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.VillageSnapshotTO(), source);
            source.SkipField();
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.model.VillageSnapshotTO(), source);
        return (global::com.torvinex.wolf.model.VillageSnapshotTO) obj;
    }
}
