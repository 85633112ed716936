/*
 * Converts three admin record types (a backup payload, a backup record and a battle-stats record),
 * an error-report record and a backup-kind enum to and from the protobuf wire format with
 * hand-written per-field code. Each Write method emits the known fields in ascending field-number
 * order and then replays any captured unknown fields. Each Read method loops over field headers
 * until the reader reports none left. It creates its target object on the first field it sees and
 * parks unrecognised fields as extension data, so a read followed by a write keeps them. Nested
 * records such as players and alliances are read by delegating to the matching Read overload
 * inside a sub-item.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Builds a BackupPayload from the reader, or fills the instance passed in. Field 1 carries
	/// player records, field 2 alliance records, and field 3 the backup kind as an integer. Any
	/// other field number is kept as extension data.
	/// </summary>
	private static com.torvinex.wolf.admin.BackupPayload Read(com.torvinex.wolf.admin.BackupPayload obj, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns zero or less when the current message or sub-item has no more
		// fields, which is the only exit from this loop. Fields may arrive in any order, and a
		// repeated scalar number simply overwrites the earlier value.
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
			{
				// The object is created lazily, on the first field that needs it, so a
				// caller-supplied instance is filled in place. NoteObject registers the new
				// instance with the reader right after construction, so the reader's object
				// tracking can find it before its fields are filled in. The same guard is repeated
				// in every case because any field may be the first one in the stream.
				if (obj == null) {
					com.torvinex.wolf.admin.BackupPayload created = new com.torvinex.wolf.admin.BackupPayload();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Repeated entries are added to the list currently held by the payload. The null
				// branch makes sure Add below always has a list to work on.
				System.Collections.Generic.List<com.torvinex.wolf.model.PlayerTO> players = obj.players;
				if (players == null) {
					players = new System.Collections.Generic.List<com.torvinex.wolf.model.PlayerTO>();
				}
				// The current field number is captured before the loop so that TryReadFieldHeader
				// only consumes the next header when it repeats the same number. For example,
				// headers 1,1,1,3 give three players in one pass of this case, and the loop stops
				// leaving header 3 for the outer switch.
				int fieldNumber = reader.FieldNumber;
				do {
					// StartSubItem limits the reader to one length-prefixed player message.
					// EndSubItem must follow the nested Read so the reader moves past that message
					// before the next header is tried.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing a typed null selects the PlayerTO overload and makes it create a
					// fresh object for every entry, rather than merging into an earlier one.
					com.torvinex.wolf.model.PlayerTO player = PersistenceSerializer.Read((com.torvinex.wolf.model.PlayerTO)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					players.Add(player);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 2:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BackupPayload created = new com.torvinex.wolf.admin.BackupPayload();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<com.torvinex.wolf.admin.BackupAllianceTO> alliances = obj.alliances;
				if (alliances == null) {
					alliances = new System.Collections.Generic.List<com.torvinex.wolf.admin.BackupAllianceTO>();
				}
				// The alliance entries follow the same rule as the player entries in field 1:
				// consecutive headers with number 2 are drained in one loop, and each entry is its
				// own sub-item.
				int fieldNumber = reader.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.admin.BackupAllianceTO alliance = PersistenceSerializer.Read((com.torvinex.wolf.admin.BackupAllianceTO)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					alliances.Add(alliance);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 3:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BackupPayload created = new com.torvinex.wolf.admin.BackupPayload();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.admin.BackupPayload target = obj;
				// The wire integer is mapped by explicit cases rather than a cast, so only 0 to 6
				// are accepted. For example, 5 sets AllianceExport and 0 sets Unknown.
				int value = reader.ReadInt32();
				switch (value) {
				case 0:
					target.backupType = com.torvinex.wolf.admin.BackupType.Unknown;
					break;
				case 1:
					target.backupType = com.torvinex.wolf.admin.BackupType.PlayerExport;
					break;
				case 2:
					target.backupType = com.torvinex.wolf.admin.BackupType.TopPlayers;
					break;
				case 3:
					target.backupType = com.torvinex.wolf.admin.BackupType.SamplePlayers;
					break;
				case 4:
					target.backupType = com.torvinex.wolf.admin.BackupType.PlayerSnapshot;
					break;
				case 5:
					target.backupType = com.torvinex.wolf.admin.BackupType.AllianceExport;
					break;
				case 6:
					target.backupType = com.torvinex.wolf.admin.BackupType.TopAlliances;
					break;
				default:
					// Any value outside 0 to 6, such as 7 or -1, raises the reader's enum
					// exception instead of storing an undefined enum value.
					reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.BackupType), value);
					break;
				}
				break;
			}
			default:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BackupPayload created = new com.torvinex.wolf.admin.BackupPayload();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Unrecognised field numbers are stored on the object, together with their
				// payload, so that a later Write can emit them again.
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		// An empty message, with no fields at all, still yields a new registered instance, so
		// callers never get null back from this method.
		if (obj == null) {
			com.torvinex.wolf.admin.BackupPayload result = new com.torvinex.wolf.admin.BackupPayload();
			ProtoBuf.ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
	}
	/// <summary>
	/// Writes a BackupTO with field 1 holding the key, field 2 the date as a signed 64-bit varint
	/// and field 3 the backup kind. A field is left out when it holds its skip value.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.BackupTO obj, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted. A subclass instance throws, because its extra members
		// would have no field numbers here and would be lost silently.
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.BackupTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.BackupTO), obj.GetType());
		}
		string key = obj.key;
		// A null key and an empty key are both omitted. Since the reader assigns field 1 only when
		// that field is present, both come back as whatever the new object starts with.
		if (key != null && key != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(key, writer);
		}
		long backupDate = obj.backupDate;
		// A zero date is not written. WriteInt64 on a Variant field encodes a negative date as a
		// ten-byte varint, because it is not zigzag-encoded.
		if (backupDate != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(backupDate, writer);
		}
		com.torvinex.wolf.admin.BackupType backupType = obj.backupType;
		// The value skipped here is PlayerExport, not Unknown (0). So PlayerExport is never put on
		// the wire, while Unknown is written explicitly as 0. A round trip keeps PlayerExport only
		// if the object the reader creates already holds PlayerExport, because the reader assigns
		// backupType only when field 3 is present.
		if (backupType != com.torvinex.wolf.admin.BackupType.PlayerExport) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			switch (backupType) {
			case com.torvinex.wolf.admin.BackupType.Unknown:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case com.torvinex.wolf.admin.BackupType.PlayerExport:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case com.torvinex.wolf.admin.BackupType.TopPlayers:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case com.torvinex.wolf.admin.BackupType.SamplePlayers:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case com.torvinex.wolf.admin.BackupType.PlayerSnapshot:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case com.torvinex.wolf.admin.BackupType.AllianceExport:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case com.torvinex.wolf.admin.BackupType.TopAlliances:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			default:
				// An enum value outside the seven named members cannot be mapped to a wire number,
				// so the writer throws rather than emit something Read would reject.
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, backupType);
				break;
			}
		}
		// Replays the unknown fields captured by Read after the known ones, so fields this code
		// does not understand still survive a read followed by a write.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the BackupTO writer: key from field 1, date from field 2 and kind from field 3, with
	/// the same 0 to 6 enum table as the payload reader.
	/// </summary>
	private static com.torvinex.wolf.admin.BackupTO Read(com.torvinex.wolf.admin.BackupTO obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BackupTO created = new com.torvinex.wolf.admin.BackupTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.admin.BackupTO target = obj;
				string text = reader.ReadString();
				// A null result from ReadString leaves the existing key in place rather than
				// clearing it.
				if (text != null) {
					target.key = text;
				}
				break;
			}
			case 2:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BackupTO created = new com.torvinex.wolf.admin.BackupTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The date is taken as a plain signed varint, matching the WriteInt64 call in the
				// writer. There is no zigzag decoding.
				obj.backupDate = reader.ReadInt64();
				break;
			}
			case 3:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BackupTO created = new com.torvinex.wolf.admin.BackupTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.admin.BackupTO target = obj;
				int value = reader.ReadInt32();
				switch (value) {
				case 0:
					target.backupType = com.torvinex.wolf.admin.BackupType.Unknown;
					break;
				case 1:
					target.backupType = com.torvinex.wolf.admin.BackupType.PlayerExport;
					break;
				case 2:
					target.backupType = com.torvinex.wolf.admin.BackupType.TopPlayers;
					break;
				case 3:
					target.backupType = com.torvinex.wolf.admin.BackupType.SamplePlayers;
					break;
				case 4:
					target.backupType = com.torvinex.wolf.admin.BackupType.PlayerSnapshot;
					break;
				case 5:
					target.backupType = com.torvinex.wolf.admin.BackupType.AllianceExport;
					break;
				case 6:
					target.backupType = com.torvinex.wolf.admin.BackupType.TopAlliances;
					break;
				default:
					reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.BackupType), value);
					break;
				}
				break;
			}
			default:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BackupTO created = new com.torvinex.wolf.admin.BackupTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			com.torvinex.wolf.admin.BackupTO result = new com.torvinex.wolf.admin.BackupTO();
			ProtoBuf.ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
	}
	/// <summary>
	/// Writes a bare BackupType as a message with the value in field 1. It uses the same 0 to 6
	/// table as the record writers, but here every value is written, including PlayerExport.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.BackupType obj, ProtoBuf.ProtoWriter writer) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch (obj) {
		case com.torvinex.wolf.admin.BackupType.Unknown:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case com.torvinex.wolf.admin.BackupType.PlayerExport:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.wolf.admin.BackupType.TopPlayers:
			ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.wolf.admin.BackupType.SamplePlayers:
			ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.wolf.admin.BackupType.PlayerSnapshot:
			ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			break;
		case com.torvinex.wolf.admin.BackupType.AllianceExport:
			ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			break;
		case com.torvinex.wolf.admin.BackupType.TopAlliances:
			ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
			break;
		}
	}
	/// <summary>
	/// Reads the enum as a raw integer with no field header, because the caller has already
	/// positioned the reader on the value. This is not a mirror of the Write above, which adds
	/// header 1. The incoming obj only acts as the result slot and is overwritten for every
	/// accepted value. For example, 3 returns SamplePlayers.
	/// </summary>
	private static com.torvinex.wolf.admin.BackupType Read(com.torvinex.wolf.admin.BackupType obj, ProtoBuf.ProtoReader reader) {
		int value = reader.ReadInt32();
		switch (value) {
		case 0:
			obj = com.torvinex.wolf.admin.BackupType.Unknown;
			break;
		case 1:
			obj = com.torvinex.wolf.admin.BackupType.PlayerExport;
			break;
		case 2:
			obj = com.torvinex.wolf.admin.BackupType.TopPlayers;
			break;
		case 3:
			obj = com.torvinex.wolf.admin.BackupType.SamplePlayers;
			break;
		case 4:
			obj = com.torvinex.wolf.admin.BackupType.PlayerSnapshot;
			break;
		case 5:
			obj = com.torvinex.wolf.admin.BackupType.AllianceExport;
			break;
		case 6:
			obj = com.torvinex.wolf.admin.BackupType.TopAlliances;
			break;
		default:
			reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.BackupType), value);
			break;
		}
		// If ThrowEnumException did not throw, the parameter would come back unchanged. For any
		// valid input it holds the decoded member.
		return obj;
	}
	/// <summary>
	/// Writes a BattleInfoTO. The four power floats (fields 1 to 4) and the shield (field 9) are
	/// always written. Every other field is written only when it is non-zero.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.BattleInfoTO obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.BattleInfoTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.BattleInfoTO), obj.GetType());
		}
		float offensivePower = obj.offensivePower;
		// Fixed32 stores each float as four raw bytes. Writing it unconditionally means a power of
		// 0 still costs five bytes on the wire: a one-byte header plus four value bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(offensivePower, writer);
		float defensivePower = obj.defensivePower;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(defensivePower, writer);
		float squadPower = obj.squadPower;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(squadPower, writer);
		float troopPower = obj.troopPower;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(troopPower, writer);
		long lastAttackTime = obj.lastAttackTime;
		// Field numbers 5, 7 and 11 are never produced by this writer. They can only come back
		// through extension data that was captured on read.
		if (lastAttackTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(lastAttackTime, writer);
		}
		long nextAttackTime = obj.nextAttackTime;
		if (nextAttackTime != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(nextAttackTime, writer);
		}
		long shield = obj.shield;
		// The shield is written even when it is 0, unlike both attack times around it. A reader
		// therefore always sees field 9 from this writer.
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(shield, writer);
		int castleLevel = obj.castleLevel;
		if (castleLevel != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(castleLevel, writer);
		}
		float offensivePowerLag = obj.offensivePowerLag;
		// The float comparison treats -0f as equal to 0f, so a negative zero lag is dropped and
		// reads back as the object's starting value. NaN compares unequal to 0, so NaN is written.
		if (offensivePowerLag != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(offensivePowerLag, writer);
		}
		int offensiveRating = obj.offensiveRating;
		if (offensiveRating != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(offensiveRating, writer);
		}
		int defensiveRating = obj.defensiveRating;
		if (defensiveRating != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(defensiveRating, writer);
		}
		int offensiveScore = obj.offensiveScore;
		if (offensiveScore != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(offensiveScore, writer);
		}
		int defensiveScore = obj.defensiveScore;
		if (defensiveScore != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(defensiveScore, writer);
		}
		int battleTroopPower = obj.battleTroopPower;
		if (battleTroopPower != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(battleTroopPower, writer);
		}
		int titanPower = obj.titanPower;
		if (titanPower != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(titanPower, writer);
		}
		int offensiveEffPower = obj.offensiveEffPower;
		if (offensiveEffPower != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(offensiveEffPower, writer);
		}
		int defensiveEffPower = obj.defensiveEffPower;
		if (defensiveEffPower != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(defensiveEffPower, writer);
		}
		int offensiveEffScore = obj.offensiveEffScore;
		if (offensiveEffScore != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(offensiveEffScore, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads BattleInfoTO fields 1 to 4 as floats, 6, 8 and 9 as 64-bit values, 12 as a float and
	/// 10 and 13 to 21 as 32-bit integers.
	/// </summary>
	private static com.torvinex.wolf.admin.BattleInfoTO Read(com.torvinex.wolf.admin.BattleInfoTO obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.offensivePower = reader.ReadSingle();
				break;
			}
			case 2:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.defensivePower = reader.ReadSingle();
				break;
			}
			case 3:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.squadPower = reader.ReadSingle();
				break;
			}
			case 4:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.troopPower = reader.ReadSingle();
				break;
			}
			// The switch is nested in three levels, but routing is still by field number alone.
			// For example, field 9 fails cases 1 to 4, fails case 6, and lands on case 9 in the
			// innermost switch.
			default:
				switch (field) {
				case 6:
				{
					if (obj == null) {
						com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					obj.lastAttackTime = reader.ReadInt64();
					break;
				}
				default:
					// Each inner default ends in a break, so after any of these cases control
					// returns to the outer while loop for the next header.
					switch (field) {
					case 8:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.nextAttackTime = reader.ReadInt64();
						break;
					}
					case 9:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.shield = reader.ReadInt64();
						break;
					}
					case 10:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.castleLevel = reader.ReadInt32();
						break;
					}
					case 12:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.offensivePowerLag = reader.ReadSingle();
						break;
					}
					case 13:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.offensiveRating = reader.ReadInt32();
						break;
					}
					case 14:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.defensiveRating = reader.ReadInt32();
						break;
					}
					case 15:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.offensiveScore = reader.ReadInt32();
						break;
					}
					case 16:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.defensiveScore = reader.ReadInt32();
						break;
					}
					case 17:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.battleTroopPower = reader.ReadInt32();
						break;
					}
					case 18:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.titanPower = reader.ReadInt32();
						break;
					}
					case 19:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.offensiveEffPower = reader.ReadInt32();
						break;
					}
					case 20:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.defensiveEffPower = reader.ReadInt32();
						break;
					}
					case 21:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						obj.offensiveEffScore = reader.ReadInt32();
						break;
					}
					// Field numbers with no case here end up in extension data. That includes 5, 7
					// and 11 as well as anything above 21. For example, field 7 passes through all
					// three defaults and arrives here.
					default:
					{
						if (obj == null) {
							com.torvinex.wolf.admin.BattleInfoTO created = new com.torvinex.wolf.admin.BattleInfoTO();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.AppendExtensionData(obj);
						break;
					}
					}
					break;
				}
				break;
			}
		}
		// As in the other readers, a sub-item with no fields still produces a new registered
		// BattleInfoTO rather than null.
		if (obj == null) {
			com.torvinex.wolf.admin.BattleInfoTO result = new com.torvinex.wolf.admin.BattleInfoTO();
			ProtoBuf.ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
	}
	/// <summary>
	/// Writes an ErrorItemTO with fields 1 to 8. Integers and the timestamp are skipped when zero,
	/// and strings are skipped when null or empty, so an object with all default values writes only
	/// its extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.ErrorItemTO obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(com.torvinex.wolf.admin.ErrorItemTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ErrorItemTO), obj.GetType());
		}
		int code = obj.code;
		if (code != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(code, writer);
		}
		string message = obj.message;
		// A null message and an empty message both produce no field 2 on the wire, so a reader
		// cannot tell the two apart.
		if (message != null && message != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(message, writer);
		}
		int count = obj.count;
		if (count != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		}
		string stack = obj.stack;
		if (stack != null && stack != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(stack, writer);
		}
		long timestamp = obj.timestamp;
		if (timestamp != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(timestamp, writer);
		}
		// Field 6 follows the same null-or-empty rule as the other string fields.
		string clide = obj.clide;
		if (clide != null && clide != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(clide, writer);
		}
		string clientVersion = obj.clientVersion;
		if (clientVersion != null && clientVersion != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(clientVersion, writer);
		}
		int distinctCount = obj.distinctCount;
		if (distinctCount != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(distinctCount, writer);
		}
		// Any unknown fields captured by the ErrorItemTO reader are written last, after field 8.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads ErrorItemTO fields 1 to 8 in whatever order they arrive, and a repeated number lets
	/// the last value win. Numbers 1, 3 and 8 are 32-bit integers, 5 is a 64-bit integer and 2, 4,
	/// 6 and 7 are strings.
	/// </summary>
	private static com.torvinex.wolf.admin.ErrorItemTO Read(com.torvinex.wolf.admin.ErrorItemTO obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.code = reader.ReadInt32();
				break;
			}
			case 2:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.admin.ErrorItemTO target = obj;
				string text = reader.ReadString();
				// A null string from the reader leaves the previous message unchanged. The same
				// guard protects the stack, field 6 and clientVersion below.
				if (text != null) {
					target.message = text;
				}
				break;
			}
			case 3:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.count = reader.ReadInt32();
				break;
			}
			case 4:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.admin.ErrorItemTO target = obj;
				string text = reader.ReadString();
				if (text != null) {
					target.stack = text;
				}
				break;
			}
			case 5:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.timestamp = reader.ReadInt64();
				break;
			}
			case 6:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.admin.ErrorItemTO target = obj;
				string text = reader.ReadString();
				if (text != null) {
					target.clide = text;
				}
				break;
			}
			case 7:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.admin.ErrorItemTO target = obj;
				string text = reader.ReadString();
				if (text != null) {
					target.clientVersion = text;
				}
				break;
			}
			case 8:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.distinctCount = reader.ReadInt32();
				break;
			}
			default:
			{
				if (obj == null) {
					com.torvinex.wolf.admin.ErrorItemTO created = new com.torvinex.wolf.admin.ErrorItemTO();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		// Even when the stream has no fields, the caller gets a registered ErrorItemTO in which
		// every member holds its starting value.
		if (obj == null) {
			com.torvinex.wolf.admin.ErrorItemTO result = new com.torvinex.wolf.admin.ErrorItemTO();
			ProtoBuf.ProtoReader.NoteObject(result, reader);
			obj = result;
		}
		return obj;
	}
}
