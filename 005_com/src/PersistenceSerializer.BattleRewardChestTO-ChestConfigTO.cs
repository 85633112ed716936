/*
 * Reads and writes several configuration transfer objects with protobuf-net's ProtoReader and
 * ProtoWriter, with one static Read or Write overload per type inside the PersistenceSerializer
 * type model. Each Write first checks the exact runtime type. It emits a scalar field only when it
 * differs from its default, and writes each list element as a length-delimited sub-item through
 * another overload. It then appends any retained unknown fields. Each Read loops over field
 * headers until the reader reports zero, creates and registers its instance on the first field,
 * sends unmapped field numbers to extension data, and returns a fresh instance when the message
 * had no fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.serverconfig;

public sealed partial class PersistenceSerializer : TypeModel {

	/// <summary>
	/// Reads into the given instance, or into a new object when instance is null. Fields 1 and 2
	/// are strings, 3 is an unsigned varint, and 99 holds repeated key/value sub-messages. Any
	/// other number is kept as extension data so a later Write can emit it again.
	/// </summary>
	private static BattleRewardChestTO Read(BattleRewardChestTO instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
		// the loop. If a scalar field number appears twice, the later value overwrites the earlier
		// one.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created only when the first field arrives, because any case may
				// come first. NoteObject registers the new object with the reader before any
				// nested content is read.
				if (instance == null)
				{
					BattleRewardChestTO obj2 = (instance = new BattleRewardChestTO());
					ProtoReader.NoteObject(obj2, source);
				}
				BattleRewardChestTO battleRewardChestTO2 = instance;
				string text2 = source.ReadString();
				// A null string from the reader leaves the current value in place rather than
				// clearing it.
				if (text2 != null)
				{
					battleRewardChestTO2.id = text2;
				}
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					BattleRewardChestTO obj = (instance = new BattleRewardChestTO());
					ProtoReader.NoteObject(obj, source);
				}
				BattleRewardChestTO battleRewardChestTO = instance;
				string text = source.ReadString();
				if (text != null)
				{
					battleRewardChestTO.rewardChest = text;
				}
				break;
			}
			case 3:
				if (instance == null)
				{
					BattleRewardChestTO obj4 = (instance = new BattleRewardChestTO());
					ProtoReader.NoteObject(obj4, source);
				}
				// Reading performs no default check. A field absent from the stream is never
				// assigned, so it keeps the object's initial value.
				instance.triggerOnOffenceWin = source.ReadUInt32();
				break;
			case 99:
			{
				if (instance == null)
				{
					BattleRewardChestTO obj3 = (instance = new BattleRewardChestTO());
					ProtoReader.NoteObject(obj3, source);
				}
				List<StringKeyStringValuePair> list = instance.extensions;
				if (list == null)
				{
					list = new List<StringKeyStringValuePair>();
				}
				// Repeated entries arrive as consecutive headers with the same number. The first
				// header has already been consumed, and TryReadFieldHeader consumes further
				// headers only while they match. For example, three field-99 entries in a row are
				// read in a single pass of this loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					// StartSubItem reads the length prefix and limits the nested Read to that many
					// bytes. EndSubItem then checks that the nested read stopped exactly at that
					// boundary.
					SubItemToken token = ProtoReader.StartSubItem(source);
					StringKeyStringValuePair item = Read((StringKeyStringValuePair)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (instance == null)
				{
					BattleRewardChestTO obj6 = (instance = new BattleRewardChestTO());
					ProtoReader.NoteObject(obj6, source);
				}
				// Unknown field numbers are stored on the instance, so they survive a read and
				// write round trip.
				source.AppendExtensionData(instance);
				break;
			}
		}
		// An empty message still produces a registered, default-constructed object rather than
		// null.
		if (instance == null)
		{
			BattleRewardChestTO obj5 = (instance = new BattleRewardChestTO());
			ProtoReader.NoteObject(obj5, source);
			return obj5;
		}
		return instance;
	}

	/// <summary>
	/// Writes only the fields that differ from their defaults. The defaults are 0 for the two
	/// floats; 3000, 150 and 500 for the unsigned counts; and 21, 10, -1 and 30 for the
	/// zigzag-encoded ints. Field number 4 is not written by this method. Read assigns only the
	/// fields present in the stream, so an omitted field keeps the receiving object's initial
	/// value.
	/// </summary>
	private static void Write(BattleValidatorConfigTO instance, ProtoWriter dest)
	{
		// Subtypes are rejected because this writer handles exactly the fields of this one type,
		// and ThrowUnexpectedSubtype throws.
		if (instance.GetType() != typeof(BattleValidatorConfigTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BattleValidatorConfigTO), instance.GetType());
		}
		float num = instance.validatePercentageWin;
		// The comparison with 0f is exact. Any nonzero value, however small, is written as a
		// 4-byte fixed32 float, while -0f compares equal to 0f and is skipped.
		if (num != 0f)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(num, dest);
		}
		float num2 = instance.validatePercentageRaid;
		if (num2 != 0f)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(num2, dest);
		}
		uint num3 = instance.timeoutMillis;
		// A timeoutMillis of 3000 writes nothing, while 2500 writes header 3 followed by the
		// varint 2500.
		if (num3 != 3000)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num3, dest);
		}
		uint num4 = instance.numInputsWarning;
		if (num4 != 150)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num4, dest);
		}
		uint num5 = instance.numInputsHack;
		if (num5 != 500)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num5, dest);
		}
		List<EnvironmentBoolTO> list = instance.hardFail;
		if (list != null)
		{
			// Each element gets its own field-7 header and length-delimited body, so elements are
			// not packed. A null list writes nothing, just like an empty one.
			foreach (EnvironmentBoolTO item in list)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<EnvironmentBoolTO> list2 = instance.waitForValidationResult;
		if (list2 != null)
		{
			foreach (EnvironmentBoolTO item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		int num6 = instance.hackScoreHardFailLimit;
		if (num6 != 21)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(num6, dest);
		}
		int num7 = instance.hackPoints;
		if (num7 != 10)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(num7, dest);
		}
		int num8 = instance.okPoints;
		// Values other than -1 use zigzag encoding, which maps n >= 0 to 2n and n < 0 to -2n-1.
		// For example, -2 becomes 3 and 5 becomes 10, so small negative numbers still fit in one
		// byte.
		if (num8 != -1)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(num8, dest);
		}
		int num9 = instance.hackScoreMax;
		if (num9 != 30)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(num9, dest);
		}
		List<StringKeyStringValuePair> list3 = instance.extensions;
		if (list3 != null)
		{
			foreach (StringKeyStringValuePair item3 in list3)
			{
				ProtoWriter.WriteFieldHeader(99, WireType.String, dest);
				SubItemToken token3 = ProtoWriter.StartSubItem(item3, dest);
				Write(item3, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
		}
		// Unknown fields captured by Read are appended after the known ones, so field numbers this
		// code does not map pass through unchanged.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Splits on num &lt;= 9 into two switches. Both switches fall back to extension data, so field
	/// 4 or any other unmapped number is kept rather than dropped.
	/// </summary>
	private static BattleValidatorConfigTO Read(BattleValidatorConfigTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num <= 9)
			{
				switch (num)
				{
				case 1:
					if (instance == null)
					{
						BattleValidatorConfigTO obj = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj, source);
					}
					instance.validatePercentageWin = source.ReadSingle();
					break;
				case 2:
					if (instance == null)
					{
						BattleValidatorConfigTO obj2 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj2, source);
					}
					instance.validatePercentageRaid = source.ReadSingle();
					break;
				case 3:
					if (instance == null)
					{
						BattleValidatorConfigTO obj3 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj3, source);
					}
					instance.timeoutMillis = source.ReadUInt32();
					break;
				case 5:
					if (instance == null)
					{
						BattleValidatorConfigTO obj4 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj4, source);
					}
					instance.numInputsWarning = source.ReadUInt32();
					break;
				case 6:
					if (instance == null)
					{
						BattleValidatorConfigTO obj5 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj5, source);
					}
					instance.numInputsHack = source.ReadUInt32();
					break;
				case 7:
				{
					if (instance == null)
					{
						BattleValidatorConfigTO obj7 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj7, source);
					}
					List<EnvironmentBoolTO> list = instance.hardFail;
					if (list == null)
					{
						list = new List<EnvironmentBoolTO>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null as the instance makes each element read into a fresh
						// EnvironmentBoolTO.
						EnvironmentBoolTO item = Read((EnvironmentBoolTO)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 8:
				{
					if (instance == null)
					{
						BattleValidatorConfigTO obj6 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj6, source);
					}
					List<EnvironmentBoolTO> list2 = instance.waitForValidationResult;
					if (list2 == null)
					{
						list2 = new List<EnvironmentBoolTO>();
					}
					int fieldNumber2 = source.FieldNumber;
					do
					{
						SubItemToken token2 = ProtoReader.StartSubItem(source);
						EnvironmentBoolTO item2 = Read((EnvironmentBoolTO)null, source);
						ProtoReader.EndSubItem(token2, source);
						list2.Add(item2);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
					break;
				}
				case 9:
				{
					if (instance == null)
					{
						BattleValidatorConfigTO obj8 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj8, source);
					}
					BattleValidatorConfigTO battleValidatorConfigTO = instance;
					// Hint tells the reader that the varint is zigzag-encoded, matching the
					// SignedVariant header used by Write. Without it, an okPoints of -1, written
					// as varint 1, would read back as 1.
					source.Hint(WireType.SignedVariant);
					battleValidatorConfigTO.hackScoreHardFailLimit = source.ReadInt32();
					break;
				}
				default:
					if (instance == null)
					{
						BattleValidatorConfigTO obj14 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj14, source);
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
			else
			{
				// Fields 10 to 12 are the zigzag ints. Field 99 holds the key/value extensions.
				switch (num)
				{
				case 10:
				{
					if (instance == null)
					{
						BattleValidatorConfigTO obj9 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj9, source);
					}
					BattleValidatorConfigTO battleValidatorConfigTO5 = instance;
					source.Hint(WireType.SignedVariant);
					battleValidatorConfigTO5.hackPoints = source.ReadInt32();
					break;
				}
				case 11:
				{
					if (instance == null)
					{
						BattleValidatorConfigTO obj10 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj10, source);
					}
					BattleValidatorConfigTO battleValidatorConfigTO4 = instance;
					source.Hint(WireType.SignedVariant);
					battleValidatorConfigTO4.okPoints = source.ReadInt32();
					break;
				}
				case 12:
				{
					if (instance == null)
					{
						BattleValidatorConfigTO obj11 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj11, source);
					}
					BattleValidatorConfigTO battleValidatorConfigTO3 = instance;
					source.Hint(WireType.SignedVariant);
					battleValidatorConfigTO3.hackScoreMax = source.ReadInt32();
					break;
				}
				case 99:
				{
					if (instance == null)
					{
						BattleValidatorConfigTO obj12 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj12, source);
					}
					List<StringKeyStringValuePair> list3 = instance.extensions;
					if (list3 == null)
					{
						list3 = new List<StringKeyStringValuePair>();
					}
					int fieldNumber3 = source.FieldNumber;
					do
					{
						SubItemToken token3 = ProtoReader.StartSubItem(source);
						StringKeyStringValuePair item3 = Read((StringKeyStringValuePair)null, source);
						ProtoReader.EndSubItem(token3, source);
						list3.Add(item3);
					}
					while (source.TryReadFieldHeader(fieldNumber3));
					break;
				}
				default:
					if (instance == null)
					{
						BattleValidatorConfigTO obj15 = (instance = new BattleValidatorConfigTO());
						ProtoReader.NoteObject(obj15, source);
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			BattleValidatorConfigTO obj13 = (instance = new BattleValidatorConfigTO());
			ProtoReader.NoteObject(obj13, source);
			return obj13;
		}
		return instance;
	}

	/// <summary>
	/// Writes id and oldBuilding whenever they are non-null. version is skipped when it equals its
	/// default literal, and newBuilding is skipped when it is empty. Extensions use field 10 for
	/// this type, not 99.
	/// </summary>
	private static void Write(BuildingMigrationTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(BuildingMigrationTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BuildingMigrationTO), instance.GetType());
		}
		string text = instance.id;
		// Only a null id is omitted. An empty id is still written, as a zero-length string.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = instance.version;
		if (text2 != null && text2 != "0.16.0-eo")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		string text3 = instance.oldBuilding;
		if (text3 != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(text3, dest);
		}
		string text4 = instance.newBuilding;
		if (text4 != null && text4 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(text4, dest);
		}
		List<StringKeyStringValuePair> list = instance.extensions;
		if (list != null)
		{
			foreach (StringKeyStringValuePair item in list)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the Write above: strings on fields 1 to 4 and key/value pairs on field 10. Field 99
	/// has no special meaning for this type and goes to extension data like any other unmapped
	/// number.
	/// </summary>
	private static BuildingMigrationTO Read(BuildingMigrationTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					BuildingMigrationTO obj3 = (instance = new BuildingMigrationTO());
					ProtoReader.NoteObject(obj3, source);
				}
				BuildingMigrationTO buildingMigrationTO3 = instance;
				string text3 = source.ReadString();
				if (text3 != null)
				{
					buildingMigrationTO3.id = text3;
				}
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					BuildingMigrationTO obj2 = (instance = new BuildingMigrationTO());
					ProtoReader.NoteObject(obj2, source);
				}
				BuildingMigrationTO buildingMigrationTO2 = instance;
				string text2 = source.ReadString();
				if (text2 != null)
				{
					buildingMigrationTO2.version = text2;
				}
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					BuildingMigrationTO obj = (instance = new BuildingMigrationTO());
					ProtoReader.NoteObject(obj, source);
				}
				BuildingMigrationTO buildingMigrationTO = instance;
				string text = source.ReadString();
				if (text != null)
				{
					buildingMigrationTO.oldBuilding = text;
				}
				break;
			}
			case 4:
			{
				if (instance == null)
				{
					BuildingMigrationTO obj5 = (instance = new BuildingMigrationTO());
					ProtoReader.NoteObject(obj5, source);
				}
				BuildingMigrationTO buildingMigrationTO4 = instance;
				string text4 = source.ReadString();
				if (text4 != null)
				{
					buildingMigrationTO4.newBuilding = text4;
				}
				break;
			}
			case 10:
			{
				if (instance == null)
				{
					BuildingMigrationTO obj4 = (instance = new BuildingMigrationTO());
					ProtoReader.NoteObject(obj4, source);
				}
				List<StringKeyStringValuePair> list = instance.extensions;
				if (list == null)
				{
					list = new List<StringKeyStringValuePair>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					StringKeyStringValuePair item = Read((StringKeyStringValuePair)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (instance == null)
				{
					BuildingMigrationTO obj7 = (instance = new BuildingMigrationTO());
					ProtoReader.NoteObject(obj7, source);
				}
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			BuildingMigrationTO obj6 = (instance = new BuildingMigrationTO());
			ProtoReader.NoteObject(obj6, source);
			return obj6;
		}
		return instance;
	}

	/// <summary>
	/// allianceRecommendationsExpirySeconds is written only when it is not 60. A value of 60
	/// therefore reads back as whatever the receiving object starts with.
	/// </summary>
	private static void Write(CacheConfigTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CacheConfigTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CacheConfigTO), instance.GetType());
		}
		uint num = instance.allianceRecommendationsExpirySeconds;
		if (num != 60)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		List<StringKeyStringValuePair> list = instance.extensions;
		if (list != null)
		{
			foreach (StringKeyStringValuePair item in list)
			{
				ProtoWriter.WriteFieldHeader(99, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Uses if/else instead of a switch. Field 1 is the expiry, field 99 holds the extensions, and
	/// every other number goes to extension data, which gives the same behaviour as the
	/// switch-based readers.
	/// </summary>
	private static CacheConfigTO Read(CacheConfigTO instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 99)
				{
					if (instance == null)
					{
						CacheConfigTO obj = (instance = new CacheConfigTO());
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						CacheConfigTO obj2 = (instance = new CacheConfigTO());
						ProtoReader.NoteObject(obj2, source);
					}
					List<StringKeyStringValuePair> list = instance.extensions;
					if (list == null)
					{
						list = new List<StringKeyStringValuePair>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						StringKeyStringValuePair item = Read((StringKeyStringValuePair)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (instance == null)
				{
					CacheConfigTO obj3 = (instance = new CacheConfigTO());
					ProtoReader.NoteObject(obj3, source);
				}
				// The expiry is read as an unsigned varint, matching the Variant header that Write
				// emits.
				instance.allianceRecommendationsExpirySeconds = source.ReadUInt32();
			}
		}
		if (instance == null)
		{
			CacheConfigTO obj4 = (instance = new CacheConfigTO());
			ProtoReader.NoteObject(obj4, source);
			return obj4;
		}
		return instance;
	}

	/// <summary>
	/// Skips id when it is null or empty. Each rewardSets entry is written as a nested
	/// ChestSetConfigTO message on field 2 through that type's own Write overload. For this type,
	/// extensions are written on field 100.
	/// </summary>
	private static void Write(ChestConfigTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(ChestConfigTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChestConfigTO), instance.GetType());
		}
		string text = instance.id;
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		List<ChestSetConfigTO> list = instance.rewardSets;
		if (list != null)
		{
			foreach (ChestSetConfigTO item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<StringKeyStringValuePair> list2 = instance.extensions;
		if (list2 != null)
		{
			foreach (StringKeyStringValuePair item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		// Retained unknown fields are written last, after the field-100 extensions.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
