/*
 * Converts config objects to and from the protobuf wire format inside the PersistenceSerializer
 * type model. One routine fills a BuildingTemplateTO from a ProtoReader field by field. A pair of
 * routines encodes and decodes the BuildingType enum as integers, and one routine writes a
 * CampaignGroupTO to a ProtoWriter. Nested messages and repeated items are bracketed with
 * StartSubItem/EndSubItem, and the matching Read or Write overload of this same class is chosen by
 * argument type. The reader keeps unrecognised field numbers on the object as extension data, and
 * the writer appends an object's stored extension data after its known fields.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0 at the end of the current message or sub-item.
	/// An instance passed in is updated in place, so this merges into existing data. When null is
	/// passed, an instance is created on the first field seen, or just before returning if there
	/// are none, so the result is never null.
	/// </summary>
	private static com.torvinex.wolf.config.BuildingTemplateTO Read(com.torvinex.wolf.config.BuildingTemplateTO value, ProtoReader source) {
		int num;
		// Each field number is matched by its own if-block that ends in continue. Repeated numbers
		// are handled by the loop running again, and the order of fields on the wire does not
		// matter.
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num == 1) {
				// The object is created lazily and NoteObject registers the new instance with the
				// reader before any of its data is read. The same block repeats in every branch
				// because any field may be the first one on the wire.
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				string text = source.ReadString();
				// Only a non-null string replaces the current id, so when merging into an existing
				// object the old value otherwise stays.
				if (text != null) {
					value.id = text;
				}
				continue;
			}
			if (num == 2) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// The current entity is passed to the nested Read, so a repeated field 2 merges
				// into the same EntityTemplateTO instead of starting over. StartSubItem limits the
				// nested read to this field's length-prefixed bytes, and EndSubItem moves the
				// reader past them.
				com.torvinex.wolf.config.EntityTemplateTO existingEntity = value.entity;
				SubItemToken token = ProtoReader.StartSubItem(source);
				com.torvinex.wolf.config.EntityTemplateTO entityTemplateTO = PersistenceSerializer.Read(existingEntity, source);
				ProtoReader.EndSubItem(token, source);
				// A non-null result replaces value.entity; otherwise the existing reference is
				// left unchanged.
				if (entityTemplateTO != null) {
					value.entity = entityTemplateTO;
				}
				continue;
			}
			if (num == 3) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// The SignedVariant hint makes ReadInt32 undo zigzag encoding. Wire value 1
				// becomes -1, 2 becomes 1 and 3 becomes -2. The same hint is used for width,
				// height, goldStorage, mana, productionResourceCap and maxTitanLevel.
				source.Hint(WireType.SignedVariant);
				value.defensiveValue = source.ReadInt32();
				continue;
			}
			if (num == 4) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				source.Hint(WireType.SignedVariant);
				value.width = source.ReadInt32();
				continue;
			}
			if (num == 5) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				source.Hint(WireType.SignedVariant);
				value.height = source.ReadInt32();
				continue;
			}
			if (num == 7) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				source.Hint(WireType.SignedVariant);
				value.goldStorage = source.ReadInt32();
				continue;
			}
			if (num == 10) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// The existing array is copied into a list so that entries from this occurrence
				// are appended after any already present. Later field-10 entries that are
				// separated by other fields therefore add to the array rather than replacing it.
				List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = value.extensions?.ToList();
				if (extensions == null) {
					extensions = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				// The number of the header already consumed is kept so the loop can tell whether
				// the next header continues the same repeated field.
				int fieldNumber = source.FieldNumber;
				// The do/while reads the item for the header already consumed, then keeps going
				// while TryReadFieldHeader finds the same number next. For example, three
				// consecutive field-10 entries produce three items in one pass, and the first
				// different header is left for the outer loop.
				do {
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Null is passed, so each pair is read into a fresh instance rather than
					// merged into an existing one.
					com.torvinex.wolf.config.StringKeyStringValuePair stringKeyStringValuePair = PersistenceSerializer.Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
					ProtoReader.EndSubItem(token, source);
					extensions.Add(stringKeyStringValuePair);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// The list is never null at this point, so the array is always replaced with the
				// combined contents.
				if (extensions != null) value.extensions = extensions.ToArray();
				continue;
			}
			if (num == 11) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				source.Hint(WireType.SignedVariant);
				value.mana = source.ReadInt32();
				continue;
			}
			if (num == 13) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				string text = source.ReadString();
				if (text != null) {
					value.shopCategory = text;
				}
				continue;
			}
			if (num == 14) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				string text = source.ReadString();
				if (text != null) {
					value.uiImage = text;
				}
				continue;
			}
			if (num == 16) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				string text = source.ReadString();
				if (text != null) {
					value.providesTroop = text;
				}
				continue;
			}
			if (num == 18) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// The enum number is read as a plain varint with no zigzag hint and mapped value
				// by value. Numbers outside 0 to 9 reach ThrowEnumException.
				int raw = source.ReadInt32();
				com.torvinex.wolf.config.ResourceType productionResource;
				if (raw == 0) {
					productionResource = com.torvinex.wolf.config.ResourceType.Gold;
				} else if (raw == 1) {
					productionResource = com.torvinex.wolf.config.ResourceType.Platinum;
				} else if (raw == 2) {
					productionResource = com.torvinex.wolf.config.ResourceType.Premium;
				} else if (raw == 3) {
					productionResource = com.torvinex.wolf.config.ResourceType.Stones;
				} else if (raw == 4) {
					productionResource = com.torvinex.wolf.config.ResourceType.Honour;
				} else if (raw == 5) {
					productionResource = com.torvinex.wolf.config.ResourceType.Gold;
				} else if (raw == 6) {
					productionResource = com.torvinex.wolf.config.ResourceType.Onyx;
				} else if (raw == 7) {
					productionResource = com.torvinex.wolf.config.ResourceType.ContestPoints;
				} else if (raw == 8) {
					productionResource = com.torvinex.wolf.config.ResourceType.Morale;
				} else if (raw == 9) {
					productionResource = com.torvinex.wolf.config.ResourceType.Custom;
				} else {
					source.ThrowEnumException(typeof(com.torvinex.wolf.config.ResourceType), raw);
					productionResource = com.torvinex.wolf.config.ResourceType.Gold;
				}
				value.productionResource = productionResource;
				continue;
			}
			if (num == 19) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// Single-precision floats are read as four-byte fixed32 values and need no hint;
				// the same holds for every ReadSingle branch below.
				value.productionResourcePerSec = source.ReadSingle();
				continue;
			}
			if (num == 20) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				source.Hint(WireType.SignedVariant);
				value.productionResourceCap = source.ReadInt32();
				continue;
			}
			if (num == 21) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				source.Hint(WireType.SignedVariant);
				value.maxTitanLevel = source.ReadInt32();
				continue;
			}
			if (num == 22) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// This uses the same append pattern as field 10, but each string is read directly
				// with no sub-item bracket, because a string is already length-prefixed on the
				// wire.
				List<string> sprites = value.sprites?.ToList();
				if (sprites == null) {
					sprites = new List<string>();
				}
				int fieldNumber = source.FieldNumber;
				do {
					sprites.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber));
				if (sprites != null) value.sprites = sprites.ToArray();
				continue;
			}
			if (num == 23) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.depthOffset = source.ReadSingle();
				continue;
			}
			if (num == 24) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.turningSpeed = source.ReadSingle();
				continue;
			}
			if (num == 25) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.defensivePower = source.ReadSingle();
				continue;
			}
			if (num == 26) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				string text = source.ReadString();
				if (text != null) {
					value.banner = text;
				}
				continue;
			}
			if (num == 27) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// Read as an unsigned 32-bit varint with no zigzag step, so the wire value is
				// taken as is; field 28 below is handled the same way.
				value.requiresBuilder = source.ReadUInt32();
				continue;
			}
			if (num == 28) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.providesBuilder = source.ReadUInt32();
				continue;
			}
			if (num == 29) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				string text = source.ReadString();
				if (text != null) {
					value.fxGroup = text;
				}
				continue;
			}
			if (num == 30) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// Charges use the same append-and-repeat pattern as extensions, each item read by
				// the BuildingChargeTO overload into a fresh instance.
				List<com.torvinex.wolf.config.BuildingChargeTO> charges = value.charges?.ToList();
				if (charges == null) {
					charges = new List<com.torvinex.wolf.config.BuildingChargeTO>();
				}
				int fieldNumber = source.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(source);
					com.torvinex.wolf.config.BuildingChargeTO item = PersistenceSerializer.Read((com.torvinex.wolf.config.BuildingChargeTO)null, source);
					ProtoReader.EndSubItem(token, source);
					charges.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				if (charges != null) value.charges = charges.ToArray();
				continue;
			}
			if (num == 32) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// BuildingType is decoded inline with the same comparisons as the standalone
				// Read(BuildingType) overload. Numbers outside 0 to 17 reach ThrowEnumException.
				int raw = source.ReadInt32();
				com.torvinex.wolf.config.BuildingType type;
				if (raw == 0) {
					type = com.torvinex.wolf.config.BuildingType.UndefinedBuildingType;
				} else if (raw == 1) {
					type = com.torvinex.wolf.config.BuildingType.Production;
				} else if (raw == 2) {
					type = com.torvinex.wolf.config.BuildingType.Production;
				} else if (raw == 3) {
					type = com.torvinex.wolf.config.BuildingType.Storage;
				} else if (raw == 4) {
					type = com.torvinex.wolf.config.BuildingType.Titan;
				} else if (raw == 5) {
					type = com.torvinex.wolf.config.BuildingType.TroopUnlock;
				} else if (raw == 6) {
					type = com.torvinex.wolf.config.BuildingType.TroopUpgrade;
				} else if (raw == 7) {
					type = com.torvinex.wolf.config.BuildingType.TroopPortal;
				} else if (raw == 8) {
					type = com.torvinex.wolf.config.BuildingType.Storage;
				} else if (raw == 9) {
					type = com.torvinex.wolf.config.BuildingType.Castle;
				} else if (raw == 10) {
					type = com.torvinex.wolf.config.BuildingType.Chargable;
				} else if (raw == 11) {
					type = com.torvinex.wolf.config.BuildingType.Obstacle;
				} else if (raw == 12) {
					type = com.torvinex.wolf.config.BuildingType.TitanBattleTroop;
				} else if (raw == 13) {
					type = com.torvinex.wolf.config.BuildingType.AlliancePortal;
				} else if (raw == 14) {
					type = com.torvinex.wolf.config.BuildingType.Chargeable;
				} else if (raw == 15) {
					type = com.torvinex.wolf.config.BuildingType.Tavern;
				} else if (raw == 16) {
					type = com.torvinex.wolf.config.BuildingType.StatuePlinth;
				} else if (raw == 17) {
					type = com.torvinex.wolf.config.BuildingType.Decoration;
				} else {
					source.ThrowEnumException(typeof(com.torvinex.wolf.config.BuildingType), raw);
					type = com.torvinex.wolf.config.BuildingType.UndefinedBuildingType;
				}
				value.type = type;
				continue;
			}
			if (num == 33) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.titanBattleTroopChargeTime = source.ReadSingle();
				continue;
			}
			if (num == 34) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.portraitZoom = source.ReadSingle();
				continue;
			}
			if (num == 35) {
				if (value == null) {
					com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.portraitYOffset = source.ReadSingle();
				continue;
			}
			// Any field number without a branch, for example 6, 8, 9 or 12, is stored with
			// AppendExtensionData instead of being dropped, so it stays attached to the object.
			if (value == null) {
				com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			source.AppendExtensionData(value);
		}
		// This is reached with null only when the message had no fields at all, so an empty
		// sub-item still yields a default BuildingTemplateTO.
		if (value == null) {
			com.torvinex.wolf.config.BuildingTemplateTO created = new com.torvinex.wolf.config.BuildingTemplateTO();
			ProtoReader.NoteObject(created, source);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Writes the enum as its own one-field message: a header for field 1 with Variant wire type,
	/// which encodes as byte (1&lt;&lt;3)|0 = 8, followed by the integer. For example, Castle
	/// produces bytes 8 then 9. An unmatched value reaches ThrowEnumException after the header has
	/// already been written.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.BuildingType value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == com.torvinex.wolf.config.BuildingType.UndefinedBuildingType) {
			ProtoWriter.WriteInt32(0, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Production) {
			ProtoWriter.WriteInt32(1, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Production) {
			ProtoWriter.WriteInt32(2, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Storage) {
			ProtoWriter.WriteInt32(3, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Titan) {
			ProtoWriter.WriteInt32(4, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.TroopUnlock) {
			ProtoWriter.WriteInt32(5, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.TroopUpgrade) {
			ProtoWriter.WriteInt32(6, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.TroopPortal) {
			ProtoWriter.WriteInt32(7, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Storage) {
			ProtoWriter.WriteInt32(8, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Castle) {
			ProtoWriter.WriteInt32(9, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Chargable) {
			ProtoWriter.WriteInt32(10, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Obstacle) {
			ProtoWriter.WriteInt32(11, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.TitanBattleTroop) {
			ProtoWriter.WriteInt32(12, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.AlliancePortal) {
			ProtoWriter.WriteInt32(13, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Chargeable) {
			ProtoWriter.WriteInt32(14, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Tavern) {
			ProtoWriter.WriteInt32(15, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.StatuePlinth) {
			ProtoWriter.WriteInt32(16, dest);
			return;
		}
		if (value == com.torvinex.wolf.config.BuildingType.Decoration) {
			ProtoWriter.WriteInt32(17, dest);
			return;
		}
		ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Decodes the integer written by the enum writer through the same number table. The result
	/// starts at the enum default, and numbers outside 0 to 17 are passed to ThrowEnumException.
	/// </summary>
	private static com.torvinex.wolf.config.BuildingType Read(com.torvinex.wolf.config.BuildingType value, ProtoReader source) {
		com.torvinex.wolf.config.BuildingType result = default(com.torvinex.wolf.config.BuildingType);
		int raw = source.ReadInt32();
		if (raw == 0) {
			result = com.torvinex.wolf.config.BuildingType.UndefinedBuildingType;
		} else if (raw == 1) {
			result = com.torvinex.wolf.config.BuildingType.Production;
		} else if (raw == 2) {
			result = com.torvinex.wolf.config.BuildingType.Production;
		} else if (raw == 3) {
			result = com.torvinex.wolf.config.BuildingType.Storage;
		} else if (raw == 4) {
			result = com.torvinex.wolf.config.BuildingType.Titan;
		} else if (raw == 5) {
			result = com.torvinex.wolf.config.BuildingType.TroopUnlock;
		} else if (raw == 6) {
			result = com.torvinex.wolf.config.BuildingType.TroopUpgrade;
		} else if (raw == 7) {
			result = com.torvinex.wolf.config.BuildingType.TroopPortal;
		} else if (raw == 8) {
			result = com.torvinex.wolf.config.BuildingType.Storage;
		} else if (raw == 9) {
			result = com.torvinex.wolf.config.BuildingType.Castle;
		} else if (raw == 10) {
			result = com.torvinex.wolf.config.BuildingType.Chargable;
		} else if (raw == 11) {
			result = com.torvinex.wolf.config.BuildingType.Obstacle;
		} else if (raw == 12) {
			result = com.torvinex.wolf.config.BuildingType.TitanBattleTroop;
		} else if (raw == 13) {
			result = com.torvinex.wolf.config.BuildingType.AlliancePortal;
		} else if (raw == 14) {
			result = com.torvinex.wolf.config.BuildingType.Chargeable;
		} else if (raw == 15) {
			result = com.torvinex.wolf.config.BuildingType.Tavern;
		} else if (raw == 16) {
			result = com.torvinex.wolf.config.BuildingType.StatuePlinth;
		} else if (raw == 17) {
			result = com.torvinex.wolf.config.BuildingType.Decoration;
		} else {
			source.ThrowEnumException(typeof(com.torvinex.wolf.config.BuildingType), raw);
		}
		return result;
	}

	/// <summary>
	/// Writes the fields that carry data in ascending field-number order, then any stored extension
	/// data. The exact-type check rejects derived instances with ThrowUnexpectedSubtype, because
	/// only the CampaignGroupTO layout is written here.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.CampaignGroupTO obj, ProtoWriter dest) {
		if (obj.GetType() != typeof(com.torvinex.wolf.config.CampaignGroupTO)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CampaignGroupTO), obj.GetType());
		}
		// The id is written whenever it is non-null, even if empty. Every other string skips both
		// null and "", so an empty id appears on the wire while an empty name does not.
		string id = obj.id;
		if (id != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		string requirements = obj.requirements;
		if (requirements != null && requirements != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(requirements, dest);
		}
		// A null or empty node list writes nothing. Each node goes out as field 3 with wire type
		// String, meaning length-delimited. StartSubItem and EndSubItem around the nested Write
		// give the node's bytes their length prefix.
		List<com.torvinex.wolf.config.CampaignNodeTO> campaignNodes = obj.campaignNodes?.ToList();
		if (campaignNodes != null) {
			using (List<com.torvinex.wolf.config.CampaignNodeTO>.Enumerator enumerator = campaignNodes.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					com.torvinex.wolf.config.CampaignNodeTO current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					PersistenceSerializer.Write(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// A zero coordinate is not written. Otherwise the header for field 4 with Fixed32 is
		// (4<<3)|5 = 37, followed by the four bytes of the float; field 5 gives (5<<3)|5 = 45.
		float mapPositionX = obj.mapPositionX;
		if (mapPositionX != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(mapPositionX, dest);
		}
		float mapPositionY = obj.mapPositionY;
		if (mapPositionY != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(mapPositionY, dest);
		}
		string mapViewPrefab = obj.mapViewPrefab;
		if (mapViewPrefab != null && mapViewPrefab != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(mapViewPrefab, dest);
		}
		string mapUiPrefab = obj.mapUiPrefab;
		if (mapUiPrefab != null && mapUiPrefab != "") {
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(mapUiPrefab, dest);
		}
		string mapImage = obj.mapImage;
		if (mapImage != null && mapImage != "") {
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(mapImage, dest);
		}
		string name = obj.name;
		if (name != null && name != "") {
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		string showRequirements = obj.showRequirements;
		if (showRequirements != null && showRequirements != "") {
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(showRequirements, dest);
		}
		string location = obj.location;
		if (location != null && location != "") {
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(location, dest);
		}
		string overlayColour = obj.overlayColour;
		if (overlayColour != null && overlayColour != "") {
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			ProtoWriter.WriteString(overlayColour, dest);
		}
		string mapPrefab = obj.mapPrefab;
		if (mapPrefab != null && mapPrefab != "") {
			ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
			ProtoWriter.WriteString(mapPrefab, dest);
		}
		// Extension pairs use field 100 with the same sub-item pattern as nodes, so they follow
		// all fields 1 to 13 in the output.
		List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
		if (extensions != null) {
			using (List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator enumerator2 = extensions.GetEnumerator()) {
				while (enumerator2.MoveNext()) {
					com.torvinex.wolf.config.StringKeyStringValuePair current2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
					SubItemToken token2 = ProtoWriter.StartSubItem(current2, dest);
					PersistenceSerializer.Write(current2, dest);
					ProtoWriter.EndSubItem(token2, dest);
				}
			}
		}
		// Appends any unknown fields held on the object, such as those kept by an earlier read,
		// after all known fields.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
