using System.Linq;
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.langconfig;
public sealed partial class PersistenceSerializer : TypeModel
{
private static com.torvinex.wolf.langconfig.LanguageConfigTO Read(com.torvinex.wolf.langconfig.LanguageConfigTO instance, global::ProtoBuf.ProtoReader source){
			int fieldNumber;
			// The loop ends when ReadFieldHeader returns 0 at the end of the current message or
			// sub-item; fields may arrive in any order and a repeated scalar field overwrites the
			// earlier one.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1: {
						// The instance is created lazily on the first field, so a caller-supplied
						// object is filled in place and a null one is only built when data or the
						// end of the message is reached. NoteObject registers it right after
						// construction so reference tracking can resolve it.
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.LanguageConfigTO(); ProtoReader.NoteObject(instance, source); }
						string id_v = source.ReadString();
						// A null result leaves any value already on a passed-in instance
						// unchanged.
						if (id_v != null) instance.id = id_v;
						continue;
						}
					case 2: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.LanguageConfigTO(); ProtoReader.NoteObject(instance, source); }
						string nativeName_v = source.ReadString();
						if (nativeName_v != null) instance.nativeName = nativeName_v;
						continue;
						}
					case 3: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.LanguageConfigTO(); ProtoReader.NoteObject(instance, source); }
						// Booleans are always assigned because ReadBoolean cannot return null.
						instance.enabled = source.ReadBoolean();
						continue;
						}
					case 4: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.LanguageConfigTO(); ProtoReader.NoteObject(instance, source); }
						string defaultCulture_v = source.ReadString();
						if (defaultCulture_v != null) instance.defaultCulture = defaultCulture_v;
						continue;
						}
					case 100: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.LanguageConfigTO(); ProtoReader.NoteObject(instance, source); }
						List<com.torvinex.wolf.langconfig.StringKeyStringValuePair> extensions_l = instance.extensions?.ToList();
						// A fresh list is created when the instance has none, but only the local
						// variable holds it; entries are added to instance.extensions only when
						// that list already exists.
						if (extensions_l == null) extensions_l = new List<com.torvinex.wolf.langconfig.StringKeyStringValuePair>();
						int extensions_fieldNum = source.FieldNumber;
						// Consecutive entries with the same field number are read in one pass;
						// TryReadFieldHeader only consumes the next header when it matches, so an
						// entry separated by other fields is picked up by a later visit to this
						// case and appended to the same list.
						do {
							SubItemToken extensions_tok = ProtoReader.StartSubItem(source);
							// Each item starts from default, so every extension entry is a new
							// object rather than a merge into an existing one.
							com.torvinex.wolf.langconfig.StringKeyStringValuePair extensions_item = Read(default(com.torvinex.wolf.langconfig.StringKeyStringValuePair), source);
							ProtoReader.EndSubItem(extensions_tok, source);
							extensions_l.Add(extensions_item);
						} while (source.TryReadFieldHeader(extensions_fieldNum));
						if (extensions_l != null) instance.extensions = extensions_l.ToArray();
						continue;
						}
					default: {
					if (instance == null) { instance = new com.torvinex.wolf.langconfig.LanguageConfigTO(); ProtoReader.NoteObject(instance, source); }
					// Unknown field numbers are kept as extension data so they are written back
					// unchanged by AppendExtensionData on the next write.
					source.AppendExtensionData(instance);
						continue;
					}
				}
			// An empty message still yields a new default object rather than null.
			if (instance == null) { instance = new com.torvinex.wolf.langconfig.LanguageConfigTO(); ProtoReader.NoteObject(instance, source); }
			return instance;
}
private static void Write(com.torvinex.wolf.langconfig.StringKeyStringValuePair instance, global::ProtoBuf.ProtoWriter dest){
        // Only the exact type is accepted; a derived instance throws because its extra members
        // would be silently dropped by this hand-written layout.
        if(instance.GetType() != typeof(com.torvinex.wolf.langconfig.StringKeyStringValuePair))
    ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.langconfig.StringKeyStringValuePair), instance.GetType());
 string val_l = instance.key;
		// An empty key is still written, so an empty string and null stay distinguishable on the
		// wire, while an empty value is skipped and reads back as whatever the new object's
		// default is.
		if(val_l != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(val_l, dest);
		}
		string val = instance.value;
		// Skipping empty text keeps the record smaller, but after a round trip the field holds its
		// constructor default rather than the empty string.
		if(val != null && val != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(val, dest);
		}
		// Extension data must come last so preserved unknown fields follow the known ones written
		// above.
		ProtoWriter.AppendExtensionData(instance, dest);
}
private static com.torvinex.wolf.langconfig.StringKeyStringValuePair Read(com.torvinex.wolf.langconfig.StringKeyStringValuePair instance, global::ProtoBuf.ProtoReader source){
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.StringKeyStringValuePair(); ProtoReader.NoteObject(instance, source); }
						string key_v = source.ReadString();
						if (key_v != null) instance.key = key_v;
						continue;
						}
					case 2: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.StringKeyStringValuePair(); ProtoReader.NoteObject(instance, source); }
						string value_v = source.ReadString();
						if (value_v != null) instance.value = value_v;
						continue;
						}
					default: {
					if (instance == null) { instance = new com.torvinex.wolf.langconfig.StringKeyStringValuePair(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
						continue;
					}
				}
			if (instance == null) { instance = new com.torvinex.wolf.langconfig.StringKeyStringValuePair(); ProtoReader.NoteObject(instance, source); }
			return instance;
}
private static void Write(com.torvinex.wolf.langconfig.TranslationTO instance, global::ProtoBuf.ProtoWriter dest){
        if(instance.GetType() != typeof(com.torvinex.wolf.langconfig.TranslationTO))
    ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.langconfig.TranslationTO), instance.GetType());
 string val = instance.id;
		// An empty id is treated like a missing one and not written.
		if(val != null && val != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(val, dest);
		}
     System.Collections.Generic.List<com.torvinex.wolf.langconfig.StringKeyStringValuePair> val_l = instance.extensions?.ToList();
        if(val_l != null)
        {
            foreach (com.torvinex.wolf.langconfig.StringKeyStringValuePair val_3 in val_l)
            {
                // Each pair is written as its own length-delimited sub-message under field 2; a
                // null element in the list is passed to Write, where GetType throws.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // The token returned here must be handed to EndSubItem after the nested Write so
                // the length prefix covers exactly this item.
                SubItemToken val_tok = ProtoWriter.StartSubItem(val_3, dest);
                Write(val_3, dest);
                ProtoWriter.EndSubItem(val_tok, dest);
            }
        }
		ProtoWriter.AppendExtensionData(instance, dest);
}
private static com.torvinex.wolf.langconfig.TranslationTO Read(com.torvinex.wolf.langconfig.TranslationTO instance, global::ProtoBuf.ProtoReader source){
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.TranslationTO(); ProtoReader.NoteObject(instance, source); }
						string id_v = source.ReadString();
						if (id_v != null) instance.id = id_v;
						continue;
						}
					case 2: {
						if (instance == null) { instance = new com.torvinex.wolf.langconfig.TranslationTO(); ProtoReader.NoteObject(instance, source); }
						// Same rule as the language config: new entries land on the instance only
						// if extensions was already non-null.
						List<com.torvinex.wolf.langconfig.StringKeyStringValuePair> extensions_l = instance.extensions?.ToList();
						if (extensions_l == null) extensions_l = new List<com.torvinex.wolf.langconfig.StringKeyStringValuePair>();
						int extensions_fieldNum = source.FieldNumber;
						do {
							SubItemToken extensions_tok = ProtoReader.StartSubItem(source);
							com.torvinex.wolf.langconfig.StringKeyStringValuePair extensions_item = Read(default(com.torvinex.wolf.langconfig.StringKeyStringValuePair), source);
							ProtoReader.EndSubItem(extensions_tok, source);
							extensions_l.Add(extensions_item);
						} while (source.TryReadFieldHeader(extensions_fieldNum));
						if (extensions_l != null) instance.extensions = extensions_l.ToArray();
						continue;
						}
					default: {
					if (instance == null) { instance = new com.torvinex.wolf.langconfig.TranslationTO(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
						continue;
					}
				}
			if (instance == null) { instance = new com.torvinex.wolf.langconfig.TranslationTO(); ProtoReader.NoteObject(instance, source); }
			return instance;
}
private static void Write(com.torvinex.wolf.model.AllianceMembershipRequestTO instance, global::ProtoBuf.ProtoWriter dest){
        if(instance.GetType() != typeof(com.torvinex.wolf.model.AllianceMembershipRequestTO))
    ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.AllianceMembershipRequestTO), instance.GetType());
 // Id, clide and playerName are written whenever non-null, including when empty; the later text
 // fields drop empty strings.
 string val_l = instance.id;
		if(val_l != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(val_l, dest);
		}
		long val_long = instance.timestamp;
		// A timestamp of 0 is not written, so it reads back as the type's default.
		if(val_long != 0L)
		{
			// Field number 2 is unused in both the writer and the reader; a field 2 in incoming
			// data falls to the default case and is kept as extension data.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt64(val_long, dest);
		}
		string val_l2 = instance.clide;
		if(val_l2 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(val_l2, dest);
		}
		string val_l3 = instance.playerName;
		if(val_l3 != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(val_l3, dest);
		}
		com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus enum_l = instance.status;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		// The status is written on every call, even for NORMAL, so field 6 always appears; the
		// wire numbers skip 4, and any value outside the listed members throws rather than being
		// written as its raw number.
		if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Unknown) ProtoWriter.WriteInt32(0, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Requested) ProtoWriter.WriteInt32(1, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Approved) ProtoWriter.WriteInt32(2, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Joined) ProtoWriter.WriteInt32(3, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Declined) ProtoWriter.WriteInt32(5, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Cancelled) ProtoWriter.WriteInt32(6, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Left) ProtoWriter.WriteInt32(7, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Invited) ProtoWriter.WriteInt32(8, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RejectedAsFull) ProtoWriter.WriteInt32(9, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked) ProtoWriter.WriteInt32(10, dest);
		else if (enum_l == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged) ProtoWriter.WriteInt32(11, dest);
		else ProtoWriter.ThrowEnumException(dest, enum_l);
		// From here on, empty text is skipped; field 8 is not written and, when read, goes to
		// extension data.
		string val_l4 = instance.comment;
		if(val_l4 != null && val_l4 != "")
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(val_l4, dest);
		}
		string val_l5 = instance.alliancePlayerName;
		if(val_l5 != null && val_l5 != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(val_l5, dest);
		}
		string val_l6 = instance.role;
		if(val_l6 != null && val_l6 != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(val_l6, dest);
		}
		string val_l7 = instance.allianceId;
		if(val_l7 != null && val_l7 != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(val_l7, dest);
		}
		string val_l8 = instance.allianceName;
		if(val_l8 != null && val_l8 != "")
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			ProtoWriter.WriteString(val_l8, dest);
		}
		string val_l9 = instance.alliancePlayerRole;
		if(val_l9 != null && val_l9 != "")
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
			ProtoWriter.WriteString(val_l9, dest);
		}
		string val_l10 = instance.previousRole;
		if(val_l10 != null && val_l10 != "")
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
			ProtoWriter.WriteString(val_l10, dest);
		}
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
		com.torvinex.wolf.config.PersonalFlagTO val_l11 = instance.playerFlag;
		if(val_l11 != null)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
			// The nested flag is written as a length-delimited sub-message; StartSubItem and
			// EndSubItem must wrap exactly one Write call.
			SubItemToken val_tok = ProtoWriter.StartSubItem(val_l11, dest);
			Write(val_l11, dest);
			ProtoWriter.EndSubItem(val_tok, dest);
		}
