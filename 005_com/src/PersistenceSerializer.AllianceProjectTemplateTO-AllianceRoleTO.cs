/*
 * Reads and writes alliance project templates and alliance role records through a protobuf-net
 * type model. Each Read loops over field headers and creates the target object only when the first
 * field arrives. It registers that object with the reader, dispatches on the field number, and
 * keeps unknown fields as extension data. Each Write type-checks the object, then emits only
 * non-default members, maps enum members to fixed wire integers, and appends any stored extension
 * data. Nested messages and repeated message fields go through the matching Read or Write
 * overload, wrapped in StartSubItem and EndSubItem so each sub-message is bounded by its length
 * prefix.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges fields into value when a caller passes one in, and otherwise builds a new instance.
	/// The loop ends when ReadFieldHeader returns zero or less, which is the end of the stream or
	/// of the enclosing sub-item. A field number seen twice overwrites scalars with the later
	/// value.
	/// </summary>
	private static com.torvinex.wolf.config.AllianceProjectTemplateTO Read(com.torvinex.wolf.config.AllianceProjectTemplateTO value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Every case repeats this null check so that the object exists before any member
				// is assigned, whichever field comes first on the wire. NoteObject registers the
				// new instance with the reader before its fields are filled.
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.id = source.ReadString();
				break;
			case 2:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.name = source.ReadString();
				break;
			case 3:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// The hint makes ReadInt32 decode a zigzag varint, so wire value 1 becomes -1 and
				// wire value 4 becomes 2; without it, negative levels written as SignedVariant
				// would decode wrong.
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				value.level = source.ReadInt32();
				break;
			case 4:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.upgradePath = source.ReadString();
				break;
			case 5:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				{
					// Copying the existing array into a list makes repeated entries append rather
					// than replace. For example, two runs of field 5 separated by other fields
					// give one array with the items from both runs.
					List<string> obj = value.perks?.ToList();
					if (obj == null)
					{
						obj = new global::System.Collections.Generic.List<string>();
					}
					int fieldNumber = source.FieldNumber;
					// The header for the first item has already been consumed, so a do-while reads
					// it unconditionally. TryReadFieldHeader then consumes further headers only
					// while they carry this same field number.
					do
					{
						obj.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber));
					if (obj != null) value.perks = obj.ToArray();
				}
				break;
			case 6:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.requirement = source.ReadString();
				break;
			case 7:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				{
					// StartSubItem reads the length prefix and limits the reader to that span, so
					// the nested Read stops at the sub-message boundary. EndSubItem then restores
					// the outer limit. Passing the current member merges into it instead of
					// replacing it.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					value.resourceRequired = Read(value.resourceRequired, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				break;
			case 8:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.uiImage = source.ReadString();
				break;
			case 9:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					value.mapNode = Read(value.mapNode, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				break;
			case 10:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.description = source.ReadString();
				break;
			case 11:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				// Uses the same zigzag decoding as level, so a donationChunks value of -2 arrives
				// as wire value 3.
				value.donationChunks = source.ReadInt32();
				break;
			case 12:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				value.cooldownSeconds = source.ReadInt32();
				break;
			case 13:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				{
					// Same append-to-existing pattern as perks, except each element is its own
					// length-delimited sub-message.
					List<RewardsPerResourceTO> obj = value.donationRewards?.ToList();
					if (obj == null)
					{
						obj = new global::System.Collections.Generic.List<RewardsPerResourceTO>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the element Read build a fresh object for every item
						// instead of merging successive items into one.
						RewardsPerResourceTO item = Read((RewardsPerResourceTO)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						obj.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (obj != null) value.donationRewards = obj.ToArray();
				}
				break;
			case 14:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.prefab = source.ReadString();
				break;
			case 15:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.upgradingPrefab = source.ReadString();
				break;
			case 16:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.zeroProgressPrefab = source.ReadString();
				break;
			case 17:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// Read as a plain unsigned varint with no zigzag hint, so a wire value of 300 is
				// stored as 300.
				value.famePoints = source.ReadUInt32();
				break;
			case 18:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.mainProject = source.ReadBoolean();
				break;
			case 100:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				{
					// Field 100 collects key/value pairs the same way donationRewards collects its
					// elements, one sub-message per pair.
					List<StringKeyStringValuePair> obj = value.extensions?.ToList();
					if (obj == null)
					{
						obj = new global::System.Collections.Generic.List<StringKeyStringValuePair>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						StringKeyStringValuePair item = Read((StringKeyStringValuePair)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						obj.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (obj != null) value.extensions = obj.ToArray();
				}
				break;
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// Any field number not listed above is stored on the object through the reader
				// instead of being skipped, so its raw data stays with the instance.
				source.AppendExtensionData(value);
				break;
			}
		}
		// A message with no fields at all, or a zero-length sub-item, still yields a new default
		// instance, so this method returns an object whenever it completes.
		if (value == null)
		{
			com.torvinex.wolf.config.AllianceProjectTemplateTO obj = new com.torvinex.wolf.config.AllianceProjectTemplateTO();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}
	/// <summary>
	/// Writes the enum as a one-field message: field 1 as a varint, mapped AllowOnRaidMap to 0,
	/// NeverOnRaidMap to 1 and AlwaysOnRaidMap to 2. The header is written before the switch, so
	/// for a value outside these three it is already in dest when ThrowEnumException is called.
	/// This mapping must stay in step with the Read below and with the inline copy in the
	/// AllianceRoleTO writer.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AllianceRoleKingdomRaidMode value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		case com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.AllowOnRaidMap:
			global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
			break;
		case com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.NeverOnRaidMap:
			global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
			break;
		case com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.AlwaysOnRaidMap:
			global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
			break;
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}
	/// <summary>
	/// Reads one int32 and maps it back with the same table as the writer, so wire value 2 gives
	/// AlwaysOnRaidMap. Any other number, such as 3, goes to ThrowEnumException.
	/// </summary>
	private static com.torvinex.wolf.config.AllianceRoleKingdomRaidMode Read(com.torvinex.wolf.config.AllianceRoleKingdomRaidMode value, global::ProtoBuf.ProtoReader source)
	{
		com.torvinex.wolf.config.AllianceRoleKingdomRaidMode result = default(com.torvinex.wolf.config.AllianceRoleKingdomRaidMode);
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
			result = com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.AllowOnRaidMap;
			break;
		case 1:
			result = com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.NeverOnRaidMap;
			break;
		case 2:
			result = com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.AlwaysOnRaidMap;
			break;
		default:
			source.ThrowEnumException(typeof(com.torvinex.wolf.config.AllianceRoleKingdomRaidMode), num);
			break;
		}
		return result;
	}
	private static void Write(com.torvinex.wolf.config.AllianceRoleRequirementTO value, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted; an instance of a derived class goes to
		// ThrowUnexpectedSubtype rather than being written as its base type.
		if (value.GetType() != typeof(com.torvinex.wolf.config.AllianceRoleRequirementTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceRoleRequirementTO), value.GetType());
		var tmp0 = value.role;
		// Null and empty roles both produce no bytes, so after a round trip the reader cannot tell
		// them apart; role keeps whatever value a newly constructed object gives it.
		if (null != tmp0 && "" != tmp0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
		}
		// Re-emits unknown fields that a prior Read stored on this object, after the known field.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Same lazy-create and extension-data pattern as the template reader, with role as the only
	/// known field.
	/// </summary>
	private static com.torvinex.wolf.config.AllianceRoleRequirementTO Read(com.torvinex.wolf.config.AllianceRoleRequirementTO value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceRoleRequirementTO obj = new com.torvinex.wolf.config.AllianceRoleRequirementTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.role = source.ReadString();
				break;
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceRoleRequirementTO obj = new com.torvinex.wolf.config.AllianceRoleRequirementTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.AllianceRoleRequirementTO obj = new com.torvinex.wolf.config.AllianceRoleRequirementTO();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}
	/// <summary>
	/// Uses the same layout as AllianceRoleRequirementTO, with role as a string at field 1, so both
	/// types produce identical bytes for the same role.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AllianceRoleRewardTO value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.AllianceRoleRewardTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceRoleRewardTO), value.GetType());
		var tmp0 = value.role;
		if (null != tmp0 && "" != tmp0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	private static com.torvinex.wolf.config.AllianceRoleRewardTO Read(com.torvinex.wolf.config.AllianceRoleRewardTO value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceRoleRewardTO obj = new com.torvinex.wolf.config.AllianceRoleRewardTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.role = source.ReadString();
				break;
			default:
				if (value == null)
				{
					com.torvinex.wolf.config.AllianceRoleRewardTO obj = new com.torvinex.wolf.config.AllianceRoleRewardTO();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null)
		{
			com.torvinex.wolf.config.AllianceRoleRewardTO obj = new com.torvinex.wolf.config.AllianceRoleRewardTO();
			global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			value = obj;
		}
		return value;
	}
	/// <summary>
	/// Field numbers are sparse (1, 3 to 5, 8 to 11, 20 to 25 and 1000), and each member is written
	/// only when it differs from its default. Booleans appear only when true, numbers only when
	/// nonzero, and strings only when neither null nor empty.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AllianceRoleTO value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.config.AllianceRoleTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceRoleTO), value.GetType());
		var tmp0 = value.id;
		if (null != tmp0 && "" != tmp0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
		}
		var tmp1 = value.approveJoiner;
		if (tmp1)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(tmp1, dest);
		}
		var tmp2 = value.inviteJoiner;
		if (tmp2)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
		}
		var tmp3 = value.icon;
		if (null != tmp3 && "" != tmp3)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
		}
		var tmp4 = value.maxLimit;
		// Written as an unsigned varint, so a maxLimit of 5 takes one byte after its header.
		if (tmp4 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(tmp4, dest);
		}
		var tmp5 = value.perks;
		// Here perks is compared with the empty string and written as one string at field 9.
		if (null != tmp5 && "" != tmp5)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
		}
		var tmp6 = value.changeRoles;
		if (null != tmp6)
		{
			// Each entry becomes its own field 10 record rather than one packed block, and an
			// empty collection writes nothing. A reader therefore gets one header per role name.
			var tmp6_ = tmp6?.ToList();
			foreach(var tmp7 in tmp6_)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
			}
		}
		var tmp8 = value.perkModifierType;
		// Unassigned is the skipped default. Any other member writes field 11 with its fixed
		// number; for example, DefensiveHpMultiplier writes 2 and DefensiveHpMultiplierNonAlliance
		// writes 16.
		if (tmp8 != com.torvinex.wolf.config.PerkModifierType.Unassigned)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			switch (tmp8)
			{
			case com.torvinex.wolf.config.PerkModifierType.Unassigned:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.OffensiveGoldBonus:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplier:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.AllianceMemberCapAdd:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.AllianceLordCapAdd:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.AllianceTreasurerCapAdd:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.AllianceChampionCapAdd:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.AllianceDefenderCapAdd:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.HarvestGoldBonus:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.OffensivePlatinumBonus:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.AllianceSquireCapAdd:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)10, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.AllianceMaxPortalLevel:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)11, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.DailyElementBonusMana:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.ExtraOffensiveSquad:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.ExtraDefensiveSquad:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)14, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.EventCurrencyBonus:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)15, dest);
				break;
			case com.torvinex.wolf.config.PerkModifierType.DefensiveHpMultiplierNonAlliance:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp8);
				break;
			}
		}
		var tmp9 = value.canChangeFlag;
		if (tmp9)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(tmp9, dest);
		}
		var tmp10 = value.canChangeSettings;
		if (tmp10)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(tmp10, dest);
		}
		var tmp11 = value.canChangeName;
		if (tmp11)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(tmp11, dest);
		}
		var tmp12 = value.kingdomRaidMode;
		// Writes the same 0 to 2 mapping as the standalone enum writer, but inline under field 23
		// and with no inner field-1 header. AllowOnRaidMap is treated as the default and omitted.
		if (tmp12 != com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.AllowOnRaidMap)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
			switch (tmp12)
			{
			case com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.AllowOnRaidMap:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			case com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.NeverOnRaidMap:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			case com.torvinex.wolf.config.AllianceRoleKingdomRaidMode.AlwaysOnRaidMap:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp12);
				break;
			}
		}
		var tmp13 = value.color;
		if (null != tmp13 && "" != tmp13)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp13, dest);
		}
		var tmp14 = value.warRelevance;
		if (tmp14 != 0)
		{
			// Written with zigzag encoding, so a warRelevance of -3 goes out as wire value 5 and 3
			// as 6; any reader must hint SignedVariant to decode it.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.SignedVariant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(tmp14, dest);
		}
		var tmp15 = value.extensions;
		if (null != tmp15)
		{
			var tmp15_ = tmp15?.ToList();
			foreach(var tmp16 in tmp15_)
			{
				// Each extension goes out as a separate field 1000 sub-message. StartSubItem
				// reserves room for its length, the element Write fills it, and EndSubItem writes
				// the final length.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, dest);
				var tmp17 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp16, dest);
					Write(tmp16, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(tmp17, dest);
			}
		}
		// Stored unknown fields are appended after all known ones, so they follow field 1000 in
		// the output.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}
