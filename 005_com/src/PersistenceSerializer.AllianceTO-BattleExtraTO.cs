using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using com.torvinex.wolf.model;
public sealed partial class PersistenceSerializer : TypeModel {
	private static void Write(com.torvinex.wolf.model.AllianceTO instance, ProtoWriter writer) {
		// Only the exact type is accepted. A subclass would carry members that this field layout
		// cannot write, so it throws instead of silently dropping data.
		if (instance.GetType() != typeof(com.torvinex.wolf.model.AllianceTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.AllianceTO), instance.GetType());
		string id = default(string);
		id = instance.id;
		// Null and empty strings are both left off the wire. After a round trip the two cannot be
		// told apart: the reader sees an absent field.
		if (id != null && !(id == string.Empty)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(id, writer);
		}
		string name = default(string);
		name = instance.name;
		if (name != null && !(name == string.Empty)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		com.torvinex.wolf.model.AllianceTO.AllianceType type = default(com.torvinex.wolf.model.AllianceTO.AllianceType);
		type = instance.type;
		// The NORMAL member is not written, so a reader gets whatever default the type holds when
		// field 3 is absent. Any value outside the three listed members throws rather than writing
		// a raw number.
		if (type != com.torvinex.wolf.model.AllianceTO.AllianceType.Open) {
			// Tag byte is (3 << 3) | 0 = 0x18, with the varint wire type.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			com.torvinex.wolf.model.AllianceTO.AllianceType typeValue = type;
			switch (typeValue) {
				case com.torvinex.wolf.model.AllianceTO.AllianceType.Open:
					ProtoWriter.WriteInt32((int)(0), writer);
					break;
				case com.torvinex.wolf.model.AllianceTO.AllianceType.Closed:
					ProtoWriter.WriteInt32((int)(1), writer);
					break;
				case com.torvinex.wolf.model.AllianceTO.AllianceType.ByRequest:
					ProtoWriter.WriteInt32((int)(2), writer);
					break;
				default:
					ProtoWriter.ThrowEnumException(writer, type);
					break;
			}
		}
		int nameId = default(int);
		nameId = instance.nameId;
		// Zero is omitted like the other numeric defaults. A negative int is written as a 10-byte
		// varint, so -1 costs 10 bytes while 150 costs 2 (0x96 0x01).
		if (nameId != (int)(0)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nameId, writer);
		}
		// Each perk id gets its own field-5 header; the list is not packed. A null list writes
		// nothing, and so does an empty one, so the two look alike to a reader.
		List<string> perkIds = default(List<string>);
		perkIds = instance.perkIds?.ToList();
		if (perkIds != null) {
			List<string>.Enumerator enumerator;
			enumerator = perkIds.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					string perkId;
					perkId = enumerator.Current;
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(perkId, writer);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		int level = default(int);
		level = instance.level;
		if (level != (int)(0)) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		int honor = default(int);
		honor = instance.honor;
		if (honor != (int)(0)) {
			// Field 7 is never written, and Read has no case for it. If it shows up on the wire,
			// it falls through to the extension data.
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(honor, writer);
		}
		int warsWon = default(int);
		warsWon = instance.warsWon;
		if (warsWon != (int)(0)) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(warsWon, writer);
		}
		ulong modifyTime = default(ulong);
		modifyTime = instance.modifyTime;
		if (modifyTime != (ulong)(0)) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(modifyTime, writer);
		}
#if SERIALIZER_011_SHAPES // built field holds AllianceFlag, a raksha item, not a protobuf-net type
		com.torvinex.wolf.config.AllianceFlagTO flag = default(com.torvinex.wolf.config.AllianceFlagTO);
		flag = instance.flag;
		if (flag != null) {
			// Tag byte is (11 << 3) | 2 = 0x5A. The flag goes out as a length-prefixed sub-message
			// between StartSubItem and EndSubItem, and those calls must stay paired.
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			SubItemToken token;
			token = ProtoWriter.StartSubItem(flag, writer);
			Write(flag, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
#endif
		int league = default(int);
		league = instance.league;
		if (league != (int)(0)) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(league, writer);
		}
		int membersCount = default(int);
		membersCount = instance.membersCount;
		if (membersCount != (int)(0)) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(membersCount, writer);
		}
		int titanStars = default(int);
		titanStars = instance.titanStars;
		if (titanStars != (int)(0)) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(titanStars, writer);
		}
		int offenceReportCount = default(int);
		offenceReportCount = instance.offenceReportCount;
		if (offenceReportCount != (int)(0)) {
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(offenceReportCount, writer);
		}
		bool whiteListed = default(bool);
		whiteListed = instance.whiteListed;
		// Only true is written; false is the absent default.
		if (whiteListed) {
			// From field 16 on, the tag needs two varint bytes: (16 << 3) | 0 = 128 is written as
			// 0x80 0x01.
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(whiteListed, writer);
		}
		long creationTimestamp = default(long);
		creationTimestamp = instance.creationTimestamp;
		if (creationTimestamp != (long)(0)) {
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt64(creationTimestamp, writer);
		}
		long lastRecruitmentTimestamp = default(long);
		lastRecruitmentTimestamp = instance.lastRecruitmentTimestamp;
		if (lastRecruitmentTimestamp != (long)(0)) {
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastRecruitmentTimestamp, writer);
		}
		string motd = default(string);
		motd = instance.motd;
		if (motd != null && !(motd == string.Empty)) {
			ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
			ProtoWriter.WriteString(motd, writer);
		}
		com.torvinex.wolf.model.VerificationType verification = default(com.torvinex.wolf.model.VerificationType);
		verification = instance.verification;
		if (verification != com.torvinex.wolf.model.VerificationType.NotVerified) {
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			com.torvinex.wolf.model.VerificationType verificationValue = verification;
			switch (verificationValue) {
				case com.torvinex.wolf.model.VerificationType.NotVerified:
					ProtoWriter.WriteInt32((int)(0), writer);
					break;
				case com.torvinex.wolf.model.VerificationType.Verified:
					ProtoWriter.WriteInt32((int)(1), writer);
					break;
				case com.torvinex.wolf.model.VerificationType.TorviNex:
					ProtoWriter.WriteInt32((int)(2), writer);
					break;
				default:
					ProtoWriter.ThrowEnumException(writer, verification);
					break;
			}
		}
		long motdTimestamp = default(long);
		motdTimestamp = instance.motdTimestamp;
		if (motdTimestamp != (long)(0)) {
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
			ProtoWriter.WriteInt64(motdTimestamp, writer);
		}
		string moto = default(string);
		moto = instance.moto;
		if (moto != null && !(moto == string.Empty)) {
			ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
			ProtoWriter.WriteString(moto, writer);
		}
		bool hidden = default(bool);
		hidden = instance.hidden;
		if (hidden) {
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(hidden, writer);
		}
		// Re-emits fields that Read kept as extension data, so unknown fields survive a read-write
		// cycle. Protobuf allows any field order, so appending them last is valid.
	}
	/// <summary>
	/// Merges into the instance passed in, or creates one on the first field seen. Each creation
	/// goes through NoteObject so the reader can track the object. Fields not on the wire keep
	/// their current values.
	/// </summary>
	private static com.torvinex.wolf.model.AllianceTO Read(com.torvinex.wolf.model.AllianceTO instance, ProtoReader reader) {
		int num;
		// A header of 0 or less means the end of this message or sub-message.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AllianceTO target = instance;
					string value;
					value = reader.ReadString();
					// A null read leaves the existing value in place instead of clearing it.
					if (value != null) {
						target.id = value;
					}
					break;
				}
				case 2:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AllianceTO target = instance;
					string value;
					value = reader.ReadString();
					if (value != null) {
						target.name = value;
					}
					break;
				}
				case 3:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AllianceTO target = instance;
					com.torvinex.wolf.model.AllianceTO.AllianceType typeValue;
					int wireValue;
					wireValue = reader.ReadInt32();
					switch (wireValue) {
						case 0:
							typeValue = com.torvinex.wolf.model.AllianceTO.AllianceType.Open;
							break;
						case 1:
							typeValue = com.torvinex.wolf.model.AllianceTO.AllianceType.Closed;
							break;
						case 2:
							typeValue = com.torvinex.wolf.model.AllianceTO.AllianceType.ByRequest;
							break;
						default:
							// Wire values outside 0..2 throw. The assignment after the call is
							// only there to satisfy definite assignment, because the compiler
							// cannot see that the call throws.
							reader.ThrowEnumException(typeof(com.torvinex.wolf.model.AllianceTO.AllianceType), wireValue);
							typeValue = default(com.torvinex.wolf.model.AllianceTO.AllianceType);
							break;
					}
					target.type = typeValue;
					break;
				}
				case 4:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.nameId = reader.ReadInt32();
					break;
				}
				case 5:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					List<string> perkIds;
					perkIds = instance.perkIds?.ToList();
					if (perkIds == null) {
						perkIds = new List<string>();
					}
					// Repeated entries with the same field number are consumed in one pass.
					// TryReadFieldHeader only advances when the next header matches this field.
					int fieldNumber = reader.FieldNumber;

					do {
						perkIds.Add(reader.ReadString());
					} while (reader.TryReadFieldHeader(fieldNumber));
					if (perkIds != null) instance.perkIds = perkIds.ToArray();
					break;
				}
				case 6:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.level = reader.ReadInt32();
					break;
				}
				case 8:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.honor = reader.ReadInt32();
					break;
				}
				case 9:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.warsWon = reader.ReadInt32();
					break;
				}
				case 10:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.modifyTime = reader.ReadUInt64();
					break;
				}
