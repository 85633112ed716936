/*
 * Converts a set of configuration transfer objects to and from the protocol buffer wire format
 * with protobuf-net's ProtoReader and ProtoWriter. Each Write rejects subclasses, emits the known
 * fields by field number, mostly omitting values equal to their default, and then re-emits any
 * unknown fields kept from an earlier read. Each Read loops over field headers until the reader
 * reports the end of the current message. It creates the target on the first field if the caller
 * passed null, and otherwise merges into the object it was given. Nested objects and repeated
 * entries are framed by StartSubItem/EndSubItem tokens, so Write and Read of one type must agree
 * on field numbers and wire types for a value to survive a round trip.
 */
using System.Linq;
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Only fields 3, 4 and 5 are mapped here, and they fill fightsForScoring, leaderboardDialog
	/// and finishedDialog. Any other field number falls to the default branch and is kept as
	/// extension data rather than dropped.
	/// </summary>
	private static com.torvinex.wolf.config.PersonalTournamentConfigTO Read(com.torvinex.wolf.config.PersonalTournamentConfigTO instance, ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. A
		// positive result is the field number that picks the case.
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 3:
				{
					// The object is created lazily, so a null caller argument still yields an
					// instance. NoteObject registers the new object with the reader before its
					// fields are filled in.
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PersonalTournamentConfigTO(), source);
					com.torvinex.wolf.config.PersonalTournamentConfigTO target = instance;
					// The hint makes the reader decode a zigzag varint to match the writer's
					// SignedVariant. For example, wire value 5 decodes to -3 and wire value 4
					// decodes to 2.
					source.Hint(WireType.SignedVariant);
					target.fightsForScoring = (int)source.ReadInt32();
				}
				continue;
			case 4:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PersonalTournamentConfigTO(), source);
					com.torvinex.wolf.config.PersonalTournamentConfigTO target = instance;
					string value = source.ReadString();
					// A null read result leaves the existing string untouched instead of
					// overwriting it.
					if(value != null)target.leaderboardDialog = value;
				}
				continue;
			case 5:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PersonalTournamentConfigTO(), source);
					com.torvinex.wolf.config.PersonalTournamentConfigTO target = instance;
					string value = source.ReadString();
					if(value != null)target.finishedDialog = value;
				}
				continue;
			// Unrecognised fields are stored on the instance, so the matching Write can append
			// them again and unknown data is carried through a read-write cycle.
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PersonalTournamentConfigTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		// An empty message has no fields, so the loop never creates anything. Creating the object
		// here means the caller gets a default object instead of null.
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PersonalTournamentConfigTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO instance, ProtoWriter dest)
	{
		// The check is on the exact runtime type, so any subclass instance goes to
		// ThrowUnexpectedSubtype instead of being written as the base shape.
		if(instance.GetType() != typeof(com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO), instance.GetType());
		{
			com.torvinex.wolf.config.IntRangeTO levelRange = (com.torvinex.wolf.config.IntRangeTO)instance.levelRange;
			// A null range writes nothing for field 1. On read, levelRange then keeps whatever
			// value the object already had.
			if(levelRange != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// The token brackets the nested IntRangeTO, so its fields are written as one
				// length-delimited field 1 value.
				SubItemToken token = ProtoWriter.StartSubItem(levelRange, dest);
				Write(levelRange, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields captured by an earlier Read are written after the known ones.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO Read(com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO instance, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO(), source);
					com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO target = instance;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The existing levelRange is passed in, so its Read merges into that object.
					// If field 1 appears twice, the second occurrence updates the same range
					// instead of replacing it.
					com.torvinex.wolf.config.IntRangeTO levelRange = (com.torvinex.wolf.config.IntRangeTO)Read(instance.levelRange, source);
					ProtoReader.EndSubItem(token, source);
					// Only a non-null result replaces the field, which leaves a prior range in
					// place if nothing is produced.
					if(levelRange != null)target.levelRange = levelRange;
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerLeagueLevelRequirementTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.PlayerNameChangeRewardTO instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(com.torvinex.wolf.config.PlayerNameChangeRewardTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PlayerNameChangeRewardTO), instance.GetType());
		{
			int changes = (int)instance.changes;
			// Zero is not written, so a reader keeps whatever the target object already holds for
			// changes.
			if(changes != 0)
			{
				// SignedVariant uses zigzag encoding so negative counts stay short on the wire.
				// For example, -1 is written as 1 and 2 is written as 4.
				ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
				ProtoWriter.WriteInt32(changes, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.PlayerNameChangeRewardTO Read(com.torvinex.wolf.config.PlayerNameChangeRewardTO instance, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerNameChangeRewardTO(), source);
					com.torvinex.wolf.config.PlayerNameChangeRewardTO target = instance;
					source.Hint(WireType.SignedVariant);
					// Decoded with the same zigzag hint that Write used for field 1.
					target.changes = (int)source.ReadInt32();
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerNameChangeRewardTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerNameChangeRewardTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.PlayerStatTO instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(com.torvinex.wolf.config.PlayerStatTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PlayerStatTO), instance.GetType());
		{
		        string id = instance.id;
			if(id != null)
			{
				// PlayerStatTO omits both null and empty ids. PlayerSwitchTO's Write below omits
				// only null and still writes an empty id.
				if(id != "")
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(id, dest);
				}
			}
		}
		{
			// Each key/value pair gets its own field 10 header and sub-item, so a list of n pairs
			// produces n consecutive field 10 entries.
			List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
			if(extensions != null)
			{
				foreach(com.torvinex.wolf.config.StringKeyStringValuePair item in extensions)
				{
					ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.PlayerStatTO Read(com.torvinex.wolf.config.PlayerStatTO instance, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerStatTO(), source);
					com.torvinex.wolf.config.PlayerStatTO target = instance;
					string value = source.ReadString();
					if(value != null)target.id = value;
				}
				continue;
			case 10:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerStatTO(), source);
					// Pairs already on the instance are kept, and newly read ones are appended
					// after them.
					List<com.torvinex.wolf.config.StringKeyStringValuePair> list = instance.extensions?.ToList();
					if(list == null)list = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
					// stopAt records the current field number. TryReadFieldHeader consumes the
					// next header only when it has that same number, so the do/while reads one
					// consecutive run of field 10 entries.
					int stopAt = source.FieldNumber;
					do{
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Each pair is read into a fresh object, because default(...) passes null
						// to its Read.
						com.torvinex.wolf.config.StringKeyStringValuePair item = (com.torvinex.wolf.config.StringKeyStringValuePair)Read (default(com.torvinex.wolf.config.StringKeyStringValuePair), source);
						ProtoReader.EndSubItem(token, source);
						list.Add (item);
					}while(source.TryReadFieldHeader(stopAt)); if (list != null) instance.extensions = list.ToArray();
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerStatTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerStatTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.PlayerSwitchTO instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(com.torvinex.wolf.config.PlayerSwitchTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PlayerSwitchTO), instance.GetType());
		{
		        string id = instance.id;
			// Only null is skipped, so an empty id is still written as field 1.
			if(id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(id, dest);
			}
		}
		{
			bool serverAwarded = (bool)instance.serverAwarded;
			// Only true is written. False is the default and is left off the wire.
			if(serverAwarded)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(serverAwarded, dest);
			}
		}
		{
			List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
			if(extensions != null)
			{
				foreach(com.torvinex.wolf.config.StringKeyStringValuePair item in extensions)
				{
					// The extension pairs use field 1000 here, not the 10 that PlayerStatTO uses.
					// Each format must match its own Read.
					ProtoWriter.WriteFieldHeader(1000, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.PlayerSwitchTO Read(com.torvinex.wolf.config.PlayerSwitchTO instance, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerSwitchTO(), source);
					com.torvinex.wolf.config.PlayerSwitchTO target = instance;
					string value = source.ReadString();
					if(value != null)target.id = value;
				}
				continue;
			case 2:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerSwitchTO(), source);
				// A boolean present on the wire is assigned directly, so an explicit false clears
				// a value that was true.
				instance.serverAwarded = (bool)source.ReadBoolean();
				continue;
			case 1000:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerSwitchTO(), source);
					// The same append-then-rebuild pattern as PlayerStatTO's field 10, here
					// applied to field 1000.
					List<com.torvinex.wolf.config.StringKeyStringValuePair> list = instance.extensions?.ToList();
					if(list == null)list = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
					int stopAt = source.FieldNumber;
					do{
						SubItemToken token = ProtoReader.StartSubItem(source);
						com.torvinex.wolf.config.StringKeyStringValuePair item = (com.torvinex.wolf.config.StringKeyStringValuePair)Read (default(com.torvinex.wolf.config.StringKeyStringValuePair), source);
						ProtoReader.EndSubItem(token, source);
						list.Add (item);
					}while(source.TryReadFieldHeader(stopAt)); if (list != null) instance.extensions = list.ToArray();
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerSwitchTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PlayerSwitchTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.PositionTO instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(com.torvinex.wolf.config.PositionTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PositionTO), instance.GetType());
		{
			int x = (int)instance.x;
			// A zero coordinate is omitted. PositionTO(0, 0) therefore serialises to nothing but
			// any extension data.
			if(x != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
				// The coordinate is zigzag-encoded, so x = -3 goes on the wire as 5.
				ProtoWriter.WriteInt32(x, dest);
			}
		}
		{
			int y = (int)instance.y;
			if(y != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
				ProtoWriter.WriteInt32(y, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.PositionTO Read(com.torvinex.wolf.config.PositionTO instance, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PositionTO(), source);
					com.torvinex.wolf.config.PositionTO target = instance;
					// This hint has to match the SignedVariant used by Write. Without it the
					// zigzag value would not be decoded, and 5 would be read back as 5 instead of
					// -3.
					source.Hint(WireType.SignedVariant);
					target.x = (int)source.ReadInt32();
				}
				continue;
			case 2:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PositionTO(), source);
					com.torvinex.wolf.config.PositionTO target = instance;
					source.Hint(WireType.SignedVariant);
					target.y = (int)source.ReadInt32();
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PositionTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PositionTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.PreferenceEffectTO instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(com.torvinex.wolf.config.PreferenceEffectTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PreferenceEffectTO), instance.GetType());
		{
			// Each string is written under its own field 1 header, one after another, rather than
			// as a single packed block.
			List<string> preferences = instance.preferences?.ToList();
			if(preferences != null)
			{
				foreach(string item in preferences)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(item, dest);
				}
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.PreferenceEffectTO Read(com.torvinex.wolf.config.PreferenceEffectTO instance, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PreferenceEffectTO(), source);
					// Existing preferences are kept and the newly read strings are appended, as
					// with the extension lists above.
					List<string> list = instance.preferences?.ToList();
					if(list == null)list = new List<string>();
					int stopAt = source.FieldNumber;
					do{
						// The loop reads one string per consecutive field 1 header and stops at
						// the first header with a different number.
						list.Add (source.ReadString());
					}while(source.TryReadFieldHeader(stopAt)); if (list != null) instance.preferences = list.ToArray();
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PreferenceEffectTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PreferenceEffectTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.PreWorldLoadContextTO instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(com.torvinex.wolf.config.PreWorldLoadContextTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.PreWorldLoadContextTO), instance.GetType());
		{
		        com.torvinex.wolf.config.WorldType worldType = (com.torvinex.wolf.config.WorldType)instance.worldType;
			// A WorldType of 0 is treated as the default and is not written.
			if(worldType != (com.torvinex.wolf.config.WorldType)0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		                com.torvinex.wolf.config.WorldType value = worldType;
				// The write accepts only the listed values 1, 2, 4 and 5. A WorldType of 3, or any
				// other unlisted number, reaches ThrowEnumException, so adding an enum member
				// means extending both this chain and the one in Read.
				if(value == (com.torvinex.wolf.config.WorldType)0)
				{
					ProtoWriter.WriteInt32(0, dest);
				}
				else if(value == (com.torvinex.wolf.config.WorldType)1)
				{
					ProtoWriter.WriteInt32(1, dest);
				}
				else if(value == (com.torvinex.wolf.config.WorldType)2)
				{
					ProtoWriter.WriteInt32(2, dest);
				}
				else if(value == (com.torvinex.wolf.config.WorldType)4)
				{
					ProtoWriter.WriteInt32(4, dest);
				}
				else if(value == (com.torvinex.wolf.config.WorldType)5)
				{
					ProtoWriter.WriteInt32(5, dest);
				}
				else
				{
					ProtoWriter.ThrowEnumException(dest, value);
				}
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.PreWorldLoadContextTO Read(com.torvinex.wolf.config.PreWorldLoadContextTO instance, ProtoReader source)
	{
		int field;
		// Declared outside the loop and assigned on every path within case 1 before it is stored
		// on the target.
		com.torvinex.wolf.config.WorldType worldType;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PreWorldLoadContextTO(), source);
					com.torvinex.wolf.config.PreWorldLoadContextTO target = instance;
					// The value is read as a plain varint with no zigzag hint, which matches the
					// WireType.Variant used by Write.
					int raw = source.ReadInt32();
					if(raw == 0)
					{
						worldType = (com.torvinex.wolf.config.WorldType)0;
					}
					else if(raw == 1)
					{
						worldType = (com.torvinex.wolf.config.WorldType)1;
					}
					else if(raw == 2)
					{
						worldType = (com.torvinex.wolf.config.WorldType)2;
					}
					else if(raw == 4)
					{
						worldType = (com.torvinex.wolf.config.WorldType)4;
					}
					else if(raw == 5)
					{
						worldType = (com.torvinex.wolf.config.WorldType)5;
					}
					else
					{
						// A raw value outside 0, 1, 2, 4 and 5, such as 3, is passed to
						// ThrowEnumException with the enum type for reporting.
						source.ThrowEnumException(typeof(com.torvinex.wolf.config.WorldType), raw);
						worldType = default(com.torvinex.wolf.config.WorldType);
					}
					target.worldType = worldType;
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PreWorldLoadContextTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.PreWorldLoadContextTO(), source);
		return instance;
	}
	private static void Write(com.torvinex.wolf.config.ProfileRequirementTO instance, ProtoWriter dest)
	{
		if(instance.GetType() != typeof(com.torvinex.wolf.config.ProfileRequirementTO))ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ProfileRequirementTO), instance.GetType());
		{
		        com.torvinex.wolf.config.BooleanOrDontCare hasName = (com.torvinex.wolf.config.BooleanOrDontCare)instance.hasName;
			// Value 0 is the default and is omitted. The tri-state field is written only for 1 or
			// 2.
			if(hasName != (com.torvinex.wolf.config.BooleanOrDontCare)0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		                com.torvinex.wolf.config.BooleanOrDontCare value = hasName;
				// Values other than 0, 1 and 2 go to ThrowEnumException instead of being written
				// as raw numbers.
				if(value == (com.torvinex.wolf.config.BooleanOrDontCare)0)
				{
					ProtoWriter.WriteInt32(0, dest);
				}
				else if(value == (com.torvinex.wolf.config.BooleanOrDontCare)1)
				{
					ProtoWriter.WriteInt32(1, dest);
				}
				else if(value == (com.torvinex.wolf.config.BooleanOrDontCare)2)
				{
					ProtoWriter.WriteInt32(2, dest);
				}
				else
				{
					ProtoWriter.ThrowEnumException(dest, value);
				}
			}
		}
		{
		        com.torvinex.wolf.config.BooleanOrDontCare hasFlag = (com.torvinex.wolf.config.BooleanOrDontCare)instance.hasFlag;
			// Field 2 uses the same tri-state encoding and default-omission rule as field 1.
			if(hasFlag != (com.torvinex.wolf.config.BooleanOrDontCare)0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		                com.torvinex.wolf.config.BooleanOrDontCare value = hasFlag;
				if(value == (com.torvinex.wolf.config.BooleanOrDontCare)0)
				{
					ProtoWriter.WriteInt32(0, dest);
				}
				else if(value == (com.torvinex.wolf.config.BooleanOrDontCare)1)
				{
					ProtoWriter.WriteInt32(1, dest);
				}
				else if(value == (com.torvinex.wolf.config.BooleanOrDontCare)2)
				{
					ProtoWriter.WriteInt32(2, dest);
				}
				else
				{
					ProtoWriter.ThrowEnumException(dest, value);
				}
			}
		}
		{
		        com.torvinex.wolf.config.BooleanOrDontCare hasAlliance = (com.torvinex.wolf.config.BooleanOrDontCare)instance.hasAlliance;
			// Field 3 repeats the same encoding. The three fields differ only in field number and
			// source member.
			if(hasAlliance != (com.torvinex.wolf.config.BooleanOrDontCare)0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		                com.torvinex.wolf.config.BooleanOrDontCare value = hasAlliance;
				if(value == (com.torvinex.wolf.config.BooleanOrDontCare)0)
				{
					ProtoWriter.WriteInt32(0, dest);
				}
				else if(value == (com.torvinex.wolf.config.BooleanOrDontCare)1)
				{
					ProtoWriter.WriteInt32(1, dest);
				}
				else if(value == (com.torvinex.wolf.config.BooleanOrDontCare)2)
				{
					ProtoWriter.WriteInt32(2, dest);
				}
				else
				{
					ProtoWriter.ThrowEnumException(dest, value);
				}
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static com.torvinex.wolf.config.ProfileRequirementTO Read(com.torvinex.wolf.config.ProfileRequirementTO instance, ProtoReader source)
	{
		int field;
		// One enum variable is shared by all three cases. Each case assigns it on every branch
		// before copying it to its own member, so no value leaks between fields.
		com.torvinex.wolf.config.BooleanOrDontCare value;
		while((field = source.ReadFieldHeader()) > 0){
			switch(field){
			case 1:
				{
					int raw;
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.ProfileRequirementTO(), source);
					com.torvinex.wolf.config.ProfileRequirementTO target = instance;
					// Read as a plain varint, matching WireType.Variant in Write, and then checked
					// against the allowed values 0, 1 and 2.
					raw = source.ReadInt32();
					if(raw == 0)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)0;
					}
					else if(raw == 1)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)1;
					}
					else if(raw == 2)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)2;
					}
					else
					{
						// Any raw value other than 0, 1 or 2, such as 3, is passed to
						// ThrowEnumException with the enum type.
						source.ThrowEnumException(typeof(com.torvinex.wolf.config.BooleanOrDontCare), raw);
						value = default(com.torvinex.wolf.config.BooleanOrDontCare);
					}
					target.hasName = value;
				}
				continue;
			case 2:
				{
					int raw;
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.ProfileRequirementTO(), source);
					com.torvinex.wolf.config.ProfileRequirementTO target = instance;
					raw = source.ReadInt32();
					if(raw == 0)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)0;
					}
					else if(raw == 1)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)1;
					}
					else if(raw == 2)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)2;
					}
					else
					{
						source.ThrowEnumException(typeof(com.torvinex.wolf.config.BooleanOrDontCare), raw);
						value = default(com.torvinex.wolf.config.BooleanOrDontCare);
					}
					// Field 2 sets hasFlag using the same mapping that case 1 uses for hasName.
					target.hasFlag = value;
				}
				continue;
			case 3:
				{
					int raw;
					if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.ProfileRequirementTO(), source);
					com.torvinex.wolf.config.ProfileRequirementTO target = instance;
					raw = source.ReadInt32();
					if(raw == 0)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)0;
					}
					else if(raw == 1)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)1;
					}
					else if(raw == 2)
					{
						value = (com.torvinex.wolf.config.BooleanOrDontCare)2;
					}
					else
					{
						source.ThrowEnumException(typeof(com.torvinex.wolf.config.BooleanOrDontCare), raw);
						value = default(com.torvinex.wolf.config.BooleanOrDontCare);
					}
					// Field 3 sets hasAlliance. A later duplicate of any of the three fields
					// overwrites the earlier value.
					target.hasAlliance = value;
				}
				continue;
			default:
				if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.ProfileRequirementTO(), source);
				source.AppendExtensionData(instance);
				continue;
			}
		}
		// As in the other Reads, an empty message still returns a new default ProfileRequirementTO
		// rather than null.
		if(instance == null)ProtoReader.NoteObject(instance = new com.torvinex.wolf.config.ProfileRequirementTO(), source);
		return instance;
	}
}
