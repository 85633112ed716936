/*
 * Converts several config types to and from the protobuf wire format by hand, with one Read method
 * and usually one Write method per type, all as static members of a shared TypeModel partial
 * class. Each Read loops over field headers until the reader reports none left and dispatches on
 * the field number. It creates the target object lazily on the first field and registers it with
 * the reader, then merges values into it and returns it. Write methods emit non-default fields in
 * ascending field-number order and append any stored unknown fields last, so data this code does
 * not understand survives a round trip. Nested messages are bracketed by StartSubItem/EndSubItem
 * token pairs that must always be matched.
 */
using System.Linq;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
	
	/// <summary>
	/// Merges a QuestTemplateTO message into obj, which may be an existing instance to update or
	/// null to build a new one; fields absent from the stream keep whatever obj already held.
	/// </summary>
	private static global::com.torvinex.wolf.config.QuestTemplateTO Read(global::com.torvinex.wolf.config.QuestTemplateTO obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					// The instance is created inside each case rather than before the loop, so an
					// empty stream reaches the final null check instead; NoteObject registers the
					// fresh instance with the reader before any of its fields are filled.
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					// A null string from the reader leaves the current id untouched rather than
					// overwriting it with null.
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.id = value;
					}
					break;
				}
				case 2:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.name = value;
					}
					break;
				}
				case 3:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.desc = value;
					}
					break;
				}
				case 4:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target = obj;
					// Field 4 is zigzag-encoded, so the hint makes ReadInt32 undo the zigzag
					// mapping: raw varint 3 decodes to -2, and raw 4 decodes to 2.
					source.Hint(ProtoBuf.WireType.SignedVariant);
					target.sortOrder = source.ReadInt32();
					break;
				}
				case 5:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					// Repeated fields append rather than replace: existing rewards are copied into
					// a list, so an object holding 2 rewards that reads 3 more ends with 5.
					global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO> list = obj.rewards?.ToList();
					if (list is null) {
						list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO>();
					}
					int fieldNumber = source.FieldNumber;
					// Consecutive entries with the same field number are consumed in one pass; if
					// the stream interleaves other fields, this case runs again later and appends
					// to the array built the first time.
					do {
						ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read from a null seed, so every reward is a new object
						// and never shares state with an existing array entry.
						global::com.torvinex.wolf.config.BaseRewardTO item = Read((global::com.torvinex.wolf.config.BaseRewardTO)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					if (list != null) obj.rewards = list.ToArray();
					break;
				}
				case 6:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.tag = value;
					}
					break;
				}
				case 7:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					obj.hidden = source.ReadBoolean();
					break;
				}
				case 8:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					// Same append-and-rebuild pattern as rewards: prior showActions are kept and
					// new ones are added after them.
					global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> list = obj.showActions?.ToList();
					if (list is null) {
						list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.config.BaseActionTO item = Read((global::com.torvinex.wolf.config.BaseActionTO)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					if (list != null) obj.showActions = list.ToArray();
					break;
				}
				case 9:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.icon = value;
					}
					break;
				}
				case 10:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target = obj;
					// The existing RequirementQuest is passed as the merge target, so a partial
					// nested message updates only the fields it carries instead of discarding the
					// others.
					global::com.torvinex.wolf.config.RequirementQuestTO requirementQuest = obj.RequirementQuest;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::com.torvinex.wolf.config.RequirementQuestTO value = Read(requirementQuest, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					// The property is assigned only when the nested read produced an object, so a
					// null result cannot clear a previously set value.
					if (((object)(value)) != null) {
						target.RequirementQuest = value;
					}
					break;
				}
				case 11:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.upgradePath = value;
					}
					break;
				}
				case 12:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					// Both platform id arrays use the append pattern, but their arrays are
					// reassigned unconditionally after the loop.
					global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO> list = obj.googlePlayId?.ToList();
					if (list is null) {
						list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.config.EnvironmentStringTO item = Read((global::com.torvinex.wolf.config.EnvironmentStringTO)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					obj.googlePlayId = list.ToArray();
					break;
				}
				case 13:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO> list = obj.gameCenterId?.ToList();
					if (list is null) {
						list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.config.EnvironmentStringTO item = Read((global::com.torvinex.wolf.config.EnvironmentStringTO)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					obj.gameCenterId = list.ToArray();
					break;
				}
				case 14:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::System.Collections.Generic.List<uint> list = obj.abGroups?.ToList();
					if (list is null) {
						list = new global::System.Collections.Generic.List<uint>();
					}
					// Field 14 accepts both encodings: one varint per field header (unpacked), or
					// a single length-delimited block of varints (packed) when the wire type is
					// String.
					if (source.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = source.FieldNumber;
						do {
							list.Add(source.ReadUInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					} else {
						ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Inside a packed block, values are read until the block's length is used
						// up; for example, a 3-byte block holding varints 1, 2 and 300 yields
						// three entries, because 300 takes two bytes.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
							list.Add(source.ReadUInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					} if (list != null) obj.abGroups = list.ToArray();
					break;
				}
				case 15:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.showSwitch = value;
					}
					break;
				}
				case 16:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					global::com.torvinex.wolf.config.QuestTemplateTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.showRequirement = value;
					}
					break;
				}
				case 100:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					// Field 100 holds key/value extensions; existing pairs are kept and new ones
					// appended in stream order.
					global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = obj.extensions?.ToList();
					if (list is null) {
						list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.config.StringKeyStringValuePair item = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					if (list != null) obj.extensions = list.ToArray();
					break;
				}
				default:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
					}
					// Unrecognised field numbers are stored on the object as extension data, which
					// the Write side replays so unknown content round-trips.
					source.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		// An empty message still returns a new instance rather than null, so callers and the
		// nested-merge checks above get an object.
		if (((object)(obj)) is null) {
			ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.QuestTemplateTO())), source);
		}
		return obj;
	}
	
	/// <summary>
	/// RandomNameActionTO has no known fields, so writing it emits only previously captured unknown
	/// fields.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.RandomNameActionTO obj, ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted; a subclass would carry fields this writer knows nothing
		// about, so it is rejected instead of being written without them.
		if(((obj.GetType()) != (typeof(global::com.torvinex.wolf.config.RandomNameActionTO)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.RandomNameActionTO), obj.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	
	/// <summary>
	/// With no known field numbers, every field in the stream is kept as extension data on the
	/// object.
	/// </summary>
	private static global::com.torvinex.wolf.config.RandomNameActionTO Read(global::com.torvinex.wolf.config.RandomNameActionTO obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (((object)(obj)) is null) {
				ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RandomNameActionTO())), source);
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (((object)(obj)) is null) {
			ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RandomNameActionTO())), source);
		}
		return obj;
	}
	
	private static void Write(global::com.torvinex.wolf.config.RarityTO obj, ProtoBuf.ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.torvinex.wolf.config.RarityTO)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.RarityTO), obj.GetType());
		}
		string id = obj.id;
		// Null and empty ids are both omitted, so a reader sees no field 1 and keeps its own
		// initial id.
		if(((id) != null) && ((id) != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(id, dest);
		}
		// The nested range is written only when present; StartSubItem opens the length-delimited
		// body that the nested Write fills and EndSubItem closes.
		global::com.torvinex.wolf.config.IntRangeTO maxTitanLevelRange = obj.maxTitanLevelRange;
		if(((maxTitanLevelRange) != null)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token;
			token = ProtoBuf.ProtoWriter.StartSubItem(maxTitanLevelRange, dest);
			Write(maxTitanLevelRange, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		string colour = obj.colour;
		if(((colour) != null) && ((colour) != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(colour, dest);
		}
		string name = obj.name;
		if(((name) != null) && ((name) != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		// Each extension pair gets its own field 100 header, matching the repeated-message loop in
		// the readers.
		global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
		if(((extensions) != null)) {
			global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
			foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair item in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields captured when this object was read go out after the known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	
	/// <summary>
	/// Merges a RarityTO message into obj using the same lazy creation, null-string skip and
	/// extension capture as the quest reader.
	/// </summary>
	private static global::com.torvinex.wolf.config.RarityTO Read(global::com.torvinex.wolf.config.RarityTO obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RarityTO())), source);
					}
					global::com.torvinex.wolf.config.RarityTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.id = value;
					}
					break;
				}
				case 2:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RarityTO())), source);
					}
					global::com.torvinex.wolf.config.RarityTO target = obj;
					// The current range is the merge target, so fields missing from the nested
					// message keep their existing values.
					global::com.torvinex.wolf.config.IntRangeTO maxTitanLevelRange = obj.maxTitanLevelRange;
					ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::com.torvinex.wolf.config.IntRangeTO value = Read(maxTitanLevelRange, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (((object)(value)) != null) {
						target.maxTitanLevelRange = value;
					}
					break;
				}
				case 3:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RarityTO())), source);
					}
					global::com.torvinex.wolf.config.RarityTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.colour = value;
					}
					break;
				}
				case 4:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RarityTO())), source);
					}
					global::com.torvinex.wolf.config.RarityTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.name = value;
					}
					break;
				}
				case 100:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RarityTO())), source);
					}
					// Pairs already present on the object stay in front of the newly read ones.
					global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = obj.extensions?.ToList();
					if (list is null) {
						list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::com.torvinex.wolf.config.StringKeyStringValuePair item = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					if (list != null) obj.extensions = list.ToArray();
					break;
				}
				default:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RarityTO())), source);
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (((object)(obj)) is null) {
			ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RarityTO())), source);
		}
		return obj;
	}
	
	private static void Write(global::com.torvinex.wolf.config.ReflectDmgEffectTO obj, ProtoBuf.ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.torvinex.wolf.config.ReflectDmgEffectTO)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ReflectDmgEffectTO), obj.GetType());
		}
		float percentage;
		// A zero percentage is omitted to keep the message short, and -0f compares equal to 0f so
		// it is omitted too; NaN compares unequal and is written. The value goes out as 4 fixed
		// bytes.
		if((percentage = obj.percentage) != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(percentage, dest);
		}
		// Each damage type is written as its own field 2 entry rather than a packed block, because
		// strings are length-delimited values.
		global::System.Collections.Generic.List<string> damageTypes = obj.damageTypes?.ToList();
		if(((damageTypes) != null)) {
			global::System.Collections.Generic.List<string> list = damageTypes;
			foreach (string item in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(item, dest);
			}
		}
		float maxDistance;
		if((maxDistance = obj.maxDistance) != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(maxDistance, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	
	/// <summary>
	/// Merges a ReflectDmgEffectTO message; the two float fields overwrite directly, while damage
	/// types accumulate.
	/// </summary>
	private static global::com.torvinex.wolf.config.ReflectDmgEffectTO Read(global::com.torvinex.wolf.config.ReflectDmgEffectTO obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.ReflectDmgEffectTO())), source);
					}
					// Fixed32 floats are read as raw IEEE single values with no null check; an
					// omitted field leaves the previous value in place.
					obj.percentage = source.ReadSingle();
					break;
				}
				case 2:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.ReflectDmgEffectTO())), source);
					}
					// Existing damage types are kept and new strings appended, so reading the same
					// stream twice into one object doubles the list.
					global::System.Collections.Generic.List<string> damageTypes = obj.damageTypes?.ToList();
					if (damageTypes is null) {
						damageTypes = new global::System.Collections.Generic.List<string>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						damageTypes.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber));
					if (damageTypes != null) obj.damageTypes = damageTypes.ToArray();
					break;
				}
				case 3:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.ReflectDmgEffectTO())), source);
					}
					// Like percentage, an absent maxDistance keeps its prior value, which for a
					// fresh object is whatever its constructor set.
					obj.maxDistance = source.ReadSingle();
					break;
				}
				default:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.ReflectDmgEffectTO())), source);
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (((object)(obj)) is null) {
			ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.ReflectDmgEffectTO())), source);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes only the id; null or empty ids produce no field 1 at all.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.RemoveUiPrefabActionTO obj, ProtoBuf.ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.torvinex.wolf.config.RemoveUiPrefabActionTO)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.RemoveUiPrefabActionTO), obj.GetType());
		}
		string id = obj.id;
		if(((id) != null) && ((id) != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(id, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	
	/// <summary>
	/// Reads the id when present and keeps every other field number as extension data.
	/// </summary>
	private static global::com.torvinex.wolf.config.RemoveUiPrefabActionTO Read(global::com.torvinex.wolf.config.RemoveUiPrefabActionTO obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RemoveUiPrefabActionTO())), source);
					}
					global::com.torvinex.wolf.config.RemoveUiPrefabActionTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.id = value;
					}
					break;
				}
				default:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RemoveUiPrefabActionTO())), source);
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (((object)(obj)) is null) {
			ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RemoveUiPrefabActionTO())), source);
		}
		return obj;
	}
	
	/// <summary>
	/// Field 1 is written unconditionally, even for And, so the operator is present in the output
	/// whatever its value.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.RequirementCombinatorTO obj, ProtoBuf.ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.torvinex.wolf.config.RequirementCombinatorTO)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.RequirementCombinatorTO), obj.GetType());
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// The enum is mapped to fixed wire numbers (And 0, Or 1, Not 2) instead of casting, so the
		// stored numbers do not depend on the enum's underlying values.
		switch (obj.Operator) {
			case com.torvinex.wolf.config.RequirementOperator.And:
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			}
			case com.torvinex.wolf.config.RequirementOperator.Or:
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			}
			case com.torvinex.wolf.config.RequirementOperator.Not:
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			}
			default:
			{
				// Any value outside the three named members, such as an int cast to the enum,
				// raises an error instead of writing an undefined number.
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)obj.Operator);
				break;
			}
		}
		// Each requirement string becomes a separate field 2 entry; an empty array writes nothing
		// and a null array is skipped.
		global::System.Collections.Generic.List<string> requirements = obj.requirements?.ToList();
		if(((requirements) != null)) {
			global::System.Collections.Generic.List<string> list = requirements;
			foreach (string item in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(item, dest);
			}
		}
		// Like the other string fields, an empty failText is treated the same as null and omitted.
		string failText = obj.failText;
		if(((failText) != null) && ((failText) != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(failText, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	
	/// <summary>
	/// Merges a RequirementCombinatorTO message; the operator is decoded through an explicit
	/// number-to-member table.
	/// </summary>
	private static global::com.torvinex.wolf.config.RequirementCombinatorTO Read(global::com.torvinex.wolf.config.RequirementCombinatorTO obj, ProtoBuf.ProtoReader source) {
		// newVal starts at the enum default and is reassigned for each field 1 seen, so if the
		// stream repeats field 1 the last value wins.
		global::com.torvinex.wolf.config.RequirementOperator newVal = default(global::com.torvinex.wolf.config.RequirementOperator);
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				{
					global::com.torvinex.wolf.config.RequirementCombinatorTO target;
					// Unlike the other cases, the local target is declared before the lazy
					// creation, but it is still bound to the created or supplied object before
					// use.
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RequirementCombinatorTO())), source);
					}
					target = obj;
					int value = source.ReadInt32();
					// Wire value 2 becomes Not and 0 becomes And; any other number, such as 7,
					// raises an enum error naming the RequirementOperator type.
					switch (value) {
						case 0:
						{
							newVal = global::com.torvinex.wolf.config.RequirementOperator.And;
							break;
						}
						case 1:
						{
							newVal = global::com.torvinex.wolf.config.RequirementOperator.Or;
							break;
						}
						case 2:
						{
							newVal = global::com.torvinex.wolf.config.RequirementOperator.Not;
							break;
						}
						default:
						{
							source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.RequirementOperator), value);
							break;
						}
					}
					target.Operator = newVal;
					break;
				}
				case 2:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RequirementCombinatorTO())), source);
					}
					// Requirements accumulate on top of any already on the object, in stream
					// order.
					global::System.Collections.Generic.List<string> requirements = obj.requirements?.ToList();
					if (requirements is null) {
						requirements = new global::System.Collections.Generic.List<string>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						requirements.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber));
					if (requirements != null) obj.requirements = requirements.ToArray();
					break;
				}
				case 3:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RequirementCombinatorTO())), source);
					}
					global::com.torvinex.wolf.config.RequirementCombinatorTO target;
					string value;
					if (((object)(value = source.ReadString())) != null) {
						target = obj;
						target.failText = value;
					}
					break;
				}
				default:
				{
					if (((object)(obj)) is null) {
						ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RequirementCombinatorTO())), source);
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		if (((object)(obj)) is null) {
			ProtoBuf.ProtoReader.NoteObject(((object)(obj = new global::com.torvinex.wolf.config.RequirementCombinatorTO())), source);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes a bare RequirementOperator as field 1 using the same 0/1/2 table as the combinator
	/// writer, with no type check and no extension data, since an enum value carries neither.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.RequirementOperator obj, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (obj) {
			case com.torvinex.wolf.config.RequirementOperator.And:
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			}
			case com.torvinex.wolf.config.RequirementOperator.Or:
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			}
			case com.torvinex.wolf.config.RequirementOperator.Not:
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			}
			default:
			{
				// Undefined enum values raise an error here as well, keeping this table and the
				// one in the combinator writer in step.
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)obj);
				break;
			}
		}
	}

}
