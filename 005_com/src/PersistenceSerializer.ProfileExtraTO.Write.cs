using System.Linq;
#pragma warning disable 1591
#region Designer generated code

using scg = global::System.Collections.Generic;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    private static void Write(com.torvinex.wolf.model.ProfileExtraTO publicInstance, ProtoBuf.ProtoWriter writer)
    {
        // Only an exact ProfileExtraTO is accepted, because this writer knows only that type's
        // fields. A derived instance would lose its extra members without any sign, so it is
        // rejected here instead.
        if (publicInstance.GetType() != typeof(com.torvinex.wolf.model.ProfileExtraTO)) ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.ProfileExtraTO), publicInstance.GetType());
        long val;
        {
            val = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).stonesHarvestTime;
            // A zero value is skipped, so a reader cannot tell zero from absent. Both come back as
            // the default. The same holds for every int and long field below.
            if(val != default(long))
            {
                // Field numbers are the wire contract. Readers match on them, so a number must not
                // be changed or reused for a different member. Fields are written in ascending
                // number order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // Values are written as varints. A positive number takes one byte per 7 bits, so
                // 300 takes two bytes. A negative long always takes ten bytes.
                ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        com.torvinex.wolf.model.TitanLevelsTO nestedVal;
        {
            nestedVal = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).titanLevels;
            // A null nested object writes nothing. The reader then sees the field as absent rather
            // than as an empty message.
            if (nestedVal != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem must stay paired around the nested Write, using the
                // token returned here. The nested message is length-prefixed, and a missing or
                // mismatched EndSubItem leaves the output malformed.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(nestedVal, writer);
                Write(nestedVal, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        scg::List<string> list;
        {
            list = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).switches?.ToList();
            // A null list and an empty list produce the same bytes. Neither writes any field 3
            // entries, so a reader cannot tell them apart.
            if(list != null)
            {
                scg::IEnumerator<string> enumerator = list.GetEnumerator();
                while(enumerator.MoveNext())
                {
                    // Every string in switches is written under its own field 3 header, so the
                    // element order in the list is the order read back.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(enumerator.Current, writer);
                }
            }
        }
        scg::List<com.torvinex.wolf.model.TimelineStatusTO> list2;
        {
            list2 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).timelineStatuses?.ToList();
            if(list2 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.model.TimelineStatusTO> enumerator2 = list2.GetEnumerator();
                while(enumerator2.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    // Each timeline status is written as a separate length-prefixed field 4
                    // message, one per list element, in list order.
                    com.torvinex.wolf.model.TimelineStatusTO item = enumerator2.Current;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
        com.torvinex.wolf.model.BattleSetupTO nestedVal2;
        {
            nestedVal2 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).previousBattleSetup;
            if (nestedVal2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(nestedVal2, writer);
                Write(nestedVal2, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        string val2;
        {
            val2 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).adviserTitanId;
            // Both null and the empty string are skipped, so either one reads back as absent.
            if(val2 != null)
            {
                if(val2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            }
        }
        scg::List<com.torvinex.wolf.model.CompletedQuestTO> list3;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no completedQuests
        {
            list3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).completedQuests;
            if(list3 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.model.CompletedQuestTO> enumerator3 = list3.GetEnumerator();
                while(enumerator3.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                    // Completed quests are written one field 9 message per element, in list order.
                    com.torvinex.wolf.model.CompletedQuestTO item = enumerator3.Current;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
#endif
        scg::List<com.torvinex.wolf.model.StatTO> list4;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no stats
        {
            list4 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).stats;
            if(list4 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.model.StatTO> enumerator4 = list4.GetEnumerator();
                while(enumerator4.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                    // Stats are written one field 10 message per element, in list order.
                    com.torvinex.wolf.model.StatTO item = enumerator4.Current;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
#endif
        scg::List<com.torvinex.wolf.model.OwnedBoostTO> list5;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no boosts
        {
            list5 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).boosts;
            if(list5 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.model.OwnedBoostTO> enumerator5 = list5.GetEnumerator();
                while(enumerator5.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                    // Boosts are written one field 13 message per element, in list order.
                    com.torvinex.wolf.model.OwnedBoostTO item = enumerator5.Current;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
#endif
        int val3;
        {
            val3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).tutorialGroup;
            if(val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                // A negative int is sign-extended to 64 bits on the wire, so -1 costs ten bytes
                // rather than five.
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        com.torvinex.wolf.model.TroopLevelsTO nestedVal3;
        {
            nestedVal3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).troopLevels;
            if (nestedVal3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(nestedVal3, writer);
                Write(nestedVal3, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        {
            val3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).freeBattleStoneTopups;
            if(val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        com.torvinex.wolf.model.CampaignInfoTO nestedVal4;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no campaignInfo
        {
            nestedVal4 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).campaignInfo;
            if (nestedVal4 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(nestedVal4, writer);
                Write(nestedVal4, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
#endif
        {
            val3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).battleStage;
            if(val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        scg::List<com.torvinex.wolf.model.InventoryItemTO> list6;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no inventory
        {
            list6 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).inventory;
            if(list6 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.model.InventoryItemTO> enumerator6 = list6.GetEnumerator();
                while(enumerator6.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                    // Inventory items are written one field 20 message per element, in list order.
                    com.torvinex.wolf.model.InventoryItemTO item = enumerator6.Current;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
#endif
        {
            val3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).nameChangesAvailable;
            if(val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        scg::List<com.torvinex.wolf.model.RoosterDataTO> list7;
        {
            list7 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).roosterData?.ToList();
            if (list7 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.model.RoosterDataTO> enumerator7 = list7.GetEnumerator();
                while(enumerator7.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
                    // Rooster data entries are written one field 22 message per element, in list
                    // order.
                    com.torvinex.wolf.model.RoosterDataTO item = enumerator7.Current;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
        scg::List<com.torvinex.wolf.config.NotificationPref> list8;
        {
            list8 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).disabledNotifications?.ToList();
            if (list8 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.config.NotificationPref> enumerator8 = list8.GetEnumerator();
                while(enumerator8.MoveNext())
                {
                    // The field header goes out before the enum value is checked. Each entry of
                    // disabledNotifications becomes its own field 23 varint, not a packed block.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                    com.torvinex.wolf.config.NotificationPref val4 = enumerator8.Current;
                    
                    // The wire numbers 0 to 6 are fixed here by name rather than taken from the
                    // enum's underlying values. Reordering or renumbering NotificationPref
                    // therefore does not change what is stored. Any wire number already written
                    // must keep meaning the same setting for old data to read back.
                    if(val4 == com.torvinex.wolf.config.NotificationPref.NotificationPrefUnknown)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    }
                    else if(val4 == com.torvinex.wolf.config.NotificationPref.DefenceNotification)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    }
                    else if(val4 == com.torvinex.wolf.config.NotificationPref.AllianceNotification)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    }
                    else if(val4 == com.torvinex.wolf.config.NotificationPref.OneToOneNotification)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    }
                    else if(val4 == com.torvinex.wolf.config.NotificationPref.PromotionNotification)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    }
                    else if(val4 == com.torvinex.wolf.config.NotificationPref.StonesNotification)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    }
                    else if(val4 == com.torvinex.wolf.config.NotificationPref.BuildingNotification)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    }
                    else
                    {
                        // Any NotificationPref value not named above makes serialization fail.
                        // This includes a newly added member that has no branch yet, so a new
                        // member needs a branch and a wire number here.
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, val4);
                    }
                }
            }
        }
        {
            val3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).offenceReportCount;
            if(val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        scg::List<com.torvinex.wolf.model.StatsByTimeTO> list9;
#if SERIALIZER_011_SHAPES // built ProfileExtraTO has no statsByTime
        {
            list9 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).statsByTime;
            if (list9 != null)
            {
                scg::IEnumerator<com.torvinex.wolf.model.StatsByTimeTO> enumerator9 = list9.GetEnumerator();
                while(enumerator9.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
                    // Time-bucketed stats are written one field 25 message per element, in list
                    // order.
                    com.torvinex.wolf.model.StatsByTimeTO item = enumerator9.Current;
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
#endif
        {
            // val2 is reused for the later string fields. Here too, null and the empty string are
            // both omitted.
            val2 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).country;
            if(val2 != null)
            {
                if(val2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            }
        }
        long val5;
        {
            // val5 is reused for the later long fields. A time of zero is omitted and reads back
            // as the default.
            val5 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).rateGameConfirmedTime;
            if(val5 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val5, writer);
            }
        }
        {
            val5 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).rateGameDismissedTime;
            if(val5 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val5, writer);
            }
        }
        {
            val2 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).rateGameClientVersion;
            if(val2 != null)
            {
                if(val2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            }
        }
        {
            val5 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).pushNotificationConfirmedTime;
            if(val5 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val5, writer);
            }
        }
        {
            val5 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).pushNotificationDismissedTime;
            if(val5 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val5, writer);
            }
        }
        {
            val3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).streakTotalHonor;
            if(val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        {
            val2 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).lastUsedClientVersion;
            if(val2 != null)
            {
                if(val2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            }
        }
        {
            val5 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).lastClaimedLoginRewardTime;
            if(val5 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val5, writer);
            }
        }
        {
            val3 = ((com.torvinex.wolf.model.ProfileExtraTO)publicInstance).lastClaimedLoginRewardDay;
            if(val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }

        // Extension data is appended last so that fields this type does not declare, but which
        // were captured when the message was read, are written back out. A save/load round trip
        // then keeps them.
    }
}

#endregion
#pragma warning restore 1591