#if SERIALIZER_011_SHAPES // built AllianceFlag is a raksha item, not a protobuf-net type
				case 11:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AllianceTO target = instance;
					com.torvinex.wolf.config.AllianceFlagTO flag;
					SubItemToken token;
					token = ProtoReader.StartSubItem(reader);
					// The existing flag is passed in, so a second field-11 occurrence merges into
					// it rather than replacing it.
					flag = Read(target.flag, reader);
					ProtoReader.EndSubItem(token, reader);
					if (flag != null) {
						target.flag = flag;
					}
					break;
				}
#endif
				case 12:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.league = reader.ReadInt32();
					break;
				}
				case 13:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.membersCount = reader.ReadInt32();
					break;
				}
				case 14:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.titanStars = reader.ReadInt32();
					break;
				}
				case 15:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.offenceReportCount = reader.ReadInt32();
					break;
				}
				case 16:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.whiteListed = reader.ReadBoolean();
					break;
				}
				case 17:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.creationTimestamp = reader.ReadInt64();
					break;
				}
				case 18:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.lastRecruitmentTimestamp = reader.ReadInt64();
					break;
				}
				case 19:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AllianceTO target = instance;
					string value;
					value = reader.ReadString();
					if (value != null) {
						target.motd = value;
					}
					break;
				}
				case 20:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AllianceTO target = instance;
					com.torvinex.wolf.model.VerificationType verificationValue;
					int wireValue;
					wireValue = reader.ReadInt32();
					switch (wireValue) {
						case 0:
							verificationValue = com.torvinex.wolf.model.VerificationType.NotVerified;
							break;
						case 1:
							verificationValue = com.torvinex.wolf.model.VerificationType.Verified;
							break;
						case 2:
							verificationValue = com.torvinex.wolf.model.VerificationType.TorviNex;
							break;
						default:
							reader.ThrowEnumException(typeof(com.torvinex.wolf.model.VerificationType), wireValue);
							verificationValue = default(com.torvinex.wolf.model.VerificationType);
							break;
					}
					target.verification = verificationValue;
					break;
				}
				case 21:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.motdTimestamp = reader.ReadInt64();
					break;
				}
				case 22:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AllianceTO target = instance;
					string value;
					value = reader.ReadString();
					if (value != null) {
						target.moto = value;
					}
					break;
				}
				case 23:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO created = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					instance.hidden = reader.ReadBoolean();
					break;
				}
				// Any field number without a case is buffered on the instance rather than skipped,
				// which is what lets Write append it again later.
				default:
					if (instance == null) {
						com.torvinex.wolf.model.AllianceTO extensionTarget = new com.torvinex.wolf.model.AllianceTO();
						ProtoReader.NoteObject(extensionTarget, reader);
						instance = extensionTarget;
					}
					reader.SkipField();
					break;
			}
		}
		// A message with no fields at all still yields a non-null object.
		if (instance == null) {
			com.torvinex.wolf.model.AllianceTO emptyInstance = new com.torvinex.wolf.model.AllianceTO();
			ProtoReader.NoteObject(emptyInstance, reader);
			instance = emptyInstance;
		}
		return instance;
	}
	/// <summary>
	/// Writes the enum on its own as field 1, with the same 0..2 mapping and the same throw on
	/// other values as the field-3 path.
	/// </summary>
	private static void Write(com.torvinex.wolf.model.AllianceTO.AllianceType value, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		com.torvinex.wolf.model.AllianceTO.AllianceType typeValue = value;
		switch (typeValue) {
			case com.torvinex.wolf.model.AllianceTO.AllianceType.Open:
				ProtoWriter.WriteInt32((int)(0), writer);
				break;
			case com.torvinex.wolf.model.AllianceTO.AllianceType.Closed:
				ProtoWriter.WriteInt32((int)(1), writer);
				break;
			case com.torvinex.wolf.model.AllianceTO.AllianceType.ByRequest:
				ProtoWriter.WriteInt32((int)(2), writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}
	/// <summary>
	/// Accepts only wire values 0..2 and throws on anything else.
	/// </summary>
	private static com.torvinex.wolf.model.AllianceTO.AllianceType Read(com.torvinex.wolf.model.AllianceTO.AllianceType value, ProtoReader reader) {
		int wireValue;
		wireValue = reader.ReadInt32();
		switch (wireValue) {
			case 0:
				return com.torvinex.wolf.model.AllianceTO.AllianceType.Open;
			case 1:
				return com.torvinex.wolf.model.AllianceTO.AllianceType.Closed;
			case 2:
				return com.torvinex.wolf.model.AllianceTO.AllianceType.ByRequest;
			default:
				reader.ThrowEnumException(typeof(com.torvinex.wolf.model.AllianceTO.AllianceType), wireValue);
				return default(com.torvinex.wolf.model.AllianceTO.AllianceType);
		}
	}
	/// <summary>
	/// Only cinta and username are mapped. Empty and null strings are both skipped, just as in
	/// AllianceTO.
	/// </summary>
	private static void Write(com.torvinex.wolf.model.AuthenticationSettingsTO instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(com.torvinex.wolf.model.AuthenticationSettingsTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.AuthenticationSettingsTO), instance.GetType());
		string cinta = default(string);
		cinta = instance.cinta;
		if (cinta != null && !(cinta == string.Empty)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(cinta, writer);
		}
		string username = default(string);
		username = instance.username;
		if (username != null && !(username == string.Empty)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(username, writer);
		}
	}
	/// <summary>
	/// Same lazy-create and merge pattern as the AllianceTO reader. Unknown fields go to extension
	/// data.
	/// </summary>
	private static com.torvinex.wolf.model.AuthenticationSettingsTO Read(com.torvinex.wolf.model.AuthenticationSettingsTO instance, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AuthenticationSettingsTO created = new com.torvinex.wolf.model.AuthenticationSettingsTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AuthenticationSettingsTO target = instance;
					string value;
					value = reader.ReadString();
					if (value != null) {
						target.cinta = value;
					}
					break;
				}
				case 2:
				{
					if (instance == null) {
						com.torvinex.wolf.model.AuthenticationSettingsTO created = new com.torvinex.wolf.model.AuthenticationSettingsTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.AuthenticationSettingsTO target = instance;
					string value;
					value = reader.ReadString();
					if (value != null) {
						target.username = value;
					}
					break;
				}
				default:
					if (instance == null) {
						com.torvinex.wolf.model.AuthenticationSettingsTO extensionTarget = new com.torvinex.wolf.model.AuthenticationSettingsTO();
						ProtoReader.NoteObject(extensionTarget, reader);
						instance = extensionTarget;
					}
					reader.SkipField();
					break;
			}
		}
		if (instance == null) {
			com.torvinex.wolf.model.AuthenticationSettingsTO emptyInstance = new com.torvinex.wolf.model.AuthenticationSettingsTO();
			ProtoReader.NoteObject(emptyInstance, reader);
			instance = emptyInstance;
		}
		return instance;
	}
	/// <summary>
	/// Both ids are optional on the wire; an empty id is not written.
	/// </summary>
	private static void Write(com.torvinex.wolf.model.BattleBannerSetupTO instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(com.torvinex.wolf.model.BattleBannerSetupTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.BattleBannerSetupTO), instance.GetType());
		string bannerId = default(string);
		bannerId = instance.bannerId;
		if (bannerId != null && !(bannerId == string.Empty)) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(bannerId, writer);
		}
		string troopId = default(string);
		troopId = instance.troopId;
		if (troopId != null && !(troopId == string.Empty)) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(troopId, writer);
		}
	}
	private static com.torvinex.wolf.model.BattleBannerSetupTO Read(com.torvinex.wolf.model.BattleBannerSetupTO instance, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					if (instance == null) {
						com.torvinex.wolf.model.BattleBannerSetupTO created = new com.torvinex.wolf.model.BattleBannerSetupTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.BattleBannerSetupTO target = instance;
					string value;
					value = reader.ReadString();
					if (value != null) {
						target.bannerId = value;
					}
					break;
				}
				case 2:
				{
					if (instance == null) {
						com.torvinex.wolf.model.BattleBannerSetupTO created = new com.torvinex.wolf.model.BattleBannerSetupTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					com.torvinex.wolf.model.BattleBannerSetupTO target = instance;
					string value;
					value = reader.ReadString();
					if (value != null) {
						target.troopId = value;
					}
					break;
				}
				default:
					if (instance == null) {
						com.torvinex.wolf.model.BattleBannerSetupTO extensionTarget = new com.torvinex.wolf.model.BattleBannerSetupTO();
						ProtoReader.NoteObject(extensionTarget, reader);
						instance = extensionTarget;
					}
					reader.SkipField();
					break;
			}
		}
		if (instance == null) {
			com.torvinex.wolf.model.BattleBannerSetupTO emptyInstance = new com.torvinex.wolf.model.BattleBannerSetupTO();
			ProtoReader.NoteObject(emptyInstance, reader);
			instance = emptyInstance;
		}
		return instance;
	}
	/// <summary>
	/// Each boost is its own length-prefixed field-1 sub-message, in list order. A reader gets them
	/// back in that same order.
	/// </summary>
	private static void Write(com.torvinex.wolf.model.BattleBoostCollectionTO instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(com.torvinex.wolf.model.BattleBoostCollectionTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.BattleBoostCollectionTO), instance.GetType());
		List<com.torvinex.wolf.model.OwnedBoostTO> boosts = default(List<com.torvinex.wolf.model.OwnedBoostTO>);
		boosts = instance.boosts?.ToList();
		if (boosts != null) {
			List<com.torvinex.wolf.model.OwnedBoostTO>.Enumerator enumerator;
			enumerator = boosts.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					com.torvinex.wolf.model.OwnedBoostTO boost;
					boost = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token;
					token = ProtoWriter.StartSubItem(boost, writer);
					Write(boost, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
	}
	/// <summary>
	/// Same lazy-create and merge pattern as the other readers.
	/// </summary>
	private static com.torvinex.wolf.model.BattleBoostCollectionTO Read(com.torvinex.wolf.model.BattleBoostCollectionTO instance, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					if (instance == null) {
						com.torvinex.wolf.model.BattleBoostCollectionTO created = new com.torvinex.wolf.model.BattleBoostCollectionTO();
						ProtoReader.NoteObject(created, reader);
						instance = created;
					}
					List<com.torvinex.wolf.model.OwnedBoostTO> boosts;
					boosts = instance.boosts?.ToList();
					if (boosts == null) {
						boosts = new List<com.torvinex.wolf.model.OwnedBoostTO>();
					}
					// num is reused to hold the current field number. It still equals 1 here, so
					// the outer loop condition is unaffected.
					num = reader.FieldNumber;

					do {
						com.torvinex.wolf.model.OwnedBoostTO item;
						SubItemToken token;
						token = ProtoReader.StartSubItem(reader);
						// Each boost is read into a fresh object rather than merged into an
						// existing entry, so every occurrence adds one list item.
						item = Read((com.torvinex.wolf.model.OwnedBoostTO)null, reader);
						ProtoReader.EndSubItem(token, reader);
						List<com.torvinex.wolf.model.OwnedBoostTO> target;
						target = boosts;
						target.Add(item);
					} while (reader.TryReadFieldHeader(num));
					if (boosts != null) instance.boosts = boosts.ToArray();
					break;
				}
				default:
					if (instance == null) {
						com.torvinex.wolf.model.BattleBoostCollectionTO extensionTarget = new com.torvinex.wolf.model.BattleBoostCollectionTO();
						ProtoReader.NoteObject(extensionTarget, reader);
						instance = extensionTarget;
					}
					reader.SkipField();
					break;
			}
		}
		if (instance == null) {
			com.torvinex.wolf.model.BattleBoostCollectionTO emptyInstance = new com.torvinex.wolf.model.BattleBoostCollectionTO();
			ProtoReader.NoteObject(emptyInstance, reader);
			instance = emptyInstance;
		}
		return instance;
	}
	/// <summary>
	/// Only the triggers list is written, under field 3. Each trigger is a length-prefixed
	/// sub-message, and extension data follows.
	/// </summary>
	private static void Write(com.torvinex.wolf.model.BattleExtraTO instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(com.torvinex.wolf.model.BattleExtraTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.BattleExtraTO), instance.GetType());
#if SERIALIZER_011_SHAPES // built field holds WorldTrigger, a raksha item, not a protobuf-net type
		List<com.torvinex.wolf.config.WorldTriggerTO> triggers = default(List<com.torvinex.wolf.config.WorldTriggerTO>);
		triggers = instance.triggers;
		if (triggers != null) {
			List<com.torvinex.wolf.config.WorldTriggerTO>.Enumerator enumerator;
			enumerator = triggers.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					com.torvinex.wolf.config.WorldTriggerTO trigger;
					trigger = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token;
					token = ProtoWriter.StartSubItem(trigger, writer);
					Write(trigger, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
#endif
	}
}

