/*
 * Converts contest configuration objects to and from the protobuf wire format, using the
 * protobuf-net reader and writer primitives inside a TypeModel subclass. Each Read loops over
 * field headers until the reader reports the end of the message, then dispatches on the field
 * number. It creates the target object lazily and registers it with NoteObject before setting any
 * member. Each Write emits only non-default members. Nested messages are wrapped in
 * StartSubItem/EndSubItem and handed to the Write or Read overload picked by the element's static
 * type. Enums map one-to-one between small integers and named members, and any other integer
 * throws.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
// ReSharper disable InconsistentNaming

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Decodes one ContestRequirementTO from the current message or sub-item. A non-null value is
	/// filled in place, so members already set on it survive unless the input carries them. A null
	/// value gets a new instance created on the first field seen. The result is never null.
	/// </summary>
	private static global::com.torvinex.wolf.config.ContestRequirementTO Read(global::com.torvinex.wolf.config.ContestRequirementTO value, global::ProtoBuf.ProtoReader reader)
	{
		
		// ReadFieldHeader returns zero or less when the message or enclosing sub-item has no more
		// bytes, which ends the loop.
		while (true)
		{
			int field = reader.ReadFieldHeader();
			if (field <= 0) break;
			switch (field)
			{
				// Field numbers without a case are not dropped: AppendExtensionData stores their
				// raw bytes on the object.
				default:
				{
					// Every branch creates and registers the object before touching it, so a
					// message whose only fields are unknown still yields an instance that holds
					// their extension data.
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestRequirementTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
				}
				case 1:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestRequirementTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Field 1 is read as an unsigned varint, so it cannot hold a negative count.
					value.maxTimesPlayed = reader.ReadUInt32();
					break;
				}
				case 2:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestRequirementTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					global::com.torvinex.wolf.config.ContestRequirementTO __typedRef1 = value;
					// The contest type travels as a plain int32. Each integer 0 to 7 maps to
					// exactly one member; for example, 3 becomes KingdomLeague. An 8 or a negative
					// number reaches ThrowEnumException instead of being stored as an unnamed
					// value.
					int __enum1 = reader.ReadInt32();
					switch (__enum1)
					{
						case 0:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.ContestTypeUnknown;
						break;
						case 1:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.War;
						break;
						case 2:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.PersonalTournament;
						break;
						case 3:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.KingdomLeague;
						break;
						case 4:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.EliteMode;
						break;
						case 5:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.RelicWar;
						break;
						case 6:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.RelicLeague;
						break;
						case 7:
						__typedRef1.contestType = global::com.torvinex.wolf.config.ContestType.ContestTypeUnused5;
						break;
						default:
						reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ContestType), __enum1);
						break;
					}
					break;
				}
				case 3:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestRequirementTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// The existing array is copied into a list so repeated occurrences of field 3
					// append rather than replace. If requiredStages already holds [Pre] and the
					// input carries InProgress and Post, the result is [Pre, InProgress, Post].
					List<global::com.torvinex.wolf.config.ContestStageType> __typedRef2 = value.requiredStages?.ToList();
					if (__typedRef2 == null) __typedRef2 = new List<global::com.torvinex.wolf.config.ContestStageType>();
					// Repeated enums can arrive in two encodings. The packed form is one
					// length-delimited block of varints under a single header. The unpacked form
					// gives each element its own field-3 header. Both are accepted.
					if (reader.WireType == global::ProtoBuf.WireType.String)
					{
						SubItemToken __tokenstage1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// In the packed block, HasSubValue stays true while bytes remain inside
						// the length prefix, so each varint in the block adds one stage.
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							var __x = __typedRef2;
							int __enum2 = reader.ReadInt32();
							switch (__enum2)
							{
								case 0:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown);
								break;
								case 1:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageNone);
								break;
								case 2:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting);
								break;
								case 3:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStagePre);
								break;
								case 4:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress);
								break;
								case 5:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStagePost);
								break;
								case 6:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished);
								break;
								case 7:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1);
								break;
								case 8:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2);
								break;
								case 9:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3);
								break;
								default:
								reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ContestStageType), __enum2);
								break;
							}
						}
						// Closing the sub-item with the token from StartSubItem returns the reader
						// to the outer message, just past the packed block.
						global::ProtoBuf.ProtoReader.EndSubItem(__tokenstage1, reader);
					}
					else
					{
						// Remembers the field number so that TryReadFieldHeader consumes the next
						// header only when it repeats field 3. Consecutive stages are gathered in
						// one pass, and any other field is left for the outer loop.
						int __enum3 = reader.FieldNumber;
						do
						{
							var __x = __typedRef2;
							int __enum2 = reader.ReadInt32();
							switch (__enum2)
							{
								case 0:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown);
								break;
								case 1:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageNone);
								break;
								case 2:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting);
								break;
								case 3:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStagePre);
								break;
								case 4:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress);
								break;
								case 5:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStagePost);
								break;
								case 6:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished);
								break;
								case 7:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1);
								break;
								case 8:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2);
								break;
								case 9:
								__x.Add(global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3);
								break;
								default:
								reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ContestStageType), __enum2);
								break;
							}
						}
						while (reader.TryReadFieldHeader(__enum3));
					} if (__typedRef2 != null) value.requiredStages = __typedRef2.ToArray();
					break;
				}
			}
		}
		// Input with no fields at all, such as an empty sub-item, still produces a fresh object
		// rather than null.
		if (value == null)
		{
			value = new global::com.torvinex.wolf.config.ContestRequirementTO();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	
	/// <summary>
	/// Encodes a ContestStageTO field by field in ascending field-number order, skipping members
	/// that hold their default. Only the exact type is accepted: an instance of a subclass reaches
	/// ThrowUnexpectedSubtype before anything is written.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.ContestStageTO value, global::ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)value).GetType() != (object)typeof(global::com.torvinex.wolf.config.ContestStageTO))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ContestStageTO), ((object)value).GetType());
		// Null and empty strings are both left off the wire. Reading such a message back leaves id
		// at whatever a newly constructed object holds.
		string __id = value.id;
		if (__id != null)
		{
			if (__id != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(__id, writer);
			}
		}
		global::com.torvinex.wolf.config.ContestStageType __typestage = value.type;
		// ContestStageUnknown, the zero value, is omitted like any other default. Every other
		// member is written under field 4 as a varint.
		if (__typestage != global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			var __enum1 = __typestage;
			// Each named member writes its own integer value. A value outside the ten named
			// members goes to ThrowEnumException rather than being written as a raw number.
			switch (__enum1)
			{
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageNone:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageNone, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStagePre:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStagePre, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStagePost:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStagePost, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2, writer);
				break;
				case global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3:
				global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3, writer);
				break;
				default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, __typestage);
				break;
			}
		}
		string __canvasHudPanel = value.canvasHudPanel;
		if (__canvasHudPanel != null)
		{
			if (__canvasHudPanel != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(__canvasHudPanel, writer);
			}
		}
		// Each reward gets its own field-7 header and a length-prefixed sub-item. The nested Write
		// call resolves to the BaseRewardTO overload by static type. A null array and an empty
		// array both write nothing, so the two cannot be told apart after a round trip.
		List<global::com.torvinex.wolf.config.BaseRewardTO> __stageSuccessfulRewards = value.stageSuccessfulRewards?.ToList();
		if (__stageSuccessfulRewards != null)
		{
			foreach (var __item in __stageSuccessfulRewards)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				SubItemToken __tokenitem = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
				Write(__item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(__tokenitem, writer);
			}
		}
		string __uiPanel = value.uiPanel;
		if (__uiPanel != null)
		{
			if (__uiPanel != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(__uiPanel, writer);
			}
		}
		// Zero is omitted. SignedVariant uses zigzag encoding, so small negatives stay short: -1
		// is sent as 1, 1 as 2, and -2 as 3. The reader must apply the same encoding, which it
		// does through Hint in case 10.
		int __postHonourAdjust = value.postHonourAdjust;
		if (__postHonourAdjust != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(__postHonourAdjust, writer);
		}
		// Strings cannot be packed, so every perk is written as a separate field-11 entry, in
		// array order.
		List<string> __perks = value.perks?.ToList();
		if (__perks != null)
		{
			var __x = __perks;
			foreach (var __item in __x)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(__item, writer);
			}
		}
		// Each EnvironmentSecondsTO is nested under field 12, with the same sub-item wrapping as
		// the rewards.
		List<global::com.torvinex.wolf.config.EnvironmentSecondsTO> __envDurationSeconds = value.envDurationSeconds?.ToList();
		if (__envDurationSeconds != null)
		{
			var __x = __envDurationSeconds;
			foreach (var __item in __x)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				SubItemToken __tokenitem = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
				Write(__item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(__tokenitem, writer);
			}
		}
		// Key/value pairs go out under field 100, one sub-item per pair.
		List<global::com.torvinex.wolf.config.StringKeyStringValuePair> __extensions = value.extensions?.ToList();
		if (__extensions != null)
		{
			var __x = __extensions;
			foreach (var __item in __x)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
				SubItemToken __tokenitem = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
				Write(__item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(__tokenitem, writer);
			}
		}
		// Raw bytes of unknown fields captured by a previous Read are re-emitted last, so data
		// this model has no case for survives a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	
	/// <summary>
	/// Decodes one ContestStageTO. It follows the same loop, lazy creation and null-value handling
	/// as the ContestRequirementTO reader, and it merges repeated fields into arrays already
	/// present on value.
	/// </summary>
	private static global::com.torvinex.wolf.config.ContestStageTO Read(global::com.torvinex.wolf.config.ContestStageTO value, global::ProtoBuf.ProtoReader reader)
	{
		
		while (true)
		{
			int field = reader.ReadFieldHeader();
			if (field <= 0) break;
			switch (field)
			{
				default:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
				}
				case 1:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					global::com.torvinex.wolf.config.ContestStageTO __typedRef1 = value;
					string __u = reader.ReadString();
					// A null from ReadString leaves the current id untouched instead of clearing
					// it.
					if (__u != null)	__typedRef1.id = __u;
					break;
				}
				case 4:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					global::com.torvinex.wolf.config.ContestStageTO __typedRef2 = value;
					// The stage type is mapped from integers 0 to 9; for example, 4 becomes
					// ContestStageInProgress. A 10 or any other unmapped number throws, so an
					// unrecognised stage is never stored.
					int __enum1 = reader.ReadInt32();
					switch (__enum1)
					{
						case 0:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown;
						break;
						case 1:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageNone;
						break;
						case 2:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting;
						break;
						case 3:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStagePre;
						break;
						case 4:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress;
						break;
						case 5:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStagePost;
						break;
						case 6:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished;
						break;
						case 7:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1;
						break;
						case 8:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2;
						break;
						case 9:
						__typedRef2.type = global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3;
						break;
						default:
						reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ContestStageType), __enum1);
						break;
					}
					break;
				}
				case 6:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					global::com.torvinex.wolf.config.ContestStageTO __typedRef3 = value;
					string __u = reader.ReadString();
					if (__u != null)	__typedRef3.canvasHudPanel = __u;
					break;
				}
				case 7:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Existing rewards are kept and new ones are appended, matching how
					// requiredStages is merged.
					List<global::com.torvinex.wolf.config.BaseRewardTO> __typedRef4 = value.stageSuccessfulRewards?.ToList();
					if (__typedRef4 == null) __typedRef4 = new List<global::com.torvinex.wolf.config.BaseRewardTO>();
					int __enum1 = reader.FieldNumber;
					do
					{
						var __x = __typedRef4;
						SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing a null cast selects the BaseRewardTO overload and makes it build
						// a new element for each entry. The element must be read between
						// StartSubItem and EndSubItem so its length prefix bounds it.
						var __typeditem1 = Read((global::com.torvinex.wolf.config.BaseRewardTO)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, reader);
						__x.Add(__typeditem1);
					}
					while (reader.TryReadFieldHeader(__enum1));
					if (__typedRef4 != null) value.stageSuccessfulRewards = __typedRef4.ToArray();
					break;
				}
				case 8:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					global::com.torvinex.wolf.config.ContestStageTO __typedRef5 = value;
					string __u = reader.ReadString();
					if (__u != null)	__typedRef5.uiPanel = __u;
					break;
				}
				case 10:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					global::com.torvinex.wolf.config.ContestStageTO __typedRef6 = value;
					// Without this hint, a zigzag-encoded value would be read as a plain varint:
					// the wire value 3 would come back as 3 instead of -2.
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					__typedRef6.postHonourAdjust = reader.ReadInt32();
					break;
				}
				case 11:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Each field-11 header carries one string. Consecutive headers are collected
					// in the do/while, and earlier perks on value are kept in front.
					List<string> __typedRef7 = value.perks?.ToList();
					if (__typedRef7 == null) __typedRef7 = new List<string>();
					int __enum1 = reader.FieldNumber;
					do
					{
						__typedRef7.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(__enum1));
					if (__typedRef7 != null) value.perks = __typedRef7.ToArray();
					break;
				}
				case 12:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					List<global::com.torvinex.wolf.config.EnvironmentSecondsTO> __typedRef8 = value.envDurationSeconds?.ToList();
					if (__typedRef8 == null) __typedRef8 = new List<global::com.torvinex.wolf.config.EnvironmentSecondsTO>();
					// The same gather-while-repeated pattern as the rewards. Each entry is a
					// nested EnvironmentSecondsTO read by its own overload.
					int __enum1 = reader.FieldNumber;
					do
					{
						var __x = __typedRef8;
						SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var __typeditem2 = Read((global::com.torvinex.wolf.config.EnvironmentSecondsTO)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, reader);
						__x.Add(__typeditem2);
					}
					while (reader.TryReadFieldHeader(__enum1));
					// The gathered list replaces envDurationSeconds as a new array, which holds
					// the previous elements followed by the ones just read.
					value.envDurationSeconds = __typedRef8.ToArray();
					break;
				}
				case 100:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.config.ContestStageTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					List<global::com.torvinex.wolf.config.StringKeyStringValuePair> __typedRef9 = value.extensions?.ToList();
					if (__typedRef9 == null) __typedRef9 = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
					// Extension pairs under field 100 are collected the same way and appended
					// after any pairs already on value.
					int __enum1 = reader.FieldNumber;
					do
					{
						var __x = __typedRef9;
						SubItemToken __tokenitem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var __typeditem3 = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(__tokenitem, reader);
						__x.Add(__typeditem3);
					}
					while (reader.TryReadFieldHeader(__enum1));
					if (__typedRef9 != null) value.extensions = __typedRef9.ToArray();
					break;
				}
			}
		}
		// An empty sub-item still yields a ContestStageTO, so callers that add the result to a
		// list never add null.
		if (value == null)
		{
			value = new global::com.torvinex.wolf.config.ContestStageTO();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	
	
	/// <summary>
	/// Writes a bare ContestStageType as a one-field message: field 1, varint. Unlike the member
	/// write inside ContestStageTO, this does not skip ContestStageUnknown, so zero is written
	/// explicitly.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.ContestStageType value, global::ProtoBuf.ProtoWriter writer)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		var __enum2 = value;
		// The integer written equals the member's own value. Anything outside the ten named
		// members reaches ThrowEnumException.
		switch (__enum2)
		{
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageNone:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageNone, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStagePre:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStagePre, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStagePost:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStagePost, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2, writer);
			break;
			case global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3:
			global::ProtoBuf.ProtoWriter.WriteInt32((int) global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3, writer);
			break;
			default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}
	
	/// <summary>
	/// Reads one stage value at the current position and ignores the value argument. The caller
	/// must already have consumed the field header, because this method reads only the varint.
	/// </summary>
	private static global::com.torvinex.wolf.config.ContestStageType Read(global::com.torvinex.wolf.config.ContestStageType value, global::ProtoBuf.ProtoReader reader)
	{
		global::com.torvinex.wolf.config.ContestStageType result;
		int __enum3 = reader.ReadInt32();
		switch (__enum3)
		{
			case 0:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageUnknown;
			break;
			case 1:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageNone;
			break;
			case 2:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageWaiting;
			break;
			case 3:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStagePre;
			break;
			case 4:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageInProgress;
			break;
			case 5:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStagePost;
			break;
			case 6:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageFinished;
			break;
			case 7:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved1;
			break;
			case 8:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved2;
			break;
			case 9:
			result = global::com.torvinex.wolf.config.ContestStageType.ContestStageReserved3;
			break;
			// C# requires result to be assigned on every path, and the language cannot tell that
			// ThrowEnumException ends the method, so a default value is assigned after the call.
			default:
			reader.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ContestStageType), __enum3);
			result = default(global::com.torvinex.wolf.config.ContestStageType);
			break;
		}
		return result;
	}
}
