/*
 * Converts BatchResp, ChangeBuildingTO, EliteChangeTO and MatchMakingPickStats to and from the
 * protocol buffers wire format through protobuf-net's ProtoWriter and ProtoReader, and writes
 * NotificationHandshakesTO. Each Write overload first rejects subclasses, then emits fields in
 * ascending field-number order, leaving out most fields that hold their default value. Nested
 * messages are written by calling the Write overload for the element type between StartSubItem and
 * EndSubItem. Each Read overload loops over field headers until the reader reports none left,
 * creating the target object on the first field it sees and registering it with NoteObject, and
 * calls the matching Read overload for nested elements. Write and Read for a type must agree on
 * field numbers, wire types and enum values, or a round trip loses or misreads data.
 */
using System.Linq;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes a BatchResp as seven fields: repeated responses (1), status (2), errorCode (3),
	/// errorMessage (4), serverTime (5), repeated onlineNotifications (6) and lastNotificationTime
	/// (7). Unlike the other scalar fields, status is written even when it is UNKNOWN_RESP, so
	/// field 2 always appears on the wire.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.BatchResp obj, global::ProtoBuf.ProtoWriter writer)
	{
		// The exact-type check means an instance of any subclass of BatchResp throws through
		// ThrowUnexpectedSubtype instead of being written with only the base fields; a null obj
		// throws a NullReferenceException at GetType before anything is written.
		if ((object)obj.GetType() != typeof(global::com.torvinex.wolf.commands.BatchResp))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.BatchResp), obj.GetType());
		}
		// The elements are copied into a list before enumeration. A null responses writes nothing
		// for field 1, and so does an empty one, so a reader cannot tell the two apart.
		global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.WolfServiceResp> responses = obj.responses?.ToList();
		if (responses != null)
		{
			global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.WolfServiceResp>.Enumerator enumerator = responses.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					global::com.torvinex.wolf.commands.WolfServiceResp subItem = enumerator.Current;
					// Each element gets its own field-1 header with the length-delimited String
					// wire type, so the list is sent unpacked: three responses give three field-1
					// entries in a row.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested message so the writer can
					// produce its length prefix; the token from StartSubItem must be handed back
					// to EndSubItem only after the element's own Write overload has finished.
					global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(value, writer);
				}
			}
			finally
			{
				((global::System.IDisposable)enumerator).Dispose();
			}
		}
		// Status has no default-value check, so even UNKNOWN_RESP is sent, as wire value 0.
		global::com.torvinex.wolf.commands.RespStatus status = obj.status;
		{
			// The header goes out before the switch, and the switch maps each enum member to a
			// fixed wire integer; for example RespStatus.OK becomes 200 and RELOAD becomes 409.
			// These numbers must match the switch in Read, which maps them back.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			switch (status)
			{
				case global::com.torvinex.wolf.commands.RespStatus.UNKNOWN_RESP:
					global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.OK:
					global::ProtoBuf.ProtoWriter.WriteInt32(200, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.NOT_AUTHORIZED:
					global::ProtoBuf.ProtoWriter.WriteInt32(401, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.RELOAD:
					global::ProtoBuf.ProtoWriter.WriteInt32(409, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.SERVER_ERROR:
					global::ProtoBuf.ProtoWriter.WriteInt32(500, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.SERVER_BUSY:
					global::ProtoBuf.ProtoWriter.WriteInt32(502, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.PLAYING_ON_ANOTHER_DEVICE:
					global::ProtoBuf.ProtoWriter.WriteInt32(503, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.UNUSED1:
					global::ProtoBuf.ProtoWriter.WriteInt32(504, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.UNUSED2:
					global::ProtoBuf.ProtoWriter.WriteInt32(505, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.UNUSED3:
					global::ProtoBuf.ProtoWriter.WriteInt32(506, writer);
					break;
				case global::com.torvinex.wolf.commands.RespStatus.UNUSED4:
					global::ProtoBuf.ProtoWriter.WriteInt32(507, writer);
					break;
				default:
					// An enum value outside the listed members, such as one made by casting an
					// arbitrary int, throws here; by then the field-2 header has already been
					// written.
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
					break;
			}
		}
		// errorCode, like the other scalar fields below, is left out when it holds the default 0,
		// so on read the member keeps the initial value of the object being filled.
		int errorCode = obj.errorCode;
		if (errorCode != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			// WriteInt32 uses the Variant wire type, so a negative code is still written but takes
			// ten bytes under protocol buffers varint encoding.
			global::ProtoBuf.ProtoWriter.WriteInt32(errorCode, writer);
		}
		string errorMessage = obj.errorMessage;
		// Both null and empty strings are left out, so an empty errorMessage and a null one
		// produce the same bytes.
		if (errorMessage != null && !(errorMessage == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(errorMessage, writer);
		}
		long serverTime = obj.serverTime;
		// A zero serverTime is treated as absent; any other value, including a negative one, is
		// written as a 64-bit varint.
		if (serverTime != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(serverTime, writer);
		}
		// onlineNotifications follows the same unpacked, one-header-per-element pattern as
		// responses, under field 6 and through the NotificationTO Write overload.
		global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO> onlineNotifications = obj.onlineNotifications?.ToList();
		if (onlineNotifications != null)
		{
			global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO>.Enumerator enumerator = onlineNotifications.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					global::com.torvinex.wolf.commands.NotificationTO subItem = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
					PersistenceSerializer.Write(subItem, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(value, writer);
				}
			}
			finally
			{
				((global::System.IDisposable)enumerator).Dispose();
			}
		}
		long lastNotificationTime = obj.lastNotificationTime;
		// A zero lastNotificationTime produces no bytes, matching how the reader treats a missing
		// field 7.
		if (lastNotificationTime != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(lastNotificationTime, writer);
		}
	}

	/// <summary>
	/// Reads a BatchResp into obj, or into a new instance when obj is null, and returns the
	/// instance it filled. The result is never null, because even an empty message produces an
	/// object at the end. Fields may arrive in any order and repeat: a later scalar value
	/// overwrites an earlier one, while repeated fields are appended.
	/// </summary>
	private static global::com.torvinex.wolf.commands.BatchResp Read(global::com.torvinex.wolf.commands.BatchResp obj, global::ProtoBuf.ProtoReader reader)
	{
		// status lives outside the loop and starts at UNKNOWN_RESP, but it is only stored into the
		// object when field 2 is read, so a message without field 2 leaves obj.status as the
		// object already had it.
		global::com.torvinex.wolf.commands.RespStatus status = global::com.torvinex.wolf.commands.RespStatus.UNKNOWN_RESP;
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
		// the loop; each case must consume its field's value, or the next header read would start
		// in the middle of data.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					// The object is created on the first field seen rather than up front, so a
					// caller-supplied instance is filled in place; NoteObject registers the new
					// instance with the reader, and every case repeats this same lazy-creation
					// block.
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					// Existing elements are copied into a list and new ones are appended. Reading
					// into an object that already has responses, or reading a message whose
					// field-1 entries are split by other fields, therefore grows the array instead
					// of replacing it: an object holding 2 responses that reads 3 more ends with
					// 5.
					global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.WolfServiceResp> responses = obj.responses?.ToList();
					if (responses == null)
					{
						responses = new global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.WolfServiceResp>();
					}
					// FieldNumber holds the current field (1) so that TryReadFieldHeader below
					// consumes the next header only if it is another field-1 entry, reading a run
					// of consecutive elements in one pass; any other header is left for the outer
					// loop.
					int field = reader.FieldNumber;
					do
					{
						// Each element starts from a null instance, so the nested Read overload
						// creates a fresh object for every entry rather than reusing one.
						global::com.torvinex.wolf.commands.WolfServiceResp wolfServiceResp = default(global::com.torvinex.wolf.commands.WolfServiceResp);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::com.torvinex.wolf.commands.WolfServiceResp item = PersistenceSerializer.Read(wolfServiceResp, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						responses.Add(item);
					}
					while (reader.TryReadFieldHeader(field));
					// The list becomes a new array assigned once per run of entries, not once per
					// element.
					if (responses != null) obj.responses = responses.ToArray();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					global::com.torvinex.wolf.commands.BatchResp target = obj;
					// The raw varint is matched against the same numbers Write emits; for example
					// 503 sets PLAYING_ON_ANOTHER_DEVICE. Any other number, such as 404, goes to
					// ThrowEnumException, so the read fails instead of storing an unlisted value.
					int rawStatus = reader.ReadInt32();
					switch (rawStatus)
					{
						case 0:
							status = global::com.torvinex.wolf.commands.RespStatus.UNKNOWN_RESP;
							break;
						case 200:
							status = global::com.torvinex.wolf.commands.RespStatus.OK;
							break;
						case 401:
							status = global::com.torvinex.wolf.commands.RespStatus.NOT_AUTHORIZED;
							break;
						case 409:
							status = global::com.torvinex.wolf.commands.RespStatus.RELOAD;
							break;
						case 500:
							status = global::com.torvinex.wolf.commands.RespStatus.SERVER_ERROR;
							break;
						case 502:
							status = global::com.torvinex.wolf.commands.RespStatus.SERVER_BUSY;
							break;
						case 503:
							status = global::com.torvinex.wolf.commands.RespStatus.PLAYING_ON_ANOTHER_DEVICE;
							break;
						case 504:
							status = global::com.torvinex.wolf.commands.RespStatus.UNUSED1;
							break;
						case 505:
							status = global::com.torvinex.wolf.commands.RespStatus.UNUSED2;
							break;
						case 506:
							status = global::com.torvinex.wolf.commands.RespStatus.UNUSED3;
							break;
						case 507:
							status = global::com.torvinex.wolf.commands.RespStatus.UNUSED4;
							break;
						default:
							reader.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.RespStatus), rawStatus);
							break;
					}
					target.status = status;
					break;
				}
				case 3:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					// A repeated field 3 overwrites the earlier value; the last one read wins.
					obj.errorCode = reader.ReadInt32();
					break;
				case 4:
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					global::com.torvinex.wolf.commands.BatchResp target = obj;
					// Only a non-null string is stored, so the member is not overwritten with
					// null.
					string text = reader.ReadString();
					if (text != null)
					{
						target.errorMessage = text;
					}
					break;
				}
				case 5:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					obj.serverTime = reader.ReadInt64();
					break;
				case 6:
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					// Same append-and-replace handling as field 1, for onlineNotifications under
					// field 6 with NotificationTO elements.
					global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO> onlineNotifications = obj.onlineNotifications?.ToList();
					if (onlineNotifications == null)
					{
						onlineNotifications = new global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO>();
					}
					int field = reader.FieldNumber;
					do
					{
						global::com.torvinex.wolf.commands.NotificationTO notificationTO = default(global::com.torvinex.wolf.commands.NotificationTO);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::com.torvinex.wolf.commands.NotificationTO item = PersistenceSerializer.Read(notificationTO, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						onlineNotifications.Add(item);
					}
					while (reader.TryReadFieldHeader(field));
					if (onlineNotifications != null) obj.onlineNotifications = onlineNotifications.ToArray();
					break;
				}
				case 7:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					obj.lastNotificationTime = reader.ReadInt64();
					break;
				// Unknown field numbers are skipped with SkipField so the rest of the message
				// still reads; their data is not kept on the object, so writing the object back
				// out drops them.
				default:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
						global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
						obj = batchResp;
					}
					reader.SkipField();
					break;
			}
		}
		// Reached when the message has no fields at all, which still yields a new, registered
		// BatchResp with its initial values.
		if (obj == null)
		{
			global::com.torvinex.wolf.commands.BatchResp batchResp = new global::com.torvinex.wolf.commands.BatchResp();
			global::ProtoBuf.ProtoReader.NoteObject(batchResp, reader);
			obj = batchResp;
		}
		return obj;
	}

	/// <summary>
	/// Writes buildingId as field 1 unconditionally, so a zero id is still sent as varint 0, and
	/// titanId as field 2 only when it is neither null nor empty.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ChangeBuildingTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		// Same exact-type rule as the BatchResp writer: a subclass instance throws instead of
		// being written.
		if ((object)obj.GetType() != typeof(global::com.torvinex.wolf.commands.ChangeBuildingTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ChangeBuildingTO), obj.GetType());
		}
		int buildingId = obj.buildingId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(buildingId, writer);
		string titanId = obj.titanId;
		if (titanId != null && !(titanId == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(titanId, writer);
		}
	}

	/// <summary>
	/// Uses the same header loop and lazy creation as the BatchResp reader with two fields,
	/// buildingId from field 1 and titanId from field 2; unknown fields are skipped, and an empty
	/// message returns a new instance.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ChangeBuildingTO Read(global::com.torvinex.wolf.commands.ChangeBuildingTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.ChangeBuildingTO changeBuildingTO = new global::com.torvinex.wolf.commands.ChangeBuildingTO();
						global::ProtoBuf.ProtoReader.NoteObject(changeBuildingTO, reader);
						obj = changeBuildingTO;
					}
					obj.buildingId = reader.ReadInt32();
					break;
				case 2:
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.ChangeBuildingTO changeBuildingTO = new global::com.torvinex.wolf.commands.ChangeBuildingTO();
						global::ProtoBuf.ProtoReader.NoteObject(changeBuildingTO, reader);
						obj = changeBuildingTO;
					}
					global::com.torvinex.wolf.commands.ChangeBuildingTO target = obj;
					string text = reader.ReadString();
					// A null string is not stored, so titanId keeps its earlier value.
					if (text != null)
					{
						target.titanId = text;
					}
					break;
				}
				default:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.ChangeBuildingTO changeBuildingTO = new global::com.torvinex.wolf.commands.ChangeBuildingTO();
						global::ProtoBuf.ProtoReader.NoteObject(changeBuildingTO, reader);
						obj = changeBuildingTO;
					}
					reader.SkipField();
					break;
			}
		}
		// An empty message still yields a new ChangeBuildingTO, so callers never receive null.
		if (obj == null)
		{
			global::com.torvinex.wolf.commands.ChangeBuildingTO changeBuildingTO = new global::com.torvinex.wolf.commands.ChangeBuildingTO();
			global::ProtoBuf.ProtoReader.NoteObject(changeBuildingTO, reader);
			obj = changeBuildingTO;
		}
		return obj;
	}

	/// <summary>
	/// Writes eliteTokenId as field 1 when it is non-empty and eliteExpiryDate as a 64-bit varint
	/// in field 2 when it is non-zero; an object holding only defaults becomes an empty message,
	/// which Read turns back into a new EliteChangeTO.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.EliteChangeTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(global::com.torvinex.wolf.commands.EliteChangeTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.EliteChangeTO), obj.GetType());
		}
		string eliteTokenId = obj.eliteTokenId;
		if (eliteTokenId != null && !(eliteTokenId == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(eliteTokenId, writer);
		}
		long eliteExpiryDate = obj.eliteExpiryDate;
		if (eliteExpiryDate != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(eliteExpiryDate, writer);
		}
	}

	/// <summary>
	/// Reads the two EliteChangeTO fields in whatever order they arrive; a repeated field keeps the
	/// last value read, and unknown fields are skipped.
	/// </summary>
	private static global::com.torvinex.wolf.commands.EliteChangeTO Read(global::com.torvinex.wolf.commands.EliteChangeTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.EliteChangeTO eliteChangeTO = new global::com.torvinex.wolf.commands.EliteChangeTO();
						global::ProtoBuf.ProtoReader.NoteObject(eliteChangeTO, reader);
						obj = eliteChangeTO;
					}
					global::com.torvinex.wolf.commands.EliteChangeTO target = obj;
					string text = reader.ReadString();
					if (text != null)
					{
						target.eliteTokenId = text;
					}
					break;
				}
				case 2:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.EliteChangeTO eliteChangeTO = new global::com.torvinex.wolf.commands.EliteChangeTO();
						global::ProtoBuf.ProtoReader.NoteObject(eliteChangeTO, reader);
						obj = eliteChangeTO;
					}
					// ReadInt64 pairs with the WriteInt64 in the writer, so the full 64-bit range
					// round-trips.
					obj.eliteExpiryDate = reader.ReadInt64();
					break;
				default:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.EliteChangeTO eliteChangeTO = new global::com.torvinex.wolf.commands.EliteChangeTO();
						global::ProtoBuf.ProtoReader.NoteObject(eliteChangeTO, reader);
						obj = eliteChangeTO;
					}
					reader.SkipField();
					break;
			}
		}
		if (obj == null)
		{
			global::com.torvinex.wolf.commands.EliteChangeTO eliteChangeTO = new global::com.torvinex.wolf.commands.EliteChangeTO();
			global::ProtoBuf.ProtoReader.NoteObject(eliteChangeTO, reader);
			obj = eliteChangeTO;
		}
		return obj;
	}

	/// <summary>
	/// Writes up to twenty fields, each only when it differs from its default: the queue string as
	/// field 1, int counters and scores as varints, two floats as Fixed32 and one bool. The field
	/// numbers, not the order of members on the class, fix the layout, and Read must use the same
	/// numbers.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.MatchMakingPickStats obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(global::com.torvinex.wolf.commands.MatchMakingPickStats))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.MatchMakingPickStats), obj.GetType());
		}
		string queue = obj.queue;
		if (queue != null && !(queue == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(queue, writer);
		}
		int misses = obj.misses;
		// Every int field below follows this same rule: 0 produces no bytes, and the reader then
		// leaves the member at the object's initial value.
		if (misses != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(misses, writer);
		}
		int discards = obj.discards;
		if (discards != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(discards, writer);
		}
		int attackerOffensivePower = obj.attackerOffensivePower;
		if (attackerOffensivePower != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerOffensivePower, writer);
		}
		int attackerOffensiveEffScore = obj.attackerOffensiveEffScore;
		if (attackerOffensiveEffScore != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerOffensiveEffScore, writer);
		}
		int attackerDefensivePower = obj.attackerDefensivePower;
		if (attackerDefensivePower != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerDefensivePower, writer);
		}
		int attackerOffensiveRating = obj.attackerOffensiveRating;
		if (attackerOffensiveRating != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerOffensiveRating, writer);
		}
		// difficulty goes out as a 4-byte IEEE float with the Fixed32 wire type. The test uses
		// float equality, so negative zero compares equal to 0f and is left out, while NaN
		// compares unequal and is written.
		float difficulty = obj.difficulty;
		if (difficulty != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(difficulty, writer);
		}
		int power = obj.power;
		if (power != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(power, writer);
		}
		int defenderDefensivePower = obj.defenderDefensivePower;
		if (defenderDefensivePower != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(defenderDefensivePower, writer);
		}
		int defenderDefensiveRating = obj.defenderDefensiveRating;
		if (defenderDefensiveRating != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(defenderDefensiveRating, writer);
		}
		int streak = obj.streak;
		if (streak != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(streak, writer);
		}
		bool ghost = obj.ghost;
		// The bool is written only when true, as varint 1; false is the default and produces no
		// bytes.
		if (ghost)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(ghost, writer);
		}
		int defenderDefensiveScore = obj.defenderDefensiveScore;
		if (defenderDefensiveScore != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(defenderDefensiveScore, writer);
		}
		int attackerDefensiveRating = obj.attackerDefensiveRating;
		if (attackerDefensiveRating != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerDefensiveRating, writer);
		}
		int attackerDefensiveScore = obj.attackerDefensiveScore;
		if (attackerDefensiveScore != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerDefensiveScore, writer);
		}
		int attackerOffensiveEffPower = obj.attackerOffensiveEffPower;
		if (attackerOffensiveEffPower != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerOffensiveEffPower, writer);
		}
		int defenderDefensiveEffPower = obj.defenderDefensiveEffPower;
		if (defenderDefensiveEffPower != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(defenderDefensiveEffPower, writer);
		}
		// Same float handling as difficulty, under field 19.
		float desiredDifficulty = obj.desiredDifficulty;
		if (desiredDifficulty != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(desiredDifficulty, writer);
		}
		int attackerOffensiveScore = obj.attackerOffensiveScore;
		if (attackerOffensiveScore != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(attackerOffensiveScore, writer);
		}
	}

	/// <summary>
	/// Maps each field number from 1 to 20 back to the member Write took it from; each case assigns
	/// directly, so a field that appears twice keeps the last value read.
	/// </summary>
	private static global::com.torvinex.wolf.commands.MatchMakingPickStats Read(global::com.torvinex.wolf.commands.MatchMakingPickStats obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					global::com.torvinex.wolf.commands.MatchMakingPickStats target = obj;
					string text = reader.ReadString();
					if (text != null)
					{
						target.queue = text;
					}
					break;
				}
				case 2:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.misses = reader.ReadInt32();
					break;
				case 3:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.discards = reader.ReadInt32();
					break;
				case 4:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerOffensivePower = reader.ReadInt32();
					break;
				case 5:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerOffensiveEffScore = reader.ReadInt32();
					break;
				case 6:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerDefensivePower = reader.ReadInt32();
					break;
				case 7:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerOffensiveRating = reader.ReadInt32();
					break;
				case 8:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					// ReadSingle pairs with WriteSingle for the Fixed32 fields 8 and 19.
					obj.difficulty = reader.ReadSingle();
					break;
				case 9:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.power = reader.ReadInt32();
					break;
				case 10:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.defenderDefensivePower = reader.ReadInt32();
					break;
				case 11:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.defenderDefensiveRating = reader.ReadInt32();
					break;
				case 12:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.streak = reader.ReadInt32();
					break;
				case 13:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					// ReadBoolean turns the varint written for field 13 back into a bool; a
					// missing field 13 leaves ghost at the object's initial value.
					obj.ghost = reader.ReadBoolean();
					break;
				case 14:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.defenderDefensiveScore = reader.ReadInt32();
					break;
				case 15:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerDefensiveRating = reader.ReadInt32();
					break;
				case 16:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerDefensiveScore = reader.ReadInt32();
					break;
				case 17:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerOffensiveEffPower = reader.ReadInt32();
					break;
				case 18:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.defenderDefensiveEffPower = reader.ReadInt32();
					break;
				case 19:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.desiredDifficulty = reader.ReadSingle();
					break;
				case 20:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					obj.attackerOffensiveScore = reader.ReadInt32();
					break;
				// Unknown field numbers are skipped, so a message carrying extra fields still
				// reads, but their data is not kept on the object.
				default:
					if (obj == null)
					{
						global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
						global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
						obj = matchMakingPickStats;
					}
					reader.SkipField();
					break;
			}
		}
		// An empty message still returns a new, registered MatchMakingPickStats.
		if (obj == null)
		{
			global::com.torvinex.wolf.commands.MatchMakingPickStats matchMakingPickStats = new global::com.torvinex.wolf.commands.MatchMakingPickStats();
			global::ProtoBuf.ProtoReader.NoteObject(matchMakingPickStats, reader);
			obj = matchMakingPickStats;
		}
		return obj;
	}

	/// <summary>
	/// Writes the single string lastGlobalChatId as field 1 when it is neither null nor empty;
	/// otherwise the object becomes an empty message.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.NotificationHandshakesTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(global::com.torvinex.wolf.commands.NotificationHandshakesTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.NotificationHandshakesTO), obj.GetType());
		}
		string lastGlobalChatId = obj.lastGlobalChatId;
		if (lastGlobalChatId != null && !(lastGlobalChatId == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(lastGlobalChatId, writer);
		}
	}
}
