/*
 * Converts several config transfer objects to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write first rejects subclasses. It then emits
 * only the fields that differ from their defaults, nesting sub-messages between StartSubItem and
 * EndSubItem around the matching Write overload, and finally replays unknown fields captured
 * earlier. Each Read loops over field headers and creates and registers its object on the first
 * field if none was passed in. It merges nested messages into existing instances, appends repeated
 * entries to existing arrays, and keeps unrecognized fields as extension data. Overloads are
 * chosen by static argument type, so ProjectileTemplateTO's methods drive ProjectileChainingTO's,
 * which in turn drive IntRangeTO's.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Writes a ProjectileChainingTO. obj must not be null, because GetType is called on it before
	/// anything else.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ProjectileChainingTO obj, global::ProtoBuf.ProtoWriter writer) {
		var type = obj.GetType();
		// Only the exact type is accepted, so a derived instance is rejected by
		// ThrowUnexpectedSubtype rather than being written as its base type.
		if (type != typeof(com.torvinex.wolf.config.ProjectileChainingTO)) {
TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ProjectileChainingTO), type);
		}
		{
			var value = obj.chainCount;
			// Zero is the default and is left out entirely, so a reader that sees no field 1 keeps
			// chainCount as constructed. A value such as 300 goes out as the two-byte varint 0xAC
			// 0x02.
			if (value != (uint)0u) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			var value = obj.branching;
			if (value != null) {
				// Nested messages use the length-delimited wire type. StartSubItem opens the
				// sub-item and EndSubItem closes it once the nested bytes are written, so the two
				// calls must always be paired around the inner Write.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				SubItemToken metaToken = ProtoWriter.StartSubItem(value, writer);
		// Resolves to the IntRangeTO overload through the static type of value.
		Write(value, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(metaToken, writer);
			}
		}
		// Unknown fields kept on obj by an earlier Read are written after the known ones, so
		// fields this code does not recognize survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the enclosing sub-item
	/// or stream. When obj is passed in, incoming fields are merged into it. When obj is null, an
	/// object is created on the first field.
	/// </summary>
	private static com.torvinex.wolf.config.ProjectileChainingTO Read(com.torvinex.wolf.config.ProjectileChainingTO obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					// NoteObject registers the newly built instance with the reader straight after
					// construction, before any of its fields are filled.
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileChainingTO(), reader);
				}
				obj.chainCount = reader.ReadUInt32();
				break;
			}
			case 2: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileChainingTO(), reader);
				}
				{
					// The current branching value is passed down so that an incoming sub-message
					// merges into it instead of replacing it.
					com.torvinex.wolf.config.IntRangeTO pVal = obj.branching;
					SubItemToken metaToken = ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.config.IntRangeTO nVal = Read(pVal, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(metaToken, reader);
					// The assignment is guarded, so a null result from the nested read leaves the
					// existing branching value in place.
					if (nVal != null) {
						obj.branching = nVal;
					}
				}
				break;
			}
			default: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileChainingTO(), reader);
				}
				// Any field number not matched above is stored on obj, so the matching Write can
				// emit it again later.
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		// A message with no fields still yields an object: a fresh default instance is created
		// here, so this Read never returns null.
		if (obj == null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileChainingTO(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a ProjectileTemplateTO, handing entity, chaining, each extension pair and
	/// payloadDamage to their own Write overloads inside length-delimited sub-items.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ProjectileTemplateTO obj, global::ProtoBuf.ProtoWriter writer) {
		var type = obj.GetType();
		if (type != typeof(com.torvinex.wolf.config.ProjectileTemplateTO)) {
TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ProjectileTemplateTO), type);
		}
		{
			var value = obj.id;
			// Only null is skipped here, so an empty id string is still written, unlike prefab in
			// PromptActionTO.
			if (value != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			var value = obj.entity;
			if (value != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				SubItemToken metaToken = ProtoWriter.StartSubItem(value, writer);
		Write(value, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(metaToken, writer);
			}
		}
		{
			var value = obj.projectileType;
			// Tracking counts as the default and is left out, so on this path the switch below
			// writes 2 for Position, and any other value reaches ThrowEnumException. A reader that
			// sees no field 3 keeps whatever projectileType the object was created with.
			if (value != com.torvinex.wolf.config.ProjectileType.Tracking) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				// Enum members are mapped to explicit wire numbers (Tracking 1, Position 2) rather
				// than cast, so the numbers on the wire do not depend on the enum's underlying
				// values.
				switch (value) {
				case com.torvinex.wolf.config.ProjectileType.Tracking: {
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				}
				case com.torvinex.wolf.config.ProjectileType.Position: {
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				}
				default: {
					ProtoWriter.ThrowEnumException(writer, value);
					break;
				}
				}
			}
		}
		{
			var value = obj.targetOffset;
			// Floats use Fixed32 and always take four bytes. The test skips both 0f and -0f, since
			// they compare equal, while NaN is not equal to zero and is written.
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.targetOffsetDegrees;
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.focusHeight;
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.focusHeightDistance;
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.chaining;
			if (value != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				SubItemToken metaToken = ProtoWriter.StartSubItem(value, writer);
		Write(value, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(metaToken, writer);
			}
		}
		{
			var value = obj.extensions;
			if (value != null) {
				// Repeated fields are not packed: each element gets its own field-10 header and
				// length prefix, so a two-element array produces two field-10 entries. A null
				// array and an empty array both write nothing, and readers cannot tell them apart.
				foreach (var valueI in value) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
					SubItemToken metaToken = ProtoWriter.StartSubItem(valueI, writer);
		Write(valueI, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(metaToken, writer);
				}
			}
		}
		{
			var value = obj.payloadDamage;
			if (value != null) {
				// Field 100 encodes its tag as (100 << 3) | 2 = 802, which needs a two-byte
				// varint, whereas fields 1 to 15 fit their tags in one byte.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
				SubItemToken metaToken = ProtoWriter.StartSubItem(value, writer);
		Write(value, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(metaToken, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Uses the same loop and lazy creation as the ProjectileChainingTO Read, with one case per
	/// field number that the matching Write emits.
	/// </summary>
	private static com.torvinex.wolf.config.ProjectileTemplateTO Read(com.torvinex.wolf.config.ProjectileTemplateTO obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				{
					var nVal = reader.ReadString();
					if (nVal != null) {
						obj.id = nVal;
					}
				}
				break;
			}
			case 2: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				{
					com.torvinex.wolf.config.EntityTemplateTO pVal = obj.entity;
					SubItemToken metaToken = ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.config.EntityTemplateTO nVal = Read(pVal, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(metaToken, reader);
					if (nVal != null) {
						obj.entity = nVal;
					}
				}
				break;
			}
			case 3: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				// nValue starts at the enum's default. Unknown numbers go to ThrowEnumException,
				// which raises a protobuf-net exception, so the assignment below is not reached
				// for them.
				com.torvinex.wolf.config.ProjectileType nValue = default(com.torvinex.wolf.config.ProjectileType);
				var enumValue = reader.ReadInt32();
				switch (enumValue) {
				case 1: {
					nValue = com.torvinex.wolf.config.ProjectileType.Tracking;
					break;
				}
				case 2: {
					nValue = com.torvinex.wolf.config.ProjectileType.Position;
					break;
				}
				default: {
					reader.ThrowEnumException(typeof(com.torvinex.wolf.config.ProjectileType), enumValue);
					break;
				}
				}
				obj.projectileType = nValue;
				break;
			}
			case 4: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				// Scalar cases overwrite the field each time, so if a number appears twice in the
				// stream, the last value wins.
				obj.targetOffset = reader.ReadSingle();
				break;
			}
			case 5: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				obj.targetOffsetDegrees = reader.ReadSingle();
				break;
			}
			case 6: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				obj.focusHeight = reader.ReadSingle();
				break;
			}
			case 7: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				obj.focusHeightDistance = reader.ReadSingle();
				break;
			}
			case 8: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				{
					com.torvinex.wolf.config.ProjectileChainingTO pVal = obj.chaining;
					SubItemToken metaToken = ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.config.ProjectileChainingTO nVal = Read(pVal, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(metaToken, reader);
					if (nVal != null) {
						obj.chaining = nVal;
					}
				}
				break;
			}
			case 10: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				// Keeps the field number so that TryReadFieldHeader below consumes only headers
				// with that same number, gathering a run of consecutive field-10 entries in one
				// pass.
				var fRequestedFieldNumber = reader.FieldNumber;
				// Existing entries are copied into the list first, so new ones are appended to
				// them. If field 10 reappears after some other field, this case runs again and
				// appends to the array from the previous pass; for example, runs of 2 and 1
				// entries give a 3-element array.
				var list = obj.extensions?.ToList();
				if (list == null) {
					list = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				do {
					SubItemToken metaToken = ProtoReader.StartSubItem(reader);
					// Passing null makes each element start as a fresh object, so elements never
					// merge into one another.
					var nVal = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(metaToken, reader);
					list.Add(nVal);
				} while (reader.TryReadFieldHeader(fRequestedFieldNumber)); if (list != null) obj.extensions = list.ToArray();
				break;
			}
			case 100: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				{
					// Like chaining, an existing payloadDamage receives the merged fields rather
					// than being replaced.
					com.torvinex.wolf.config.DamageInfoTO pVal = obj.payloadDamage;
					SubItemToken metaToken = ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.config.DamageInfoTO nVal = Read(pVal, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(metaToken, reader);
					if (nVal != null) {
						obj.payloadDamage = nVal;
					}
				}
				break;
			}
			default: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.ProjectileTemplateTO(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare ProjectileType as field 1 of a wrapper message, using the same mapping of
	/// Tracking to 1 and Position to 2. Unlike the field-3 path in ProjectileTemplateTO, Tracking
	/// is written here rather than skipped.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ProjectileType value, global::ProtoBuf.ProtoWriter writer) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		switch (value) {
		case com.torvinex.wolf.config.ProjectileType.Tracking: {
			global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		}
		case com.torvinex.wolf.config.ProjectileType.Position: {
			global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		}
		default: {
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
		}
	}

	/// <summary>
	/// Reads the enum number directly, without reading a field header, and maps 1 and 2 back to
	/// Tracking and Position. The incoming value argument is not consulted.
	/// </summary>
	private static com.torvinex.wolf.config.ProjectileType Read(com.torvinex.wolf.config.ProjectileType value, ProtoReader reader) {
		var token0 = reader.ReadInt32();
		switch (token0) {
		case 1: {
			return com.torvinex.wolf.config.ProjectileType.Tracking;
		}
		case 2: {
			return com.torvinex.wolf.config.ProjectileType.Position;
		}
		default: {
			reader.ThrowEnumException(typeof(com.torvinex.wolf.config.ProjectileType), (int)token0);
			break;
		}
		}
		return default(com.torvinex.wolf.config.ProjectileType);
	}

	/// <summary>
	/// Writes a PromptActionTO. Field number 7 is never written by this method, so a field 7 met on
	/// read falls to the default case and is kept as extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.PromptActionTO obj, global::ProtoBuf.ProtoWriter writer) {
		var type = obj.GetType();
		if (type != typeof(com.torvinex.wolf.config.PromptActionTO)) {
TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PromptActionTO), type);
		}
		{
			var value = obj.prefab;
			// Both null and the empty string count as the default, so "" is not written and a
			// reader leaves prefab as constructed.
			if (value != null && value != (string)"") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			var value = obj.tappable;
			// Booleans are written only when true, since false is the default and costs no bytes.
			if (value != (bool)false) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
			}
		}
		{
			var value = obj.onClosed;
			if (value != null) {
				// Each ActionItemTO goes out as its own field-3 sub-message in array order, and
				// the reader keeps that order when appending.
				foreach (var valueI in value) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					SubItemToken metaToken = ProtoWriter.StartSubItem(valueI, writer);
		Write(valueI, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(metaToken, writer);
				}
			}
		}
		{
			var value = obj.strings;
			if (value != null) {
				// Each string element gets its own field-4 header, and element order is kept.
				foreach (var valueI in value) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(valueI, writer);
				}
			}
		}
		{
			var value = obj.titan;
			if (value != null && value != (string)"") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			var value = obj.pause;
			if (value != (bool)false) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
			}
		}
		{
			var value = obj.offsetX;
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.offsetY;
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.once;
			if (value != (bool)false) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
			}
		}
		{
			var value = obj.viewportX;
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.viewportY;
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a PromptActionTO with the same loop. Fields 3 and 4 are repeated and append to any
	/// arrays already on obj.
	/// </summary>
	private static com.torvinex.wolf.config.PromptActionTO Read(com.torvinex.wolf.config.PromptActionTO obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				{
					var nVal = reader.ReadString();
					if (nVal != null) {
						obj.prefab = nVal;
					}
				}
				break;
			}
			case 2: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				obj.tappable = reader.ReadBoolean();
				break;
			}
			case 3: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				var fRequestedFieldNumber = reader.FieldNumber;
				var list = obj.onClosed?.ToList();
				if (list == null) {
					list = new List<com.torvinex.wolf.config.ActionItemTO>();
				}
				do {
					SubItemToken metaToken = ProtoReader.StartSubItem(reader);
					// Every ActionItemTO element starts as a new object, so separate elements
					// never share state.
					var nVal = Read((com.torvinex.wolf.config.ActionItemTO)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(metaToken, reader);
					list.Add(nVal);
				} while (reader.TryReadFieldHeader(fRequestedFieldNumber)); if (list != null) obj.onClosed = list.ToArray();
				break;
			}
			case 4: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				var fRequestedFieldNumber = reader.FieldNumber;
				// As with onClosed, existing strings are kept and new ones are appended in wire
				// order.
				var list = obj.strings?.ToList();
				if (list == null) {
					list = new List<string>();
				}
				do {
					list.Add(reader.ReadString());
				} while (reader.TryReadFieldHeader(fRequestedFieldNumber)); if (list != null) obj.strings = list.ToArray();
				break;
			}
			case 5: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				{
					var nVal = reader.ReadString();
					if (nVal != null) {
						obj.titan = nVal;
					}
				}
				break;
			}
			case 6: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				obj.pause = reader.ReadBoolean();
				break;
			}
			case 8: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				obj.offsetX = reader.ReadSingle();
				break;
			}
			case 9: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				obj.offsetY = reader.ReadSingle();
				break;
			}
			case 10: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				obj.once = reader.ReadBoolean();
				break;
			}
			case 11: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				obj.viewportX = reader.ReadSingle();
				break;
			}
			case 12: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				obj.viewportY = reader.ReadSingle();
				break;
			}
			default: {
				if (obj == null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new com.torvinex.wolf.config.PromptActionTO(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a PVPBattleConfigTO, leaving out null or empty strings, zero numbers, false and zero
	/// floats. Field number 4 is never written by this method.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.PVPBattleConfigTO obj, global::ProtoBuf.ProtoWriter writer) {
		var type = obj.GetType();
		if (type != typeof(com.torvinex.wolf.config.PVPBattleConfigTO)) {
TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PVPBattleConfigTO), type);
		}
		{
			var value = obj.id;
			if (value != null && value != (string)"") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			var value = obj.castleLevel;
			// castleLevel and battleStage are unsigned and use plain varints, so any value below
			// 128 takes one byte.
			if (value != (uint)0u) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			var value = obj.battleStage;
			if (value != (uint)0u) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
			}
		}
		{
			var value = obj.minGold;
			if (value != (int)0) {
				// Signed ints use SignedVariant (zigzag), so small negative values stay short: -1
				// maps to 1 and takes one byte, where a plain varint of -1 would take ten.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			var value = obj.platinumReward;
			if (value != (int)0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			var value = obj.chest;
			if (value != null && value != (string)"") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			var value = obj.attackWinHonor;
			if (value != (int)0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			var value = obj.attackLossHonor;
			if (value != (int)0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			var value = obj.defenseWinHonor;
			if (value != (int)0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			var value = obj.defenseLossHonor;
			if (value != (int)0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			var value = obj.maxGold;
			if (value != (int)0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			var value = obj.ghost;
			if (value != (bool)false) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
			}
		}
		{
			var value = obj.winDifficulty;
			// winDifficulty follows the float rule above: four bytes when written, and omitted
			// when it compares equal to zero.
			if (value != (float)0f) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			var value = obj.extensions;
			if (value != null) {
				foreach (var valueI in value) {
					// Extension pairs here use field 100 rather than 10 as in
					// ProjectileTemplateTO, so each pair's header takes two bytes.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
					SubItemToken metaToken = ProtoWriter.StartSubItem(valueI, writer);
		Write(valueI, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(metaToken, writer);
				}
			}
		}
		// Captured unknown fields come last, after every known field.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
