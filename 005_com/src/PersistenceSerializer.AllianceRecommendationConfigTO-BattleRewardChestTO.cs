/*
 * Converts three server configuration objects to and from the protobuf wire format through
 * protobuf-net's low-level reader and writer. It reads AllianceRecommendationConfigTO, reads and
 * writes AttackFrequencyConfigTO, and writes BattleRewardChestTO. Each Read loops over field
 * headers, creates the target object when the first field arrives, sends each field number to a
 * typed read, and collects repeated sub-messages through the matching Read overload between
 * StartSubItem and EndSubItem. Each Write rejects subtypes, emits only non-default scalars, writes
 * the extension pairs as length-delimited sub-items, then appends any unknown fields kept from an
 * earlier read. A Read and Write pair for the same type must use the same field numbers and wire
 * types so that data round-trips.
 */
using com.torvinex.wolf.serverconfig;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// The caller may pass an existing instance, and the decoded fields overwrite its members, or
	/// null, in which case a new instance is created. Fields missing from the input keep whatever
	/// the instance already held.
	/// </summary>
	private static global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO Read(global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO value, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
		// stops there. Field numbers may arrive in any order, and a repeated scalar field simply
		// overwrites the earlier value.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
				{
					// Each case repeats this lazy creation because any field may be the first one
					// read. NoteObject tells the reader which instance is being built before data
					// goes into it.
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Varint-encoded unsigned value. This matches the Variant wire type that the
					// Write methods use for uint fields.
					value.recruitTsBoost = reader.ReadUInt32();
					break;
				}
				case 2:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.recruitTsBoostPastMinutes = reader.ReadUInt32();
					break;
				}
				case 3:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.minOpenSpacesToBoost = reader.ReadUInt32();
					break;
				}
				case 4:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.openSpacesBoost = reader.ReadUInt32();
					break;
				}
				case 5:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.openAllianceBoost = reader.ReadUInt32();
					break;
				}
				case 6:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.leagueBoost = reader.ReadUInt32();
					break;
				}
				case 7:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// ReadSingle reads a 32-bit float, so this field is expected on the wire as a
					// fixed 32-bit value and not as a varint.
					value.membersCountFactor = reader.ReadSingle();
					break;
				}
				case 8:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// A null result leaves the existing member untouched. An empty string is still
					// assigned, which clears a value set by an earlier occurrence of the field.
					var target = value; var text = reader.ReadString(); if (text != null) target.membersCountModifier = text;
					break;
				}
				case 9:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.creationTsFn = text;
					break;
				}
				case 10:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.creationTsScale = text;
					break;
				}
				case 11:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.creationTsOffset = text;
					break;
				}
				case 12:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Float field, read in the same way as membersCountFactor.
					value.creationTsDecay = reader.ReadSingle();
					break;
				}
				case 13:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Unsigned varint, like the other boost and size fields in this message.
					value.creationTsFnBoost = reader.ReadUInt32();
					break;
				}
				case 14:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.recruitTsFn = text;
					break;
				}
				case 15:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.recruitTsScale = text;
					break;
				}
				case 16:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.recruitTsOffset = text;
					break;
				}
				case 17:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.recruitTsDecay = reader.ReadSingle();
					break;
				}
				case 18:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.recruitTsFnBoost = reader.ReadUInt32();
					break;
				}
				case 19:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.projDonationTsFn = text;
					break;
				}
				case 20:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.projDonationTsScale = text;
					break;
				}
				case 21:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.projDonationTsOffset = text;
					break;
				}
				case 22:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.projDonationTsDecay = reader.ReadSingle();
					break;
				}
				case 23:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.projDonationTsFnBoost = reader.ReadUInt32();
					break;
				}
				case 24:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.contestStartTsFn = text;
					break;
				}
				case 25:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.contestStartTsScale = text;
					break;
				}
				case 26:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.contestStartTsOffset = text;
					break;
				}
				case 27:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.contestStartTsDecay = reader.ReadSingle();
					break;
				}
				case 28:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.contestStartTsFnBoost = reader.ReadUInt32();
					break;
				}
				case 29:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.leagueFn = text;
					break;
				}
				case 30:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.leagueScale = text;
					break;
				}
				case 31:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.leagueOffset = text;
					break;
				}
				case 32:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.leagueDecay = reader.ReadSingle();
					break;
				}
				case 33:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.leagueFnBoost = reader.ReadUInt32();
					break;
				}
				case 34:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.scoreMode = text;
					break;
				}
				case 35:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var target = value; var text = reader.ReadString(); if (text != null) target.boostMode = text;
					break;
				}
				case 36:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.querySize = reader.ReadUInt32();
					break;
				}
				case 37:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// If leagueLevels already holds a list, new elements are appended after its
					// existing items rather than replacing them.
					var list = value.leagueLevels ?? new List<global::com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO>();
					// The current field number is saved so that TryReadFieldHeader below can
					// recognise further entries of this same repeated field.
					var listField = reader.FieldNumber;
					// A repeated message field appears as consecutive length-delimited entries
					// that share one field number. This loop consumes the whole run at once.
					do
					{
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Casting null selects the RecommendedLeagueLevelTO overload and makes it
						// build a fresh element. The reader is already limited to the sub-item's
						// length at this point.
						var item = Read((global::com.torvinex.wolf.serverconfig.RecommendedLeagueLevelTO)null, reader);
						// EndSubItem closes the length window that StartSubItem opened. The outer
						// loop then continues right after this element's bytes.
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while (reader.TryReadFieldHeader(listField));
					break;
				}
				case 38:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.languageBoost = reader.ReadUInt32();
					break;
				}
				case 39:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.countryBoost = reader.ReadUInt32();
					break;
				}
				case 40:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.maxLastContestStartAgeInDays = reader.ReadUInt32();
					break;
				}
				case 99:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Same repeated-message pattern as leagueLevels, but with field 99 and
					// key/value pair elements.
					var list = value.extensions ?? new List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
					var listField = reader.FieldNumber;
					do
					{
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while (reader.TryReadFieldHeader(listField));
					break;
				}
				// Field numbers not handled above are not discarded. AppendExtensionData stores
				// their raw bytes on the object, which must implement IExtensible, so a later
				// write can emit them again.
				default:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					break;
				}
			}
		// An empty input, or a sub-item with no fields, still yields a default instance instead of
		// null. Callers therefore never receive null from this method.
		if (value == null)
		{
			value = new global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Value must be non-null, because GetType is called on it at once. Fields are written in
	/// ascending field-number order, with extension pairs last.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO value, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass would carry members this method does not
		// write, so the call throws instead of quietly dropping them.
		if (value.GetType() != typeof(global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO), value.GetType());
		{
			var value_ = value.id;
			// Null and empty strings are both omitted. On read, the field is then absent and the
			// target keeps its default, so "" and null cannot be told apart after a round trip.
			if (value_ != null && value_ != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value_, writer);
			}
		}
		{
			var value_ = value.attackRateThreshold;
			// Zero is the default and is not written. For example, attackRateThreshold = 0
			// produces no bytes, while 5 produces the tag (2 << 3) | 0 = 16 followed by the varint
			// 5.
			if (value_ != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(value_, writer);
			}
		}
		{
			var value_ = value.targetCycleTimeSecs;
			if (value_ != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(value_, writer);
			}
		}
		// A null extensions list writes nothing. Each pair becomes its own field-100 entry, which
		// is how Read's do/while collects them back into a list.
		if (value.extensions != null)
			foreach (var item in value.extensions)
			{
				// The field-100 header with the String wire type encodes as (100 << 3) | 2 = 802,
				// which takes two varint bytes. The matching Read case is case 100.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token;
                // StartSubItem begins a length-delimited block for the pair, and EndSubItem fills
                // in its length once the nested Write has finished. The two calls must stay paired
                // around the nested Write.
                token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		// Unknown fields captured by AttackFrequencyConfigTO's Read are written back after the
		// known ones. This keeps data from newer field numbers across a read/write cycle.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
	}

	/// <summary>
	/// Same lazy-creation reader as above for the three-field message. Extension pairs come in on
	/// field 100 to match the Write above.
	/// </summary>
	private static global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO Read(global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO value, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// An empty string is assigned, while a null result keeps the existing id.
					var target = value; var text = reader.ReadString(); if (text != null) target.id = text;
					break;
				}
				case 2:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.attackRateThreshold = reader.ReadUInt32();
					break;
				}
				case 3:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					value.targetCycleTimeSecs = reader.ReadUInt32();
					break;
				}
				case 100:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					var list = value.extensions ?? new List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
					// Saved so that consecutive field-100 entries are read in one pass of the
					// do/while.
					var listField = reader.FieldNumber;
					do
					{
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each pair is read as a fresh object inside its own length-delimited
						// window.
						var item = Read((global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while (reader.TryReadFieldHeader(listField));
					break;
				}
				default:
				{
					if (value == null)
					{
						value = new global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Unrecognised fields are kept as extension data so that the Write above can
					// emit them again.
					reader.AppendExtensionData((global::ProtoBuf.IExtensible)value);
					break;
				}
			}
		// Input with no fields still returns a new default instance.
		if (value == null)
		{
			value = new global::com.torvinex.wolf.serverconfig.AttackFrequencyConfigTO();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}

	/// <summary>
	/// Same exact-type rule and default-skipping layout as the AttackFrequencyConfigTO writer.
	/// Here, however, extension pairs use field 99.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.serverconfig.BattleRewardChestTO value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::com.torvinex.wolf.serverconfig.BattleRewardChestTO))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.serverconfig.BattleRewardChestTO), value.GetType());
		{
			var value_ = value.id;
			// A missing or empty id writes nothing, so the reading side keeps its default id.
			if (value_ != null && value_ != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value_, writer);
			}
		}
		{
			var value_ = value.rewardChest;
			// Omitted when null or empty, like id, under field 2 with the String wire type.
			if (value_ != null && value_ != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value_, writer);
			}
		}
		{
			var value_ = value.triggerOnOffenceWin;
			// Zero is omitted. A value of 1 writes the tag (3 << 3) | 0 = 24 followed by the
			// varint 1.
			if (value_ != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(value_, writer);
			}
		}
        // Each pair is written as a separate field-99 entry. A null list emits no entries.
        if (value.extensions != null)
            foreach (var item in value.extensions)
            {
                // The field-99 header with the String wire type encodes as (99 << 3) | 2 = 794.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(99, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token;
                // The length prefix is finished by EndSubItem after the pair's own Write has run.
                token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        // Extension data kept from an earlier read goes last, after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
	}
}
