/*
 * Encodes and decodes a group of request messages to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader through static Write and Read overloads keyed by
 * message type. Each Write first checks that the instance is exactly the declared type. It then
 * emits every field as a header followed by its value, leaving out fields that hold their default,
 * so an all-default message can encode to nothing. Each Read loops over field headers until the
 * reader reports none left, creates and registers the target instance on first need when none was
 * passed, skips unrecognized field numbers, and returns an instance even for empty input. Enum
 * fields are checked against their named members on both sides and rejected through protobuf-net's
 * enum exceptions otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes searchTerm as field 1 only when it is not null; an empty string is still written, so
	/// "" encodes as 0x0A 0x00 while null encodes as nothing at all.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqFindAlliance a, ProtoWriter b)
	{
		// This is an exact type comparison, so an instance of any subclass is rejected through
		// ThrowUnexpectedSubtype instead of being written with only these fields; calling GetType
		// also means a must not be null.
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqFindAlliance))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqFindAlliance), a.GetType());
		}
		string searchTerm = a.searchTerm;
		if (searchTerm != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(searchTerm, b);
		}
	}

	/// <summary>
	/// Fills the passed instance or, when a is null, a new one created on first need, and returns
	/// it. For the bytes 0x0A 0x03 'a' 'b' 'c' the loop sees field 1, stores "abc" in searchTerm,
	/// then ReadFieldHeader returns 0 and the loop ends.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqFindAlliance Read(global::com.torvinex.wolf.commands.ReqFindAlliance a, ProtoReader b)
	{
		// ReadFieldHeader yields the next field number, and zero or less once the message is
		// exhausted, which ends the loop.
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			// Any field number other than 1 is unknown here; its payload is skipped so the reader
			// stays positioned at the next header.
			if (num != 1)
			{
				// The instance is created even on this path, so a message made only of unknown
				// fields still yields an object.
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqFindAlliance ermmm = new global::com.torvinex.wolf.commands.ReqFindAlliance();
					// NoteObject registers the newly created instance with the reader; every
					// creation site is guarded by a null check on a, so this happens at most once
					// per call.
					ProtoReader.NoteObject(ermmm, b);
					a = ermmm;
				}
				b.SkipField();
				continue;
			}
			if (a == null)
			{
				global::com.torvinex.wolf.commands.ReqFindAlliance ermmm2 = new global::com.torvinex.wolf.commands.ReqFindAlliance();
				ProtoReader.NoteObject(ermmm2, b);
				a = ermmm2;
			}
			global::com.torvinex.wolf.commands.ReqFindAlliance reqFindAlliance = a;
			string text = b.ReadString();
			// A null result leaves searchTerm as it was; a repeated field 1 overwrites the earlier
			// value, so the last occurrence wins.
			if (text != null)
			{
				reqFindAlliance.searchTerm = text;
			}
		}
		// Reached only when the input had no fields at all; it guarantees the method never returns
		// null.
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqFindAlliance ermmm3 = new global::com.torvinex.wolf.commands.ReqFindAlliance();
			ProtoReader.NoteObject(ermmm3, b);
			a = ermmm3;
		}
		return a;
	}

	/// <summary>
	/// battleStage goes out as field 2, and there is no field 1; it is left out when 0. For
	/// battleStage 3 the bytes are 0x10 0x03.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqFindPlayerToAttack a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqFindPlayerToAttack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqFindPlayerToAttack), a.GetType());
		}
		int battleStage = a.battleStage;
		if (battleStage != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(battleStage, b);
		}
	}

	/// <summary>
	/// Only field 2 is recognized; when it is absent, battleStage keeps whatever value the instance
	/// already holds.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqFindPlayerToAttack Read(global::com.torvinex.wolf.commands.ReqFindPlayerToAttack a, ProtoReader b)
	{
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (num != 2)
			{
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqFindPlayerToAttack ermmm = new global::com.torvinex.wolf.commands.ReqFindPlayerToAttack();
					ProtoReader.NoteObject(ermmm, b);
					a = ermmm;
				}
				b.SkipField();
				continue;
			}
			if (a == null)
			{
				global::com.torvinex.wolf.commands.ReqFindPlayerToAttack ermmm2 = new global::com.torvinex.wolf.commands.ReqFindPlayerToAttack();
				ProtoReader.NoteObject(ermmm2, b);
				a = ermmm2;
			}
			// Read as a varint int32 with no range check; a later duplicate field 2 replaces the
			// earlier value.
			a.battleStage = b.ReadInt32();
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqFindPlayerToAttack ermmm3 = new global::com.torvinex.wolf.commands.ReqFindPlayerToAttack();
			ProtoReader.NoteObject(ermmm3, b);
			a = ermmm3;
		}
		return a;
	}

	/// <summary>
	/// buildingId is written unconditionally, even when 0, so every encoded ReqFinishBuilding
	/// carries field 1.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqFinishBuilding a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqFinishBuilding))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqFinishBuilding), a.GetType());
		}
		int buildingId = a.buildingId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(buildingId, b);
		string upgradeTargetTemplateId = a.upgradeTargetTemplateId;
		// Unlike searchTerm in ReqFindAlliance, an empty string is treated like null here, so a
		// reader of this message cannot tell the two apart.
		if (upgradeTargetTemplateId != null && !(upgradeTargetTemplateId == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(upgradeTargetTemplateId, b);
		}
	}

	/// <summary>
	/// The nested checks dispatch on field number: 1 goes to buildingId, 2 to
	/// upgradeTargetTemplateId, and anything else is skipped.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqFinishBuilding Read(global::com.torvinex.wolf.commands.ReqFinishBuilding a, ProtoReader b)
	{
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						global::com.torvinex.wolf.commands.ReqFinishBuilding ermmm = new global::com.torvinex.wolf.commands.ReqFinishBuilding();
						ProtoReader.NoteObject(ermmm, b);
						a = ermmm;
					}
					b.SkipField();
					continue;
				}
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqFinishBuilding ermmm2 = new global::com.torvinex.wolf.commands.ReqFinishBuilding();
					ProtoReader.NoteObject(ermmm2, b);
					a = ermmm2;
				}
				global::com.torvinex.wolf.commands.ReqFinishBuilding reqFinishBuilding = a;
				string text = b.ReadString();
				if (text != null)
				{
					reqFinishBuilding.upgradeTargetTemplateId = text;
				}
				// Returns to the loop header so that field 2 does not fall through into the field
				// 1 branch below and read a second value.
				continue;
			}
			if (a == null)
			{
				global::com.torvinex.wolf.commands.ReqFinishBuilding ermmm3 = new global::com.torvinex.wolf.commands.ReqFinishBuilding();
				ProtoReader.NoteObject(ermmm3, b);
				a = ermmm3;
			}
			a.buildingId = b.ReadInt32();
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqFinishBuilding ermmm4 = new global::com.torvinex.wolf.commands.ReqFinishBuilding();
			ProtoReader.NoteObject(ermmm4, b);
			a = ermmm4;
		}
		return a;
	}

	/// <summary>
	/// Same encoding rule as ReqFindAlliance: troopId is field 1, omitted only when null, so an
	/// empty troopId is still sent.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqFinishTroop a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqFinishTroop))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqFinishTroop), a.GetType());
		}
		string troopId = a.troopId;
		if (troopId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(troopId, b);
		}
	}

	/// <summary>
	/// Same shape as the ReqFindAlliance reader, with troopId in field 1 and every other field
	/// skipped.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqFinishTroop Read(global::com.torvinex.wolf.commands.ReqFinishTroop a, ProtoReader b)
	{
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (num != 1)
			{
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqFinishTroop ermmm = new global::com.torvinex.wolf.commands.ReqFinishTroop();
					ProtoReader.NoteObject(ermmm, b);
					a = ermmm;
				}
				b.SkipField();
				continue;
			}
			if (a == null)
			{
				global::com.torvinex.wolf.commands.ReqFinishTroop ermmm2 = new global::com.torvinex.wolf.commands.ReqFinishTroop();
				ProtoReader.NoteObject(ermmm2, b);
				a = ermmm2;
			}
			global::com.torvinex.wolf.commands.ReqFinishTroop reqFinishTroop = a;
			string text = b.ReadString();
			if (text != null)
			{
				reqFinishTroop.troopId = text;
			}
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqFinishTroop ermmm3 = new global::com.torvinex.wolf.commands.ReqFinishTroop();
			ProtoReader.NoteObject(ermmm3, b);
			a = ermmm3;
		}
		return a;
	}

	/// <summary>
	/// Both fields are written unconditionally, even when resource holds its default or amount is
	/// 0, so the encoded form is never empty.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqFreeTopup a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqFreeTopup))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqFreeTopup), a.GetType());
		}
		global::com.torvinex.wolf.config.ResourceType resource = a.resource;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		// Only the listed named members pass; any other integer cast to ResourceType reaches
		// ThrowEnumException instead of being sent.
		switch (resource)
		{
		case global::com.torvinex.wolf.config.ResourceType.NA:
		case global::com.torvinex.wolf.config.ResourceType.Platinum:
		case global::com.torvinex.wolf.config.ResourceType.Premium:
		case global::com.torvinex.wolf.config.ResourceType.Stones:
		case global::com.torvinex.wolf.config.ResourceType.Honour:
		case global::com.torvinex.wolf.config.ResourceType.Gold:
		case global::com.torvinex.wolf.config.ResourceType.Onyx:
		case global::com.torvinex.wolf.config.ResourceType.ContestPoints:
		case global::com.torvinex.wolf.config.ResourceType.Morale:
		case global::com.torvinex.wolf.config.ResourceType.Custom:
			// The wire value is the member's underlying integer.
			ProtoWriter.WriteInt32((int)resource, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, resource);
			break;
		}
		// amount is written only after the enum check, so an invalid resource aborts with field
		// 1's header already written and field 2 never emitted.
		int amount = a.amount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(amount, b);
	}

	/// <summary>
	/// resource is a local declared outside the loop, starting at the type's default, and copied
	/// onto the instance after each field 1.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqFreeTopup Read(global::com.torvinex.wolf.commands.ReqFreeTopup a, ProtoReader b)
	{
		global::com.torvinex.wolf.config.ResourceType resource = default(global::com.torvinex.wolf.config.ResourceType);
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						global::com.torvinex.wolf.commands.ReqFreeTopup ermmm = new global::com.torvinex.wolf.commands.ReqFreeTopup();
						ProtoReader.NoteObject(ermmm, b);
						a = ermmm;
					}
					b.SkipField();
					continue;
				}
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqFreeTopup ermmm2 = new global::com.torvinex.wolf.commands.ReqFreeTopup();
					ProtoReader.NoteObject(ermmm2, b);
					a = ermmm2;
				}
				// Field 2 replaces amount with no range check, so negative amounts pass through
				// unchanged.
				a.amount = b.ReadInt32();
			}
			else
			{
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqFreeTopup ermmm3 = new global::com.torvinex.wolf.commands.ReqFreeTopup();
					ProtoReader.NoteObject(ermmm3, b);
					a = ermmm3;
				}
				global::com.torvinex.wolf.commands.ReqFreeTopup reqFreeTopup = a;
				int num2 = b.ReadInt32();
				// Maps wire values 0 through 9 onto the ten named members in the order listed;
				// wire 5, for example, becomes Gold. Any other value, negatives included, is
				// rejected through ThrowEnumException.
				switch (num2)
				{
				case 0:
					resource = global::com.torvinex.wolf.config.ResourceType.NA;
					break;
				case 1:
					resource = global::com.torvinex.wolf.config.ResourceType.Platinum;
					break;
				case 2:
					resource = global::com.torvinex.wolf.config.ResourceType.Premium;
					break;
				case 3:
					resource = global::com.torvinex.wolf.config.ResourceType.Stones;
					break;
				case 4:
					resource = global::com.torvinex.wolf.config.ResourceType.Honour;
					break;
				case 5:
					resource = global::com.torvinex.wolf.config.ResourceType.Gold;
					break;
				case 6:
					resource = global::com.torvinex.wolf.config.ResourceType.Onyx;
					break;
				case 7:
					resource = global::com.torvinex.wolf.config.ResourceType.ContestPoints;
					break;
				case 8:
					resource = global::com.torvinex.wolf.config.ResourceType.Morale;
					break;
				case 9:
					resource = global::com.torvinex.wolf.config.ResourceType.Custom;
					break;
				default:
					b.ThrowEnumException(typeof(global::com.torvinex.wolf.config.ResourceType), num2);
					break;
				}
				reqFreeTopup.resource = resource;
			}
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqFreeTopup ermmm4 = new global::com.torvinex.wolf.commands.ReqFreeTopup();
			ProtoReader.NoteObject(ermmm4, b);
			a = ermmm4;
		}
		return a;
	}

	/// <summary>
	/// allianceId is field 1, omitted only when null.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory), a.GetType());
		}
		string allianceId = a.allianceId;
		if (allianceId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(allianceId, b);
		}
	}

	/// <summary>
	/// Recognizes only field 1; an absent allianceId leaves the instance's current value in place.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory Read(global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory a, ProtoReader b)
	{
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (num != 1)
			{
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory ermmm = new global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory();
					ProtoReader.NoteObject(ermmm, b);
					a = ermmm;
				}
				b.SkipField();
				continue;
			}
			if (a == null)
			{
				global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory ermmm2 = new global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory();
				ProtoReader.NoteObject(ermmm2, b);
				a = ermmm2;
			}
			global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory reqGetAllianceContestHistory = a;
			string text = b.ReadString();
			if (text != null)
			{
				reqGetAllianceContestHistory.allianceId = text;
			}
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory ermmm3 = new global::com.torvinex.wolf.commands.ReqGetAllianceContestHistory();
			ProtoReader.NoteObject(ermmm3, b);
			a = ermmm3;
		}
		return a;
	}

	/// <summary>
	/// Encoded exactly like ReqGetAllianceContestHistory, a single string in field 1, so the bytes
	/// of one are also valid input for the other's reader.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqGetAllianceMembers a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqGetAllianceMembers))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqGetAllianceMembers), a.GetType());
		}
		string allianceId = a.allianceId;
		if (allianceId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(allianceId, b);
		}
	}

	/// <summary>
	/// Same reading pattern as the other single-string requests: field 1 into allianceId, null
	/// results ignored, everything else skipped.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqGetAllianceMembers Read(global::com.torvinex.wolf.commands.ReqGetAllianceMembers a, ProtoReader b)
	{
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (num != 1)
			{
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqGetAllianceMembers ermmm = new global::com.torvinex.wolf.commands.ReqGetAllianceMembers();
					ProtoReader.NoteObject(ermmm, b);
					a = ermmm;
				}
				b.SkipField();
				continue;
			}
			if (a == null)
			{
				global::com.torvinex.wolf.commands.ReqGetAllianceMembers ermmm2 = new global::com.torvinex.wolf.commands.ReqGetAllianceMembers();
				ProtoReader.NoteObject(ermmm2, b);
				a = ermmm2;
			}
			global::com.torvinex.wolf.commands.ReqGetAllianceMembers reqGetAllianceMembers = a;
			string text = b.ReadString();
			if (text != null)
			{
				reqGetAllianceMembers.allianceId = text;
			}
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqGetAllianceMembers ermmm3 = new global::com.torvinex.wolf.commands.ReqGetAllianceMembers();
			ProtoReader.NoteObject(ermmm3, b);
			a = ermmm3;
		}
		return a;
	}

	/// <summary>
	/// Three optional fields: allianceId as field 1, kept when empty; projectTemplateId as field 2,
	/// dropped when null or empty; leaderboard as field 3, written only when true. With allianceId
	/// "x", no template and leaderboard true, the bytes are 0x0A 0x01 'x' 0x18 0x01.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqGetAllianceProjects a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqGetAllianceProjects))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqGetAllianceProjects), a.GetType());
		}
		string allianceId = a.allianceId;
		if (allianceId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(allianceId, b);
		}
		string projectTemplateId = a.projectTemplateId;
		if (projectTemplateId != null && !(projectTemplateId == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(projectTemplateId, b);
		}
		bool leaderboard = a.leaderboard;
		if (leaderboard)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteBoolean(leaderboard, b);
		}
	}

	/// <summary>
	/// Field 3 is tested innermost and continues; field 2 reaches the end of the outer if branch;
	/// field 1 is handled in the else branch. Because Write never sends false, an absent field 3
	/// leaves leaderboard as the instance already had it.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqGetAllianceProjects Read(global::com.torvinex.wolf.commands.ReqGetAllianceProjects a, ProtoReader b)
	{
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (a == null)
						{
							global::com.torvinex.wolf.commands.ReqGetAllianceProjects ermmm = new global::com.torvinex.wolf.commands.ReqGetAllianceProjects();
							ProtoReader.NoteObject(ermmm, b);
							a = ermmm;
						}
						b.SkipField();
						continue;
					}
					if (a == null)
					{
						global::com.torvinex.wolf.commands.ReqGetAllianceProjects ermmm2 = new global::com.torvinex.wolf.commands.ReqGetAllianceProjects();
						ProtoReader.NoteObject(ermmm2, b);
						a = ermmm2;
					}
					// ReadBoolean reads the varint written by WriteBoolean; a repeated field 3
					// keeps the last value.
					a.leaderboard = b.ReadBoolean();
					continue;
				}
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqGetAllianceProjects ermmm3 = new global::com.torvinex.wolf.commands.ReqGetAllianceProjects();
					ProtoReader.NoteObject(ermmm3, b);
					a = ermmm3;
				}
				global::com.torvinex.wolf.commands.ReqGetAllianceProjects reqGetAllianceProjects = a;
				string text = b.ReadString();
				if (text != null)
				{
					reqGetAllianceProjects.projectTemplateId = text;
				}
			}
			else
			{
				if (a == null)
				{
					global::com.torvinex.wolf.commands.ReqGetAllianceProjects ermmm4 = new global::com.torvinex.wolf.commands.ReqGetAllianceProjects();
					ProtoReader.NoteObject(ermmm4, b);
					a = ermmm4;
				}
				global::com.torvinex.wolf.commands.ReqGetAllianceProjects reqGetAllianceProjects2 = a;
				string text2 = b.ReadString();
				if (text2 != null)
				{
					reqGetAllianceProjects2.allianceId = text2;
				}
			}
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqGetAllianceProjects ermmm5 = new global::com.torvinex.wolf.commands.ReqGetAllianceProjects();
			ProtoReader.NoteObject(ermmm5, b);
			a = ermmm5;
		}
		return a;
	}

	/// <summary>
	/// The type carries no fields, so after the type check nothing is written and the encoded
	/// message is empty.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations), a.GetType());
		}
	}

	/// <summary>
	/// Every field is skipped, whatever its number; the method only ensures an instance exists and
	/// returns it.
	/// </summary>
	private static global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations Read(global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations a, ProtoReader b)
	{
		for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
		{
			if (a == null)
			{
				global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations ermmm = new global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations();
				ProtoReader.NoteObject(ermmm, b);
				a = ermmm;
			}
			b.SkipField();
		}
		if (a == null)
		{
			global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations ermmm2 = new global::com.torvinex.wolf.commands.ReqGetAllianceRecommendations();
			ProtoReader.NoteObject(ermmm2, b);
			a = ermmm2;
		}
		return a;
	}

	/// <summary>
	/// Each field is left out when it holds its default: offset 0, count 20, scope 0, contestId
	/// null or empty. A request with offset 40, count 20 and scope 0 is therefore encoded as field
	/// 1 alone, 0x08 0x28.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.commands.ReqGetChat a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::com.torvinex.wolf.commands.ReqGetChat))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqGetChat), a.GetType());
		}
		int offset = a.offset;
		if (offset != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(offset, b);
		}
		int count = a.count;
		// count's omitted value is 20, not 0: a count of 0 is written explicitly as 0x10 0x00
		// while 20 is dropped, so a decoder has to treat a missing field 2 as 20 to recover the
		// same request.
		if (count != 20)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(count, b);
		}
		global::com.torvinex.wolf.model.ChatTO.Scope scope = a.scope;
		// The comparison with 0 skips the zero-valued scope before the member check runs; nonzero
		// values outside the listed members reach ThrowEnumException after field 3's header is
		// already written.
		if (scope != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			switch (scope)
			{
			case global::com.torvinex.wolf.model.ChatTO.Scope.Unknown:
			case global::com.torvinex.wolf.model.ChatTO.Scope.KingdomRaid:
			case global::com.torvinex.wolf.model.ChatTO.Scope.Global:
			case global::com.torvinex.wolf.model.ChatTO.Scope.Alliance:
			case global::com.torvinex.wolf.model.ChatTO.Scope.PersonalTournament:
			case global::com.torvinex.wolf.model.ChatTO.Scope.Whisper:
			case global::com.torvinex.wolf.model.ChatTO.Scope.Lords:
			case global::com.torvinex.wolf.model.ChatTO.Scope.KingdomLeague:
			case global::com.torvinex.wolf.model.ChatTO.Scope.RelicLeague:
			case global::com.torvinex.wolf.model.ChatTO.Scope.RelicWar:
				ProtoWriter.WriteInt32((int)scope, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, scope);
				break;
			}
		}
		string contestId = a.contestId;
		// As with upgradeTargetTemplateId, an empty contestId is not sent, so empty and null give
		// identical bytes.
		if (contestId != null && !(contestId == ""))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(contestId, b);
		}
	}
}
