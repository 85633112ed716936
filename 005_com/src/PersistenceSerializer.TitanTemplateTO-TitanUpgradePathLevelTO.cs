/*
 * Converts TitanTemplateTO objects to and from the protocol-buffer wire format, and writes
 * TitanUpgradePathLevelTO objects, as part of the PersistenceSerializer type model. Each Write
 * first checks that the object is exactly its declared type. It then emits every member that holds
 * a non-default value, in ascending field-number order, and ends with any unknown-field data kept
 * on the object. Nested values go through the matching Write overload inside a length-prefixed
 * sub-item. Read loops over field headers until none remain, creates the object the first time it
 * needs one, and appends repeated fields to arrays already present. Field numbers and wire types
 * must match exactly between the Write and Read sides, or stored data will decode into the wrong
 * members.
 */
using System.Linq;
public sealed partial class PersistenceSerializer: global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes fields 1 to 28 in ascending order, then the extension data. Members equal to their
	/// default are left out entirely, so a reader sees them as absent rather than as zero or empty.
	/// </summary>
	static private void Write(global::com.torvinex.wolf.config.TitanTemplateTO @this, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted; any derived runtime type is routed to
		// ThrowUnexpectedSubtype before anything is written, because this method knows only the
		// members of the base class.
		if (@this.GetType() != typeof(global::com.torvinex.wolf.config.TitanTemplateTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.TitanTemplateTO), @this.GetType());
		}
		// Unlike the other string members, id is skipped only when null. An empty id is still
		// written, so it reads back as empty rather than staying at whatever the new object holds.
		if(@this.id != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.id, writer);
		}
		// Null and empty strings are both omitted. After a round trip, an empty type therefore
		// comes back as the value a freshly constructed object holds, not as an empty string.
		if((@this.type != null) && (@this.type != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.type, writer);
		}
		// Zero is not written. The SignedVariant wire type zigzag-encodes the value, so -1 becomes
		// 1 and 1 becomes 2, and small negative levels stay one byte long.
		if(@this.level != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(@this.level, writer);
		}
		if((@this.name != null) && (@this.name != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.name, writer);
		}
		if((@this.portrait != null) && (@this.portrait != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.portrait, writer);
		}
		if(@this.startingMana != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(@this.startingMana, writer);
		}
		if(@this.maxMana != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(@this.maxMana, writer);
		}
		// A repeated field is written one element at a time, each with its own field-8 header and
		// no packing. An empty array emits nothing, so it reads back as null on a new object.
		if(@this.spells != null)
		{
			global::System.Collections.Generic.List<string> list = @this.spells?.ToList();
			foreach(global::System.String item in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
		}
		if((@this.fullscreenPortrait != null) && (@this.fullscreenPortrait != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.fullscreenPortrait, writer);
		}
		// Each extension pair is written as a field-10 length-delimited sub-message. A null or
		// empty array writes nothing.
		if(@this.extensions != null)
		{
			global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list0 = @this.extensions?.ToList();
			foreach(global::com.torvinex.wolf.config.StringKeyStringValuePair item0 in list0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				// StartSubItem opens a length-prefixed region that EndSubItem closes once the
				// pair's own fields are written. Every token must be ended on the same writer, in
				// nesting order.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item0, writer);
				Write(item0, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		if(@this.offensivePower != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(@this.offensivePower, writer);
		}
		if((@this.backgroundPrefab != null) && (@this.backgroundPrefab != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.backgroundPrefab, writer);
		}
		if((@this.upgradePath != null) && (@this.upgradePath != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.upgradePath, writer);
		}
		if((@this.description != null) && (@this.description != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.description, writer);
		}
		if((@this.largePortrait != null) && (@this.largePortrait != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.largePortrait, writer);
		}
		if(@this.tags != null)
		{
			global::System.Collections.Generic.List<string> list1 = @this.tags?.ToList();
			foreach(global::System.String item1 in list1)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item1, writer);
			}
		}
		if((@this.masteryPath != null) && (@this.masteryPath != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.masteryPath, writer);
		}
		if((@this.defensiveAbility != null) && (@this.defensiveAbility != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.defensiveAbility, writer);
		}
		if((@this.backgroundTexture != null) && (@this.backgroundTexture != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.backgroundTexture, writer);
		}
		// The zero-valued member of the enum is skipped like the other defaults. Any other value
		// is written as its integer with plain Variant encoding, not zigzag.
		if(@this.elementType != default(global::com.torvinex.wolf.config.TitanElementType))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            // Only the ten listed members are written. A value cast into the enum that matches
            // none of them reaches the default branch, so a member added to TitanElementType must
            // also be added here and in Read.
            global::com.torvinex.wolf.config.TitanElementType value = @this.elementType;
            switch (value)
            {
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementFire:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementFire, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementIce:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementIce, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementLightning:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementLightning, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementNature:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementNature, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementDeath:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementDeath, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementWildcard:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementWildcard, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementPrism:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementPrism, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.TitanElementChaos:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.TitanElementChaos, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.GriffinCoreFire:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.GriffinCoreFire, writer);
                    break;
                case global::com.torvinex.wolf.config.TitanElementType.GriffinCoreIce:
                   global::ProtoBuf.ProtoWriter.WriteInt32((int)global::com.torvinex.wolf.config.TitanElementType.GriffinCoreIce, writer);
                    break;
                default:
                   // The enum value goes to ThrowEnumException after the field-20 header has
                   // already been written, so the output stream is left incomplete.
                   global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
		}
		if((@this.baseRarity != null) && (@this.baseRarity != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.baseRarity, writer);
		}
		if((@this.duplicateTitanMaterial != null) && (@this.duplicateTitanMaterial != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.duplicateTitanMaterial, writer);
		}
		if((@this.descriptionLong != null) && (@this.descriptionLong != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.descriptionLong, writer);
		}
		if((@this.battleTroop != null) && (@this.battleTroop != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.battleTroop, writer);
		}
		if((@this.battleTroopBanner != null) && (@this.battleTroopBanner != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.battleTroopBanner, writer);
		}
		if((@this.colour != null) && (@this.colour != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.colour, writer);
		}
		if((@this.backgroundSoundKey != null) && (@this.backgroundSoundKey != ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(@this.backgroundSoundKey, writer);
		}
		if(@this.allTroopEffects != null)
		{
			global::System.Collections.Generic.List<string> list2 = @this.allTroopEffects?.ToList();
			foreach(global::System.String item2 in list2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item2, writer);
			}
		}
		// Re-emits fields that an earlier Read stored because this model did not recognise them,
		// so data written by a newer schema survives a read-then-write cycle.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, writer);
	}
	/// <summary>
	/// Merges into value when one is passed in; otherwise it starts from null and creates a
	/// TitanTemplateTO on demand. It returns the populated object, or a fresh empty one if the
	/// stream held no fields.
	/// </summary>
	static private global::com.torvinex.wolf.config.TitanTemplateTO Read(global::com.torvinex.wolf.config.TitanTemplateTO value, global::ProtoBuf.ProtoReader reader)
	{
		// Kept outside the loop and reassigned on every field-20 occurrence, so if the field
		// appears twice the last occurrence wins.
		global::com.torvinex.wolf.config.TitanElementType elementType = default(global::com.torvinex.wolf.config.TitanElementType);
		int num2;
		// ReadFieldHeader yields the next field number, or zero or less at the end of the current
		// message or sub-message, which ends the loop.
		while((num2 = reader.ReadFieldHeader()) > 0)
		{
			if(num2 == 1) 
			{
				// Every branch repeats this lazy creation so that the object exists before its
				// first member is set. NoteObject registers the new instance with the reader so
				// references to it can be resolved.
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj0 = value;
				// A null result leaves id unchanged, so a merge target keeps its previous value.
				global::System.String tmp1 = reader.ReadString();
				if(tmp1 != null)
				{
				obj0.id = tmp1;
				}
				continue;
			}
			if(num2 == 2) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj1 = value;
				global::System.String tmp2 = reader.ReadString();
				if(tmp2 != null)
				{
				obj1.type = tmp2;
				}
				continue;
			}
			if(num2 == 3) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj2 = value;
				// The hint makes the reader decode the varint as zigzag, matching the
				// SignedVariant the writer used. Without it, a stored -1 would read back as 1.
				reader.Hint(global::ProtoBuf.WireType.SignedVariant);
				obj2.level = reader.ReadInt32();
				continue;
			}
			if(num2 == 4) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj3 = value;
				global::System.String tmp3 = reader.ReadString();
				if(tmp3 != null)
				{
				obj3.name = tmp3;
				}
				continue;
			}
			if(num2 == 5) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj4 = value;
				global::System.String tmp4 = reader.ReadString();
				if(tmp4 != null)
				{
				obj4.portrait = tmp4;
				}
				continue;
			}
			if(num2 == 6) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj5 = value;
				reader.Hint(global::ProtoBuf.WireType.SignedVariant);
				obj5.startingMana = reader.ReadInt32();
				continue;
			}
			if(num2 == 7) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj6 = value;
				reader.Hint(global::ProtoBuf.WireType.SignedVariant);
				obj6.maxMana = reader.ReadInt32();
				continue;
			}
			if(num2 == 8) 
			{
				// The list starts as a copy of any spells already on the object, so reading merges
				// rather than replaces. For example, spells ["a"] followed by stream elements "b"
				// and "c" gives ["a","b","c"].
				global::System.Collections.Generic.List<string> list = null;
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				list = value.spells?.ToList();
				if(list == null)
				{
					list = new global::System.Collections.Generic.List<string>();
				}
				// Remembers the current field number so the do-while can consume further
				// consecutive field-8 headers. TryReadFieldHeader leaves a non-matching header for
				// the outer loop to handle.
				int num3 = reader.FieldNumber;
				do 
				{
					list.Add(reader.ReadString());
				}
				while(reader.TryReadFieldHeader(num3));
				// The array is replaced with the merged list. If field 8 appears again later,
				// separated by other fields, that block is appended to this array in the same way.
				if (list != null) value.spells = list.ToArray();
				continue;
			}
			if(num2 == 9) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj7 = value;
				global::System.String tmp5 = reader.ReadString();
				if(tmp5 != null)
				{
				obj7.fullscreenPortrait = tmp5;
				}
				continue;
			}
			if(num2 == 10) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				// Existing pairs are copied first, and each new pair is appended, like the string
				// arrays.
				global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> obj8 = value.extensions?.ToList();
				if(obj8 == null)
				{
					obj8 = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				int num4 = reader.FieldNumber;
				do 
				{
					// Each pair is read inside its own sub-item, so the nested Read stops at the
					// pair's length boundary. EndSubItem then checks the reader has reached that
					// boundary before the next header is tried.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// A null default is passed, so the nested Read builds a fresh pair for every
					// element instead of merging into a shared one.
					global::com.torvinex.wolf.config.StringKeyStringValuePair pair = Read(default(global::com.torvinex.wolf.config.StringKeyStringValuePair), reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj8.Add(pair);
				}
				while(reader.TryReadFieldHeader(num4));
				if (obj8 != null) value.extensions = obj8.ToArray();
				continue;
			}
			if(num2 == 11) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj9 = value;
				reader.Hint(global::ProtoBuf.WireType.SignedVariant);
				obj9.offensivePower = reader.ReadInt32();
				continue;
			}
			if(num2 == 12) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj10 = value;
				global::System.String tmp6 = reader.ReadString();
				if(tmp6 != null)
				{
				obj10.backgroundPrefab = tmp6;
				}
				continue;
			}
			if(num2 == 13) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj11 = value;
				global::System.String tmp7 = reader.ReadString();
				if(tmp7 != null)
				{
				obj11.upgradePath = tmp7;
				}
				continue;
			}
			if(num2 == 14) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj12 = value;
				global::System.String tmp8 = reader.ReadString();
				if(tmp8 != null)
				{
				obj12.description = tmp8;
				}
				continue;
			}
			if(num2 == 15) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj13 = value;
				global::System.String tmp9 = reader.ReadString();
				if(tmp9 != null)
				{
				obj13.largePortrait = tmp9;
				}
				continue;
			}
			if(num2 == 16) 
			{
				global::System.Collections.Generic.List<string> list14 = null;
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				list14 = value.tags?.ToList();
				if(list14 == null)
				{
					list14 = new global::System.Collections.Generic.List<string>();
				}
				int num5 = reader.FieldNumber;
				do 
				{
					list14.Add(reader.ReadString());
				}
				while(reader.TryReadFieldHeader(num5));
				if (list14 != null) value.tags = list14.ToArray();
				continue;
			}
			if(num2 == 17) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj14 = value;
				global::System.String tmp10 = reader.ReadString();
				if(tmp10 != null)
				{
				obj14.masteryPath = tmp10;
				}
				continue;
			}
			if(num2 == 18) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj15 = value;
				global::System.String tmp11 = reader.ReadString();
				if(tmp11 != null)
				{
				obj15.defensiveAbility = tmp11;
				}
				continue;
			}
			if(num2 == 19) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj16 = value;
				global::System.String tmp12 = reader.ReadString();
				if(tmp12 != null)
				{
				obj16.backgroundTexture = tmp12;
				}
				continue;
			}
			if(num2 == 20) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj17 = value;
				// num2 is reused to hold the enum number. This is harmless because the loop
				// condition reassigns it from the next header before it is tested again.
				num2 = reader.ReadInt32();
				// Wire values 0 through 9 map, in order, onto the ten members listed in Write. For
				// example, 2 yields TitanElementLightning. Any other number goes to
				// ThrowEnumException instead of being stored.
				switch(num2)
				{
					default:
						reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.TitanElementType), num2);
						break;
					case 0:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementFire;
						break;
					case 1:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementIce;
						break;
					case 2:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementLightning;
						break;
					case 3:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementNature;
						break;
					case 4:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementDeath;
						break;
					case 5:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementWildcard;
						break;
					case 6:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementPrism;
						break;
					case 7:
						elementType = global::com.torvinex.wolf.config.TitanElementType.TitanElementChaos;
						break;
					case 8:
						elementType = global::com.torvinex.wolf.config.TitanElementType.GriffinCoreFire;
						break;
					case 9:
						elementType = global::com.torvinex.wolf.config.TitanElementType.GriffinCoreIce;
						break;
				}
				// Assigned even when the switch took the default branch, in which case elementType
				// still holds the value from an earlier occurrence, or the enum default.
				obj17.elementType = elementType;
				continue;
			}
			if(num2 == 21) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj18 = value;
				global::System.String tmp13 = reader.ReadString();
				if(tmp13 != null)
				{
				obj18.baseRarity = tmp13;
				}
				continue;
			}
			if(num2 == 22) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj19 = value;
				global::System.String tmp14 = reader.ReadString();
				if(tmp14 != null)
				{
				obj19.duplicateTitanMaterial = tmp14;
				}
				continue;
			}
			if(num2 == 23) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj20 = value;
				global::System.String tmp15 = reader.ReadString();
				if(tmp15 != null)
				{
				obj20.descriptionLong = tmp15;
				}
				continue;
			}
			if(num2 == 24) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj21 = value;
				global::System.String tmp16 = reader.ReadString();
				if(tmp16 != null)
				{
				obj21.battleTroop = tmp16;
				}
				continue;
			}
			if(num2 == 25) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj22 = value;
				global::System.String tmp17 = reader.ReadString();
				if(tmp17 != null)
				{
				obj22.battleTroopBanner = tmp17;
				}
				continue;
			}
			if(num2 == 26) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj23 = value;
				global::System.String tmp18 = reader.ReadString();
				if(tmp18 != null)
				{
				obj23.colour = tmp18;
				}
				continue;
			}
			if(num2 == 27) 
			{
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				global::com.torvinex.wolf.config.TitanTemplateTO obj24 = value;
				global::System.String tmp19 = reader.ReadString();
				if(tmp19 != null)
				{
				obj24.backgroundSoundKey = tmp19;
				}
				continue;
			}
			if(num2 == 28) 
			{
				global::System.Collections.Generic.List<string> list15 = null;
				if(value == null)
				{
					global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					value = tmp;
				}
				// Same merge pattern as spells: existing entries are kept, and the new strings are
				// appended in stream order.
				list15 = value.allTroopEffects?.ToList();
				if(list15 == null)
				{
					list15 = new global::System.Collections.Generic.List<string>();
				}
				int num6 = reader.FieldNumber;
				do 
				{
					list15.Add(reader.ReadString());
				}
				while(reader.TryReadFieldHeader(num6));
				if (list15 != null) value.allTroopEffects = list15.ToArray();
				continue;
			}
			// Any field number not handled above ends up here. The object is created if needed so
			// the unknown field has somewhere to be stored.
			if(value == null)
			{
				global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				value = tmp;
			}
			// Stores the raw unknown field on the object. The matching AppendExtensionData call in
			// Write emits it again after the known fields.
			reader.AppendExtensionData(value);
		}
		// An input with no fields at all still produces a new, registered object, so callers never
		// get null when they passed none in.
		if(value == null)
		{
			global::com.torvinex.wolf.config.TitanTemplateTO tmp = new global::com.torvinex.wolf.config.TitanTemplateTO();
			global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			value = tmp;
		}
		return value;
	}
	/// <summary>
	/// Same layout as the TitanTemplateTO writer: an exact-type check, fields 1 to 10 in order with
	/// defaults omitted, then extension data.
	/// </summary>
	static private void Write(global::com.torvinex.wolf.config.TitanUpgradePathLevelTO @this, global::ProtoBuf.ProtoWriter writer)
	{
		// Derived types are rejected, because only the members declared on TitanUpgradePathLevelTO
		// would be written.
		if (@this.GetType() != typeof(global::com.torvinex.wolf.config.TitanUpgradePathLevelTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.TitanUpgradePathLevelTO), @this.GetType());
		}
		// A null cost writes nothing. Otherwise the ResourceTO is encoded through its own Write
		// overload as a field-1 length-delimited sub-message.
		if(@this.cost != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::com.torvinex.wolf.config.ResourceTO obj0 = @this.cost;
			// The token from StartSubItem must reach EndSubItem on the same writer so the length
			// prefix of this nested message is completed.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj0, writer);
			Write(obj0, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// extraMana is the only signed member here and uses zigzag encoding, so -3 is stored as 5.
		// Zero is omitted.
		if(@this.extraMana != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(@this.extraMana, writer);
		}
		if(@this.spellLevels != null)
		{
			// Each level is written with its own field-3 header and plain Variant encoding. For
			// example, 300 takes two bytes on the wire. An empty array writes nothing.
			global::System.Collections.Generic.List<uint> list = @this.spellLevels?.ToList();
			foreach(global::System.UInt32 item in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(item, writer);
			}
		}
		// Unsigned members use plain Variant encoding with no zigzag step. A value of 0 is left
		// out.
		if(@this.experience != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(@this.experience, writer);
		}
		if(@this.costPerEnhanceMaterial != null)
		{
			// Handled the same way as cost, but under field 5; a null reference omits the field.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
			global::com.torvinex.wolf.config.ResourceTO obj1 = @this.costPerEnhanceMaterial;
			global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(obj1, writer);
			Write(obj1, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
		}
		if(@this.defenceBuildingEffects != null)
		{
			// Effect lists 6, 7 and 8 are all non-packed string repeats. Each element gets its own
			// header, so the reader can append them one by one.
			global::System.Collections.Generic.List<string> list0 = @this.defenceBuildingEffects?.ToList();
			foreach(global::System.String item0 in list0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item0, writer);
			}
		}
		if(@this.battleTroopEffects != null)
		{
			global::System.Collections.Generic.List<string> list1 = @this.battleTroopEffects?.ToList();
			foreach(global::System.String item1 in list1)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item1, writer);
			}
		}
		if(@this.battleSquadEffects != null)
		{
			global::System.Collections.Generic.List<string> list2 = @this.battleSquadEffects?.ToList();
			foreach(global::System.String item2 in list2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(item2, writer);
			}
		}
		// Fields 9 and 10 follow the same rule as experience: unsigned Variant, written only when
		// non-zero.
		if(@this.battleTroopOffensivePower != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(@this.battleTroopOffensivePower, writer);
		}
		if(@this.ancientOffensivePower != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(@this.ancientOffensivePower, writer);
		}
		// Extension data goes last, after all known fields 1 to 10, so unrecognised fields
		// captured earlier are carried into the output.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(@this, writer);
	}
}
