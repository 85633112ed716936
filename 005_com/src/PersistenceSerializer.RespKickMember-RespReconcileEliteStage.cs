/*
 * Serializes and deserializes a group of response messages in the protobuf wire format, as static
 * Write and Read pairs on this TypeModel. Each Write first rejects any runtime subtype, then emits
 * only the fields its type carries. Each Read loops over field headers until the reader reports
 * the end of the current message, fills the fields it knows and skips the rest. Readers create
 * their target lazily and register it with NoteObject, so a caller can pass an existing instance
 * to merge into, or null to get a new one. Nested messages and list elements are framed with
 * StartSubItem and EndSubItem, and enums travel as varint int32 values with explicit number
 * mapping in both directions.
 */
using System.Linq;
using System;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Reads a RespKickMember, whose field 1 holds its status as a varint; every other field number
	/// is skipped. A non-null value passed in is updated in place rather than replaced.
	/// </summary>
	private static com.torvinex.wolf.commands.RespKickMember Read(com.torvinex.wolf.commands.RespKickMember value, global::ProtoBuf.ProtoReader source) {
		// Held outside the loop and reassigned on each field-1 occurrence, so if the stream
		// repeats field 1 the last value wins.
		com.torvinex.wolf.commands.RespKickMember.KickStatus status = default(com.torvinex.wolf.commands.RespKickMember.KickStatus);
		int num;
		// ReadFieldHeader yields 0 at the end of the message or sub-item, which ends the loop;
		// positive results are field numbers.
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				// The instance is still created for an unknown field, so a message holding only
				// unrecognised fields returns an object, not null.
				if (value == null) {
					value = new com.torvinex.wolf.commands.RespKickMember();
					// Registers the new instance with the reader as soon as it is created, before
					// any of its fields are filled.
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// Skips the payload of the unrecognised field according to its wire type, leaving
				// the reader at the next header.
				source.SkipField();
				continue;
			}
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespKickMember();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// The wire value maps to a status by explicit number: 0 is Unknown, 1 is Ok and 2 is
			// NotAllowed, so a varint 2 sets NotAllowed.
			int num2 = source.ReadInt32();
			switch (num2) {
			case 0:
				status = com.torvinex.wolf.commands.RespKickMember.KickStatus.Unknown;
				break;
			case 1:
				status = com.torvinex.wolf.commands.RespKickMember.KickStatus.Ok;
				break;
			case 2:
				status = com.torvinex.wolf.commands.RespKickMember.KickStatus.NotAllowed;
				break;
			default:
				// Any other number, such as 5, is handed to ThrowEnumException instead of being
				// cast into the enum.
				source.ThrowEnumException(typeof(com.torvinex.wolf.commands.RespKickMember.KickStatus), num2);
				break;
			}
			value.status = status;
		}
		// Reached when the stream held no fields and no instance was passed in, so an empty
		// message still yields a fresh object.
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespKickMember();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a KickStatus as field 1 of the enclosing message. Unlike the RespNameVillage writer,
	/// it emits the header and value even for Unknown, so a zero goes onto the stream.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespKickMember.KickStatus value, global::ProtoBuf.ProtoWriter dest) {
		// The varint wire type matches the ReadInt32 calls in both KickStatus readers.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value) {
		case com.torvinex.wolf.commands.RespKickMember.KickStatus.Unknown:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case com.torvinex.wolf.commands.RespKickMember.KickStatus.Ok:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case com.torvinex.wolf.commands.RespKickMember.KickStatus.NotAllowed:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		default:
			// A value outside the three named members, such as one made by casting an integer, is
			// reported here after the field header has already been written.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Reads a bare KickStatus value with no field header, so the caller must already have consumed
	/// the header for its field. It uses the same 0, 1, 2 mapping as the RespKickMember reader.
	/// </summary>
	private static com.torvinex.wolf.commands.RespKickMember.KickStatus Read(com.torvinex.wolf.commands.RespKickMember.KickStatus value, global::ProtoBuf.ProtoReader source) {
		int num = source.ReadInt32();
		switch (num) {
		case 0:
			return com.torvinex.wolf.commands.RespKickMember.KickStatus.Unknown;
		case 1:
			return com.torvinex.wolf.commands.RespKickMember.KickStatus.Ok;
		case 2:
			return com.torvinex.wolf.commands.RespKickMember.KickStatus.NotAllowed;
		default:
			source.ThrowEnumException(typeof(com.torvinex.wolf.commands.RespKickMember.KickStatus), num);
			// Only reached if ThrowEnumException returns; it keeps every path returning a value.
			return default(com.torvinex.wolf.commands.RespKickMember.KickStatus);
		}
	}

	/// <summary>
	/// Writes a RespLeaderboard, whose single field 1 is a nested leaderboard message, omitted
	/// entirely when null.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespLeaderboard value, global::ProtoBuf.ProtoWriter dest) {
		// An exact type match is required: a derived instance is rejected, because only the fields
		// of this type would be written and its extra data would be lost.
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespLeaderboard)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespLeaderboard), value.GetType());
		}
		com.torvinex.wolf.model.LeaderboardDataTO leaderboard = value.leaderboard;
		if (leaderboard != null) {
			// WireType.String marks a length-delimited payload, so the nested message's bytes
			// follow as one block.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// StartSubItem opens the length-prefixed block, and EndSubItem must be called with the
			// same token after the nested Write so the prefix covers exactly the nested fields.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(leaderboard, dest);
			Write(leaderboard, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads a RespLeaderboard, merging into the given instance when one is passed.
	/// </summary>
	private static com.torvinex.wolf.commands.RespLeaderboard Read(com.torvinex.wolf.commands.RespLeaderboard value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (value == null) {
					value = new com.torvinex.wolf.commands.RespLeaderboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
				continue;
			}
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespLeaderboard();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// The current leaderboard is passed to the nested Read, so a repeated field 1 merges
			// into the object built by the earlier occurrence instead of replacing it.
			com.torvinex.wolf.model.LeaderboardDataTO item = value.leaderboard;
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
			com.torvinex.wolf.model.LeaderboardDataTO leaderboard = Read(item, source);
			global::ProtoBuf.ProtoReader.EndSubItem(token, source);
			// Guards the assignment so an existing leaderboard is never overwritten with null.
			if (leaderboard != null) {
				value.leaderboard = leaderboard;
			}
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespLeaderboard();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a RespLeaderboardDashboard as a non-packed repeated field, with each array element as
	/// its own field-1 sub-item. A null or an empty array writes nothing, so both read back the
	/// same as an absent field.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespLeaderboardDashboard value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespLeaderboardDashboard)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespLeaderboardDashboard), value.GetType());
		}
		// Copies the array into a list before iterating; elements are written in array order.
		System.Collections.Generic.List<com.torvinex.wolf.model.LeaderboardDataTO> leaderboards = value.leaderboards?.ToList();
		if (leaderboards != null) {
			System.Collections.Generic.List<com.torvinex.wolf.model.LeaderboardDataTO> obj = leaderboards;
			foreach (com.torvinex.wolf.model.LeaderboardDataTO item in obj) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Reads a RespLeaderboardDashboard, appending decoded leaderboards after any elements already
	/// in the passed instance's array.
	/// </summary>
	private static com.torvinex.wolf.commands.RespLeaderboardDashboard Read(com.torvinex.wolf.commands.RespLeaderboardDashboard value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (value == null) {
					value = new com.torvinex.wolf.commands.RespLeaderboardDashboard();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
				continue;
			}
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespLeaderboardDashboard();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// Existing elements are kept: with 2 elements already present and 3 field-1 entries in
			// the stream, the result has 5, with the old ones first.
			System.Collections.Generic.List<com.torvinex.wolf.model.LeaderboardDataTO> leaderboards = value.leaderboards?.ToList();
			if (leaderboards == null) {
				leaderboards = new System.Collections.Generic.List<com.torvinex.wolf.model.LeaderboardDataTO>();
			}
			// Remembers the field number so the inner loop can consume further adjacent entries of
			// the same field without going back to the outer loop.
			int fieldNumber = source.FieldNumber;
			do {
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Each element is read into a new object, because null is passed, so elements
				// never merge with each other.
				com.torvinex.wolf.model.LeaderboardDataTO item = Read((com.torvinex.wolf.model.LeaderboardDataTO)null, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				leaderboards.Add(item);
			}
			while (source.TryReadFieldHeader(fieldNumber));
			// The array is rebuilt after each run of consecutive field-1 entries. If field 1
			// reappears after another field, the outer loop runs this block again and appends to
			// the array built so far.
			if (leaderboards != null) value.leaderboards = leaderboards.ToArray();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespLeaderboardDashboard();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespLeaveAlliance has no serialized fields: Write only enforces the exact type check and
	/// emits nothing, so the message encodes as zero bytes.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespLeaveAlliance value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespLeaveAlliance)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespLeaveAlliance), value.GetType());
		}
	}

	/// <summary>
	/// Skips every field it meets, since none is known for this type, and always returns an
	/// instance.
	/// </summary>
	private static com.torvinex.wolf.commands.RespLeaveAlliance Read(com.torvinex.wolf.commands.RespLeaveAlliance value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespLeaveAlliance();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespLeaveAlliance();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a RespNameVillage, sending its result as field 1 only when it differs from
	/// UnknownSetNameResult.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespNameVillage value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespNameVillage)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespNameVillage), value.GetType());
		}
		com.torvinex.wolf.commands.SetNameResult result = value.result;
		// A result of UnknownSetNameResult writes nothing. Because the reader assigns result only
		// when field 1 is present, the decoded object then keeps whatever result it was
		// constructed with.
		if (result != com.torvinex.wolf.commands.SetNameResult.UnknownSetNameResult) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			switch (result) {
			case com.torvinex.wolf.commands.SetNameResult.UnknownSetNameResult:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			// The mapping is NameChangeOk 1, NoPermissionsToChangeName 2 and
			// NoNameChangesAvailable 3. For example, NoNameChangesAvailable writes the field-1
			// varint header, then 3.
			case com.torvinex.wolf.commands.SetNameResult.NameChangeOk:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case com.torvinex.wolf.commands.SetNameResult.NoPermissionsToChangeName:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case com.torvinex.wolf.commands.SetNameResult.NoNameChangesAvailable:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			default:
				// An out-of-range result is reported after its header has already been written.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
				break;
			}
		}
	}

	/// <summary>
	/// Reads a RespNameVillage, decoding field 1 with the same number mapping as the writer and
	/// skipping all other fields.
	/// </summary>
	private static com.torvinex.wolf.commands.RespNameVillage Read(com.torvinex.wolf.commands.RespNameVillage value, global::ProtoBuf.ProtoReader source) {
		// Shared across loop iterations, so a repeated field 1 overwrites it and the last
		// occurrence wins.
		com.torvinex.wolf.commands.SetNameResult result = default(com.torvinex.wolf.commands.SetNameResult);
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (value == null) {
					value = new com.torvinex.wolf.commands.RespNameVillage();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
				continue;
			}
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespNameVillage();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			int num2 = source.ReadInt32();
			switch (num2) {
			case 0:
				result = com.torvinex.wolf.commands.SetNameResult.UnknownSetNameResult;
				break;
			case 1:
				result = com.torvinex.wolf.commands.SetNameResult.NameChangeOk;
				break;
			case 2:
				result = com.torvinex.wolf.commands.SetNameResult.NoPermissionsToChangeName;
				break;
			case 3:
				result = com.torvinex.wolf.commands.SetNameResult.NoNameChangesAvailable;
				break;
			default:
				// Negative numbers and numbers above 3 are passed to ThrowEnumException rather
				// than cast.
				source.ThrowEnumException(typeof(com.torvinex.wolf.commands.SetNameResult), num2);
				break;
			}
			value.result = result;
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespNameVillage();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespNewPlayer carries no fields; the writer checks the exact type and writes nothing.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespNewPlayer value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespNewPlayer)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespNewPlayer), value.GetType());
		}
	}

	/// <summary>
	/// Consumes and discards all fields up to the end of the message, returning the passed instance
	/// or a new one.
	/// </summary>
	private static com.torvinex.wolf.commands.RespNewPlayer Read(com.torvinex.wolf.commands.RespNewPlayer value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespNewPlayer();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespNewPlayer();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespNudgeContest likewise has an empty encoding; only the subtype check runs.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespNudgeContest value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespNudgeContest)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespNudgeContest), value.GetType());
		}
	}

	/// <summary>
	/// Any field in the stream, whatever its number, is skipped without error.
	/// </summary>
	private static com.torvinex.wolf.commands.RespNudgeContest Read(com.torvinex.wolf.commands.RespNudgeContest value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespNudgeContest();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespNudgeContest();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a RespOnlineStatus as repeated field 1, one length-delimited sub-item per
	/// PlayerOnlineTO in array order. A null or empty array produces no bytes.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespOnlineStatus value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespOnlineStatus)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespOnlineStatus), value.GetType());
		}
		System.Collections.Generic.List<com.torvinex.wolf.commands.PlayerOnlineTO> onlineStatus = value.onlineStatus?.ToList();
		if (onlineStatus != null) {
			System.Collections.Generic.List<com.torvinex.wolf.commands.PlayerOnlineTO> obj = onlineStatus;
			foreach (com.torvinex.wolf.commands.PlayerOnlineTO item in obj) {
				// The header is written before every element rather than once for the list,
				// matching the reader's TryReadFieldHeader loop.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Reads a RespOnlineStatus, appending decoded entries to the existing onlineStatus array of a
	/// passed-in instance.
	/// </summary>
	private static com.torvinex.wolf.commands.RespOnlineStatus Read(com.torvinex.wolf.commands.RespOnlineStatus value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (value == null) {
					value = new com.torvinex.wolf.commands.RespOnlineStatus();
					global::ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
				continue;
			}
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespOnlineStatus();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// Starting from a copy of the current array keeps old entries on a merge; when the
			// array is null, reading starts from an empty list.
			System.Collections.Generic.List<com.torvinex.wolf.commands.PlayerOnlineTO> onlineStatus = value.onlineStatus?.ToList();
			if (onlineStatus == null) {
				onlineStatus = new System.Collections.Generic.List<com.torvinex.wolf.commands.PlayerOnlineTO>();
			}
			// The same field number is re-read by the do-while below, which stops at the first
			// header with a different number or at the end of the message.
			int fieldNumber = source.FieldNumber;
			do {
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Each entry is decoded into a new PlayerOnlineTO inside its own sub-item token,
				// so reading stops at that entry's length boundary.
				com.torvinex.wolf.commands.PlayerOnlineTO item = Read((com.torvinex.wolf.commands.PlayerOnlineTO)null, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				onlineStatus.Add(item);
			}
			while (source.TryReadFieldHeader(fieldNumber));
			// Replaces the array with the combined list after each run of field-1 entries.
			if (onlineStatus != null) value.onlineStatus = onlineStatus.ToArray();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespOnlineStatus();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespPayForBattle has no fields, so an instance of exactly this type writes nothing.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespPayForBattle value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespPayForBattle)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespPayForBattle), value.GetType());
		}
	}

	/// <summary>
	/// Skips any fields present and still returns an instance.
	/// </summary>
	private static com.torvinex.wolf.commands.RespPayForBattle Read(com.torvinex.wolf.commands.RespPayForBattle value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespPayForBattle();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespPayForBattle();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespPayToSkipBuilding is an empty message: Write emits nothing once the type check passes.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespPayToSkipBuilding value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespPayToSkipBuilding)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespPayToSkipBuilding), value.GetType());
		}
	}

	/// <summary>
	/// Every field is skipped. The instance is created at the first header, or at the end if there
	/// is none.
	/// </summary>
	private static com.torvinex.wolf.commands.RespPayToSkipBuilding Read(com.torvinex.wolf.commands.RespPayToSkipBuilding value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespPayToSkipBuilding();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespPayToSkipBuilding();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespPayToSkipContest writes nothing beyond the subtype check.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespPayToSkipContest value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespPayToSkipContest)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespPayToSkipContest), value.GetType());
		}
	}

	/// <summary>
	/// Discards any fields and returns the passed instance or a new RespPayToSkipContest.
	/// </summary>
	private static com.torvinex.wolf.commands.RespPayToSkipContest Read(com.torvinex.wolf.commands.RespPayToSkipContest value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespPayToSkipContest();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespPayToSkipContest();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespPayToSkipProjectDonation has an empty encoding; a subclass instance is rejected by the
	/// check.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespPayToSkipProjectDonation value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespPayToSkipProjectDonation)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespPayToSkipProjectDonation), value.GetType());
		}
	}

	/// <summary>
	/// Like the other empty messages, reads to the end of the message, skipping each field.
	/// </summary>
	private static com.torvinex.wolf.commands.RespPayToSkipProjectDonation Read(com.torvinex.wolf.commands.RespPayToSkipProjectDonation value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespPayToSkipProjectDonation();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespPayToSkipProjectDonation();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespPayToSkipTroop carries no fields, and a subclass instance is still rejected.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespPayToSkipTroop value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespPayToSkipTroop)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespPayToSkipTroop), value.GetType());
		}
	}

	/// <summary>
	/// Skips all fields, and the result is never null.
	/// </summary>
	private static com.torvinex.wolf.commands.RespPayToSkipTroop Read(com.torvinex.wolf.commands.RespPayToSkipTroop value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespPayToSkipTroop();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespPayToSkipTroop();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespPoll has no fields, so its encoded form is empty.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespPoll value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespPoll)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespPoll), value.GetType());
		}
	}

	/// <summary>
	/// Skips any fields and returns an instance.
	/// </summary>
	private static com.torvinex.wolf.commands.RespPoll Read(com.torvinex.wolf.commands.RespPoll value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespPoll();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespPoll();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespReconcileAttacks writes nothing once the exact-type check passes.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespReconcileAttacks value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespReconcileAttacks)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespReconcileAttacks), value.GetType());
		}
	}

	/// <summary>
	/// Reads by skipping every field, returning the passed instance or a new one.
	/// </summary>
	private static com.torvinex.wolf.commands.RespReconcileAttacks Read(com.torvinex.wolf.commands.RespReconcileAttacks value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespReconcileAttacks();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespReconcileAttacks();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// RespReconcileEliteStage is also an empty message; only the subtype check runs.
	/// </summary>
	private static void Write(com.torvinex.wolf.commands.RespReconcileEliteStage value, global::ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(com.torvinex.wolf.commands.RespReconcileEliteStage)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespReconcileEliteStage), value.GetType());
		}
	}

	/// <summary>
	/// The same skip-all reader as the other empty messages; empty input yields a new instance
	/// registered with NoteObject.
	/// </summary>
	private static com.torvinex.wolf.commands.RespReconcileEliteStage Read(com.torvinex.wolf.commands.RespReconcileEliteStage value, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (value == null) {
				value = new com.torvinex.wolf.commands.RespReconcileEliteStage();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null) {
			value = new com.torvinex.wolf.commands.RespReconcileEliteStage();
			global::ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}
