/*
 * Converts contest templates, the contest type enum, context requirements and currency rewards to
 * and from protobuf wire format through protobuf-net's ProtoWriter and ProtoReader. Each Write
 * checks the object's exact type and emits fields by number, skipping values equal to their
 * defaults. It wraps nested messages and list items in StartSubItem/EndSubItem and calls the
 * matching Write overload for the inner type. Each Read loops over field headers until the current
 * message ends, creates the target object on first need and merges into it, and hands nested items
 * to the matching Read overload. Field numbers the readers do not recognise are kept on the object
 * as extension data and written back at the end of its Write, so they survive a read-then-write
 * round trip.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Fields go to the wire in statement order: 1 through 13, then 16, 17 and 100. A field is left
	/// out when it holds its skipped value: a null or empty string, a null list, currency NA, type
	/// ContestTypeUnknown, minScoreRequired 1, maxParticipantsPerRoom 8 or legacyRoomOpenTimeMins
	/// 0. Read only assigns fields it finds, so a skipped value comes back only through the new
	/// object's own initial state. For example, a minScoreRequired of 1 is never written, while 0
	/// is. Each list element gets its own header and length-delimited body, so an empty list writes
	/// nothing, just like a null one.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ContestTemplateTO values, ProtoBuf.ProtoWriter writer){
		// Only the exact type is accepted, because this method writes only this type's own fields.
		// A subclass instance goes to ThrowUnexpectedSubtype before anything is written.
		if((object)values.GetType() != (object)typeof(com.torvinex.wolf.config.ContestTemplateTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ContestTemplateTO), values.GetType());
		// id
		do { string tmp = values.id; if(tmp==null) {} else if(tmp=="") {} else { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(tmp, writer); } } while(false);
		// stages
		{List<com.torvinex.wolf.config.ContestStageTO> tmp = values.stages?.ToList(); if(tmp==null) {} else { List<com.torvinex.wolf.config.ContestStageTO> list = tmp; foreach(com.torvinex.wolf.config.ContestStageTO tmp2 in list) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer); Write(tmp2, writer); ProtoWriter.EndSubItem(token, writer); }} }
		// currency
		{com.torvinex.wolf.config.ResourceType tmp = values.currency; if(tmp==com.torvinex.wolf.config.ResourceType.NA) {} else { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); { com.torvinex.wolf.config.ResourceType en = tmp; if(en==com.torvinex.wolf.config.ResourceType.NA) { ProtoWriter.WriteInt32((int) 0, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Platinum) { ProtoWriter.WriteInt32((int) 1, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Premium) { ProtoWriter.WriteInt32((int) 2, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Stones) { ProtoWriter.WriteInt32((int) 3, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Honour) { ProtoWriter.WriteInt32((int) 4, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Gold) { ProtoWriter.WriteInt32((int) 5, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Onyx) { ProtoWriter.WriteInt32((int) 6, writer); } else if(en==com.torvinex.wolf.config.ResourceType.ContestPoints) { ProtoWriter.WriteInt32((int) 7, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Morale) { ProtoWriter.WriteInt32((int) 8, writer); } else if(en==com.torvinex.wolf.config.ResourceType.Custom) { ProtoWriter.WriteInt32((int) 9, writer); } else ProtoWriter.ThrowEnumException(writer, en); }}}
		// name
		do { string tmp = values.name; if(tmp==null) {} else if(tmp=="") {} else { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(tmp, writer); } } while(false);
		// type
		{com.torvinex.wolf.config.ContestType tmp = values.type; if(tmp==com.torvinex.wolf.config.ContestType.ContestTypeUnknown) {} else { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); { com.torvinex.wolf.config.ContestType en = tmp; if(en==com.torvinex.wolf.config.ContestType.ContestTypeUnknown) { ProtoWriter.WriteInt32((int) 0, writer); } else if(en==com.torvinex.wolf.config.ContestType.War) { ProtoWriter.WriteInt32((int) 1, writer); } else if(en==com.torvinex.wolf.config.ContestType.PersonalTournament) { ProtoWriter.WriteInt32((int) 2, writer); } else if(en==com.torvinex.wolf.config.ContestType.KingdomLeague) { ProtoWriter.WriteInt32((int) 3, writer); } else if(en==com.torvinex.wolf.config.ContestType.EliteMode) { ProtoWriter.WriteInt32((int) 4, writer); } else if(en==com.torvinex.wolf.config.ContestType.RelicWar) { ProtoWriter.WriteInt32((int) 5, writer); } else if(en==com.torvinex.wolf.config.ContestType.RelicLeague) { ProtoWriter.WriteInt32((int) 6, writer); } else if(en==com.torvinex.wolf.config.ContestType.ContestTypeUnused5) { ProtoWriter.WriteInt32((int) 7, writer); } else ProtoWriter.ThrowEnumException(writer, en); }}}
		// enrollRequirements
		do { string tmp = values.enrollRequirements; if(tmp==null) {} else if(tmp=="") {} else { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(tmp, writer); } } while(false);
		// contestConfig
		{com.torvinex.wolf.config.ContestConfigTemplateTO tmp = values.contestConfig; if(tmp==null) {} else { ProtoWriter.WriteFieldHeader(7, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }}
		// enrollRewards
		{List<com.torvinex.wolf.config.BaseRewardTO> tmp = values.enrollRewards?.ToList(); if(tmp==null) {} else { List<com.torvinex.wolf.config.BaseRewardTO> list = tmp; foreach(com.torvinex.wolf.config.BaseRewardTO tmp2 in list) { ProtoWriter.WriteFieldHeader(8, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer); Write(tmp2, writer); ProtoWriter.EndSubItem(token, writer); }} }
		// mainDialogPrefab
		do { string tmp = values.mainDialogPrefab; if(tmp==null) {} else if(tmp=="") {} else { ProtoWriter.WriteFieldHeader(9, WireType.String, writer); ProtoWriter.WriteString(tmp, writer); } } while(false);
		// minScoreRequired
		{uint tmp = values.minScoreRequired; if(tmp==((uint)1)) {} else { ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteUInt32((uint) tmp, writer); }}
		// displayRequirements
		do { string tmp = values.displayRequirements; if(tmp==null) {} else if(tmp=="") {} else { ProtoWriter.WriteFieldHeader(11, WireType.String, writer); ProtoWriter.WriteString(tmp, writer); } } while(false);
		// maxParticipantsPerRoom
		{uint tmp = values.maxParticipantsPerRoom; if(tmp==((uint)8)) {} else { ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer); ProtoWriter.WriteUInt32((uint) tmp, writer); }}
		// legacyRoomOpenTimeMins
		{int tmp = values.legacyRoomOpenTimeMins; if(tmp==((int)0)) {} else { ProtoWriter.WriteFieldHeader(13, WireType.SignedVariant, writer); ProtoWriter.WriteInt32((int) tmp, writer); }}
		// moreInfoAction
		{List<com.torvinex.wolf.config.BaseActionTO> tmp = values.moreInfoAction?.ToList(); if(tmp==null) {} else { List<com.torvinex.wolf.config.BaseActionTO> list = tmp; foreach(com.torvinex.wolf.config.BaseActionTO tmp2 in list) { ProtoWriter.WriteFieldHeader(16, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer); Write(tmp2, writer); ProtoWriter.EndSubItem(token, writer); }} }
		// roomOpenTimeSecs
		{List<com.torvinex.wolf.config.EnvironmentSecondsTO> tmp = values.roomOpenTimeSecs?.ToList(); if(tmp==null) {} else { List<com.torvinex.wolf.config.EnvironmentSecondsTO> list = tmp; foreach(com.torvinex.wolf.config.EnvironmentSecondsTO tmp2 in list) { ProtoWriter.WriteFieldHeader(17, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer); Write(tmp2, writer); ProtoWriter.EndSubItem(token, writer); }} }
		// extensions
		{List<com.torvinex.wolf.config.StringKeyStringValuePair> tmp = values.extensions?.ToList(); if(tmp==null) {} else { List<com.torvinex.wolf.config.StringKeyStringValuePair> list = tmp; foreach(com.torvinex.wolf.config.StringKeyStringValuePair tmp2 in list) { ProtoWriter.WriteFieldHeader(100, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp2, writer); Write(tmp2, writer); ProtoWriter.EndSubItem(token, writer); }} }
		// Appends the raw fields that Read's default branch stored on this object, after all known
		// fields. Field numbers this code has no case for are therefore written back unchanged.
		ProtoWriter.AppendExtensionData((IExtensible) values, writer);
	}
	/// <summary>
	/// Merges into values when one is given, otherwise builds a new object on the first field seen;
	/// every case repeats this because any field may come first. Strings are assigned only when
	/// non-null, and scalars and enums are assigned on each occurrence, so the last one wins.
	/// Repeated fields copy the current array into a list, append consecutive same-numbered items
	/// via TryReadFieldHeader, and store a fresh array. Because the old array seeds the list, 2
	/// existing stages plus 3 on the wire give 5. Field 13 is hinted as SignedVariant to match
	/// Write's zigzag encoding.
	/// </summary>
	private static com.torvinex.wolf.config.ContestTemplateTO Read(com.torvinex.wolf.config.ContestTemplateTO values, ProtoReader reader){
		int num;
		// ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
		// the loop. Each case must consume its field's payload before the next header is read.
		while((num = reader.ReadFieldHeader()) > 0) switch(num) {
			// id
			case 1: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { string tmpValue2 = reader.ReadString(); if(tmpValue2 != null) tmpvalues.id = tmpValue2; }}} break;
			// stages
			case 2: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { List<com.torvinex.wolf.config.ContestStageTO> list = values.stages?.ToList(); if(list==null) list = new List<com.torvinex.wolf.config.ContestStageTO>(); { int field = reader.FieldNumber; do { List<com.torvinex.wolf.config.ContestStageTO> tmp2 = list; SubItemToken token = ProtoReader.StartSubItem(reader); com.torvinex.wolf.config.ContestStageTO tmp3 = Read((com.torvinex.wolf.config.ContestStageTO)  null, reader); ProtoReader.EndSubItem(token, reader); tmp2.Add(tmp3); } while(reader.TryReadFieldHeader(field)); } if (list != null) values.stages = list.ToArray();}} break;
			// currency
			case 3: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { com.torvinex.wolf.config.ResourceType tmpValue2; int tmpValue3 = reader.ReadInt32(); if(tmpValue3==((int) 0)) tmpValue2=com.torvinex.wolf.config.ResourceType.NA; else if(tmpValue3==((int) 1)) tmpValue2=com.torvinex.wolf.config.ResourceType.Platinum; else if(tmpValue3==((int) 2)) tmpValue2=com.torvinex.wolf.config.ResourceType.Premium; else if(tmpValue3==((int) 3)) tmpValue2=com.torvinex.wolf.config.ResourceType.Stones; else if(tmpValue3==((int) 4)) tmpValue2=com.torvinex.wolf.config.ResourceType.Honour; else if(tmpValue3==((int) 5)) tmpValue2=com.torvinex.wolf.config.ResourceType.Gold; else if(tmpValue3==((int) 6)) tmpValue2=com.torvinex.wolf.config.ResourceType.Onyx; else if(tmpValue3==((int) 7)) tmpValue2=com.torvinex.wolf.config.ResourceType.ContestPoints; else if(tmpValue3==((int) 8)) tmpValue2=com.torvinex.wolf.config.ResourceType.Morale; else if(tmpValue3==((int) 9)) tmpValue2=com.torvinex.wolf.config.ResourceType.Custom; else { reader.ThrowEnumException(typeof(com.torvinex.wolf.config.ResourceType), tmpValue3); tmpValue2=default(com.torvinex.wolf.config.ResourceType); } tmpvalues.currency=tmpValue2; }}} break;
			// name
			case 4: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { string tmpValue2 = reader.ReadString(); if(tmpValue2 != null) tmpvalues.name = tmpValue2; }}} break;
			// type
			case 5: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { com.torvinex.wolf.config.ContestType tmpValue2; int tmpValue3 = reader.ReadInt32(); if(tmpValue3==((int) 0)) tmpValue2=com.torvinex.wolf.config.ContestType.ContestTypeUnknown; else if(tmpValue3==((int) 1)) tmpValue2=com.torvinex.wolf.config.ContestType.War; else if(tmpValue3==((int) 2)) tmpValue2=com.torvinex.wolf.config.ContestType.PersonalTournament; else if(tmpValue3==((int) 3)) tmpValue2=com.torvinex.wolf.config.ContestType.KingdomLeague; else if(tmpValue3==((int) 4)) tmpValue2=com.torvinex.wolf.config.ContestType.EliteMode; else if(tmpValue3==((int) 5)) tmpValue2=com.torvinex.wolf.config.ContestType.RelicWar; else if(tmpValue3==((int) 6)) tmpValue2=com.torvinex.wolf.config.ContestType.RelicLeague; else if(tmpValue3==((int) 7)) tmpValue2=com.torvinex.wolf.config.ContestType.ContestTypeUnused5; else { reader.ThrowEnumException(typeof(com.torvinex.wolf.config.ContestType), tmpValue3); tmpValue2=default(com.torvinex.wolf.config.ContestType); } tmpvalues.type=tmpValue2; }}} break;
			// enrollRequirements
			case 6: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { string tmpValue2 = reader.ReadString(); if(tmpValue2 != null) tmpvalues.enrollRequirements = tmpValue2; }}} break;
			// Passes the existing contestConfig into Read, so a second field 7 merges into the
			// same object instead of replacing it. A null result leaves the previous value
			// untouched.
			case 7: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { com.torvinex.wolf.config.ContestConfigTemplateTO tmpValue4 = values.contestConfig; SubItemToken token = ProtoReader.StartSubItem(reader); com.torvinex.wolf.config.ContestConfigTemplateTO tmpValue5 = Read(tmpValue4, reader); ProtoReader.EndSubItem(token, reader); if(tmpValue5 != null) tmpvalues.contestConfig = tmpValue5; }}} break;
			// enrollRewards
			case 8: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { List<com.torvinex.wolf.config.BaseRewardTO> list = values.enrollRewards?.ToList(); if(list==null) list = new List<com.torvinex.wolf.config.BaseRewardTO>(); { int field = reader.FieldNumber; do { List<com.torvinex.wolf.config.BaseRewardTO> tmp2 = list; SubItemToken token = ProtoReader.StartSubItem(reader); com.torvinex.wolf.config.BaseRewardTO tmp3 = Read((com.torvinex.wolf.config.BaseRewardTO)  null, reader); ProtoReader.EndSubItem(token, reader); tmp2.Add(tmp3); } while(reader.TryReadFieldHeader(field)); } if (list != null) values.enrollRewards = list.ToArray();}} break;
			// mainDialogPrefab
			case 9: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { string tmpValue2 = reader.ReadString(); if(tmpValue2 != null) tmpvalues.mainDialogPrefab = tmpValue2; }}} break;
			// minScoreRequired
			case 10: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { uint tmpValue2 = reader.ReadUInt32(); tmpvalues.minScoreRequired=tmpValue2; }}} break;
			// displayRequirements
			case 11: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { string tmpValue2 = reader.ReadString(); if(tmpValue2 != null) tmpvalues.displayRequirements = tmpValue2; }}} break;
			// maxParticipantsPerRoom
			case 12: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { uint tmpValue2 = reader.ReadUInt32(); tmpvalues.maxParticipantsPerRoom=tmpValue2; }}} break;
			// legacyRoomOpenTimeMins
			case 13: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = values; { reader.Hint(WireType.SignedVariant); int tmpValue2 = reader.ReadInt32(); tmpvalues.legacyRoomOpenTimeMins=tmpValue2; }}} break;
			// moreInfoAction
			case 16: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { List<com.torvinex.wolf.config.BaseActionTO> list = values.moreInfoAction?.ToList(); if(list==null) list = new List<com.torvinex.wolf.config.BaseActionTO>(); { int field = reader.FieldNumber; do { List<com.torvinex.wolf.config.BaseActionTO> tmp2 = list; SubItemToken token = ProtoReader.StartSubItem(reader); com.torvinex.wolf.config.BaseActionTO tmp3 = Read((com.torvinex.wolf.config.BaseActionTO)  null, reader); ProtoReader.EndSubItem(token, reader); tmp2.Add(tmp3); } while(reader.TryReadFieldHeader(field)); } if (list != null) values.moreInfoAction = list.ToArray();}} break;
			// roomOpenTimeSecs
			case 17: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { List<com.torvinex.wolf.config.EnvironmentSecondsTO> list = values.roomOpenTimeSecs?.ToList(); if(list==null) list = new List<com.torvinex.wolf.config.EnvironmentSecondsTO>(); { int field = reader.FieldNumber; do { List<com.torvinex.wolf.config.EnvironmentSecondsTO> tmp2 = list; SubItemToken token = ProtoReader.StartSubItem(reader); com.torvinex.wolf.config.EnvironmentSecondsTO tmp3 = Read((com.torvinex.wolf.config.EnvironmentSecondsTO)  null, reader); ProtoReader.EndSubItem(token, reader); tmp2.Add(tmp3); } while(reader.TryReadFieldHeader(field)); values.roomOpenTimeSecs = list.ToArray(); }}} break;
			// extensions
			case 100: { if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { List<com.torvinex.wolf.config.StringKeyStringValuePair> list = values.extensions?.ToList(); if(list==null) list = new List<com.torvinex.wolf.config.StringKeyStringValuePair>(); { int field = reader.FieldNumber; do { List<com.torvinex.wolf.config.StringKeyStringValuePair> tmp2 = list; SubItemToken token = ProtoReader.StartSubItem(reader); com.torvinex.wolf.config.StringKeyStringValuePair tmp3 = Read((com.torvinex.wolf.config.StringKeyStringValuePair)  null, reader); ProtoReader.EndSubItem(token, reader); tmp2.Add(tmp3); } while(reader.TryReadFieldHeader(field)); } if (list != null) values.extensions = list.ToArray();}} break;
			// Any field number without a case, such as 14 or 15, lands here. The object is created
			// first so the raw field has somewhere to go.
			default: {
				if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; }
				// Stores the unhandled field's raw data on the object through IExtensible. The
				// final AppendExtensionData call in Write emits it again.
				reader.AppendExtensionData((IExtensible) values);
				break;
			}
		}
		// An empty message yields no header at all, so this guard is what turns a call with null
		// values into a real object. The caller therefore always receives a non-null instance,
		// registered with the reader like the ones created inside the loop.
		if(values==null) { com.torvinex.wolf.config.ContestTemplateTO tmpvalues = new com.torvinex.wolf.config.ContestTemplateTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; }
		return values;
	}
	/// <summary>
	/// Writes a ContestType on its own as a one-field message carrying the number. The switch
	/// matches each member's integer but writes a fixed number per member, so the wire value
	/// follows the member and not its underlying integer; War, for instance, is always written as
	/// 1.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ContestType value, ProtoBuf.ProtoWriter writer){
		// Field 1 with Variant wire type frames the bare enum so it can stand as a message by
		// itself.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		{ switch((int) value) { case (int)com.torvinex.wolf.config.ContestType.ContestTypeUnknown: ProtoWriter.WriteInt32((int) 0, writer); break;
			case (int)com.torvinex.wolf.config.ContestType.War: ProtoWriter.WriteInt32((int) 1, writer); break;
			case (int)com.torvinex.wolf.config.ContestType.PersonalTournament: ProtoWriter.WriteInt32((int) 2, writer); break;
			case (int)com.torvinex.wolf.config.ContestType.KingdomLeague: ProtoWriter.WriteInt32((int) 3, writer); break;
			case (int)com.torvinex.wolf.config.ContestType.EliteMode: ProtoWriter.WriteInt32((int) 4, writer); break;
			case (int)com.torvinex.wolf.config.ContestType.RelicWar: ProtoWriter.WriteInt32((int) 5, writer); break;
			case (int)com.torvinex.wolf.config.ContestType.RelicLeague: ProtoWriter.WriteInt32((int) 6, writer); break;
			case (int)com.torvinex.wolf.config.ContestType.ContestTypeUnused5: ProtoWriter.WriteInt32((int) 7, writer); break;
			// Any integer that matches none of the eight listed members, such as a value cast from
			// an out-of-range int, goes to ThrowEnumException instead of being written.
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				break;
		}}
	}
	/// <summary>
	/// Decodes a ContestType from the next int32. The value argument is ignored, so the result
	/// depends only on the number read. The mapping of 0 through 7 mirrors the Write above, so the
	/// two must change together. Any other number goes to ThrowEnumException, and the default
	/// returned after it only gives that branch a value.
	/// </summary>
	private static com.torvinex.wolf.config.ContestType Read(com.torvinex.wolf.config.ContestType value, ProtoReader reader){
		// trg starts at the enum default, but every accepted number overwrites it before the final
		// return.
		com.torvinex.wolf.config.ContestType trg = default(com.torvinex.wolf.config.ContestType); int token = reader.ReadInt32();
		if(token==((int) 0)) trg=com.torvinex.wolf.config.ContestType.ContestTypeUnknown;
		else if(token==((int) 1)) trg=com.torvinex.wolf.config.ContestType.War;
		else if(token==((int) 2)) trg=com.torvinex.wolf.config.ContestType.PersonalTournament;
		else if(token==((int) 3)) trg=com.torvinex.wolf.config.ContestType.KingdomLeague;
		else if(token==((int) 4)) trg=com.torvinex.wolf.config.ContestType.EliteMode;
		else if(token==((int) 5)) trg=com.torvinex.wolf.config.ContestType.RelicWar;
		else if(token==((int) 6)) trg=com.torvinex.wolf.config.ContestType.RelicLeague;
		else if(token==((int) 7)) trg=com.torvinex.wolf.config.ContestType.ContestTypeUnused5;
		else { reader.ThrowEnumException(typeof(com.torvinex.wolf.config.ContestType), token); return default(com.torvinex.wolf.config.ContestType); }
		return trg;
	}
	/// <summary>
	/// Writes a requirement whose only known field is an optional nested client context in field 1,
	/// omitted when null, followed by any retained unknown fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ContextRequirementTO values, ProtoBuf.ProtoWriter writer){
		// As in the other writers, a subclass is refused rather than written with only this type's
		// fields.
		if((object)values.GetType() != (object)typeof(com.torvinex.wolf.config.ContextRequirementTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ContextRequirementTO), values.GetType());
		// context
		{com.torvinex.wolf.config.ClientContextTO tmp = values.context; if(tmp==null) {} else { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }}
		ProtoWriter.AppendExtensionData((IExtensible) values, writer);
	}
	/// <summary>
	/// Follows the same pattern as the contest template reader: lazy creation, merging into an
	/// existing object, and unknown fields kept as extension data.
	/// </summary>
	private static com.torvinex.wolf.config.ContextRequirementTO Read(com.torvinex.wolf.config.ContextRequirementTO values, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0) switch(num) {
			// The current context is handed to the nested Read, so repeated occurrences of field 1
			// merge into one object. A null result keeps what was already there.
			case 1: { if(values==null) { com.torvinex.wolf.config.ContextRequirementTO tmpvalues = new com.torvinex.wolf.config.ContextRequirementTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; } { com.torvinex.wolf.config.ContextRequirementTO tmpvalues = values; { com.torvinex.wolf.config.ClientContextTO tmpValue3 = values.context; SubItemToken token = ProtoReader.StartSubItem(reader); com.torvinex.wolf.config.ClientContextTO tmpValue4 = Read(tmpValue3, reader); ProtoReader.EndSubItem(token, reader); if(tmpValue4 != null) tmpvalues.context = tmpValue4; }}} break;
			default: {
				if(values==null) { com.torvinex.wolf.config.ContextRequirementTO tmpvalues = new com.torvinex.wolf.config.ContextRequirementTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; }
				reader.AppendExtensionData((IExtensible) values);
				break;
			}
		}
		// Ensures a non-null result even for an empty sub-message.
		if(values==null) { com.torvinex.wolf.config.ContextRequirementTO tmpvalues = new com.torvinex.wolf.config.ContextRequirementTO(); ProtoReader.NoteObject(tmpvalues, reader); values = tmpvalues; }
		return values;
	}
	/// <summary>
	/// Writes a currency reward whose one known field is the nested resource in field 1, skipped
	/// when null, and then its retained unknown fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.CurrencyRewardTO values, ProtoBuf.ProtoWriter writer){
		// Uses the same exact-type check as the other writers, so any subclass instance throws
		// before a byte is written.
		if((object)values.GetType() != (object)typeof(com.torvinex.wolf.config.CurrencyRewardTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CurrencyRewardTO), values.GetType());
		// resource
		{com.torvinex.wolf.config.ResourceTO tmp = values.resource; if(tmp==null) {} else { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }}
		// Comes after the resource field, so retained unknown fields follow the known ones, as in
		// the other writers.
		ProtoWriter.AppendExtensionData((IExtensible) values, writer);
	}
}
