/*
 * Converts a set of configuration objects (shop categories, shop chest items, news-feed and replay
 * actions, sleeping-guard, speed and spell-level data) to and from the protobuf wire format
 * through paired static Write and Read overloads on the shared serializer. Each Write checks the
 * exact runtime type, then emits only non-default fields in field-number order, recursing into
 * other overloads for nested messages, and finally re-emits any unknown fields stored on the
 * object. Each Read loops over field headers, creates the target lazily on the first field, merges
 * repeated and nested fields into whatever the target already holds, and keeps unrecognised fields
 * as extension data. Because Read always returns an instance and Write always appends stored
 * extension data, unknown fields survive a round trip.
 */
using System.Linq;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills a ShopCategoryTO from the reader, merging into the passed instance when one is given,
	/// otherwise creating one; fields 1 to 3 are strings, 4 is a repeated item message and 10 is a
	/// repeated key/value extension list.
	/// </summary>
	private static com.torvinex.wolf.config.ShopCategoryTO Read(com.torvinex.wolf.config.ShopCategoryTO value, ProtoBuf.ProtoReader reader)
	{
		int num;
		// A header of 0 or less ends the loop, which happens at the end of the current sub-message
		// or stream, so the loop consumes exactly this message's fields.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Each case creates the object only if nothing was passed in and no earlier field
				// created it, so an existing target is updated in place rather than replaced.
				if (value == null)
				{
					com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO = new com.torvinex.wolf.config.ShopCategoryTO();
					// Registers the new instance with the reader before any child data is read, in
					// the same order as every other creation point here.
					ProtoBuf.ProtoReader.NoteObject(shopCategoryTO, reader);
					value = shopCategoryTO;
				}
				com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO2 = value;
				string text = reader.ReadString();
				// A missing string leaves the current id untouched; a zero-length value arrives as
				// an empty string and is stored.
				if (text != null)
				{
					shopCategoryTO2.id = text;
				}
				break;
			case 2:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO3 = new com.torvinex.wolf.config.ShopCategoryTO();
					ProtoBuf.ProtoReader.NoteObject(shopCategoryTO3, reader);
					value = shopCategoryTO3;
				}
				com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO4 = value;
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					shopCategoryTO4.name = text2;
				}
				break;
			case 3:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO5 = new com.torvinex.wolf.config.ShopCategoryTO();
					ProtoBuf.ProtoReader.NoteObject(shopCategoryTO5, reader);
					value = shopCategoryTO5;
				}
				com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO6 = value;
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					shopCategoryTO6.uiImage = text3;
				}
				break;
			case 4:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO7 = new com.torvinex.wolf.config.ShopCategoryTO();
					ProtoBuf.ProtoReader.NoteObject(shopCategoryTO7, reader);
					value = shopCategoryTO7;
				}
				// Existing items are copied into a list first, so repeated field 4 entries are
				// appended to what the object already had instead of replacing it; for example 2
				// existing items plus 3 read gives 5.
				System.Collections.Generic.List<com.torvinex.wolf.config.ShopCategoryItemTO> list = value.items?.ToList();
				if (list == null)
				{
					list = new System.Collections.Generic.List<com.torvinex.wolf.config.ShopCategoryItemTO>();
				}
				// Remembers the current field number so the loop below keeps reading consecutive
				// entries of the same field and stops at the first header with a different number.
				int fieldNumber = reader.FieldNumber;
				// Consecutive field 4 entries are gathered in one pass; if they come interleaved
				// with other fields, this case runs again and appends to the array built by the
				// earlier pass.
				do
				{
					System.Collections.Generic.List<com.torvinex.wolf.config.ShopCategoryItemTO> list2 = list;
					// Each item is length-delimited, so StartSubItem and EndSubItem bound the
					// nested Read to that item's bytes.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The null cast selects the ShopCategoryItemTO overload and passes it no
					// existing instance to merge into.
					com.torvinex.wolf.config.ShopCategoryItemTO shopCategoryItemTO = PersistenceSerializer.Read((com.torvinex.wolf.config.ShopCategoryItemTO)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(shopCategoryItemTO);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// The list is turned back into a new array, so the field ends up holding a
				// different array object after every pass.
				if (list != null) value.items = list.ToArray();
				break;
			// Extensions use field 10 here, unlike field 100 in ShopChestItemTO, so these numbers
			// must stay in line with whatever writes ShopCategoryTO.
			case 10:
			{
				if (value == null)
				{
					com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO8 = new com.torvinex.wolf.config.ShopCategoryTO();
					ProtoBuf.ProtoReader.NoteObject(shopCategoryTO8, reader);
					value = shopCategoryTO8;
				}
				System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list3 = value.extensions?.ToList();
				if (list3 == null)
				{
					list3 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list4 = list3;
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.config.StringKeyStringValuePair stringKeyStringValuePair = PersistenceSerializer.Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					list4.Add(stringKeyStringValuePair);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
				if (list3 != null) value.extensions = list3.ToArray();
				break;
			}
			// Unrecognised field numbers are kept on the object as extension data rather than
			// dropped, so a later Write can emit them again.
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO9 = new com.torvinex.wolf.config.ShopCategoryTO();
					ProtoBuf.ProtoReader.NoteObject(shopCategoryTO9, reader);
					value = shopCategoryTO9;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		// A message with no fields still yields a fresh, registered instance, so callers never
		// receive null.
		if (value == null)
		{
			com.torvinex.wolf.config.ShopCategoryTO shopCategoryTO10 = new com.torvinex.wolf.config.ShopCategoryTO();
			ProtoBuf.ProtoReader.NoteObject(shopCategoryTO10, reader);
			value = shopCategoryTO10;
		}
		return value;
	}

	/// <summary>
	/// Writes a ShopChestItemTO as fields 1, 2, 4 and 5 (strings), 3 (nested cost) and 100
	/// (repeated extensions), followed by stored unknown fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ShopChestItemTO value, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted; a derived instance throws here instead of being written
		// with its extra data silently lost.
		if (value.GetType() != typeof(com.torvinex.wolf.config.ShopChestItemTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ShopChestItemTO), value.GetType());
		}
		string text = value.id;
		// Null and empty strings are both skipped, so Read leaves such a field at whatever the new
		// object starts with.
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = value.name;
		if (text2 != null && text2 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		// The nested cost is written only when set, as a length-delimited sub-message serialized
		// by the ResourceTO overload.
		com.torvinex.wolf.config.ResourceTO resourceTO = value.cost;
		if (resourceTO != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			// StartSubItem reserves the length prefix that EndSubItem fills in once the nested
			// bytes are known.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(resourceTO, writer);
			PersistenceSerializer.Write(resourceTO, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		string text3 = value.uiImage;
		if (text3 != null && text3 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text3, writer);
		}
		string text4 = value.chestId;
		if (text4 != null && text4 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text4, writer);
		}
		// Each extension pair gets its own field 100 header and sub-message, so three pairs
		// produce three field 100 entries.
		System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list = value.extensions?.ToList();
		if (list != null)
		{
			foreach (com.torvinex.wolf.config.StringKeyStringValuePair current in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				PersistenceSerializer.Write(current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// Re-emits unknown fields that Read kept through AppendExtensionData, after all known
		// fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads a ShopChestItemTO with the same lazy-create and merge rules as the other Read
	/// overloads.
	/// </summary>
	private static com.torvinex.wolf.config.ShopChestItemTO Read(com.torvinex.wolf.config.ShopChestItemTO value, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO = new com.torvinex.wolf.config.ShopChestItemTO();
					ProtoBuf.ProtoReader.NoteObject(shopChestItemTO, reader);
					value = shopChestItemTO;
				}
				com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO2 = value;
				string text = reader.ReadString();
				if (text != null)
				{
					shopChestItemTO2.id = text;
				}
				break;
			case 2:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO3 = new com.torvinex.wolf.config.ShopChestItemTO();
					ProtoBuf.ProtoReader.NoteObject(shopChestItemTO3, reader);
					value = shopChestItemTO3;
				}
				com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO4 = value;
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					shopChestItemTO4.name = text2;
				}
				break;
			case 3:
			{
				if (value == null)
				{
					com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO5 = new com.torvinex.wolf.config.ShopChestItemTO();
					ProtoBuf.ProtoReader.NoteObject(shopChestItemTO5, reader);
					value = shopChestItemTO5;
				}
				com.torvinex.wolf.config.ShopChestItemTO target = value;
				// The current cost is passed in so the nested Read merges new data into it instead
				// of starting over.
				com.torvinex.wolf.config.ResourceTO existingCost = value.cost;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				com.torvinex.wolf.config.ResourceTO resourceTO = PersistenceSerializer.Read(existingCost, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// Assigns the result only when it is non-null, so the cost already present is kept
				// otherwise.
				if (resourceTO != null)
				{
					target.cost = resourceTO;
				}
				break;
			}
			case 4:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO6 = new com.torvinex.wolf.config.ShopChestItemTO();
					ProtoBuf.ProtoReader.NoteObject(shopChestItemTO6, reader);
					value = shopChestItemTO6;
				}
				com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO7 = value;
				string text3 = reader.ReadString();
				if (text3 != null)
				{
					shopChestItemTO7.uiImage = text3;
				}
				break;
			case 5:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO8 = new com.torvinex.wolf.config.ShopChestItemTO();
					ProtoBuf.ProtoReader.NoteObject(shopChestItemTO8, reader);
					value = shopChestItemTO8;
				}
				com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO9 = value;
				string text4 = reader.ReadString();
				if (text4 != null)
				{
					shopChestItemTO9.chestId = text4;
				}
				break;
			// Field 100 mirrors the Write above; each consecutive entry is read as its own
			// sub-message and appended after any existing extensions.
			case 100:
			{
				if (value == null)
				{
					com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO10 = new com.torvinex.wolf.config.ShopChestItemTO();
					ProtoBuf.ProtoReader.NoteObject(shopChestItemTO10, reader);
					value = shopChestItemTO10;
				}
				System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list = value.extensions?.ToList();
				if (list == null)
				{
					list = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.config.StringKeyStringValuePair stringKeyStringValuePair = PersistenceSerializer.Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(stringKeyStringValuePair);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				if (list != null) value.extensions = list.ToArray();
				break;
			}
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO11 = new com.torvinex.wolf.config.ShopChestItemTO();
					ProtoBuf.ProtoReader.NoteObject(shopChestItemTO11, reader);
					value = shopChestItemTO11;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.ShopChestItemTO shopChestItemTO12 = new com.torvinex.wolf.config.ShopChestItemTO();
			ProtoBuf.ProtoReader.NoteObject(shopChestItemTO12, reader);
			value = shopChestItemTO12;
		}
		return value;
	}

	/// <summary>
	/// Writes the single string storyId as field 1 when it is non-empty, then any stored unknown
	/// fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ShowNewsFeedStoryActionTO value, ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.ShowNewsFeedStoryActionTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ShowNewsFeedStoryActionTO), value.GetType());
		}
		string text = value.storyId;
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads storyId from field 1 and keeps every other field as extension data.
	/// </summary>
	private static com.torvinex.wolf.config.ShowNewsFeedStoryActionTO Read(com.torvinex.wolf.config.ShowNewsFeedStoryActionTO value, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					com.torvinex.wolf.config.ShowNewsFeedStoryActionTO showNewsFeedStoryActionTO = new com.torvinex.wolf.config.ShowNewsFeedStoryActionTO();
					ProtoBuf.ProtoReader.NoteObject(showNewsFeedStoryActionTO, reader);
					value = showNewsFeedStoryActionTO;
				}
				com.torvinex.wolf.config.ShowNewsFeedStoryActionTO showNewsFeedStoryActionTO2 = value;
				string text = reader.ReadString();
				if (text != null)
				{
					showNewsFeedStoryActionTO2.storyId = text;
				}
				break;
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.ShowNewsFeedStoryActionTO showNewsFeedStoryActionTO3 = new com.torvinex.wolf.config.ShowNewsFeedStoryActionTO();
					ProtoBuf.ProtoReader.NoteObject(showNewsFeedStoryActionTO3, reader);
					value = showNewsFeedStoryActionTO3;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.ShowNewsFeedStoryActionTO showNewsFeedStoryActionTO4 = new com.torvinex.wolf.config.ShowNewsFeedStoryActionTO();
			ProtoBuf.ProtoReader.NoteObject(showNewsFeedStoryActionTO4, reader);
			value = showNewsFeedStoryActionTO4;
		}
		return value;
	}

	/// <summary>
	/// Writes two string fields, 1 and 2, and the battle type as a varint in field 3, then stored
	/// unknown fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.ShowReplayActionTO value, ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.ShowReplayActionTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.ShowReplayActionTO), value.GetType());
		}
		string text = value.attackerClide;
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = value.replayId;
		if (text2 != null && text2 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		com.torvinex.wolf.config.BattleType battleType = value.battleType;
		// BTUnknown is treated as the default and not written, so Read leaves battleType at the
		// new object's starting value when field 3 is absent.
		if (battleType != com.torvinex.wolf.config.BattleType.BTUnknown)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			// Maps each enum member to a fixed wire number, for example BTWar to 3 and BTGuardian
			// to 5, so the stored numbers stay fixed even if the enum's own values change.
			switch (battleType)
			{
			case com.torvinex.wolf.config.BattleType.BTUnknown:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case com.torvinex.wolf.config.BattleType.BTPvP:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case com.torvinex.wolf.config.BattleType.BTCampaign:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case com.torvinex.wolf.config.BattleType.BTWar:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case com.torvinex.wolf.config.BattleType.BTDailyCampaign:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case com.torvinex.wolf.config.BattleType.BTGuardian:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			default:
				// Any other enum value has no wire number and is reported through
				// ThrowEnumException instead of being written.
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, battleType);
				break;
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads the two string fields and translates the field 3 integer back to a BattleType through
	/// the same number table as Write.
	/// </summary>
	private static com.torvinex.wolf.config.ShowReplayActionTO Read(com.torvinex.wolf.config.ShowReplayActionTO value, ProtoBuf.ProtoReader reader)
	{
		// Holds the decoded enum value; it is declared outside the loop and set on each field 3
		// occurrence before being copied to the target.
		com.torvinex.wolf.config.BattleType battleType = default(com.torvinex.wolf.config.BattleType);
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					com.torvinex.wolf.config.ShowReplayActionTO showReplayActionTO = new com.torvinex.wolf.config.ShowReplayActionTO();
					ProtoBuf.ProtoReader.NoteObject(showReplayActionTO, reader);
					value = showReplayActionTO;
				}
				com.torvinex.wolf.config.ShowReplayActionTO showReplayActionTO2 = value;
				string text = reader.ReadString();
				if (text != null)
				{
					showReplayActionTO2.attackerClide = text;
				}
				break;
			case 2:
				if (value == null)
				{
					com.torvinex.wolf.config.ShowReplayActionTO showReplayActionTO3 = new com.torvinex.wolf.config.ShowReplayActionTO();
					ProtoBuf.ProtoReader.NoteObject(showReplayActionTO3, reader);
					value = showReplayActionTO3;
				}
				com.torvinex.wolf.config.ShowReplayActionTO showReplayActionTO4 = value;
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					showReplayActionTO4.replayId = text2;
				}
				break;
			case 3:
			{
				if (value == null)
				{
					com.torvinex.wolf.config.ShowReplayActionTO showReplayActionTO5 = new com.torvinex.wolf.config.ShowReplayActionTO();
					ProtoBuf.ProtoReader.NoteObject(showReplayActionTO5, reader);
					value = showReplayActionTO5;
				}
				com.torvinex.wolf.config.ShowReplayActionTO target = value;
				// The enum arrives as a plain Int32; for example 2 becomes BTCampaign and 4
				// becomes BTDailyCampaign.
				int num2 = reader.ReadInt32();
				switch (num2)
				{
				case 0:
					battleType = com.torvinex.wolf.config.BattleType.BTUnknown;
					break;
				case 1:
					battleType = com.torvinex.wolf.config.BattleType.BTPvP;
					break;
				case 2:
					battleType = com.torvinex.wolf.config.BattleType.BTCampaign;
					break;
				case 3:
					battleType = com.torvinex.wolf.config.BattleType.BTWar;
					break;
				case 4:
					battleType = com.torvinex.wolf.config.BattleType.BTDailyCampaign;
					break;
				case 5:
					battleType = com.torvinex.wolf.config.BattleType.BTGuardian;
					break;
				default:
					// Numbers outside 0 to 5 are reported through ThrowEnumException rather than
					// being cast to an undefined enum value.
					reader.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleType), num2);
					break;
				}
				// When field 3 appears more than once, each occurrence overwrites the previous
				// one, so the last value read wins.
				target.battleType = battleType;
				break;
			}
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.ShowReplayActionTO showReplayActionTO6 = new com.torvinex.wolf.config.ShowReplayActionTO();
					ProtoBuf.ProtoReader.NoteObject(showReplayActionTO6, reader);
					value = showReplayActionTO6;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.ShowReplayActionTO showReplayActionTO7 = new com.torvinex.wolf.config.ShowReplayActionTO();
			ProtoBuf.ProtoReader.NoteObject(showReplayActionTO7, reader);
			value = showReplayActionTO7;
		}
		return value;
	}

	/// <summary>
	/// Writes two string abilities as fields 1 and 3 and the float awakeRange as field 2, then
	/// stored unknown fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.SleepingGuardEffectTO value, ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.SleepingGuardEffectTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.SleepingGuardEffectTO), value.GetType());
		}
		string text = value.sleepingAbility;
		if (text != null && text != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		float num = value.awakeRange;
		// Only exactly zero is skipped: -0f equals 0f and is skipped too, while NaN compares
		// unequal and is written.
		if (num != 0f)
		{
			// Floats use the Fixed32 wire type, which is four bytes regardless of value.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num, writer);
		}
		string text2 = value.awakingAbility;
		if (text2 != null && text2 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads the sleeping-guard fields; an absent field leaves its current value on the target.
	/// </summary>
	private static com.torvinex.wolf.config.SleepingGuardEffectTO Read(com.torvinex.wolf.config.SleepingGuardEffectTO value, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					com.torvinex.wolf.config.SleepingGuardEffectTO sleepingGuardEffectTO = new com.torvinex.wolf.config.SleepingGuardEffectTO();
					ProtoBuf.ProtoReader.NoteObject(sleepingGuardEffectTO, reader);
					value = sleepingGuardEffectTO;
				}
				com.torvinex.wolf.config.SleepingGuardEffectTO sleepingGuardEffectTO2 = value;
				string text = reader.ReadString();
				if (text != null)
				{
					sleepingGuardEffectTO2.sleepingAbility = text;
				}
				break;
			case 2:
				if (value == null)
				{
					com.torvinex.wolf.config.SleepingGuardEffectTO sleepingGuardEffectTO3 = new com.torvinex.wolf.config.SleepingGuardEffectTO();
					ProtoBuf.ProtoReader.NoteObject(sleepingGuardEffectTO3, reader);
					value = sleepingGuardEffectTO3;
				}
				// The float is stored directly with no null check, so an explicitly written 0
				// would also be applied.
				value.awakeRange = reader.ReadSingle();
				break;
			case 3:
				if (value == null)
				{
					com.torvinex.wolf.config.SleepingGuardEffectTO sleepingGuardEffectTO4 = new com.torvinex.wolf.config.SleepingGuardEffectTO();
					ProtoBuf.ProtoReader.NoteObject(sleepingGuardEffectTO4, reader);
					value = sleepingGuardEffectTO4;
				}
				com.torvinex.wolf.config.SleepingGuardEffectTO sleepingGuardEffectTO5 = value;
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					sleepingGuardEffectTO5.awakingAbility = text2;
				}
				break;
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.SleepingGuardEffectTO sleepingGuardEffectTO6 = new com.torvinex.wolf.config.SleepingGuardEffectTO();
					ProtoBuf.ProtoReader.NoteObject(sleepingGuardEffectTO6, reader);
					value = sleepingGuardEffectTO6;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.SleepingGuardEffectTO sleepingGuardEffectTO7 = new com.torvinex.wolf.config.SleepingGuardEffectTO();
			ProtoBuf.ProtoReader.NoteObject(sleepingGuardEffectTO7, reader);
			value = sleepingGuardEffectTO7;
		}
		return value;
	}

	/// <summary>
	/// Writes vfxPrefabs as one field 1 entry per string, in array order, then stored unknown
	/// fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO value, ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO), value.GetType());
		}
		System.Collections.Generic.List<string> list = value.vfxPrefabs?.ToList();
		if (list != null)
		{
			// Each string gets its own header; the list is not packed, matching the do-while loop
			// in Read.
			foreach (string current in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(current, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads repeated field 1 strings and appends them to the existing vfxPrefabs array.
	/// </summary>
	private static com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO Read(com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO value, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO spawnCanvasEnvironmentalVfxActionTO = new com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO();
					ProtoBuf.ProtoReader.NoteObject(spawnCanvasEnvironmentalVfxActionTO, reader);
					value = spawnCanvasEnvironmentalVfxActionTO;
				}
				System.Collections.Generic.List<string> list = value.vfxPrefabs?.ToList();
				if (list == null)
				{
					list = new System.Collections.Generic.List<string>();
				}
				int fieldNumber = reader.FieldNumber;
				// The first string's header is already consumed by the outer loop, so the body
				// runs once before TryReadFieldHeader checks for another field 1 entry.
				do
				{
					list.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				if (list != null) value.vfxPrefabs = list.ToArray();
				break;
			}
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO spawnCanvasEnvironmentalVfxActionTO2 = new com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO();
					ProtoBuf.ProtoReader.NoteObject(spawnCanvasEnvironmentalVfxActionTO2, reader);
					value = spawnCanvasEnvironmentalVfxActionTO2;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO spawnCanvasEnvironmentalVfxActionTO3 = new com.torvinex.wolf.config.SpawnCanvasEnvironmentalVfxActionTO();
			ProtoBuf.ProtoReader.NoteObject(spawnCanvasEnvironmentalVfxActionTO3, reader);
			value = spawnCanvasEnvironmentalVfxActionTO3;
		}
		return value;
	}

	/// <summary>
	/// Writes two float multipliers as Fixed32 fields 1 and 2, skipping any that are zero.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.SpeedEffectTO value, ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.SpeedEffectTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.SpeedEffectTO), value.GetType());
		}
		float num = value.walkSpeedMulti;
		if (num != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num, writer);
		}
		float num2 = value.castSpeedMulti;
		if (num2 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(num2, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads the two multipliers; a multiplier whose field is absent keeps the value the object
	/// already held.
	/// </summary>
	private static com.torvinex.wolf.config.SpeedEffectTO Read(com.torvinex.wolf.config.SpeedEffectTO value, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					com.torvinex.wolf.config.SpeedEffectTO speedEffectTO = new com.torvinex.wolf.config.SpeedEffectTO();
					ProtoBuf.ProtoReader.NoteObject(speedEffectTO, reader);
					value = speedEffectTO;
				}
				value.walkSpeedMulti = reader.ReadSingle();
				break;
			case 2:
				if (value == null)
				{
					com.torvinex.wolf.config.SpeedEffectTO speedEffectTO2 = new com.torvinex.wolf.config.SpeedEffectTO();
					ProtoBuf.ProtoReader.NoteObject(speedEffectTO2, reader);
					value = speedEffectTO2;
				}
				value.castSpeedMulti = reader.ReadSingle();
				break;
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.SpeedEffectTO speedEffectTO3 = new com.torvinex.wolf.config.SpeedEffectTO();
					ProtoBuf.ProtoReader.NoteObject(speedEffectTO3, reader);
					value = speedEffectTO3;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.SpeedEffectTO speedEffectTO4 = new com.torvinex.wolf.config.SpeedEffectTO();
			ProtoBuf.ProtoReader.NoteObject(speedEffectTO4, reader);
			value = speedEffectTO4;
		}
		return value;
	}

	/// <summary>
	/// Writes the abilities as repeated field 1 strings and the optional modifier as a nested field
	/// 2 message, then stored unknown fields.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.SpellLevelTO value, ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.SpellLevelTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.SpellLevelTO), value.GetType());
		}
		System.Collections.Generic.List<string> list = value.abilities?.ToList();
		if (list != null)
		{
			foreach (string current in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(current, writer);
			}
		}
		// The modifier is written only when present, as a length-delimited sub-message handled by
		// the CastModifierTO overload.
		com.torvinex.wolf.config.CastModifierTO castModifierTO = value.modifier;
		if (castModifierTO != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castModifierTO, writer);
			PersistenceSerializer.Write(castModifierTO, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads a SpellLevelTO, appending abilities and merging the nested modifier into any existing
	/// one.
	/// </summary>
	private static com.torvinex.wolf.config.SpellLevelTO Read(com.torvinex.wolf.config.SpellLevelTO value, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					com.torvinex.wolf.config.SpellLevelTO spellLevelTO = new com.torvinex.wolf.config.SpellLevelTO();
					ProtoBuf.ProtoReader.NoteObject(spellLevelTO, reader);
					value = spellLevelTO;
				}
				// Starting from the current abilities means a target that already holds 1 ability
				// and reads 2 more ends with 3.
				System.Collections.Generic.List<string> list = value.abilities?.ToList();
				if (list == null)
				{
					list = new System.Collections.Generic.List<string>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					list.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				if (list != null) value.abilities = list.ToArray();
				break;
			}
			case 2:
			{
				if (value == null)
				{
					com.torvinex.wolf.config.SpellLevelTO spellLevelTO2 = new com.torvinex.wolf.config.SpellLevelTO();
					ProtoBuf.ProtoReader.NoteObject(spellLevelTO2, reader);
					value = spellLevelTO2;
				}
				com.torvinex.wolf.config.SpellLevelTO target = value;
				// The existing modifier is handed to its Read overload so fields present in the
				// stream update it and absent ones keep their values.
				com.torvinex.wolf.config.CastModifierTO existingModifier = value.modifier;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				com.torvinex.wolf.config.CastModifierTO castModifierTO = PersistenceSerializer.Read(existingModifier, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if (castModifierTO != null)
				{
					target.modifier = castModifierTO;
				}
				break;
			}
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.SpellLevelTO spellLevelTO3 = new com.torvinex.wolf.config.SpellLevelTO();
					ProtoBuf.ProtoReader.NoteObject(spellLevelTO3, reader);
					value = spellLevelTO3;
				}
				reader.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.SpellLevelTO spellLevelTO4 = new com.torvinex.wolf.config.SpellLevelTO();
			ProtoBuf.ProtoReader.NoteObject(spellLevelTO4, reader);
			value = spellLevelTO4;
		}
		// The returned object is either the caller's instance, now updated, or the one created
		// during reading.
		return value;
	}
}
