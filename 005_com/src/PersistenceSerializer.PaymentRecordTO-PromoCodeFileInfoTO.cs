/*
 * Serializes PaymentRecordTO, PlayerOffenceTO, PlayerSearchTO and PromoCodeFileInfoTO to and from
 * the protobuf wire format as overloads on the PersistenceSerializer type model. Each type has a
 * Write overload and a Read overload. Write emits fields in ascending field-number order, skips
 * most default values, then appends any unknown fields kept from an earlier read. Read loops over
 * field headers until the current message or sub-item ends and creates its target lazily on the
 * first field it sees. Nested messages recurse through the matching overloads inside
 * StartSubItem/EndSubItem pairs. Field numbers and enum integers must agree between each Write and
 * Read pair for data to round-trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;
    using ReportReason = global::com.torvinex.wolf.commands.ReportReason;

    public sealed partial class PersistenceSerializer : TypeModel
    {
        /// <summary>
        /// Writes a PaymentRecordTO as fields 1 to 7. Unlike its string fields, isValid and time
        /// are written even when false or 0, so an all-default record still produces output: field
        /// 2 as bytes 0x10 0x00 and field 3 as 0x18 0x00, four bytes in total.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.PaymentRecordTO obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted; an instance of a derived class is rejected before
            // anything is written, because this method only knows the seven fields listed below.
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.PaymentRecordTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.PaymentRecordTO), obj.GetType());
            {
                string val = obj.transactionId;
                // Null and empty strings are both skipped, so a reader cannot tell them apart;
                // either one leaves transactionId at whatever value the object being read into
                // already holds.
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                bool val = obj.isValid;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val, writer);
            }
            {
                long val = obj.time;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt64(val, writer);
            }
            {
                string val = obj.productId;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.price;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(5, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.errorCode;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(6, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.clientReceiptData;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(7, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            // Re-emits fields that an earlier Read stored because their numbers were not
            // recognised, so a record passed through this code keeps fields it has no case for.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fills obj when the caller passes an existing instance, or creates one on demand; fields
        /// absent from the stream keep whatever obj already held. The loop ends when
        /// ReadFieldHeader returns 0, at the end of the stream or of the enclosing sub-item.
        /// </summary>
        private static global::com.torvinex.wolf.admin.PaymentRecordTO Read(global::com.torvinex.wolf.admin.PaymentRecordTO obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        {
                            // The instance is created on the first field rather than up front and
                            // registered with the reader through NoteObject; the same check sits
                            // in every case so whichever field arrives first triggers it.
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                            {
                                string val = reader.ReadString();
                                // A null from ReadString leaves the existing value in place
                                // instead of clearing it.
                                if (val != null) obj.transactionId = val;
                                break;
                            }
                        }
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                            {
                                // isValid and time are assigned directly, so a later occurrence of
                                // the same field number overwrites an earlier one.
                                obj.isValid = reader.ReadBoolean();
                                break;
                            }
                        }
                    case 3:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                            {
                                obj.time = reader.ReadInt64();
                                break;
                            }
                        }
                    case 4:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.productId = val;
                                break;
                            }
                        }
                    case 5:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.price = val;
                                break;
                            }
                        }
                    case 6:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.errorCode = val;
                                break;
                            }
                        }
                    case 7:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.clientReceiptData = val;
                                break;
                            }
                        }
                    // Unknown field numbers are stored in the object's extension data rather than
                    // dropped, which is what lets the Write overload's AppendExtensionData replay
                    // them.
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // An empty message with zero fields still yields a new, non-null instance, so callers
            // never get null back from this overload.
            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PaymentRecordTO(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a PlayerOffenceTO, whose player and reportedBy fields and each reportedMessages
        /// entry are nested messages. Unlike the payment record, every scalar here is skipped when
        /// it holds its default: zero, false, empty string or the unknown reason.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.PlayerOffenceTO obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.PlayerOffenceTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.PlayerOffenceTO), obj.GetType());
            {
                var player = obj.player;
                if (player != null)
                {
                    // A nested message uses the length-delimited wire type; StartSubItem returns a
                    // token that must be passed to EndSubItem after the recursive Write so the
                    // length prefix covers exactly the player's bytes.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var tmp = ProtoWriter.StartSubItem(player, writer);
                    Write(player, writer);
                    ProtoWriter.EndSubItem(tmp, writer);
                }
            }
            {
                ReportReason val = obj.reason;
                // ReportReasonUnknown is the default and is not written, so an offence with no
                // reason omits field 2 entirely and reads back as unknown.
                if (val != ReportReason.ReportReasonUnknown)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    // Enum members map to the fixed integers 0 to 3 on the wire; any other value,
                    // for example one cast from the number 7, throws instead of writing a number
                    // the Read side could not map back.
                    switch (val)
                    {
                        case ReportReason.ReportReasonUnknown:
                            ProtoWriter.WriteInt32(0, writer);
                            break;
                        case ReportReason.OffensiveChat:
                            ProtoWriter.WriteInt32(1, writer);
                            break;
                        case ReportReason.OffensivePlayerName:
                            ProtoWriter.WriteInt32(2, writer);
                            break;
                        case ReportReason.OffensiveAllianceName:
                            ProtoWriter.WriteInt32(3, writer);
                            break;
                        default:
                            ProtoWriter.ThrowEnumException(writer, val);
                            break;
                    }
                }
            }
            {
                int val = obj.reportCount;
                // reportCount goes out as a varint; a negative count is sign-extended and takes
                // ten bytes on the wire.
                if (val != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);  ProtoWriter.WriteInt32(val, writer); }
            }
            {
                string val = obj.reportedName;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                var val = obj.reportedMessages;
                // Each list entry is written as its own field-5 occurrence, so a list of three
                // messages produces three headers and three length-prefixed bodies; a null list
                // and an empty list both write nothing.
                if (val != null) for (int i = 0, count = val.Count; i < count; i++)
                    {
                        var message = val[i];
                        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                        var tmp = ProtoWriter.StartSubItem(message, writer);
                        Write(message, writer);
                        ProtoWriter.EndSubItem(tmp, writer);
                    }
            }
            {
                long val = obj.timestamp;
                if (val != 0L) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);  ProtoWriter.WriteInt64(val, writer); }
            }
            {
                var reportedBy = obj.reportedBy;
                if (reportedBy != null)
                {
                    // reportedBy uses the same length-prefixed sub-item framing as player, under
                    // field 7.
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    var tmp = ProtoWriter.StartSubItem(reportedBy, writer);
                    Write(reportedBy, writer);
                    ProtoWriter.EndSubItem(tmp, writer);
                }
            }
            {
                bool val = obj.closed;
                // Only true is written; false is what a reader assumes when field 8 is missing.
                if (val) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);  ProtoWriter.WriteBoolean(val, writer); }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PlayerOffenceTO. The player and reportedBy fields are read into the sub-object
        /// obj already holds, if any, so their data merges with existing values rather than
        /// replacing the whole sub-object.
        /// </summary>
        private static global::com.torvinex.wolf.admin.PlayerOffenceTO Read(global::com.torvinex.wolf.admin.PlayerOffenceTO obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                            // Opens the length-prefixed region so the recursive Read stops at its
                            // end instead of consuming fields that belong to the outer offence.
                            var tmp = ProtoReader.StartSubItem(reader);
                            var player = Read(obj.player, reader);
                            ProtoReader.EndSubItem(tmp, reader);
                            // A null result leaves the existing player untouched.
                            if (player != null) obj.player = player;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                            {
                                ReportReason val;
                                // fieldNumber is reused to hold the raw enum integer; this does
                                // not disturb the loop because the while condition assigns it
                                // again before it is next read.
                                switch ((fieldNumber = reader.ReadInt32()))
                                {
                                    case 0:
                                        val = ReportReason.ReportReasonUnknown;
                                        break;
                                    case 1:
                                        val = ReportReason.OffensiveChat;
                                        break;
                                    case 2:
                                        val = ReportReason.OffensivePlayerName;
                                        break;
                                    case 3:
                                        val = ReportReason.OffensiveAllianceName;
                                        break;
                                    default:
                                        // ThrowEnumException is expected to throw for unmapped
                                        // numbers such as 4; the assignment after it only
                                        // satisfies C#'s definite-assignment rule for val.
                                        reader.ThrowEnumException(typeof(ReportReason), fieldNumber);
                                        val = default(ReportReason);
                                        break;
                                }
                                obj.reason = val;
                            }
                            break;
                        }
                    case 3:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                        // A later field-3 occurrence overwrites an earlier one; counts are not
                        // summed.
                        obj.reportCount = reader.ReadInt32();
                        break;
                    case 4:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.reportedName = val;
                                break;
                            }
                        }
                    case 5:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                            {
                                var lst = obj.reportedMessages;
                                if (lst == null) lst = new global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO>();
                                // tag records the current field number so the do/while below keeps
                                // consuming entries only while the next header carries the same
                                // number; any other header is left for the outer loop.
                                int tag = reader.FieldNumber;
                                do
                                {
                                    var target = lst;
                                    {
                                        var tmp = ProtoReader.StartSubItem(reader);
                                        // Passing null means each entry is read into a new
                                        // NotificationTO rather than merged into an existing list
                                        // element, unlike player and reportedBy.
                                        var item = Read((global::com.torvinex.wolf.commands.NotificationTO)null, reader);
                                        ProtoReader.EndSubItem(tmp, reader);
                                        // Entries are appended in wire order, so duplicates are
                                        // kept.
                                        target.Add(item);
                                    }
                                } while (reader.TryReadFieldHeader(tag));
                                break;
                            }
                        }
                    case 6:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                        obj.timestamp = reader.ReadInt64();
                        break;
                    case 7:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                            var tmp = ProtoReader.StartSubItem(reader);
                            var reportedBy = Read(obj.reportedBy, reader);
                            ProtoReader.EndSubItem(tmp, reader);
                            // As with player, a null result keeps the current reportedBy.
                            if (reportedBy != null) obj.reportedBy = reportedBy;
                            break;
                        }
                    case 8:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                        obj.closed = reader.ReadBoolean();
                        break;
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // As in the other Read overloads, an empty body still returns a new instance rather
            // than null.
            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerOffenceTO(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a PlayerSearchTO as six optional strings and one int, each skipped when empty or
        /// zero; it has no nested messages or lists.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.PlayerSearchTO obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.PlayerSearchTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.PlayerSearchTO), obj.GetType());
            {
                string val = obj.clide;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.name;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.allianceId;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.allianceRole;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.allianceName;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(5, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                string val = obj.uniqueName;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(6, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                int val = obj.castleLevel;
                // A castleLevel of 0 is omitted, so a reader sees no field 7 and keeps its own
                // value.
                if (val != 0) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);  ProtoWriter.WriteInt32(val, writer); }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PlayerSearchTO with the same lazy creation and merge behaviour as the other Read
        /// overloads. A field absent from the stream, such as castleLevel when it was 0 on write,
        /// leaves obj's current value.
        /// </summary>
        private static global::com.torvinex.wolf.admin.PlayerSearchTO Read(global::com.torvinex.wolf.admin.PlayerSearchTO obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.clide = val;
                                break;
                            }
                        }
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.name = val;
                                break;
                            }
                        }
                    case 3:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.allianceId = val;
                                break;
                            }
                        }
                    case 4:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.allianceRole = val;
                                break;
                            }
                        }
                    case 5:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.allianceName = val;
                                break;
                            }
                        }
                    case 6:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.uniqueName = val;
                                break;
                            }
                        }
                    case 7:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                        // castleLevel is assigned directly without a null or zero check; the last
                        // occurrence in the stream wins.
                        obj.castleLevel = reader.ReadInt32();
                        break;
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
                        // Unknown fields are kept so they are written back by the Write overload's
                        // AppendExtensionData.
                        reader.AppendExtensionData(obj);
                        break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PlayerSearchTO(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a PromoCodeFileInfoTO: one string, an int count, a description, three timestamps,
        /// a repeated list of reward IDs and a group, followed by any preserved unknown fields.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.admin.PromoCodeFileInfoTO obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::com.torvinex.wolf.admin.PromoCodeFileInfoTO)) ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.admin.PromoCodeFileInfoTO), obj.GetType());
            {
                string val = obj.filename;
                // filename is the one string in this method checked only for null, so an empty
                // filename is still written as the two bytes 0x0A 0x00, while an empty description
                // or group is omitted.
                if (val != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                int val = obj.quantity;
                if (val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);  ProtoWriter.WriteInt32(val, writer); }
            }
            {
                string val = obj.description;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(3, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            {
                long val = obj.createdOnTimestamp;
                // The three timestamps are 64-bit varints skipped at 0, so after a round trip 0
                // cannot be told apart from unset.
                if (val != 0L) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);  ProtoWriter.WriteInt64(val, writer); }
            }
            {
                long val = obj.activeFromTimestamp;
                if (val != 0L) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);  ProtoWriter.WriteInt64(val, writer); }
            }
            {
                long val = obj.activeUntilTimestamp;
                if (val != 0L) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);  ProtoWriter.WriteInt64(val, writer); }
            }
            {
                var val = obj.rewardIds;
                // Each reward ID becomes a separate field-7 entry with header byte 0x3A. For the
                // list ["a","b"] the output is 0x3A 0x01 'a' 0x3A 0x01 'b'; a null or empty list
                // writes nothing.
                if (val != null) for (int i = 0, count = val.Count; i < count; i++)
                    {
                        string item = val[i];
                        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                        ProtoWriter.WriteString(item, writer);
                    }
            }
            {
                string val = obj.group;
                if (val != null && val != "") { ProtoWriter.WriteFieldHeader(8, WireType.String, writer);  ProtoWriter.WriteString(val, writer); }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PromoCodeFileInfoTO, creating it on the first field when obj is null and
        /// otherwise overwriting only the fields present in the stream.
        /// </summary>
        private static global::com.torvinex.wolf.admin.PromoCodeFileInfoTO Read(global::com.torvinex.wolf.admin.PromoCodeFileInfoTO obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                            {
                                string val = reader.ReadString();
                                // Because Write emits an empty filename, reading one back assigns
                                // an empty string here rather than leaving the previous value.
                                if (val != null) obj.filename = val;
                                break;
                            }
                        }
                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                        obj.quantity = reader.ReadInt32();
                        break;
                    case 3:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.description = val;
                                break;
                            }
                        }
                    case 4:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                        obj.createdOnTimestamp = reader.ReadInt64();
                        break;
                    case 5:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                        obj.activeFromTimestamp = reader.ReadInt64();
                        break;
                    case 6:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                        obj.activeUntilTimestamp = reader.ReadInt64();
                        break;
                    case 7:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                            {
                                var lst = obj.rewardIds;
                                if (lst == null) lst = new global::System.Collections.Generic.List<string>();
                                // tag lets the loop below gather a run of consecutive field-7
                                // entries in one pass without going back to the outer switch.
                                int tag = reader.FieldNumber;
                                // Each ReadString result is added as it stands, so duplicate and
                                // empty IDs are kept in wire order.
                                do lst.Add(reader.ReadString()); while (reader.TryReadFieldHeader(tag));
                                break;
                            }
                        }
                    case 8:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                            {
                                string val = reader.ReadString();
                                if (val != null) obj.group = val;
                                break;
                            }
                        }
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
                        // Unrecognised fields are stored on the object for later re-emission
                        // instead of being skipped.
                        reader.AppendExtensionData(obj);
                        break;
                }
            // An empty message still produces a new instance, so the method never returns null.
            if (obj == null) ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.admin.PromoCodeFileInfoTO(), reader);
            return obj;
        }
    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
