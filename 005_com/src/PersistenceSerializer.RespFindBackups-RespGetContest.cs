/*
 * Serializes and deserializes a set of admin response messages in the protobuf wire format,
 * through static Write and Read overloads on this partial class. Nested messages are handled by
 * recursive calls to the overload for their own type. Write emits each set field in ascending
 * field-number order, wraps nested messages in StartSubItem/EndSubItem, and then appends any
 * preserved unknown fields. Read loops over field headers until none remain, creates the target
 * lazily and registers it with NoteObject, and keeps unrecognized fields as extension data so a
 * later Write can emit them again. Field numbers must match between a type's Write and Read, and
 * they are not uniform across types: RespFindMatchingQueues and RespGetContest start at field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.admin;
    public sealed partial class PersistenceSerializer : TypeModel
    {
        /// <summary>
        /// Fills a RespFindBackups from the reader's current message. The obj argument may be null,
        /// in which case an instance is created on demand. Because of the fallback after the loop,
        /// this method never returns null, so callers can use the result without a check.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespFindBackups Read(global::com.torvinex.wolf.admin.RespFindBackups obj, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number. A value of zero or less ends the
            // loop, which happens at the end of this message's bytes (or the enclosing sub-item's
            // limit when nested). The switch then dispatches on that number.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Any field number other than 1 is not modelled here. The raw field is kept on
                    // the object as extension data instead of being dropped. That is why an
                    // instance must exist before AppendExtensionData is called.
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespFindBackups respFindBackups = new global::com.torvinex.wolf.admin.RespFindBackups();
                            // NoteObject registers the freshly created instance with the reader
                            // before any field is stored on it. The same create-and-register step
                            // is repeated in every branch, so the object is registered whichever
                            // field arrives first.
                            ProtoReader.NoteObject(respFindBackups, reader);
                            obj = respFindBackups;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    // Field 1 is the repeated backups list: one length-delimited BackupTO per
                    // occurrence.
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespFindBackups respFindBackups2 = new global::com.torvinex.wolf.admin.RespFindBackups();
                                ProtoReader.NoteObject(respFindBackups2, reader);
                                obj = respFindBackups2;
                            }
                            // When the object already holds a backups list, elements are appended
                            // to it, so several runs of field 1 add up rather than replace one
                            // another.
                            List<global::com.torvinex.wolf.admin.BackupTO> list = obj.backups;
                            if (list == null)
                            {
                                list = new List<global::com.torvinex.wolf.admin.BackupTO>();
                            }
                            // The field number is captured here so the inner loop can keep
                            // consuming consecutive occurrences of the same field without going
                            // back through the switch.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.admin.BackupTO> target = list;
                                // StartSubItem reads the length prefix and limits the reader to
                                // that nested message. The recursive Read stops at that limit, and
                                // EndSubItem restores the outer position. The three calls must
                                // stay paired in this order, or the outer loop would resume at the
                                // wrong byte.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Passing null makes the BackupTO overload build a new object for
                                // each element instead of merging into an earlier one.
                                global::com.torvinex.wolf.admin.BackupTO item = PersistenceSerializer.Read((global::com.torvinex.wolf.admin.BackupTO)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                }
            }
            // A message with no fields never enters the switch, so an empty instance is created
            // and registered here to keep the return value non-null.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespFindBackups respFindBackups3 = new global::com.torvinex.wolf.admin.RespFindBackups();
                ProtoReader.NoteObject(respFindBackups3, reader);
                obj = respFindBackups3;
            }
            return obj;
        }
        /// <summary>
        /// Writes the queues list as repeated field 2. The exact-type check first rejects
        /// subclasses, because this method only knows the members of RespFindMatchingQueues itself
        /// and ThrowUnexpectedSubtype raises an exception for anything else.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.RespFindMatchingQueues obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.RespFindMatchingQueues))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespFindMatchingQueues), obj.GetType());
            }
            // A null list and an empty list both produce no bytes for field 2, so after a round
            // trip the two cannot be told apart.
            List<global::com.torvinex.wolf.admin.MatchingDiagnostic> list = obj.queues;
            if (list != null)
            {
                List<global::com.torvinex.wolf.admin.MatchingDiagnostic>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::com.torvinex.wolf.admin.MatchingDiagnostic current = enumerator.Current;
                    // Each element gets its own header with wire type String (length-delimited).
                    // This gives one field-2 entry per diagnostic rather than a single block,
                    // which is the shape the do-while loop in the Read overload expects.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // The length prefix for this element is settled when EndSubItem runs after the
                    // nested Write. The nested call therefore has to sit between StartSubItem and
                    // EndSubItem, using the token they share.
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    PersistenceSerializer.Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields captured earlier by Read are written last, after all known fields, so
            // a read-then-write round trip keeps data this serializer does not model.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirror of the Write above: field 2 feeds the queues list, and every other field number
        /// is kept as extension data on the instance.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespFindMatchingQueues Read(global::com.torvinex.wolf.admin.RespFindMatchingQueues obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespFindMatchingQueues respFindMatchingQueues = new global::com.torvinex.wolf.admin.RespFindMatchingQueues();
                            ProtoReader.NoteObject(respFindMatchingQueues, reader);
                            obj = respFindMatchingQueues;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    // The case is 2, not 1, to match the number Write uses for queues. Changing
                    // the number on only one side would send every queue entry into extension
                    // data.
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespFindMatchingQueues respFindMatchingQueues2 = new global::com.torvinex.wolf.admin.RespFindMatchingQueues();
                                ProtoReader.NoteObject(respFindMatchingQueues2, reader);
                                obj = respFindMatchingQueues2;
                            }
                            // Elements are added to the queues list already on the object when it
                            // has one.
                            List<global::com.torvinex.wolf.admin.MatchingDiagnostic> list = obj.queues;
                            if (list == null)
                            {
                                list = new List<global::com.torvinex.wolf.admin.MatchingDiagnostic>();
                            }
                            // Remembered so that a run of consecutive field-2 headers is consumed
                            // by the inner loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.admin.MatchingDiagnostic> target = list;
                                // The StartSubItem/Read/EndSubItem triple scopes the reader to
                                // exactly one MatchingDiagnostic. The recursive Read receives
                                // null, so every element is a new object.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                global::com.torvinex.wolf.admin.MatchingDiagnostic item = PersistenceSerializer.Read((global::com.torvinex.wolf.admin.MatchingDiagnostic)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                }
            }
            // Returns an empty registered instance when the message carried no fields.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespFindMatchingQueues respFindMatchingQueues3 = new global::com.torvinex.wolf.admin.RespFindMatchingQueues();
                ProtoReader.NoteObject(respFindMatchingQueues3, reader);
                obj = respFindMatchingQueues3;
            }
            return obj;
        }
        /// <summary>
        /// Writes up to six fields in order. The alliance is a single nested message in field 1.
        /// The members, projects, contests, alliance offences and past contests lists follow as
        /// repeated fields 2 through 6. Subclasses are rejected first.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.RespGetAllianceDetail obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.RespGetAllianceDetail))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespGetAllianceDetail), obj.GetType());
            }
            // Field 1 is omitted entirely when alliance is null. No placeholder is written, so on
            // Read the field simply keeps whatever the instance already holds.
            global::com.torvinex.wolf.model.AllianceTO alliance = obj.alliance;
            if (alliance != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(alliance, writer);
                PersistenceSerializer.Write(alliance, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Each list below follows the same rule. A null or empty list writes nothing;
            // otherwise every element gets its own header and length-delimited body, in list
            // order.
            List<global::com.torvinex.wolf.model.AllianceMemberTO> list = obj.members;
            if (list != null)
            {
                List<global::com.torvinex.wolf.model.AllianceMemberTO>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::com.torvinex.wolf.model.AllianceMemberTO current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(current, writer);
                    PersistenceSerializer.Write(current, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
            // Projects go out as field 3, one AllianceProjectStatusDetailTO per entry, through
            // that type's Write overload.
            List<global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO> list2 = obj.projects;
            if (list2 != null)
            {
                List<global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO>.Enumerator enumerator2 = list2.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO current2 = enumerator2.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token3 = ProtoWriter.StartSubItem(current2, writer);
                    PersistenceSerializer.Write(current2, writer);
                    ProtoWriter.EndSubItem(token3, writer);
                }
            }
            // contests and pastContests share the ContestTO type and the same Write overload. Only
            // field numbers 4 and 6 keep them apart on the wire, so those numbers must change
            // together with the matching Read cases.
            List<global::com.torvinex.wolf.model.ContestTO> list3 = obj.contests;
            if (list3 != null)
            {
                List<global::com.torvinex.wolf.model.ContestTO>.Enumerator enumerator3 = list3.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    global::com.torvinex.wolf.model.ContestTO current3 = enumerator3.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token4 = ProtoWriter.StartSubItem(current3, writer);
                    PersistenceSerializer.Write(current3, writer);
                    ProtoWriter.EndSubItem(token4, writer);
                }
            }
            // Alliance offences are field 5, each written as its own nested AllianceOffenceTO.
            List<global::com.torvinex.wolf.admin.AllianceOffenceTO> list4 = obj.allianceOffences;
            if (list4 != null)
            {
                List<global::com.torvinex.wolf.admin.AllianceOffenceTO>.Enumerator enumerator4 = list4.GetEnumerator();
                while (enumerator4.MoveNext())
                {
                    global::com.torvinex.wolf.admin.AllianceOffenceTO current4 = enumerator4.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token5 = ProtoWriter.StartSubItem(current4, writer);
                    PersistenceSerializer.Write(current4, writer);
                    ProtoWriter.EndSubItem(token5, writer);
                }
            }
            List<global::com.torvinex.wolf.model.ContestTO> list5 = obj.pastContests;
            if (list5 != null)
            {
                List<global::com.torvinex.wolf.model.ContestTO>.Enumerator enumerator5 = list5.GetEnumerator();
                while (enumerator5.MoveNext())
                {
                    global::com.torvinex.wolf.model.ContestTO current5 = enumerator5.Current;
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken token6 = ProtoWriter.StartSubItem(current5, writer);
                    PersistenceSerializer.Write(current5, writer);
                    ProtoWriter.EndSubItem(token6, writer);
                }
            }
            // Any extension data is written after all six known fields.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Rebuilds an alliance detail from fields 1 to 6. Field 1 is read as one nested message
        /// and fields 2 to 6 as repeated lists. Fields may arrive in any order and even
        /// interleaved, since each case handles one occurrence, or one run of the same number, at a
        /// time.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespGetAllianceDetail Read(global::com.torvinex.wolf.admin.RespGetAllianceDetail obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                            ProtoReader.NoteObject(respGetAllianceDetail, reader);
                            obj = respGetAllianceDetail;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    // Field 1 carries the single alliance message.
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail2 = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                                ProtoReader.NoteObject(respGetAllianceDetail2, reader);
                                obj = respGetAllianceDetail2;
                            }
                            global::com.torvinex.wolf.admin.RespGetAllianceDetail target = obj;
                            // The current alliance value is handed to the nested Read, so a second
                            // field-1 occurrence is merged into the object produced by the first
                            // instead of starting from scratch.
                            global::com.torvinex.wolf.model.AllianceTO allianceTO = obj.alliance;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::com.torvinex.wolf.model.AllianceTO allianceTO2 = PersistenceSerializer.Read(allianceTO, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // The field is assigned only when the nested Read returns something,
                            // so an existing alliance is never overwritten with null.
                            if (allianceTO2 != null)
                            {
                                target.alliance = allianceTO2;
                                continue;
                            }
                            continue;
                        }
                    // Field 2 holds alliance members, one AllianceMemberTO per entry.
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail3 = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                                ProtoReader.NoteObject(respGetAllianceDetail3, reader);
                                obj = respGetAllianceDetail3;
                            }
                            List<global::com.torvinex.wolf.model.AllianceMemberTO> list = obj.members;
                            if (list == null)
                            {
                                list = new List<global::com.torvinex.wolf.model.AllianceMemberTO>();
                            }
                            // For example, members written as three consecutive field-2 entries
                            // are all read inside this do-while, adding three items before control
                            // returns to the switch.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.model.AllianceMemberTO> target = list;
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                // Null is passed so each member is decoded into a new
                                // AllianceMemberTO rather than merged into a previous one.
                                global::com.torvinex.wolf.model.AllianceMemberTO item = PersistenceSerializer.Read((global::com.torvinex.wolf.model.AllianceMemberTO)null, reader);
                                ProtoReader.EndSubItem(token2, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    // Field 3 holds project status entries, read with the same run-at-a-time
                    // pattern as field 2.
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail4 = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                                ProtoReader.NoteObject(respGetAllianceDetail4, reader);
                                obj = respGetAllianceDetail4;
                            }
                            List<global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO> list2 = obj.projects;
                            if (list2 == null)
                            {
                                list2 = new List<global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO>();
                            }
                            int fieldNumber2 = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO> target = list2;
                                SubItemToken token3 = ProtoReader.StartSubItem(reader);
                                global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO item2 = PersistenceSerializer.Read((global::com.torvinex.wolf.admin.AllianceProjectStatusDetailTO)null, reader);
                                ProtoReader.EndSubItem(token3, reader);
                                target.Add(item2);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber2));
                            continue;
                        }
                    // Field 4 decodes into contests, while field 6 below decodes into
                    // pastContests. Both use the ContestTO Read overload, so the case number alone
                    // decides which list an entry joins.
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail5 = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                                ProtoReader.NoteObject(respGetAllianceDetail5, reader);
                                obj = respGetAllianceDetail5;
                            }
                            List<global::com.torvinex.wolf.model.ContestTO> list3 = obj.contests;
                            if (list3 == null)
                            {
                                list3 = new List<global::com.torvinex.wolf.model.ContestTO>();
                            }
                            int fieldNumber3 = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.model.ContestTO> target = list3;
                                SubItemToken token4 = ProtoReader.StartSubItem(reader);
                                global::com.torvinex.wolf.model.ContestTO item3 = PersistenceSerializer.Read((global::com.torvinex.wolf.model.ContestTO)null, reader);
                                ProtoReader.EndSubItem(token4, reader);
                                target.Add(item3);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber3));
                            continue;
                        }
                    // Field 5 holds alliance offences.
                    case 5:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail6 = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                                ProtoReader.NoteObject(respGetAllianceDetail6, reader);
                                obj = respGetAllianceDetail6;
                            }
                            List<global::com.torvinex.wolf.admin.AllianceOffenceTO> list4 = obj.allianceOffences;
                            if (list4 == null)
                            {
                                list4 = new List<global::com.torvinex.wolf.admin.AllianceOffenceTO>();
                            }
                            // The loop keeps reading while the next header is again field 5.
                            int fieldNumber4 = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.admin.AllianceOffenceTO> target = list4;
                                SubItemToken token5 = ProtoReader.StartSubItem(reader);
                                global::com.torvinex.wolf.admin.AllianceOffenceTO item4 = PersistenceSerializer.Read((global::com.torvinex.wolf.admin.AllianceOffenceTO)null, reader);
                                ProtoReader.EndSubItem(token5, reader);
                                target.Add(item4);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber4));
                            continue;
                        }
                    // Field 6 fills pastContests.
                    case 6:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail7 = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                                ProtoReader.NoteObject(respGetAllianceDetail7, reader);
                                obj = respGetAllianceDetail7;
                            }
                            List<global::com.torvinex.wolf.model.ContestTO> list5 = obj.pastContests;
                            if (list5 == null)
                            {
                                list5 = new List<global::com.torvinex.wolf.model.ContestTO>();
                            }
                            int fieldNumber5 = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.model.ContestTO> target = list5;
                                SubItemToken token6 = ProtoReader.StartSubItem(reader);
                                global::com.torvinex.wolf.model.ContestTO item5 = PersistenceSerializer.Read((global::com.torvinex.wolf.model.ContestTO)null, reader);
                                ProtoReader.EndSubItem(token6, reader);
                                target.Add(item5);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber5));
                            continue;
                        }
                }
            }
            // Falls back to an empty registered instance when no fields were read.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespGetAllianceDetail respGetAllianceDetail8 = new global::com.torvinex.wolf.admin.RespGetAllianceDetail();
                ProtoReader.NoteObject(respGetAllianceDetail8, reader);
                obj = respGetAllianceDetail8;
            }
            return obj;
        }
        /// <summary>
        /// Writes the perks list as repeated field 1, with each PerkTemplateTO framed as its own
        /// length-delimited sub-message, after rejecting subclasses.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.RespGetAllPerks obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.RespGetAllPerks))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespGetAllPerks), obj.GetType());
            }
            List<global::com.torvinex.wolf.config.PerkTemplateTO> list = obj.perks;
            // Nothing is written for a null or empty perks list.
            if (list != null)
            {
                List<global::com.torvinex.wolf.config.PerkTemplateTO>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::com.torvinex.wolf.config.PerkTemplateTO current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    PersistenceSerializer.Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields from an earlier Read are written after the perks.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads repeated field 1 into the perks list. Other fields become extension data, and a
        /// message without fields still yields an empty instance.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespGetAllPerks Read(global::com.torvinex.wolf.admin.RespGetAllPerks obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespGetAllPerks respGetAllPerks = new global::com.torvinex.wolf.admin.RespGetAllPerks();
                            ProtoReader.NoteObject(respGetAllPerks, reader);
                            obj = respGetAllPerks;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAllPerks respGetAllPerks2 = new global::com.torvinex.wolf.admin.RespGetAllPerks();
                                ProtoReader.NoteObject(respGetAllPerks2, reader);
                                obj = respGetAllPerks2;
                            }
                            // Perks are appended to the existing list when the object already has
                            // one.
                            List<global::com.torvinex.wolf.config.PerkTemplateTO> list = obj.perks;
                            if (list == null)
                            {
                                list = new List<global::com.torvinex.wolf.config.PerkTemplateTO>();
                            }
                            // Captured so consecutive field-1 entries are read in one inner loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.config.PerkTemplateTO> target = list;
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Each perk template is decoded into a new object inside its own
                                // sub-item bounds.
                                global::com.torvinex.wolf.config.PerkTemplateTO item = PersistenceSerializer.Read((global::com.torvinex.wolf.config.PerkTemplateTO)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                }
            }
            // Returns an empty registered instance when no fields were present.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespGetAllPerks respGetAllPerks3 = new global::com.torvinex.wolf.admin.RespGetAllPerks();
                ProtoReader.NoteObject(respGetAllPerks3, reader);
                obj = respGetAllPerks3;
            }
            return obj;
        }
        /// <summary>
        /// Writes the audits list as repeated field 1, one nested AuditTO per entry, after the
        /// exact-type check.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.RespGetAudits obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.RespGetAudits))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespGetAudits), obj.GetType());
            }
            // Null and empty audit lists both write no field-1 entries.
            List<global::com.torvinex.wolf.admin.AuditTO> list = obj.audits;
            if (list != null)
            {
                List<global::com.torvinex.wolf.admin.AuditTO>.Enumerator enumerator = list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::com.torvinex.wolf.admin.AuditTO current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    PersistenceSerializer.Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension data is written last.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads repeated field 1 into the audits list, keeps other fields as extension data, and
        /// never returns null.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespGetAudits Read(global::com.torvinex.wolf.admin.RespGetAudits obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespGetAudits respGetAudits = new global::com.torvinex.wolf.admin.RespGetAudits();
                            ProtoReader.NoteObject(respGetAudits, reader);
                            obj = respGetAudits;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetAudits respGetAudits2 = new global::com.torvinex.wolf.admin.RespGetAudits();
                                ProtoReader.NoteObject(respGetAudits2, reader);
                                obj = respGetAudits2;
                            }
                            // Audits are appended to the list already on the object when there is
                            // one.
                            List<global::com.torvinex.wolf.admin.AuditTO> list = obj.audits;
                            if (list == null)
                            {
                                list = new List<global::com.torvinex.wolf.admin.AuditTO>();
                            }
                            // Lets the inner loop take a whole run of field-1 entries at once.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::com.torvinex.wolf.admin.AuditTO> target = list;
                                // StartSubItem and EndSubItem bound the reader to one AuditTO, and
                                // the nested Read gets null, so each audit is a new object.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                global::com.torvinex.wolf.admin.AuditTO item = PersistenceSerializer.Read((global::com.torvinex.wolf.admin.AuditTO)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                }
            }
            // Creates the empty result for a message with no fields.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespGetAudits respGetAudits3 = new global::com.torvinex.wolf.admin.RespGetAudits();
                ProtoReader.NoteObject(respGetAudits3, reader);
                obj = respGetAudits3;
            }
            return obj;
        }
        /// <summary>
        /// Writes battleInfo as nested field 1 when it is set. When battleInfo is null, only
        /// extension data, if any, is written.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.RespGetBattleInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.RespGetBattleInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespGetBattleInfo), obj.GetType());
            }
            global::com.torvinex.wolf.admin.BattleInfoTO battleInfo = obj.battleInfo;
            if (battleInfo != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(battleInfo, writer);
                PersistenceSerializer.Write(battleInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Preserved unknown fields follow the known field.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads field 1 into battleInfo and keeps anything else as extension data. The fallback
        /// below guarantees a non-null result.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespGetBattleInfo Read(global::com.torvinex.wolf.admin.RespGetBattleInfo obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespGetBattleInfo respGetBattleInfo = new global::com.torvinex.wolf.admin.RespGetBattleInfo();
                            ProtoReader.NoteObject(respGetBattleInfo, reader);
                            obj = respGetBattleInfo;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetBattleInfo respGetBattleInfo2 = new global::com.torvinex.wolf.admin.RespGetBattleInfo();
                                ProtoReader.NoteObject(respGetBattleInfo2, reader);
                                obj = respGetBattleInfo2;
                            }
                            global::com.torvinex.wolf.admin.RespGetBattleInfo target = obj;
                            // The current battleInfo is handed to the nested Read, so repeated
                            // field-1 occurrences merge into one BattleInfoTO. On the first
                            // occurrence this is whatever the instance already holds, possibly
                            // null.
                            global::com.torvinex.wolf.admin.BattleInfoTO battleInfoTO = obj.battleInfo;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::com.torvinex.wolf.admin.BattleInfoTO battleInfoTO2 = PersistenceSerializer.Read(battleInfoTO, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // battleInfo is replaced only by a non-null result.
                            if (battleInfoTO2 != null)
                            {
                                target.battleInfo = battleInfoTO2;
                                continue;
                            }
                            continue;
                        }
                }
            }
            // Empty instance for a message without fields.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespGetBattleInfo respGetBattleInfo3 = new global::com.torvinex.wolf.admin.RespGetBattleInfo();
                ProtoReader.NoteObject(respGetBattleInfo3, reader);
                obj = respGetBattleInfo3;
            }
            return obj;
        }
        /// <summary>
        /// Writes four string fields, each as a length-delimited value. cmsVersion in field 1 is
        /// written whenever it is non-null, even when empty. langVersion, serverVersion and
        /// newsVersion in fields 2 to 4 are skipped when null or empty.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.RespGetCMSVersion obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.RespGetCMSVersion))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespGetCMSVersion), obj.GetType());
            }
            string cmsVersion = obj.cmsVersion;
            if (cmsVersion != null)
            {
                // Field 1 has only a null check, so an empty cmsVersion still produces a header
                // followed by a zero length.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(cmsVersion, writer);
            }
            string langVersion = obj.langVersion;
            // Empty strings count as the default here and are not written. On Read the field
            // therefore keeps whatever value the instance already had. For example, langVersion
            // set to an empty string produces no field-2 bytes.
            if (langVersion != null && !(langVersion == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(langVersion, writer);
            }
            string serverVersion = obj.serverVersion;
            if (serverVersion != null && !(serverVersion == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(serverVersion, writer);
            }
            string newsVersion = obj.newsVersion;
            if (newsVersion != null && !(newsVersion == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(newsVersion, writer);
            }
            // Extension data is appended after the four strings.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields 1 to 4 as strings into cmsVersion, langVersion, serverVersion and
        /// newsVersion. If a field appears twice, the later value wins, since each occurrence
        /// overwrites the field.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespGetCMSVersion Read(global::com.torvinex.wolf.admin.RespGetCMSVersion obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespGetCMSVersion respGetCMSVersion = new global::com.torvinex.wolf.admin.RespGetCMSVersion();
                            ProtoReader.NoteObject(respGetCMSVersion, reader);
                            obj = respGetCMSVersion;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetCMSVersion respGetCMSVersion2 = new global::com.torvinex.wolf.admin.RespGetCMSVersion();
                                ProtoReader.NoteObject(respGetCMSVersion2, reader);
                                obj = respGetCMSVersion2;
                            }
                            global::com.torvinex.wolf.admin.RespGetCMSVersion target = obj;
                            // The assignment happens only for a non-null result, leaving the
                            // existing cmsVersion otherwise.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                target.cmsVersion = text;
                                continue;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetCMSVersion respGetCMSVersion3 = new global::com.torvinex.wolf.admin.RespGetCMSVersion();
                                ProtoReader.NoteObject(respGetCMSVersion3, reader);
                                obj = respGetCMSVersion3;
                            }
                            global::com.torvinex.wolf.admin.RespGetCMSVersion target = obj;
                            // Same pattern for field 2: langVersion is replaced only by a non-null
                            // read.
                            string text2 = reader.ReadString();
                            if (text2 != null)
                            {
                                target.langVersion = text2;
                                continue;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetCMSVersion respGetCMSVersion4 = new global::com.torvinex.wolf.admin.RespGetCMSVersion();
                                ProtoReader.NoteObject(respGetCMSVersion4, reader);
                                obj = respGetCMSVersion4;
                            }
                            global::com.torvinex.wolf.admin.RespGetCMSVersion target = obj;
                            // Field 3 sets serverVersion under the same non-null rule.
                            string text3 = reader.ReadString();
                            if (text3 != null)
                            {
                                target.serverVersion = text3;
                                continue;
                            }
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetCMSVersion respGetCMSVersion5 = new global::com.torvinex.wolf.admin.RespGetCMSVersion();
                                ProtoReader.NoteObject(respGetCMSVersion5, reader);
                                obj = respGetCMSVersion5;
                            }
                            global::com.torvinex.wolf.admin.RespGetCMSVersion target = obj;
                            // Field 4 sets newsVersion under the same non-null rule.
                            string text4 = reader.ReadString();
                            if (text4 != null)
                            {
                                target.newsVersion = text4;
                                continue;
                            }
                            continue;
                        }
                }
            }
            // Empty instance when the message carried no fields.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespGetCMSVersion respGetCMSVersion6 = new global::com.torvinex.wolf.admin.RespGetCMSVersion();
                ProtoReader.NoteObject(respGetCMSVersion6, reader);
                obj = respGetCMSVersion6;
            }
            return obj;
        }
        /// <summary>
        /// Writes the single contest as nested field 2. No field 1 is written here, and the Read
        /// overload likewise recognizes only field 2 and keeps anything else as extension data.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.RespGetContest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.RespGetContest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.RespGetContest), obj.GetType());
            }
            global::com.torvinex.wolf.model.ContestTO contest = obj.contest;
            if (contest != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(contest, writer);
                PersistenceSerializer.Write(contest, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Extension data is written after the contest.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads field 2 into contest and keeps other fields as extension data. It always returns
        /// an instance.
        /// </summary>
        private static global::com.torvinex.wolf.admin.RespGetContest Read(global::com.torvinex.wolf.admin.RespGetContest obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            global::com.torvinex.wolf.admin.RespGetContest respGetContest = new global::com.torvinex.wolf.admin.RespGetContest();
                            ProtoReader.NoteObject(respGetContest, reader);
                            obj = respGetContest;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::com.torvinex.wolf.admin.RespGetContest respGetContest2 = new global::com.torvinex.wolf.admin.RespGetContest();
                                ProtoReader.NoteObject(respGetContest2, reader);
                                obj = respGetContest2;
                            }
                            global::com.torvinex.wolf.admin.RespGetContest target = obj;
                            // The existing contest is passed to the nested Read, so a repeated
                            // field 2 merges into the earlier ContestTO rather than replacing it.
                            global::com.torvinex.wolf.model.ContestTO contestTO = obj.contest;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::com.torvinex.wolf.model.ContestTO contestTO2 = PersistenceSerializer.Read(contestTO, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // contest is assigned only when the nested Read yields a non-null
                            // value.
                            if (contestTO2 != null)
                            {
                                target.contest = contestTO2;
                                continue;
                            }
                            continue;
                        }
                }
            }
            // A message with no fields still produces an empty registered RespGetContest.
            if (obj == null)
            {
                global::com.torvinex.wolf.admin.RespGetContest respGetContest3 = new global::com.torvinex.wolf.admin.RespGetContest();
                ProtoReader.NoteObject(respGetContest3, reader);
                obj = respGetContest3;
            }
            return obj;
        }
    }

