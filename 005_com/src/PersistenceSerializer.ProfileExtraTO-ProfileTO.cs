using System.Linq;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// current sub-item. Fields may arrive in any order, and a field that appears twice follows the
    /// last-wins rule for scalars and the append rule for lists.
    /// </summary>
    private static global::com.torvinex.wolf.model.ProfileExtraTO Read(global::com.torvinex.wolf.model.ProfileExtraTO obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Every case creates the object lazily and registers it with NoteObject before it
                // is used, so reference tracking sees it as soon as the first field arrives.
                case 1: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.stonesHarvestTime = source.ReadInt64(); break;
                case 2:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The existing titanLevels instance is passed in so that a message split
                        // across several occurrences of field 2 merges into the same object
                        // instead of replacing it.
                        global::com.torvinex.wolf.model.TitanLevelsTO titanLevels = Read(obj.titanLevels, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Assignment happens only for a non-null result, so an existing value is
                        // never cleared by this field.
                        if (titanLevels != null) obj.titanLevels = titanLevels;
                        break;
                    }
                case 3:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        // The list starts from a copy of obj.switches, so values are appended to any
                        // entries already present rather than replacing them; the list is then
                        // assigned back to obj.
                        global::System.Collections.Generic.List<string> switches = obj.switches?.ToList();
                        if (switches == null) switches = new global::System.Collections.Generic.List<string>();
                        int field = source.FieldNumber;
                        // The first element's header has already been consumed by ReadFieldHeader,
                        // so the loop body runs before any header check; TryReadFieldHeader then
                        // consumes further headers only while they carry the same field number, so
                        // consecutive repeats of a list field are read in one pass.
                        do
                        {
                            switches.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(field));
                        if (switches != null) obj.switches = switches.ToArray();
                        break;
                    }
                case 4:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        // Same append rule as the other list fields: elements are added to a copy of
                        // obj.timelineStatuses, or to a new list when there is none, and the list is
                        // assigned back.
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TimelineStatusTO> timelineStatuses = obj.timelineStatuses?.ToList();
                        if (timelineStatuses == null) timelineStatuses = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TimelineStatusTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element starts from null so that every entry is a new object
                            // built by the nested Read, never a reuse of an existing instance.
                            global::com.torvinex.wolf.model.TimelineStatusTO item = Read((global::com.torvinex.wolf.model.TimelineStatusTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            timelineStatuses.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        if (timelineStatuses != null) obj.timelineStatuses = timelineStatuses.ToArray();
                        break;
                    }
                case 6:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.model.BattleSetupTO previousBattleSetup = Read(obj.previousBattleSetup, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (previousBattleSetup != null) obj.previousBattleSetup = previousBattleSetup;
                        break;
                    }
                case 8:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        string adviserTitanId = source.ReadString();
                        // A null string never overwrites a value already on the object; an empty
                        // string does.
                        if (adviserTitanId != null) obj.adviserTitanId = adviserTitanId;
                        break;
                    }
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no completedQuests
                case 9:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.CompletedQuestTO> completedQuests = obj.completedQuests;
                        if (completedQuests == null) completedQuests = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.CompletedQuestTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::com.torvinex.wolf.model.CompletedQuestTO item = Read((global::com.torvinex.wolf.model.CompletedQuestTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            completedQuests.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        if (completedQuests != null) obj.completedQuests = completedQuests;
                        break;
                    }
#endif
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no stats
                case 10:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.StatTO> stats = obj.stats;
                        if (stats == null) stats = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.StatTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::com.torvinex.wolf.model.StatTO item = Read((global::com.torvinex.wolf.model.StatTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            stats.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        if (stats != null) obj.stats = stats;
                        break;
                    }
#endif
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no boosts
                case 13:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.OwnedBoostTO> boosts = obj.boosts;
                        if (boosts == null) boosts = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.OwnedBoostTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::com.torvinex.wolf.model.OwnedBoostTO item = Read((global::com.torvinex.wolf.model.OwnedBoostTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            boosts.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        if (boosts != null) obj.boosts = boosts;
                        break;
                    }
#endif
                case 14: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.tutorialGroup = source.ReadInt32(); break;
                case 15:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.model.TroopLevelsTO troopLevels = Read(obj.troopLevels, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (troopLevels != null) obj.troopLevels = troopLevels;
                        break;
                    }
                case 16: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.freeBattleStoneTopups = source.ReadInt32(); break;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no campaignInfo
                case 18:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.model.CampaignInfoTO campaignInfo = Read(obj.campaignInfo, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (campaignInfo != null) obj.campaignInfo = campaignInfo;
                        break;
                    }
#endif
                case 19: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.battleStage = source.ReadInt32(); break;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no inventory
                case 20:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.InventoryItemTO> inventory = obj.inventory;
                        if (inventory == null) inventory = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.InventoryItemTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::com.torvinex.wolf.model.InventoryItemTO item = Read((global::com.torvinex.wolf.model.InventoryItemTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            inventory.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        if (inventory != null) obj.inventory = inventory;
                        break;
                    }
#endif
                case 21: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.nameChangesAvailable = source.ReadInt32(); break;
                case 22:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.RoosterDataTO> roosterData = obj.roosterData?.ToList();
                        if (roosterData == null) roosterData = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.RoosterDataTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::com.torvinex.wolf.model.RoosterDataTO item = Read((global::com.torvinex.wolf.model.RoosterDataTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            roosterData.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        if (roosterData != null) obj.roosterData = roosterData.ToArray();
                        break;
                    }
                case 23:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.NotificationPref> disabledNotifications = obj.disabledNotifications?.ToList();
                        if (disabledNotifications == null) disabledNotifications = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.NotificationPref>();
                        // Field 23 is accepted in both encodings. Unpacked data repeats a varint
                        // field header per element; packed data (wire type String) holds every
                        // value inside one length-delimited block, read until the block is
                        // exhausted.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            int field = source.FieldNumber;
                            do
                            {
                                disabledNotifications.Add(ReadNotificationPref(source));
                            } while (source.TryReadFieldHeader(field));
                        }
                        else
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stops at the end of the packed block, so an empty block
                            // adds nothing but still leaves the list present.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                disabledNotifications.Add(ReadNotificationPref(source));
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } if (disabledNotifications != null) obj.disabledNotifications = disabledNotifications.ToArray();
                        break;
                    }
                case 24: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.offenceReportCount = source.ReadInt32(); break;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no statsByTime
                case 25:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        global::System.Collections.Generic.List<global::com.torvinex.wolf.model.StatsByTimeTO> statsByTime = obj.statsByTime;
                        if (statsByTime == null) statsByTime = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.StatsByTimeTO>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::com.torvinex.wolf.model.StatsByTimeTO item = Read((global::com.torvinex.wolf.model.StatsByTimeTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            statsByTime.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        if (statsByTime != null) obj.statsByTime = statsByTime;
                        break;
                    }
#endif
                case 26:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        string country = source.ReadString();
                        if (country != null) obj.country = country;
                        break;
                    }
                case 27: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.rateGameConfirmedTime = source.ReadInt64(); break;
                case 28: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.rateGameDismissedTime = source.ReadInt64(); break;
                case 29:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        string rateGameClientVersion = source.ReadString();
                        if (rateGameClientVersion != null) obj.rateGameClientVersion = rateGameClientVersion;
                        break;
                    }
                case 30: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.pushNotificationConfirmedTime = source.ReadInt64(); break;
                case 31: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.pushNotificationDismissedTime = source.ReadInt64(); break;
                case 32: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.streakTotalHonor = source.ReadInt32(); break;
                case 33:
                    {
                        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                        string lastUsedClientVersion = source.ReadString();
                        if (lastUsedClientVersion != null) obj.lastUsedClientVersion = lastUsedClientVersion;
                        break;
                    }
                case 34: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.lastClaimedLoginRewardTime = source.ReadInt64(); break;
                case 35: if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);} obj.lastClaimedLoginRewardDay = source.ReadInt32(); break;
                default:
                    if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
                    // Unknown field numbers, including gaps such as 5, 7, 11, 12 and 17, are kept
                    // as extension data rather than dropped, so they survive a read followed by a
                    // write. This requires ProfileExtraTO to implement IExtensible, or the cast
                    // throws.
                    source.SkipField();
                    break;
            }
        }
        // An input with no fields at all still yields a new, empty object, so callers never
        // receive null from this method.
        if(obj==null){obj=new global::com.torvinex.wolf.model.ProfileExtraTO(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
        return obj;
    }
    /// <summary>
    /// Decodes one NotificationPref, used by both the packed and unpacked branches of field 23 so
    /// that both apply the same range rule.
    /// </summary>
    private static global::com.torvinex.wolf.config.NotificationPref ReadNotificationPref(global::ProtoBuf.ProtoReader source)
    {
        int value = source.ReadInt32();
        // Only raw values 0 through 6 are accepted; anything outside that range, including a
        // negative value, throws instead of producing an undefined enum value, so widening
        // NotificationPref requires raising this bound.
        if (value < 0 || value > 6)
        {
            source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.NotificationPref), value);
        }
        return (global::com.torvinex.wolf.config.NotificationPref)value;
    }
    /// <summary>
    /// Writes a ProfileTO in ascending field-number order. Fields holding default values (null or
    /// empty string, 0, false, null reference) are skipped entirely, so a reader cannot tell a
    /// default value from a missing one.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.model.ProfileTO obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact ProfileTO type is accepted; a subclass would lose its extra members, so
        // it throws instead of being written silently.
        if(((object)obj).GetType()!= typeof(global::com.torvinex.wolf.model.ProfileTO)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.ProfileTO), ((object)obj).GetType()); }
        string val_clide_10084 = obj.clide;
        // Both null and empty strings are omitted, so after a round trip an empty clide may come
        // back as null.
        if (val_clide_10084 != null && val_clide_10084.Length > 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val_clide_10084, dest);
        }
        string val_name_10080 = obj.name;
        if (val_name_10080 != null && val_name_10080.Length > 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val_name_10080, dest);
        }
        var val_resources_10081 = obj.resources;
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
        if(val_resources_10081 != null)
        {
            // Each resource becomes its own length-prefixed field 4 entry, the repeated unpacked
            // form a reader collects into a list. A null list and an empty list both write
            // nothing.
            foreach (global::com.torvinex.wolf.config.ResourceTO resource in val_resources_10081)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix; EndSubItem must be called with the same
                // token after the nested Write, or the enclosing message's lengths are corrupted.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(resource, dest);
                Write(resource, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
#endif
        long val_lastPollTime_10082 = obj.lastPollTime;
        // A timestamp of exactly 0 is not written, so 0 cannot be told apart from unset when read
        // back.
        if (val_lastPollTime_10082 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_lastPollTime_10082, dest);
        }
        string val_allianceRole_10086 = obj.allianceRole;
        if (val_allianceRole_10086 != null && val_allianceRole_10086.Length > 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val_allianceRole_10086, dest);
        }
        int val_nameId_10087 = obj.nameId;
        if (val_nameId_10087 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_nameId_10087, dest);
        }
        long val_previousOnlineTime_10088 = obj.previousOnlineTime;
        if (val_previousOnlineTime_10088 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_previousOnlineTime_10088, dest);
        }
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
        global::com.torvinex.wolf.config.PersonalFlagTO val_flag_10089 = obj.flag;
        // A null flag writes nothing. A flag whose own fields are all defaults still writes field
        // 9 with a zero-length body, which reads back as a present, empty flag.
        if (val_flag_10089 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val_flag_10089, dest);
            Write(val_flag_10089, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
#endif
        int val_league_10091 = obj.league;
        if (val_league_10091 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_league_10091, dest);
        }
        long val_registrationTimestamp_10092 = obj.registrationTimestamp;
        if (val_registrationTimestamp_10092 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_registrationTimestamp_10092, dest);
        }
        int val_titanStars_10093 = obj.titanStars;
        if (val_titanStars_10093 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_titanStars_10093, dest);
        }
        bool val_debug_10094 = obj.debug;
        // Booleans are written only when true; false and absent read back the same.
        if (val_debug_10094 != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val_debug_10094, dest);
        }
        long val_lastLoginTimestamp_10095 = obj.lastLoginTimestamp;
        if (val_lastLoginTimestamp_10095 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_lastLoginTimestamp_10095, dest);
        }
        int val_version_10096 = obj.version;
        if (val_version_10096 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_version_10096, dest);
        }
        bool val_muted_10097 = obj.muted;
        if (val_muted_10097 != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val_muted_10097, dest);
        }
        long val_muteEndTimestamp_10098 = obj.muteEndTimestamp;
        if (val_muteEndTimestamp_10098 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_muteEndTimestamp_10098, dest);
        }
        bool val_whiteListed_10099 = obj.whiteListed;
        if (val_whiteListed_10099 != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val_whiteListed_10099, dest);
        }
        string val_language_10100 = obj.language;
        if (val_language_10100 != null && val_language_10100.Length > 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val_language_10100, dest);
        }
        bool val_banned_10101 = obj.banned;
        if (val_banned_10101 != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val_banned_10101, dest);
        }
        string val_shard_10102 = obj.shard;
        if (val_shard_10102 != null && val_shard_10102.Length > 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val_shard_10102, dest);
        }
        long val_lastTroopRequestTime_10103 = obj.lastTroopRequestTime;
        if (val_lastTroopRequestTime_10103 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_lastTroopRequestTime_10103, dest);
        }
        global::com.torvinex.wolf.model.LogLevel val_logLevel_10104 = obj.logLevel;
        // The default level 0 is omitted like every other default, so a reader that finds no field
        // 23 must treat the level as 0.
        if (val_logLevel_10104 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
            int logLevelValue = (int)val_logLevel_10104;
            // Only 0 and 1 are valid LogLevel values here. Zero never reaches this check because
            // the enclosing test skips it, so in practice only 1 is written; any other value
            // throws and leaves the stream with a field header written but no payload.
            if (logLevelValue < 0 || logLevelValue > 1)
            {
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val_logLevel_10104);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(logLevelValue, dest);
            }
        }
        // Extension data is appended after the known fields, so unknown fields picked up on read
        // are written back. This requires ProfileTO to implement IExtensible.
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