#endif
}
private static com.torvinex.wolf.model.AllianceMembershipRequestTO Read(com.torvinex.wolf.model.AllianceMembershipRequestTO instance, global::ProtoBuf.ProtoReader source){
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					case 1: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string id_v = source.ReadString();
						if (id_v != null) instance.id = id_v;
						continue;
						}
					case 3: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						// A negative or zero timestamp is stored as read; no range check is done
						// here.
						instance.timestamp = source.ReadInt64();
						continue;
						}
					case 4: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string clide_v = source.ReadString();
						if (clide_v != null) instance.clide = clide_v;
						continue;
						}
					case 5: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string playerName_v = source.ReadString();
						if (playerName_v != null) instance.playerName = playerName_v;
						continue;
						}
					case 6: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						int val_l = source.ReadInt32();
						// The default is only a placeholder for the compiler; every path either
						// assigns a mapped member or throws before status is set.
						com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus status_v = default(com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus);
						// Wire values map to members by explicit number, not by the enum's own
						// integer value, so reordering or renumbering the enum in C# does not
						// change the format. A value of 4 or above 11 hits ThrowEnumException and
						// aborts the whole read.
						if (val_l == 0) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Unknown;
						else if (val_l == 1) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Requested;
						else if (val_l == 2) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Approved;
						else if (val_l == 3) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Joined;
						else if (val_l == 5) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Declined;
						else if (val_l == 6) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Cancelled;
						else if (val_l == 7) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Left;
						else if (val_l == 8) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Invited;
						else if (val_l == 9) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RejectedAsFull;
						else if (val_l == 10) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked;
						else if (val_l == 11) status_v = com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged;
						else source.ThrowEnumException(typeof(com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus), val_l);
						// Assigned only after the mapping succeeds, so an unknown value leaves the
						// previous status untouched when the exception propagates.
						instance.status = status_v;
						continue;
						}
					case 7: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string comment_v = source.ReadString();
						if (comment_v != null) instance.comment = comment_v;
						continue;
						}
					case 9: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string alliancePlayerName_v = source.ReadString();
						if (alliancePlayerName_v != null) instance.alliancePlayerName = alliancePlayerName_v;
						continue;
						}
					case 10: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string role_v = source.ReadString();
						if (role_v != null) instance.role = role_v;
						continue;
						}
					case 11: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string allianceId_v = source.ReadString();
						if (allianceId_v != null) instance.allianceId = allianceId_v;
						continue;
						}
					case 12: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string allianceName_v = source.ReadString();
						if (allianceName_v != null) instance.allianceName = allianceName_v;
						continue;
						}
					case 13: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string alliancePlayerRole_v = source.ReadString();
						if (alliancePlayerRole_v != null) instance.alliancePlayerRole = alliancePlayerRole_v;
						continue;
						}
					case 14: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						string previousRole_v = source.ReadString();
						if (previousRole_v != null) instance.previousRole = previousRole_v;
						continue;
						}
