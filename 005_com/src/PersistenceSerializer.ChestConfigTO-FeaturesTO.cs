/*
 * Reads and writes a set of protobuf messages with protobuf-net: ChestConfigTO with its
 * ChestSetConfigTO reward sets, ClientFeatureTO, CrmConfigTO, CrmGiftRestrictionTO,
 * EnvironmentBoolTO and FeaturesTO. Each Read walks field headers until the reader reports the end
 * of the current message. It creates the target only when the first field arrives, registers it
 * with NoteObject, and stores field numbers it does not handle as extension data. Each Write
 * rejects subclasses and omits a field holding its default (zero, false, null or empty string),
 * except rotateStartVillage, which is written only when false. Nested objects are written as
 * length-prefixed sub-items by calling the matching overload between StartSubItem and EndSubItem,
 * and stored extension data is written last. Overloads resolve by the static type of the first
 * argument, so nested reads pass a typed null to get a fresh element.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Fills obj, or a new ChestConfigTO if obj is null, from the current message: field 1 is the
	/// id string, field 2 holds repeated reward-set sub-messages, field 100 holds repeated
	/// key/value sub-messages, and every other field number goes to extension data.
	/// </summary>
	private static com.torvinex.wolf.serverconfig.ChestConfigTO Read(com.torvinex.wolf.serverconfig.ChestConfigTO obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop; a
		// field number above 0 is dispatched below.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				// Creating the object only when a field arrives lets a caller-supplied instance be
				// filled in place. NoteObject registers a new instance with the reader before any
				// nested read runs.
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.ChestConfigTO created = new com.torvinex.wolf.serverconfig.ChestConfigTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.serverconfig.ChestConfigTO target = obj;
				string text = reader.ReadString();
				// A null result leaves the existing id untouched instead of clearing it.
				if (text != null)
				{
					target.id = text;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.ChestConfigTO created = new com.torvinex.wolf.serverconfig.ChestConfigTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 2 is repeated: each entry is its own length-delimited ChestSetConfigTO
				// message under the same field number.
				System.Collections.Generic.List<com.torvinex.wolf.serverconfig.ChestSetConfigTO> list = obj.rewardSets;
				if (list == null)
				{
					list = new System.Collections.Generic.List<com.torvinex.wolf.serverconfig.ChestSetConfigTO>();
				}
				// The current field number is kept so that TryReadFieldHeader can consume
				// back-to-back entries of field 2 in one pass. The first header with a different
				// number stops this loop and is handled by the outer while.
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<com.torvinex.wolf.serverconfig.ChestSetConfigTO> items = list;
					// StartSubItem limits the reader to this entry's length prefix, so the nested
					// Read's ReadFieldHeader returns 0 at the entry's end. EndSubItem then
					// restores the outer message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The typed null selects the ChestSetConfigTO overload and makes it build a
					// new element for each entry, even when that entry has no fields.
					com.torvinex.wolf.serverconfig.ChestSetConfigTO item = Read((com.torvinex.wolf.serverconfig.ChestSetConfigTO)null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 100:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.ChestConfigTO created = new com.torvinex.wolf.serverconfig.ChestConfigTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 100 follows the same repeated sub-message pattern as field 2, using
				// StringKeyStringValuePair elements.
				System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> list = obj.extensions;
				if (list == null)
				{
					list = new System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> items = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.serverconfig.StringKeyStringValuePair item = Read((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			// Reached only for field numbers no case handled. The raw field is kept on the object
			// so that a later Write can emit it again.
			if (obj == null)
			{
				com.torvinex.wolf.serverconfig.ChestConfigTO created = new com.torvinex.wolf.serverconfig.ChestConfigTO();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		// An empty message leaves obj null through the whole loop; this step still returns a new,
		// registered instance rather than null.
		if (obj == null)
		{
			com.torvinex.wolf.serverconfig.ChestConfigTO created = new com.torvinex.wolf.serverconfig.ChestConfigTO();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes a ChestSetConfigTO as field 1 (weight, fixed32 float) and field 2 (set, string),
	/// followed by any stored extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.serverconfig.ChestSetConfigTO obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. Any derived instance goes to ThrowUnexpectedSubtype,
		// because this method writes only this type's own fields.
		if ((object)obj.GetType() != typeof(com.torvinex.wolf.serverconfig.ChestSetConfigTO))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.ChestSetConfigTO), obj.GetType());
		}
		float weight = obj.weight;
		// Zero is treated as unset and omitted. -0f compares equal to 0f and is omitted too, while
		// NaN compares unequal and is written.
		if (weight != 0f)
		{
			// WireType.Fixed32 matches the four-byte encoding that WriteSingle produces; the
			// reader's ReadSingle expects the same.
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(weight, writer);
		}
		string text = obj.set;
		// Null and empty strings are both omitted, so after a round trip either comes back as
		// whatever the new object holds by default.
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		// Unknown fields captured by Read are appended after the known ones, so a read-then-write
		// round trip keeps them.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirror of the ChestSetConfigTO Write: field 1 is read as a float, field 2 as a string, and
	/// all other fields are stored as extension data.
	/// </summary>
	private static com.torvinex.wolf.serverconfig.ChestSetConfigTO Read(com.torvinex.wolf.serverconfig.ChestSetConfigTO obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.ChestSetConfigTO created = new com.torvinex.wolf.serverconfig.ChestSetConfigTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// If field 1 appears more than once, each occurrence overwrites the last, so the
				// final value wins.
				obj.weight = reader.ReadSingle();
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.ChestSetConfigTO created = new com.torvinex.wolf.serverconfig.ChestSetConfigTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.serverconfig.ChestSetConfigTO target = obj;
				string text = reader.ReadString();
				if (text != null)
				{
					target.set = text;
				}
				continue;
			}
			}
			if (obj == null)
			{
				com.torvinex.wolf.serverconfig.ChestSetConfigTO created = new com.torvinex.wolf.serverconfig.ChestSetConfigTO();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			com.torvinex.wolf.serverconfig.ChestSetConfigTO created = new com.torvinex.wolf.serverconfig.ChestSetConfigTO();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes feature and minClientVersion as string fields 1 and 2, each omitted when null or
	/// empty.
	/// </summary>
	private static void Write(com.torvinex.wolf.serverconfig.ClientFeatureTO obj, ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(com.torvinex.wolf.serverconfig.ClientFeatureTO))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.ClientFeatureTO), obj.GetType());
		}
		string feature = obj.feature;
		if (feature != null && feature != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(feature, writer);
		}
		string minClientVersion = obj.minClientVersion;
		if (minClientVersion != null && minClientVersion != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(minClientVersion, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the two ClientFeatureTO strings. A null read leaves the current value in place, and
	/// other field numbers go to extension data.
	/// </summary>
	private static com.torvinex.wolf.serverconfig.ClientFeatureTO Read(com.torvinex.wolf.serverconfig.ClientFeatureTO obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.ClientFeatureTO created = new com.torvinex.wolf.serverconfig.ClientFeatureTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.serverconfig.ClientFeatureTO target = obj;
				string text = reader.ReadString();
				if (text != null)
				{
					target.feature = text;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.ClientFeatureTO created = new com.torvinex.wolf.serverconfig.ClientFeatureTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.serverconfig.ClientFeatureTO target = obj;
				string text = reader.ReadString();
				if (text != null)
				{
					target.minClientVersion = text;
				}
				continue;
			}
			}
			if (obj == null)
			{
				com.torvinex.wolf.serverconfig.ClientFeatureTO created = new com.torvinex.wolf.serverconfig.ClientFeatureTO();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			com.torvinex.wolf.serverconfig.ClientFeatureTO created = new com.torvinex.wolf.serverconfig.ClientFeatureTO();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes maxNewsFeedImageFileSizeKB as varint field 1 when it is nonzero, then each extensions
	/// entry as a sub-message under field 99.
	/// </summary>
	private static void Write(com.torvinex.wolf.serverconfig.CrmConfigTO obj, ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(com.torvinex.wolf.serverconfig.CrmConfigTO))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.CrmConfigTO), obj.GetType());
		}
		uint maxImageSize = obj.maxNewsFeedImageFileSizeKB;
		// Zero means unset here. For example, 512 is written as a varint under field 1, and 0
		// produces no bytes at all.
		if (maxImageSize != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(maxImageSize, writer);
		}
		System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> list = obj.extensions;
		// A null list and an empty list both write nothing; a reader sees no field 99 in either
		// case.
		if (list != null)
		{
			// The List enumerator is disposed in finally even if a nested Write throws. Changing
			// the list during the loop makes MoveNext throw.
			System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.serverconfig.StringKeyStringValuePair current = enumerator.Current;
					// Every entry gets its own header. StartSubItem and EndSubItem surround the
					// nested Write so that the entry's length prefix can be filled in after its
					// body is written.
					ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads field 1 as a uint and field 99 as repeated key/value sub-messages. Field 99 matches
	/// this type's Write, whereas ChestConfigTO and CrmGiftRestrictionTO read their entries from
	/// field 100.
	/// </summary>
	private static com.torvinex.wolf.serverconfig.CrmConfigTO Read(com.torvinex.wolf.serverconfig.CrmConfigTO obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.CrmConfigTO created = new com.torvinex.wolf.serverconfig.CrmConfigTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// A repeated field 1 overwrites the earlier value.
				obj.maxNewsFeedImageFileSizeKB = reader.ReadUInt32();
				continue;
			}
			case 99:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.CrmConfigTO created = new com.torvinex.wolf.serverconfig.CrmConfigTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> list = obj.extensions;
				if (list == null)
				{
					list = new System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
				}
				// As elsewhere, consecutive field 99 headers are consumed here without going back
				// through the outer switch.
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> items = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.serverconfig.StringKeyStringValuePair item = Read((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (obj == null)
			{
				com.torvinex.wolf.serverconfig.CrmConfigTO created = new com.torvinex.wolf.serverconfig.CrmConfigTO();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			com.torvinex.wolf.serverconfig.CrmConfigTO created = new com.torvinex.wolf.serverconfig.CrmConfigTO();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes id (field 1), crmRoleId (field 2), resourceType (field 3), limit (field 4) and
	/// extensions (field 100, repeated), each omitted at its default.
	/// </summary>
	private static void Write(com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO obj, ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO), obj.GetType());
		}
		string id = obj.id;
		if (id != null && id != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(id, writer);
		}
		uint crmRoleId = obj.crmRoleId;
		if (crmRoleId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(crmRoleId, writer);
		}
		com.torvinex.wolf.config.ResourceType resourceType = obj.resourceType;
		// Field 3 is omitted when the enum's underlying value is zero. Otherwise each listed
		// member is written as a fixed wire number: NA 0, Platinum 1, Premium 2, Stones 3, Honour
		// 4, Gold 5, Onyx 6, ContestPoints 7, Morale 8, Custom 9.
		if (resourceType != 0)
		{
			// The header is written before the value is checked, so an unlisted member reaches
			// ThrowEnumException only after field 3's header has gone to the writer.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			switch (resourceType)
			{
			case com.torvinex.wolf.config.ResourceType.NA:
				ProtoWriter.WriteInt32(0, writer);
				break;
			default:
				if (resourceType != com.torvinex.wolf.config.ResourceType.Premium)
				{
					if (resourceType != com.torvinex.wolf.config.ResourceType.Stones)
					{
						if (resourceType != com.torvinex.wolf.config.ResourceType.Honour)
						{
							if (resourceType != com.torvinex.wolf.config.ResourceType.Gold)
							{
								if (resourceType != com.torvinex.wolf.config.ResourceType.Onyx)
								{
									if (resourceType != com.torvinex.wolf.config.ResourceType.ContestPoints)
									{
										if (resourceType != com.torvinex.wolf.config.ResourceType.Morale)
										{
											if (resourceType != com.torvinex.wolf.config.ResourceType.Custom)
											{
												// Any value that is not one of the listed members
												// goes to ProtoWriter.ThrowEnumException instead of
												// being written as its raw number.
												ProtoWriter.ThrowEnumException(writer, resourceType);
											}
											else
											{
												ProtoWriter.WriteInt32(9, writer);
											}
										}
										else
										{
											ProtoWriter.WriteInt32(8, writer);
										}
									}
									else
									{
										ProtoWriter.WriteInt32(7, writer);
									}
								}
								else
								{
									ProtoWriter.WriteInt32(6, writer);
								}
							}
							else
							{
								ProtoWriter.WriteInt32(5, writer);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(4, writer);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(3, writer);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(2, writer);
				}
				break;
			case com.torvinex.wolf.config.ResourceType.Platinum:
				ProtoWriter.WriteInt32(1, writer);
				break;
			}
		}
		uint limit = obj.limit;
		// A limit of 0 is omitted, so it cannot be told apart from a limit that was never set.
		if (limit != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(limit, writer);
		}
		System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> list = obj.extensions;
		if (list != null)
		{
			System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.serverconfig.StringKeyStringValuePair current = enumerator.Current;
					// Extension entries use field 100 here, matching the field 100 case in the
					// Read below.
					ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the CrmGiftRestrictionTO fields written above. The enum goes through an explicit
	/// wire-number switch, and unmatched fields go to extension data.
	/// </summary>
	private static com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO Read(com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO obj, ProtoReader reader)
	{
		// Declared outside the loop and starting at the enum default. It is assigned to the target
		// only after a field 3 value has been decoded.
		com.torvinex.wolf.config.ResourceType resourceType = default(com.torvinex.wolf.config.ResourceType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO created = new com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO target = obj;
				string text = reader.ReadString();
				if (text != null)
				{
					target.id = text;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO created = new com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.crmRoleId = reader.ReadUInt32();
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO created = new com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO target = obj;
				// Reverses the Write mapping. For example, wire value 5 becomes Gold and 1 becomes
				// Platinum; any value outside 0 to 9, negative ones included, goes to
				// ThrowEnumException.
				int value = reader.ReadInt32();
				switch (value)
				{
				case 0:
					resourceType = com.torvinex.wolf.config.ResourceType.NA;
					break;
				default:
					if (value != 2)
					{
						if (value != 3)
						{
							if (value != 4)
							{
								if (value != 5)
								{
									if (value != 6)
									{
										if (value != 7)
										{
											if (value != 8)
											{
												if (value != 9)
												{
													reader.ThrowEnumException(typeof(com.torvinex.wolf.config.ResourceType), value);
												}
												else
												{
													resourceType = com.torvinex.wolf.config.ResourceType.Custom;
												}
											}
											else
											{
												resourceType = com.torvinex.wolf.config.ResourceType.Morale;
											}
										}
										else
										{
											resourceType = com.torvinex.wolf.config.ResourceType.ContestPoints;
										}
									}
									else
									{
										resourceType = com.torvinex.wolf.config.ResourceType.Onyx;
									}
								}
								else
								{
									resourceType = com.torvinex.wolf.config.ResourceType.Gold;
								}
							}
							else
							{
								resourceType = com.torvinex.wolf.config.ResourceType.Honour;
							}
						}
						else
						{
							resourceType = com.torvinex.wolf.config.ResourceType.Stones;
						}
					}
					else
					{
						resourceType = com.torvinex.wolf.config.ResourceType.Premium;
					}
					break;
				case 1:
					resourceType = com.torvinex.wolf.config.ResourceType.Platinum;
					break;
				}
				// The decoded member is stored only after the whole switch, so every accepted wire
				// value ends in exactly one assignment.
				target.resourceType = resourceType;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO created = new com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// limit is read as a varint uint, the same encoding Write uses for field 4.
				obj.limit = reader.ReadUInt32();
				continue;
			}
			case 100:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO created = new com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> list = obj.extensions;
				if (list == null)
				{
					list = new System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
				}
				// Consecutive field 100 headers are consumed in one pass, each entry read as a
				// fresh StringKeyStringValuePair.
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> items = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					com.torvinex.wolf.serverconfig.StringKeyStringValuePair item = Read((com.torvinex.wolf.serverconfig.StringKeyStringValuePair)null, reader);
					ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (obj == null)
			{
				com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO created = new com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO created = new com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes environment as string field 1 and value as bool field 2. This is the element type of
	/// FeaturesTO's per-environment lists.
	/// </summary>
	private static void Write(com.torvinex.wolf.serverconfig.EnvironmentBoolTO obj, ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(com.torvinex.wolf.serverconfig.EnvironmentBoolTO))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.EnvironmentBoolTO), obj.GetType());
		}
		string environment = obj.environment;
		if (environment != null && environment != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(environment, writer);
		}
		bool value = obj.value;
		// Only true is written; false is the default and produces no field 2.
		if (value)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads environment and value. A message without field 2 leaves value as the object already
	/// holds it, false for a new instance.
	/// </summary>
	private static com.torvinex.wolf.serverconfig.EnvironmentBoolTO Read(com.torvinex.wolf.serverconfig.EnvironmentBoolTO obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.EnvironmentBoolTO created = new com.torvinex.wolf.serverconfig.EnvironmentBoolTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				com.torvinex.wolf.serverconfig.EnvironmentBoolTO target = obj;
				string text = reader.ReadString();
				if (text != null)
				{
					target.environment = text;
				}
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					com.torvinex.wolf.serverconfig.EnvironmentBoolTO created = new com.torvinex.wolf.serverconfig.EnvironmentBoolTO();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// ReadBoolean decodes the varint written by WriteBoolean; a repeated field 2 keeps
				// its last value.
				obj.value = reader.ReadBoolean();
				continue;
			}
			}
			if (obj == null)
			{
				com.torvinex.wolf.serverconfig.EnvironmentBoolTO created = new com.torvinex.wolf.serverconfig.EnvironmentBoolTO();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			com.torvinex.wolf.serverconfig.EnvironmentBoolTO created = new com.torvinex.wolf.serverconfig.EnvironmentBoolTO();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes the feature switches. Field numbers skip 8 and 10 to 12, the two EnvironmentBoolTO
	/// lists are fields 7 and 16, and extensions are field 99.
	/// </summary>
	private static void Write(com.torvinex.wolf.serverconfig.FeaturesTO obj, ProtoWriter writer)
	{
		if ((object)obj.GetType() != typeof(com.torvinex.wolf.serverconfig.FeaturesTO))
		{
			ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.serverconfig.FeaturesTO), obj.GetType());
		}
		bool globalChatDisabled = obj.GlobalChatDisabled;
		// The disable flags and the other plain booleans below are written only when true, so
		// false is the value implied by their absence.
		if (globalChatDisabled)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(globalChatDisabled, writer);
		}
		bool matchMakingDisabled = obj.MatchMakingDisabled;
		if (matchMakingDisabled)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(matchMakingDisabled, writer);
		}
		bool onlineStatusDisabled = obj.OnlineStatusDisabled;
		if (onlineStatusDisabled)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(onlineStatusDisabled, writer);
		}
		bool pushNotificationsDisabled = obj.PushNotificationsDisabled;
		if (pushNotificationsDisabled)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(pushNotificationsDisabled, writer);
		}
		string minClientVersion = obj.barracksAndBlacksmithMinClientVersion;
		// The version string goes out as field 5 and is omitted when null or empty.
		if (minClientVersion != null && minClientVersion != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(minClientVersion, writer);
		}
		bool rotateStartVillage = obj.rotateStartVillage;
		// This flag is inverted compared with the others: only false is written, so a true value
		// produces no field 6. A true value survives a round trip only if reading treats a missing
		// field 6 as true.
		if (!rotateStartVillage)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(rotateStartVillage, writer);
		}
		System.Collections.Generic.List<com.torvinex.wolf.serverconfig.EnvironmentBoolTO> leaderboardList = obj.allianceRedisLeaderboard;
		// Each EnvironmentBoolTO in the list becomes its own length-prefixed field 7 entry. A null
		// or empty list writes nothing.
		if (leaderboardList != null)
		{
			System.Collections.Generic.List<com.torvinex.wolf.serverconfig.EnvironmentBoolTO>.Enumerator enumerator = leaderboardList.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.serverconfig.EnvironmentBoolTO current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					// Resolves to the EnvironmentBoolTO overload, which writes that entry's
					// environment and value inside this sub-item.
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		bool newRoomTimes = obj.newRoomTimes;
		if (newRoomTimes)
		{
			// Field 9 follows field 7 directly; no field 8 is written by this method.
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(newRoomTimes, writer);
		}
		bool eowynDataMigration = obj.eowynDataMigration;
		if (eowynDataMigration)
		{
			// The numbering jumps from 9 to 13; fields 10 to 12 are never written here.
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(eowynDataMigration, writer);
		}
		bool swrveAnalytics = obj.swrveAnalytics;
		if (swrveAnalytics)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(swrveAnalytics, writer);
		}
		bool battleSessionDisabled = obj.battleSessionDisabled;
		if (battleSessionDisabled)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(battleSessionDisabled, writer);
		}
		System.Collections.Generic.List<com.torvinex.wolf.serverconfig.EnvironmentBoolTO> profileList = obj.profileExtraSplit;
		// Same per-entry sub-message pattern as the field 7 list, but under field 16.
		if (profileList != null)
		{
			System.Collections.Generic.List<com.torvinex.wolf.serverconfig.EnvironmentBoolTO>.Enumerator enumerator = profileList.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.serverconfig.EnvironmentBoolTO current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensionList = obj.extensions;
		if (extensionList != null)
		{
			System.Collections.Generic.List<com.torvinex.wolf.serverconfig.StringKeyStringValuePair>.Enumerator enumerator = extensionList.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.serverconfig.StringKeyStringValuePair current = enumerator.Current;
					// Extensions for FeaturesTO use field 99, the same number CrmConfigTO uses.
					ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		// Extension data comes after all known fields, including the field 99 list, so fields kept
		// from an earlier read are written out again last.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
