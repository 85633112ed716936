using System.Linq;
using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Fills a PVPBattleConfigTO from the reader until the end of the current message. When
	/// instance is null, the object is created only at the first field header, so an empty message
	/// still returns a fresh object and never null. Fields absent from the data keep their
	/// constructor defaults.
	/// </summary>
	private static global::com.torvinex.wolf.config.PVPBattleConfigTO Read(global::com.torvinex.wolf.config.PVPBattleConfigTO instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newixi = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					// NoteObject registers the new object with the reader before any field is
					// read, so reference tracking can resolve it while its own fields are still
					// being read.
					global::ProtoBuf.ProtoReader.NoteObject(__newixi, source);
					instance = __newixi;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx0 = instance;
				string __assignVal0 = source.ReadString();
				// A null string leaves the existing id unchanged instead of clearing it.
				if (__assignVal0 != null)
				{
					__assignObjCtx0.id = __assignVal0;
				}
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newhyc = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newhyc, source);
					instance = __newhyc;
				}
				// castleLevel is read as a plain unsigned varint, with no zigzag hint, so the
				// writer must use the same encoding.
				instance.castleLevel = source.ReadUInt32();
				continue;
			}
			if (field == 3)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newyxj = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newyxj, source);
					instance = __newyxj;
				}
				instance.battleStage = source.ReadUInt32();
				continue;
			}
			if (field == 5)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newwzi = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newwzi, source);
					instance = __newwzi;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx1 = instance;
				// The zigzag hint must match the writer's SignedVariant. For example, -1 is stored
				// as 1 and 1 as 2. Reading it as a plain varint would turn small negative gold
				// values into large wrong numbers.
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__assignObjCtx1.minGold = source.ReadInt32();
				continue;
			}
			if (field == 6)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newrkd = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newrkd, source);
					instance = __newrkd;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx2 = instance;
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__assignObjCtx2.platinumReward = source.ReadInt32();
				continue;
			}
			if (field == 7)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newrjk = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newrjk, source);
					instance = __newrjk;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx3 = instance;
				string __assignVal1 = source.ReadString();
				if (__assignVal1 != null)
				{
					__assignObjCtx3.chest = __assignVal1;
				}
				continue;
			}
			if (field == 8)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newrgp = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newrgp, source);
					instance = __newrgp;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx4 = instance;
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__assignObjCtx4.attackWinHonor = source.ReadInt32();
				continue;
			}
			if (field == 9)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newjab = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newjab, source);
					instance = __newjab;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx5 = instance;
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__assignObjCtx5.attackLossHonor = source.ReadInt32();
				continue;
			}
			if (field == 10)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newvhm = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newvhm, source);
					instance = __newvhm;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx6 = instance;
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__assignObjCtx6.defenseWinHonor = source.ReadInt32();
				continue;
			}
			if (field == 11)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newslx = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newslx, source);
					instance = __newslx;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx7 = instance;
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__assignObjCtx7.defenseLossHonor = source.ReadInt32();
				continue;
			}
			if (field == 12)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newijj = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newijj, source);
					instance = __newijj;
				}
				global::com.torvinex.wolf.config.PVPBattleConfigTO __assignObjCtx8 = instance;
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__assignObjCtx8.maxGold = source.ReadInt32();
				continue;
			}
			if (field == 13)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newcwj = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newcwj, source);
					instance = __newcwj;
				}
				instance.ghost = source.ReadBoolean();
				continue;
			}
			if (field == 14)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newhfn = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newhfn, source);
					instance = __newhfn;
				}
				// winDifficulty is a 32-bit float read as four fixed bytes.
				instance.winDifficulty = source.ReadSingle();
				continue;
			}
			// Field 4 has no branch, so a field 4 in the data falls through to the extension data
			// below.
			if (field == 100)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.PVPBattleConfigTO __newabl = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newabl, source);
					instance = __newabl;
				}
				List<global::com.torvinex.wolf.config.StringKeyStringValuePair> __editIVal0 = instance.extensions?.ToList();
				if (__editIVal0 == null)
				{
					__editIVal0 = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				// Remembers the field number so that consecutive field-100 entries are read in one
				// pass. TryReadFieldHeader consumes the next header only if it is also 100. A
				// later, non-adjacent field 100 re-enters this branch.
				int __current = source.FieldNumber;
				do
				{
					// Each pair is length-prefixed. StartSubItem and EndSubItem limit the nested
					// read to that length, so a short pair cannot consume the parent's fields.
					global::ProtoBuf.SubItemToken __token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::com.torvinex.wolf.config.StringKeyStringValuePair __item0 = PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(__token0, source);
					__editIVal0.Add(__item0);
				}
				while (source.TryReadFieldHeader(__current));
				if (__editIVal0 != null) instance.extensions = __editIVal0.ToArray();
				continue;
			}
			// Unknown field numbers are kept as extension data rather than dropped, so newer
			// fields survive a read/write round trip.
			if (instance == null)
			{
				global::com.torvinex.wolf.config.PVPBattleConfigTO __newrfa = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
				global::ProtoBuf.ProtoReader.NoteObject(__newrfa, source);
				instance = __newrfa;
			}
			source.AppendExtensionData(instance);
		}
		// Reached when the message has no fields at all. The result is a default-constructed
		// object.
		if (instance == null)
		{
			global::com.torvinex.wolf.config.PVPBattleConfigTO __newvgu = new global::com.torvinex.wolf.config.PVPBattleConfigTO();
			global::ProtoBuf.ProtoReader.NoteObject(__newvgu, source);
			instance = __newvgu;
		}
		return instance;
	}
	/// <summary>
	/// Writes a QuestStateRequirementTO. Fields that hold their defaults are omitted, and the
	/// reader then leaves its defaults in place.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.QuestStateRequirementTO instance, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass would lose its extra members silently, so it
		// throws instead.
		if (instance.GetType() != typeof(global::com.torvinex.wolf.config.QuestStateRequirementTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.QuestStateRequirementTO), instance.GetType());
		}
		string __optVal0 = instance.quest;
		// Null and empty quest strings are both omitted. After a round trip, a null quest
		// therefore reads back as whatever the constructor sets.
		if (__optVal0 != null)
		{
			if (__optVal0 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal0, dest);
			}
		}
		global::com.torvinex.wolf.config.QuestStates __valCopy1 = instance.state;
		// SUBMIT is the default (wire value 0) and is never written. The SUBMIT case in the switch
		// below cannot be reached from here.
		if (__valCopy1 != global::com.torvinex.wolf.config.QuestStates.Hidden)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			// The wire numbers 0 to 3 must stay in step with both Read methods and with stored
			// data. Reordering the enum members does not change them, but changing these numbers
			// breaks existing records.
			switch (__valCopy1)
			{
			case global::com.torvinex.wolf.config.QuestStates.Hidden:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case global::com.torvinex.wolf.config.QuestStates.Active:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case global::com.torvinex.wolf.config.QuestStates.Completed:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
#if SERIALIZER_011_SHAPES // QuestStates.Completed repeats label value 2 after the enum remap; the first case is kept
			case global::com.torvinex.wolf.config.QuestStates.Completed:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
#endif
			default:
				// Any value outside the four named members throws rather than writing an
				// unreadable number.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, __valCopy1);
				break;
			}
		}
		// Writes back the unknown fields kept by Read. They come after the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static global::com.torvinex.wolf.config.QuestStateRequirementTO Read(global::com.torvinex.wolf.config.QuestStateRequirementTO instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.QuestStateRequirementTO __newlsh = new global::com.torvinex.wolf.config.QuestStateRequirementTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newlsh, source);
					instance = __newlsh;
				}
				global::com.torvinex.wolf.config.QuestStateRequirementTO __assignObjCtx0 = instance;
				string __assignVal0 = source.ReadString();
				if (__assignVal0 != null)
				{
					__assignObjCtx0.quest = __assignVal0;
				}
				continue;
			}
			if (field == 2)
			{
				if (instance == null)
				{
					global::com.torvinex.wolf.config.QuestStateRequirementTO __newucn = new global::com.torvinex.wolf.config.QuestStateRequirementTO();
					global::ProtoBuf.ProtoReader.NoteObject(__newucn, source);
					instance = __newucn;
				}
				global::com.torvinex.wolf.config.QuestStateRequirementTO __assignObjCtx1 = instance;
				int __valCopy0 = source.ReadInt32();
				global::com.torvinex.wolf.config.QuestStates __assignVal1;
				// An unknown wire number throws. The default assignment after ThrowEnumException
				// only satisfies definite assignment.
				switch (__valCopy0)
				{
				case 0:
					__assignVal1 = global::com.torvinex.wolf.config.QuestStates.Hidden;
					break;
				case 1:
					__assignVal1 = global::com.torvinex.wolf.config.QuestStates.Active;
					break;
				case 2:
					__assignVal1 = global::com.torvinex.wolf.config.QuestStates.Completed;
					break;
				case 3:
					__assignVal1 = global::com.torvinex.wolf.config.QuestStates.Completed;
					break;
				default:
					source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.QuestStates), __valCopy0);
					__assignVal1 = default(global::com.torvinex.wolf.config.QuestStates);
					break;
				}
				__assignObjCtx1.state = __assignVal1;
				continue;
			}
			if (instance == null)
			{
				global::com.torvinex.wolf.config.QuestStateRequirementTO __newint = new global::com.torvinex.wolf.config.QuestStateRequirementTO();
				global::ProtoBuf.ProtoReader.NoteObject(__newint, source);
				instance = __newint;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			global::com.torvinex.wolf.config.QuestStateRequirementTO __newhad = new global::com.torvinex.wolf.config.QuestStateRequirementTO();
			global::ProtoBuf.ProtoReader.NoteObject(__newhad, source);
			instance = __newhad;
		}
		return instance;
	}
	/// <summary>
	/// Writes a bare QuestStates as field 1. Unlike the member write above, SUBMIT is written here,
	/// not omitted.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.QuestStates value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		case global::com.torvinex.wolf.config.QuestStates.Hidden:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::com.torvinex.wolf.config.QuestStates.Active:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::com.torvinex.wolf.config.QuestStates.Completed:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
