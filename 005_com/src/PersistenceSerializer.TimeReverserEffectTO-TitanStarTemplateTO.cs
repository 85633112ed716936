/*
 * Converts several config transfer objects and the TitanElementType enum to and from the protobuf
 * wire format through ProtoWriter and ProtoReader. Each Write method checks the exact runtime type
 * and skips fields that hold their default value. It then appends any stored extension data. Each
 * Read method loops over field headers, creates the instance lazily on the first field, assigns
 * values by field number and keeps unknown fields as extension data. Nested and repeated messages
 * are bracketed by StartSubItem/EndSubItem around a call to the overload for the element's static
 * type, and repeated fields are appended to any array the instance already holds.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
	/// sub-item. The same instance is filled when one is passed in, so fields seen here overwrite
	/// values it already has.
	/// </summary>
	private static TimeReverserEffectTO Read(TimeReverserEffectTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
			{
				// An unrecognised field number is stored on the instance as extension data rather
				// than discarded. NoteObject registers the new object with the reader right after
				// it is created.
				if (instance == null) { instance = new TimeReverserEffectTO(); ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
				break;
			}
			case 5:
			{
				if (instance == null) { instance = new TimeReverserEffectTO(); ProtoReader.NoteObject(instance, source); }
				// Fields 4 and 5 are booleans and fields 2 and 3 are floats read by ReadSingle, so
				// their order on the wire does not matter to this switch.
				instance.reversePos = source.ReadBoolean();
				break;
			}
			case 4:
			{
				if (instance == null) { instance = new TimeReverserEffectTO(); ProtoReader.NoteObject(instance, source); }
				instance.reverseHealth = source.ReadBoolean();
				break;
			}
			case 3:
			{
				if (instance == null) { instance = new TimeReverserEffectTO(); ProtoReader.NoteObject(instance, source); }
				instance.recFreq = source.ReadSingle();
				break;
			}
			case 2:
			{
				if (instance == null) { instance = new TimeReverserEffectTO(); ProtoReader.NoteObject(instance, source); }
				instance.recLength = source.ReadSingle();
				break;
			}
			case 1:
			{
				if (instance == null) { instance = new TimeReverserEffectTO(); ProtoReader.NoteObject(instance, source); }
				string text = source.ReadString();
				// A null string leaves the current commandTag unchanged instead of clearing it.
				if (text != null) { instance.commandTag = text; }
				break;
			}
			}
		}
		// An empty message, with no fields at all, still yields a non-null instance holding its
		// default values.
		if (instance == null) { instance = new TimeReverserEffectTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Writes the enum as field 1 in varint form, mapping each member to a fixed wire number; for
	/// example TitanElementIce becomes 1 and GriffinCoreIce becomes 9. Any value outside these ten
	/// members throws instead of writing a number.
	/// </summary>
	private static void Write(TitanElementType value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == TitanElementType.TitanElementFire) { ProtoWriter.WriteInt32((int)(0), dest); }
		else if (value == TitanElementType.TitanElementIce) { ProtoWriter.WriteInt32((int)(1), dest); }
		else if (value == TitanElementType.TitanElementLightning) { ProtoWriter.WriteInt32((int)(2), dest); }
		else if (value == TitanElementType.TitanElementNature) { ProtoWriter.WriteInt32((int)(3), dest); }
		else if (value == TitanElementType.TitanElementDeath) { ProtoWriter.WriteInt32((int)(4), dest); }
		else if (value == TitanElementType.TitanElementWildcard) { ProtoWriter.WriteInt32((int)(5), dest); }
		else if (value == TitanElementType.TitanElementPrism) { ProtoWriter.WriteInt32((int)(6), dest); }
		else if (value == TitanElementType.TitanElementChaos) { ProtoWriter.WriteInt32((int)(7), dest); }
		else if (value == TitanElementType.GriffinCoreFire) { ProtoWriter.WriteInt32((int)(8), dest); }
		else if (value == TitanElementType.GriffinCoreIce) { ProtoWriter.WriteInt32((int)(9), dest); }
		else { ProtoWriter.ThrowEnumException(dest, value); }
	}

	/// <summary>
	/// The value argument only selects this overload and is never read. The wire number is mapped
	/// back by the same table, so 8 decodes to GriffinCoreFire. A number with no member goes to
	/// ThrowEnumException.
	/// </summary>
	private static TitanElementType Read(TitanElementType value, ProtoReader source)
	{
		int enumVal = source.ReadInt32();
		TitanElementType result = default(TitanElementType);
		if (enumVal == (int)(0)) { result = TitanElementType.TitanElementFire; }
		else if (enumVal == (int)(1)) { result = TitanElementType.TitanElementIce; }
		else if (enumVal == (int)(2)) { result = TitanElementType.TitanElementLightning; }
		else if (enumVal == (int)(3)) { result = TitanElementType.TitanElementNature; }
		else if (enumVal == (int)(4)) { result = TitanElementType.TitanElementDeath; }
		else if (enumVal == (int)(5)) { result = TitanElementType.TitanElementWildcard; }
		else if (enumVal == (int)(6)) { result = TitanElementType.TitanElementPrism; }
		else if (enumVal == (int)(7)) { result = TitanElementType.TitanElementChaos; }
		else if (enumVal == (int)(8)) { result = TitanElementType.GriffinCoreFire; }
		else if (enumVal == (int)(9)) { result = TitanElementType.GriffinCoreIce; }
		else { source.ThrowEnumException(typeof(TitanElementType), enumVal); }
		return result;
	}

	private static void Write(TitanLevelRewardTO instance, ProtoWriter dest)
	{
		// Only an exact TitanLevelRewardTO is accepted. An instance of a subclass throws before
		// anything is written.
		if (instance.GetType() != typeof(TitanLevelRewardTO)) { TypeModel.ThrowUnexpectedSubtype(typeof(TitanLevelRewardTO), instance.GetType()); }
		
		// Both null and empty strings are omitted, so after a round trip an empty titan cannot be
		// told apart from an unset one.
		if (instance.titan != null && instance.titan != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.titan, dest);
		}
		
		// Extension data is appended after the known fields, so fields kept by Read are written
		// out again.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static TitanLevelRewardTO Read(TitanLevelRewardTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
			{
				if (instance == null) { instance = new TitanLevelRewardTO(); ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
				break;
			}
			case 1:
			{
				if (instance == null) { instance = new TitanLevelRewardTO(); ProtoReader.NoteObject(instance, source); }
				string text = source.ReadString();
				if (text != null) { instance.titan = text; }
				break;
			}
			}
		}
		// As with every Read here, a message with no fields still returns a fresh instance.
		if (instance == null) { instance = new TitanLevelRewardTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(TitanMasteryPathTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TitanMasteryPathTO)) { TypeModel.ThrowUnexpectedSubtype(typeof(TitanMasteryPathTO), instance.GetType()); }
		
		if (instance.id != null && instance.id != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.id, dest);
		}
		if (instance.stars != null)
		{
			List<TitanStarTemplateTO> list;
			// The array is copied to a list for the loop. Each star becomes its own
			// length-delimited field 2 rather than one packed block.
			for (int i = 0; i < (list = instance.stars?.ToList()).Count; ++i)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken value;
				// StartSubItem and EndSubItem bracket the nested Write so that the writer can
				// frame the star's bytes as one field value.
				value = ProtoWriter.StartSubItem(list[i], dest);
				Write(list[i], dest);
				ProtoWriter.EndSubItem(value, dest);
			}
		}
		if (instance.extensions != null)
		{
			List<StringKeyStringValuePair> list2;
			for (int i = 0; i < (list2 = instance.extensions?.ToList()).Count; ++i)
			{
				// Extensions use field number 100 and the same one-entry-per-field framing as
				// stars.
				ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
				SubItemToken value;
				value = ProtoWriter.StartSubItem(list2[i], dest);
				Write(list2[i], dest);
				ProtoWriter.EndSubItem(value, dest);
			}
		}
		
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static TitanMasteryPathTO Read(TitanMasteryPathTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
			{
				if (instance == null) { instance = new TitanMasteryPathTO(); ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
				break;
			}
			case 100:
			{
				if (instance == null) { instance = new TitanMasteryPathTO(); ProtoReader.NoteObject(instance, source); }
				
				// Existing extensions are kept and new entries appended. If the instance already
				// holds 2 and the stream carries 3 field-100 entries, the result has 5.
				List<StringKeyStringValuePair> list5 = instance.extensions?.ToList();
				if (list5 == null) { list5 = new List<StringKeyStringValuePair>(); }
				// The current field number is kept so that TryReadFieldHeader consumes the next
				// header only when it repeats 100. Any other header ends the loop and is handled
				// by the outer switch on the next pass.
				int i = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing null makes the element reader create a new pair for every entry.
					StringKeyStringValuePair item = Read((StringKeyStringValuePair)null, source);
					ProtoReader.EndSubItem(token, source);
					list5.Add(item);
				}
				while (source.TryReadFieldHeader(i));
				// The list is turned back into an array only after the whole consecutive run has
				// been read.
				if (list5 != null) instance.extensions = list5.ToArray();
				break;
			}
			case 2:
			{
				if (instance == null) { instance = new TitanMasteryPathTO(); ProtoReader.NoteObject(instance, source); }
				
				// Stars merge the same way as extensions. Existing templates stay first and
				// templates decoded from this run of field 2 follow them.
				List<TitanStarTemplateTO> list6 = instance.stars?.ToList();
				if (list6 == null) { list6 = new List<TitanStarTemplateTO>(); }
				int i = source.FieldNumber;
				do
				{
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					TitanStarTemplateTO item2 = Read((TitanStarTemplateTO)null, source);
					ProtoReader.EndSubItem(token2, source);
					list6.Add(item2);
				}
				while (source.TryReadFieldHeader(i));
				if (list6 != null) instance.stars = list6.ToArray();
				break;
			}
			case 1:
			{
				if (instance == null) { instance = new TitanMasteryPathTO(); ProtoReader.NoteObject(instance, source); }
				string text = source.ReadString();
				if (text != null) { instance.id = text; }
				break;
			}
			}
		}
		// The instance may still be null only when no field was read at all.
		if (instance == null) { instance = new TitanMasteryPathTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(TitanRequirementTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TitanRequirementTO)) { TypeModel.ThrowUnexpectedSubtype(typeof(TitanRequirementTO), instance.GetType()); }
		
		if (instance.titan != null && instance.titan != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.titan, dest);
		}
		// minLevel is skipped when it equals 1, not 0. A decoded object therefore keeps whatever
		// minLevel its constructor sets whenever the sender's value was 1.
		if (instance.minLevel != (uint)(1))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.minLevel, dest);
		}
		// A minTitanCount of 0 is omitted, and Read then leaves the field untouched.
		if (instance.minTitanCount != (uint)(0))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(instance.minTitanCount, dest);
		}
		
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static TitanRequirementTO Read(TitanRequirementTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
			{
				if (instance == null) { instance = new TitanRequirementTO(); ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
				break;
			}
			case 3:
			{
				if (instance == null) { instance = new TitanRequirementTO(); ProtoReader.NoteObject(instance, source); }
				// Both counts are read as unsigned varints, matching the WriteUInt32 calls in
				// Write.
				instance.minTitanCount = source.ReadUInt32();
				break;
			}
			case 2:
			{
				if (instance == null) { instance = new TitanRequirementTO(); ProtoReader.NoteObject(instance, source); }
				instance.minLevel = source.ReadUInt32();
				break;
			}
			case 1:
			{
				if (instance == null) { instance = new TitanRequirementTO(); ProtoReader.NoteObject(instance, source); }
				string text = source.ReadString();
				if (text != null) { instance.titan = text; }
				break;
			}
			}
		}
		if (instance == null) { instance = new TitanRequirementTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(TitanSelectedRequirementTO instance, ProtoWriter dest)
	{
		// Checks the exact type, then writes the single titan string as field 1, omitting null or
		// empty values like TitanLevelRewardTO.
		if (instance.GetType() != typeof(TitanSelectedRequirementTO)) { TypeModel.ThrowUnexpectedSubtype(typeof(TitanSelectedRequirementTO), instance.GetType()); }
		
		if (instance.titan != null && instance.titan != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.titan, dest);
		}
		
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static TitanSelectedRequirementTO Read(TitanSelectedRequirementTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
			{
				if (instance == null) { instance = new TitanSelectedRequirementTO(); ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
				break;
			}
			case 1:
			{
				if (instance == null) { instance = new TitanSelectedRequirementTO(); ProtoReader.NoteObject(instance, source); }
				string text = source.ReadString();
				// A null read leaves any titan already on a passed-in instance as it was.
				if (text != null) { instance.titan = text; }
				break;
			}
			}
		}
		if (instance == null) { instance = new TitanSelectedRequirementTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(TitanStarTemplateTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TitanStarTemplateTO)) { TypeModel.ThrowUnexpectedSubtype(typeof(TitanStarTemplateTO), instance.GetType()); }
		
		// Zero integers are omitted. Non-zero ones use SignedVariant (zigzag) encoding, so -1 is
		// sent as 1 and 1 as 2, which keeps small negative numbers short.
		if (instance.battlesWon != (int)(0))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(instance.battlesWon, dest);
		}
		if (instance.titanLevel != (int)(0))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(instance.titanLevel, dest);
		}
		if (instance.starNumber != (int)(0))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(instance.starNumber, dest);
		}
		// rewardDesc is skipped when null or empty, like the other strings in this file.
		if (instance.rewardDesc != null && instance.rewardDesc != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(instance.rewardDesc, dest);
		}
		if (instance.rewards != null)
		{
			List<BaseRewardTO> list;
			// Each reward is written through the BaseRewardTO overload inside its own sub-item
			// under field 5.
			for (int i = 0; i < (list = instance.rewards?.ToList()).Count; ++i)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken value;
				value = ProtoWriter.StartSubItem(list[i], dest);
				Write(list[i], dest);
				ProtoWriter.EndSubItem(value, dest);
			}
		}
		
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static TitanStarTemplateTO Read(TitanStarTemplateTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
			{
				if (instance == null) { instance = new TitanStarTemplateTO(); ProtoReader.NoteObject(instance, source); }
				source.AppendExtensionData(instance);
				break;
			}
			case 5:
			{
				if (instance == null) { instance = new TitanStarTemplateTO(); ProtoReader.NoteObject(instance, source); }
				
				List<BaseRewardTO> list5 = instance.rewards?.ToList();
				if (list5 == null) { list5 = new List<BaseRewardTO>(); }
				// A run of consecutive field-5 entries is read as one batch and added after any
				// rewards already on the instance.
				int i = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					BaseRewardTO item = Read((BaseRewardTO)null, source);
					ProtoReader.EndSubItem(token, source);
					list5.Add(item);
				}
				while (source.TryReadFieldHeader(i));
				// Rewards from later, non-adjacent runs of field 5 are merged too, because each
				// run starts from the array the previous run stored.
				if (list5 != null) instance.rewards = list5.ToArray();
				break;
			}
			case 4:
			{
				if (instance == null) { instance = new TitanStarTemplateTO(); ProtoReader.NoteObject(instance, source); }
				string text = source.ReadString();
				if (text != null) { instance.rewardDesc = text; }
				break;
			}
			case 3:
			{
				if (instance == null) { instance = new TitanStarTemplateTO(); ProtoReader.NoteObject(instance, source); }
				// The hint makes ReadInt32 undo the zigzag encoding used by Write. Without it, a
				// starNumber of 1, sent as 2, would be read back as 2.
				source.Hint(WireType.SignedVariant);
				instance.starNumber = source.ReadInt32();
				break;
			}
			case 2:
			{
				if (instance == null) { instance = new TitanStarTemplateTO(); ProtoReader.NoteObject(instance, source); }
				source.Hint(WireType.SignedVariant);
				// titanLevel needs the same SignedVariant hint as starNumber to decode zigzag
				// values correctly.
				instance.titanLevel = source.ReadInt32();
				break;
			}
			case 1:
			{
				if (instance == null) { instance = new TitanStarTemplateTO(); ProtoReader.NoteObject(instance, source); }
				source.Hint(WireType.SignedVariant);
				// battlesWon is field 1 and is decoded with the same hint.
				instance.battlesWon = source.ReadInt32();
				break;
			}
			}
		}
		if (instance == null) { instance = new TitanStarTemplateTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
}