#if SERIALIZER_011_SHAPES // built PersonalFlag is a raksha item, not a protobuf-net type
					case 15: {
						if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
						SubItemToken playerFlag_tok = ProtoReader.StartSubItem(source);
						// The current playerFlag is passed in so a repeated field 15 merges into
						// the existing object instead of replacing it; a null result leaves the
						// previous flag in place.
						com.torvinex.wolf.config.PersonalFlagTO playerFlag_v = Read(instance.playerFlag, source);
						ProtoReader.EndSubItem(playerFlag_tok, source);
						if (playerFlag_v != null) instance.playerFlag = playerFlag_v;
						continue;
						}
#endif
					default: {
					if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
					source.SkipField();
						continue;
					}
				}
			if (instance == null) { instance = new com.torvinex.wolf.model.AllianceMembershipRequestTO(); ProtoReader.NoteObject(instance, source); }
			return instance;
}
private static void Write(com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus value, global::ProtoBuf.ProtoWriter dest){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// This standalone form writes the enum as field 1 of its own message, using the same
			// number table as field 6 of AllianceMembershipRequestTO; the two tables must be kept
			// in step or values will not round-trip.
			if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Unknown) ProtoWriter.WriteInt32(0, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Requested) ProtoWriter.WriteInt32(1, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Approved) ProtoWriter.WriteInt32(2, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Joined) ProtoWriter.WriteInt32(3, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Declined) ProtoWriter.WriteInt32(5, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Cancelled) ProtoWriter.WriteInt32(6, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Left) ProtoWriter.WriteInt32(7, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Invited) ProtoWriter.WriteInt32(8, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RejectedAsFull) ProtoWriter.WriteInt32(9, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked) ProtoWriter.WriteInt32(10, dest);
			else if (value == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged) ProtoWriter.WriteInt32(11, dest);
			else ProtoWriter.ThrowEnumException(dest, value);
}
}