#if SERIALIZER_011_SHAPES // QuestStates.Completed repeats label value 2 after the enum remap; the first case is kept
		case global::com.torvinex.wolf.config.QuestStates.Completed:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
#endif
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}
	/// <summary>
	/// The incoming value parameter is ignored. The result comes only from the wire number.
	/// </summary>
	private static global::com.torvinex.wolf.config.QuestStates Read(global::com.torvinex.wolf.config.QuestStates value, global::ProtoBuf.ProtoReader source)
	{
		int val = source.ReadInt32();
		global::com.torvinex.wolf.config.QuestStates __enumVal0;
		switch (val)
		{
		case 0:
			__enumVal0 = global::com.torvinex.wolf.config.QuestStates.Hidden;
			break;
		case 1:
			__enumVal0 = global::com.torvinex.wolf.config.QuestStates.Active;
			break;
		case 2:
			__enumVal0 = global::com.torvinex.wolf.config.QuestStates.Completed;
			break;
		case 3:
			__enumVal0 = global::com.torvinex.wolf.config.QuestStates.Completed;
			break;
		default:
			source.ThrowEnumException(typeof(global::com.torvinex.wolf.config.QuestStates), val);
			__enumVal0 = default(global::com.torvinex.wolf.config.QuestStates);
			break;
		}
		return __enumVal0;
	}
	/// <summary>
	/// Writes a QuestTemplateTO with fields in ascending number order. Strings that are null or
	/// empty, a zero sortOrder, a false hidden flag and a null RequirementQuest are all omitted.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.QuestTemplateTO instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.torvinex.wolf.config.QuestTemplateTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.QuestTemplateTO), instance.GetType());
		}
		string __optVal0 = instance.id;
		if (__optVal0 != null)
		{
			if (__optVal0 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal0, dest);
			}
		}
		string __optVal1 = instance.name;
		if (__optVal1 != null)
		{
			if (__optVal1 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal1, dest);
			}
		}
		string __optVal2 = instance.desc;
		if (__optVal2 != null)
		{
			if (__optVal2 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal2, dest);
			}
		}
		int __valCopy3 = instance.sortOrder;
		if (__valCopy3 != 0)
		{
			// sortOrder uses zigzag encoding, so the reader must hint SignedVariant for field 4.
			// For example, -2 is stored as 3.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(__valCopy3, dest);
		}
		System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseRewardTO> __memberCopy4 = instance.rewards?.ToList();
		// A null list and an empty list both write nothing, so the reader cannot tell them apart.
		if (__memberCopy4 != null)
		{
			foreach (global::com.torvinex.wolf.config.BaseRewardTO __curItem0 in __memberCopy4)
			{
				// Each list item gets its own header and a length-prefixed sub-message. Item order
				// is preserved.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken __token0 = global::ProtoBuf.ProtoWriter.StartSubItem(__curItem0, dest);
				PersistenceSerializer.Write(__curItem0, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(__token0, dest);
			}
		}
		string __optVal5 = instance.tag;
		if (__optVal5 != null)
		{
			if (__optVal5 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal5, dest);
			}
		}
		bool __optVal6 = instance.hidden;
		// Only true is written. An absent field 7 means false.
		if (__optVal6)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(__optVal6, dest);
		}
		System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO> __memberCopy8 = instance.showActions?.ToList();
		if (__memberCopy8 != null)
		{
			foreach (global::com.torvinex.wolf.config.BaseActionTO __curItem1 in __memberCopy8)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken __token1 = global::ProtoBuf.ProtoWriter.StartSubItem(__curItem1, dest);
				PersistenceSerializer.Write(__curItem1, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(__token1, dest);
			}
		}
		string __optVal9 = instance.icon;
		if (__optVal9 != null)
		{
			if (__optVal9 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal9, dest);
			}
		}
		global::com.torvinex.wolf.config.RequirementQuestTO __valCopy10 = instance.RequirementQuest;
		if (__valCopy10 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken __token2 = global::ProtoBuf.ProtoWriter.StartSubItem(__valCopy10, dest);
			PersistenceSerializer.Write(__valCopy10, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(__token2, dest);
		}
		string __optVal11 = instance.upgradePath;
		if (__optVal11 != null)
		{
			if (__optVal11 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal11, dest);
			}
		}
		System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO> __memberCopy12 = instance.googlePlayId?.ToList();
		if (__memberCopy12 != null)
		{
			foreach (global::com.torvinex.wolf.config.EnvironmentStringTO __curItem2 in __memberCopy12)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken __token3 = global::ProtoBuf.ProtoWriter.StartSubItem(__curItem2, dest);
				PersistenceSerializer.Write(__curItem2, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(__token3, dest);
			}
		}
		System.Collections.Generic.List<global::com.torvinex.wolf.config.EnvironmentStringTO> __memberCopy13 = instance.gameCenterId?.ToList();
		if (__memberCopy13 != null)
		{
			foreach (global::com.torvinex.wolf.config.EnvironmentStringTO __curItem3 in __memberCopy13)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken __token4 = global::ProtoBuf.ProtoWriter.StartSubItem(__curItem3, dest);
				PersistenceSerializer.Write(__curItem3, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(__token4, dest);
			}
		}
		System.Collections.Generic.List<uint> __memberCopy14 = instance.abGroups?.ToList();
		if (__memberCopy14 != null)
		{
			foreach (uint __curItem4 in __memberCopy14)
			{
				// The abGroups entries are written unpacked, one field-14 header per value, and
				// not as one packed block.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteUInt32(__curItem4, dest);
			}
		}
		string __optVal15 = instance.showSwitch;
		if (__optVal15 != null)
		{
			// The default here is "tutorialfinished", not empty. That value is omitted, so the
			// reader must default to the same string or the value is lost. An empty showSwitch is
			// written, because it differs from the default.
			if (__optVal15 != "tutorialfinished")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal15, dest);
			}
		}
		string __optVal16 = instance.showRequirement;
		if (__optVal16 != null)
		{
			if (__optVal16 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(__optVal16, dest);
			}
		}
		System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> __memberCopy17 = instance.extensions?.ToList();
		if (__memberCopy17 != null)
		{
			foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair __curItem5 in __memberCopy17)
			{
				// Extension pairs use field 100. They are written after all numbered fields and
				// before the preserved unknown data.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken __token5 = global::ProtoBuf.ProtoWriter.StartSubItem(__curItem5, dest);
				PersistenceSerializer.Write(__curItem5, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(__token5, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
}
