/*
 * Converts battle data between objects and protobuf wire format inside a protobuf-net TypeModel:
 * BattleResultTO is read, BattleSetupTO is written and read, and BattleSquadTO is written. Each
 * Read loops over field headers, creates its target lazily, registers it with NoteObject, merges
 * each known field into it and skips the rest, so an object passed in is filled in rather than
 * replaced. Each Write checks for the exact type, emits fields in ascending number order and
 * leaves out most default values. Nested messages are handled in one of two ways. Some go to the
 * Read or Write overload for their type between StartSubItem and EndSubItem, which frame the
 * length-delimited bytes. Others are pulled out as raw bytes and built through
 * raksha.ProtoItem.FromBytes.
 */
using System.Linq;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads headers until ReadFieldHeader returns 0 or less, which ends the current message or
	/// sub-item. value may be null or an existing object, and fields found in the stream overwrite
	/// or extend it. Fields absent from the stream keep their current values.
	/// </summary>
	private static com.torvinex.wolf.model.BattleResultTO Read(com.torvinex.wolf.model.BattleResultTO value, ProtoBuf.ProtoReader source)
	{
		// Holds the decoded field-35 enum. Each accepted branch below assigns it before it is
		// stored.
		com.torvinex.wolf.config.BattleType newType = default(com.torvinex.wolf.config.BattleType);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// Every branch repeats this lazy creation, so the object exists before any field
				// is stored. NoteObject registers the new instance with the reader.
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj = value;
				string text = source.ReadString();
				// A null result leaves battleId as it was. Any other string, including "",
				// overwrites it.
				if (text != null)
				{
					obj.battleId = text;
				}
				continue;
			}
			if (fieldNumber == 2)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// Field 2 is read as an unsigned 64-bit value, while snapshotTimestamp in field 5
				// is read as signed.
				value.timestamp = source.ReadUInt64();
				continue;
			}
			if (fieldNumber == 3)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj2 = value;
				string text2 = source.ReadString();
				if (text2 != null)
				{
					obj2.defenderClide = text2;
				}
				continue;
			}
			if (fieldNumber == 4)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj3 = value;
				string text3 = source.ReadString();
				if (text3 != null)
				{
					obj3.defenderName = text3;
				}
				continue;
			}
			if (fieldNumber == 5)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.snapshotTimestamp = source.ReadInt64();
				continue;
			}
			ProtoBuf.SubItemToken token;
			if (fieldNumber == 6)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj4 = value;
				// The current replay is handed to the BattleReplayTO overload of Read so the
				// nested fields merge into it. A null result leaves replay unchanged.
				com.torvinex.wolf.model.BattleReplayTO replay = value.replay;
				// StartSubItem bounds reading to the nested message's length, so the inner header
				// loop stops at its end. EndSubItem must follow to return to the outer message.
				token = ProtoBuf.ProtoReader.StartSubItem(source);
				com.torvinex.wolf.model.BattleReplayTO obj5 = Read(replay, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (obj5 != null)
				{
					obj4.replay = obj5;
				}
				continue;
			}
			if (fieldNumber == 7)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj6 = value;
				string text4 = source.ReadString();
				if (text4 != null)
				{
					obj6.attackerClide = text4;
				}
				continue;
			}
			if (fieldNumber == 8)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj7 = value;
				string text5 = source.ReadString();
				if (text5 != null)
				{
					obj7.attackerName = text5;
				}
				continue;
			}
			if (fieldNumber == 9)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.attackerWon = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 11)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj8 = value;
				// Same merge pattern as replay: the existing raidable goes to the RaidableTO
				// overload, and only a non-null result is stored.
				com.torvinex.wolf.model.RaidableTO raidable = value.raidable;
				token = ProtoBuf.ProtoReader.StartSubItem(source);
				com.torvinex.wolf.model.RaidableTO obj9 = Read(raidable, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				if (obj9 != null)
				{
					obj8.raidable = obj9;
				}
				continue;
			}
			if (fieldNumber == 12)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.reconciled = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 13)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.defenderHonourChange = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 14)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.destruction = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 15)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.attackerHonourChange = source.ReadInt32();
				continue;
			}
			System.Collections.Generic.List<string> list;
			int fieldNumber2;
			if (fieldNumber == 20)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// Repeated string field. Existing entries are kept and new ones are appended. For
				// example, defenderPerkIds ["a"] followed by two field-20 entries "b" and "c"
				// becomes ["a","b","c"].
				list = value.defenderPerkIds?.ToList();
				if (list == null)
				{
					list = new System.Collections.Generic.List<string>();
				}
				// FieldNumber is the number just read (20 here). TryReadFieldHeader consumes the
				// next header only when it carries that same number. A contiguous run is therefore
				// read in one pass, and a later, separate field 20 re-enters this branch and
				// appends again.
				fieldNumber2 = source.FieldNumber;
				do
				{
					list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				// The gathered list replaces the array, so the field always ends up holding old
				// plus new elements.
				if (list != null) value.defenderPerkIds = list.ToArray();
				continue;
			}
			if (fieldNumber == 21)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// Same append-and-replace scheme as field 20, applied to attackerPerkIds.
				list = value.attackerPerkIds?.ToList();
				if (list == null)
				{
					list = new System.Collections.Generic.List<string>();
				}
				fieldNumber2 = source.FieldNumber;
				do
				{
					list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				if (list != null) value.attackerPerkIds = list.ToArray();
				continue;
			}
			if (fieldNumber == 22)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj10 = value;
				string text6 = source.ReadString();
				if (text6 != null)
				{
					obj10.contestNodeId = text6;
				}
				continue;
			}
			if (fieldNumber == 23)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj11 = value;
				com.torvinex.wolf.model.AllianceTO attackerAlliance = value.attackerAlliance;
				// The built AllianceTO is a raksha item: the nested message is its own protobuf bytes.
				com.torvinex.wolf.model.AllianceTO obj12 = raksha.ProtoItem.FromBytes<com.torvinex.wolf.model.AllianceTO>(ProtoBuf.ProtoReader.AppendBytes(null, source));
				if (obj12 != null)
				{
					obj11.attackerAlliance = obj12;
				}
				continue;
			}
			if (fieldNumber == 24)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj13 = value;
				com.torvinex.wolf.model.AllianceTO defenderAlliance = value.defenderAlliance;
				// The built AllianceTO is a raksha item: the nested message is its own protobuf bytes.
				com.torvinex.wolf.model.AllianceTO obj14 = raksha.ProtoItem.FromBytes<com.torvinex.wolf.model.AllianceTO>(ProtoBuf.ProtoReader.AppendBytes(null, source));
				if (obj14 != null)
				{
					obj13.defenderAlliance = obj14;
				}
				continue;
			}
			if (fieldNumber == 25)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj15 = value;
				string text7 = source.ReadString();
				if (text7 != null)
				{
					obj15.campaignId = text7;
				}
				continue;
			}
			if (fieldNumber == 26)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.raidedGoldStorage = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 27)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.raidedGoldMine = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 28)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj16 = value;
				string text8 = source.ReadString();
				if (text8 != null)
				{
					obj16.campaignGroupId = text8;
				}
				continue;
			}
			if (fieldNumber == 29)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj17 = value;
				string text9 = source.ReadString();
				if (text9 != null)
				{
					obj17.campaignNodeId = text9;
				}
				continue;
			}
			if (fieldNumber == 30)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// ReadSingle decodes a 32-bit float.
				value.castleDestruction = source.ReadSingle();
				continue;
			}
			if (fieldNumber == 31)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.battleStage = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 33)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj18 = value;
				string text10 = source.ReadString();
				if (text10 != null)
				{
					obj18.debugInfo = text10;
				}
				continue;
			}
			if (fieldNumber == 34)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				value.finished = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 35)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj19 = value;
				// Only the values 0 to 5 are accepted, each mapped to the same BattleType number.
				// For example, 3 becomes (BattleType)3, while 6 or -1 reaches ThrowEnumException
				// with the raw number.
				int num = source.ReadInt32();
				if (num != 0)
				{
					if (num != 1)
					{
						if (num != 2)
						{
							if (num != 3)
							{
								if (num != 4)
								{
									if (num != 5)
									{
										source.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleType), num);
									}
									else
									{
										newType = (com.torvinex.wolf.config.BattleType)5;
									}
								}
								else
								{
									newType = (com.torvinex.wolf.config.BattleType)4;
								}
							}
							else
							{
								newType = (com.torvinex.wolf.config.BattleType)3;
							}
						}
						else
						{
							newType = (com.torvinex.wolf.config.BattleType)2;
						}
					}
					else
					{
						newType = (com.torvinex.wolf.config.BattleType)1;
					}
				}
				else
				{
					newType = (com.torvinex.wolf.config.BattleType)0;
				}
				// Reached only after one of the accepted branches has set newType, since the other
				// path throws.
				obj19.type = newType;
				continue;
			}
			if (fieldNumber == 36)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleResultTO obj20 = value;
				string text11 = source.ReadString();
				if (text11 != null)
				{
					obj20.defunctChestWon = text11;
				}
				continue;
			}
			// Fields 37 to 50 of the built BattleResultTO, one element of a repeated field per header; its
			// raksha items come as their own protobuf bytes.
			if (fieldNumber >= 37 && fieldNumber <= 50)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleResultTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				switch (fieldNumber)
				{
				// Unlike the string fields above, a null result here is stored as is.
				case 37: value.dailyCampaignId = source.ReadString(); continue;
				// Each field-38 header appends a single Resource by rebuilding the array. If cost
				// starts null, two headers give first [r1] and then [r1,r2].
				case 38: value.cost = (value.cost ?? new com.torvinex.wolf.config.Resource[0]).Concat(new[] { raksha.ProtoItem.FromBytes<com.torvinex.wolf.config.Resource>(ProtoBuf.ProtoReader.AppendBytes(null, source)) }).ToArray(); continue;
				case 39: value.bonusResources = (value.bonusResources ?? new com.torvinex.wolf.config.Resource[0]).Concat(new[] { raksha.ProtoItem.FromBytes<com.torvinex.wolf.config.Resource>(ProtoBuf.ProtoReader.AppendBytes(null, source)) }).ToArray(); continue;
				// Each field-40 header appends one string to chestsWon in the same
				// rebuild-and-append way.
				case 40: value.chestsWon = (value.chestsWon ?? new string[0]).Concat(new[] { source.ReadString() }).ToArray(); continue;
				// The integer is cast straight to ContestType with no list of accepted values, so
				// any number is stored. Field 50 is handled the same way.
				case 41: value.contestType = (com.torvinex.wolf.config.ContestType)source.ReadInt32(); continue;
				case 42: value.timeTaken = source.ReadInt32(); continue;
				case 43: value.finishedTimestamp = source.ReadUInt64(); continue;
				case 44: value.survivalEventId = source.ReadString(); continue;
				// Fields 45 and 46 append one ResourceFromEventTO per header, each built from its
				// own length-delimited bytes.
				case 45: value.defenderWinResourcesFromEvents = (value.defenderWinResourcesFromEvents ?? new com.torvinex.wolf.model.ResourceFromEventTO[0]).Concat(new[] { raksha.ProtoItem.FromBytes<com.torvinex.wolf.model.ResourceFromEventTO>(ProtoBuf.ProtoReader.AppendBytes(null, source)) }).ToArray(); continue;
				case 46: value.attackerWinResourcesFromEvents = (value.attackerWinResourcesFromEvents ?? new com.torvinex.wolf.model.ResourceFromEventTO[0]).Concat(new[] { raksha.ProtoItem.FromBytes<com.torvinex.wolf.model.ResourceFromEventTO>(ProtoBuf.ProtoReader.AppendBytes(null, source)) }).ToArray(); continue;
				// Single nested messages such as fields 47 and 49 are replaced outright by each
				// header, not merged or appended.
				case 47: value.attackerSurvivalEvent = raksha.ProtoItem.FromBytes<com.torvinex.wolf.model.SurvivalEventTO>(ProtoBuf.ProtoReader.AppendBytes(null, source)); continue;
				case 48: value.attackerCastleLevel = source.ReadInt32(); continue;
				case 49: value.liveFeatureFlags = raksha.ProtoItem.FromBytes<com.torvinex.wolf.liveconfig.FeatureConfig>(ProtoBuf.ProtoReader.AppendBytes(null, source)); continue;
				case 50: value.platform = (com.torvinex.wolf.config.DevicePlatform)source.ReadInt32(); continue;
				}
			}
			// Field numbers matched by no branch above, for example 10, 32 or 51, still create the
			// object. SkipField then discards the payload according to its wire type.
			if (object.ReferenceEquals(value, null))
			{
				value = new com.torvinex.wolf.model.BattleResultTO();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		// An empty message yields a new default object, so this Read never returns null.
		if (object.ReferenceEquals(value, null))
		{
			value = new com.torvinex.wolf.model.BattleResultTO();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	
	/// <summary>
	/// Rejects subclasses via ThrowUnexpectedSubtype, because only BattleSetupTO's own fields are
	/// written. Fields go out in order 1 then 2.
	/// </summary>
	private static void Write(com.torvinex.wolf.model.BattleSetupTO value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.model.BattleSetupTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.BattleSetupTO), value.GetType());
		}
		string titanId = value.titanId;
		// Null and "" are both omitted, so a reader leaves titanId at whatever value it already
		// had.
		if (titanId != null && titanId != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(titanId, dest);
		}
		// ToList takes a copy to enumerate. A null squads writes nothing, while each element gets
		// its own field-2 entry rather than one packed block.
		System.Collections.Generic.List<com.torvinex.wolf.model.BattleBannerSetupTO> squads = value.squads?.ToList();
		if (squads != null)
		{
			System.Collections.Generic.List<com.torvinex.wolf.model.BattleBannerSetupTO>.Enumerator enumerator2 = squads.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					com.torvinex.wolf.model.BattleBannerSetupTO current = enumerator2.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					// StartSubItem opens a length-prefixed frame that EndSubItem closes after the
					// BattleBannerSetupTO overload of Write has emitted the element's fields.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((System.IDisposable)enumerator2).Dispose();
			}
		}
	}
	
	/// <summary>
	/// Same header loop and lazy creation as the BattleResultTO reader, for field 1 (titanId) and
	/// repeated field 2 (squads). Returns a non-null object even for an empty message.
	/// </summary>
	private static com.torvinex.wolf.model.BattleSetupTO Read(com.torvinex.wolf.model.BattleSetupTO value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleSetupTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				com.torvinex.wolf.model.BattleSetupTO obj = value;
				string text = source.ReadString();
				if (text != null)
				{
					// As with the other string fields, null keeps the previous titanId.
					obj.titanId = text;
				}
				continue;
			}
			if (fieldNumber == 2)
			{
				if (object.ReferenceEquals(value, null))
				{
					value = new com.torvinex.wolf.model.BattleSetupTO();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// Incoming squads are appended after any already present. For example, 2 existing
				// squads plus a run of 3 field-2 entries gives 5.
				System.Collections.Generic.List<com.torvinex.wolf.model.BattleBannerSetupTO> list = value.squads?.ToList();
				if (list == null)
				{
					list = new System.Collections.Generic.List<com.torvinex.wolf.model.BattleBannerSetupTO>();
				}
				int fieldNumber2 = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Null is passed, so each element is read into a fresh BattleBannerSetupTO
					// rather than merged into an existing one.
					com.torvinex.wolf.model.BattleBannerSetupTO squad = Read((com.torvinex.wolf.model.BattleBannerSetupTO)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list.Add(squad);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				// The squads array is replaced by old plus new elements.
				if (list != null) value.squads = list.ToArray();
				continue;
			}
			if (object.ReferenceEquals(value, null))
			{
				value = new com.torvinex.wolf.model.BattleSetupTO();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (object.ReferenceEquals(value, null))
		{
			value = new com.torvinex.wolf.model.BattleSetupTO();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
	
	/// <summary>
	/// Writes BattleSquadTO fields 1 to 9 in order after the same exact-type check as
	/// BattleSetupTO.
	/// </summary>
	private static void Write(com.torvinex.wolf.model.BattleSquadTO value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(com.torvinex.wolf.model.BattleSquadTO))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.BattleSquadTO), value.GetType());
		}
		string troopConfigId = value.troopConfigId;
		if (troopConfigId != null && troopConfigId != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(troopConfigId, dest);
		}
		string bannerConfigId = value.bannerConfigId;
		// Unlike the other strings, only null is left out here. An empty bannerConfigId is
		// written, so the field is present in the output with zero length.
		if (bannerConfigId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(bannerConfigId, dest);
		}
		int squardId = value.squardId;
		// Zero is omitted, so on reading squardId stays at its prior value.
		if (squardId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(squardId, dest);
		}
		string titanTroop = value.titanTroop;
		if (titanTroop != null && titanTroop != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(titanTroop, dest);
		}
		// Like squardId, a zero level is not written.
		int titanTroopLevel = value.titanTroopLevel;
		if (titanTroopLevel != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(titanTroopLevel, dest);
		}
		// Each donated troop becomes its own field-6 entry, framed as a sub-item and written by
		// the TroopDonationTO overload.
		System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO> donatedTroops = value.donatedTroops?.ToList();
		if (donatedTroops != null)
		{
			System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO>.Enumerator enumerator2 = donatedTroops.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					com.torvinex.wolf.model.TroopDonationTO current = enumerator2.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((System.IDisposable)enumerator2).Dispose();
			}
		}
		// Written only when non-null and non-empty, like troopConfigId and titanTroop.
		string boostId = value.boostId;
		if (boostId != null && boostId != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(boostId, dest);
		}
		// Zero is omitted. Values 1 to 10 are written as their own number, so DeployType 4 gives
		// header 8 followed by varint 4. Any other value goes to ThrowEnumException after the
		// header has already been written.
		com.torvinex.wolf.model.BattleSquadTO.DeployType deployType = value.deployType;
		if (deployType != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			com.torvinex.wolf.model.BattleSquadTO.DeployType deployType2 = deployType;
			if (deployType2 != 0)
			{
				if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)1)
				{
					if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)2)
					{
						if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)3)
						{
							if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)4)
							{
								if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)5)
								{
									if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)6)
									{
										if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)7)
										{
											if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)8)
											{
												if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)9)
												{
													if (deployType2 != (com.torvinex.wolf.model.BattleSquadTO.DeployType)10)
													{
														ProtoBuf.ProtoWriter.ThrowEnumException(dest, deployType);
													}
													else
													{
														ProtoBuf.ProtoWriter.WriteInt32(10, dest);
													}
												}
												else
												{
													ProtoBuf.ProtoWriter.WriteInt32(9, dest);
												}
											}
											else
											{
												ProtoBuf.ProtoWriter.WriteInt32(8, dest);
											}
										}
										else
										{
											ProtoBuf.ProtoWriter.WriteInt32(7, dest);
										}
									}
									else
									{
										ProtoBuf.ProtoWriter.WriteInt32(6, dest);
									}
								}
								else
								{
									ProtoBuf.ProtoWriter.WriteInt32(5, dest);
								}
							}
							else
							{
								ProtoBuf.ProtoWriter.WriteInt32(4, dest);
							}
						}
						else
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, dest);
						}
					}
					else
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					}
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			}
		}
		// Written as four fixed bytes. Both 0f and -0f compare equal to 0f, so neither is written.
		float titanBattleTroopChargeTime = value.titanBattleTroopChargeTime;
		if (titanBattleTroopChargeTime != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(titanBattleTroopChargeTime, dest);
		}
	}
}
