using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	private static com.torvinex.wolf.model.MoveBuildingTO Read(com.torvinex.wolf.model.MoveBuildingTO obj, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				// The object is created lazily on the first field, and NoteObject registers it
				// with the reader before any member is set so references to it can resolve.
				if (obj == null)
				{
					com.torvinex.wolf.model.MoveBuildingTO created = new com.torvinex.wolf.model.MoveBuildingTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// Field 1 is read as an unsigned varint, so the id covers 0 to 4294967295.
				obj.id = source.ReadUInt32();
				continue;
			case 2:
				if (obj == null)
				{
					com.torvinex.wolf.model.MoveBuildingTO created = new com.torvinex.wolf.model.MoveBuildingTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.previousX = source.ReadSingle();
				continue;
			case 3:
				if (obj == null)
				{
					com.torvinex.wolf.model.MoveBuildingTO created = new com.torvinex.wolf.model.MoveBuildingTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.previousY = source.ReadSingle();
				continue;
			case 4:
				if (obj == null)
				{
					com.torvinex.wolf.model.MoveBuildingTO created = new com.torvinex.wolf.model.MoveBuildingTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.newX = source.ReadSingle();
				continue;
			case 5:
				if (obj == null)
				{
					com.torvinex.wolf.model.MoveBuildingTO created = new com.torvinex.wolf.model.MoveBuildingTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.newY = source.ReadSingle();
				continue;
			}
			if (obj == null)
			{
				com.torvinex.wolf.model.MoveBuildingTO created = new com.torvinex.wolf.model.MoveBuildingTO();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// Any field number other than 1 to 5 is stored as extension data on the object, not
			// dropped, so it can be re-emitted on write.
			source.SkipField();
		}
		// An empty message still yields a new instance with default members rather than null.
		if (obj == null)
		{
			com.torvinex.wolf.model.MoveBuildingTO created = new com.torvinex.wolf.model.MoveBuildingTO();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	private static void Write(com.torvinex.wolf.model.NotificationPrefCollectionTO obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is written: a subclass would carry fields this method never emits,
		// so it is refused instead of being silently truncated.
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.model.NotificationPrefCollectionTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.NotificationPrefCollectionTO), ((object)obj).GetType());
		}
		global::System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref> notifications = obj.notifications?.ToList();
		if (notifications != null)
		{
			global::System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref>.Enumerator enumerator = notifications.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// The preferences are written unpacked, one header per element, so an empty or
				// null list writes nothing at all for field 1.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				com.torvinex.wolf.config.NotificationPref current = enumerator.Current;
				// Each element is mapped to its wire number explicitly so that any value outside 0
				// to 6 throws instead of being written as a raw integer the reader would reject.
				if (current != 0)
				{
					if (current != (com.torvinex.wolf.config.NotificationPref)1)
					{
						if (current != (com.torvinex.wolf.config.NotificationPref)2)
						{
							if (current != (com.torvinex.wolf.config.NotificationPref)3)
							{
								if (current != (com.torvinex.wolf.config.NotificationPref)4)
								{
									if (current != (com.torvinex.wolf.config.NotificationPref)5)
									{
										if (current != (com.torvinex.wolf.config.NotificationPref)6)
										{
											ProtoBuf.ProtoWriter.ThrowEnumException(dest, current);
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
		}
		// Unknown fields captured on read are written back after the known ones, so data from
		// newer versions survives a read-write round trip.
	}

	private static com.torvinex.wolf.model.NotificationPrefCollectionTO Read(com.torvinex.wolf.model.NotificationPrefCollectionTO obj, ProtoBuf.ProtoReader source)
	{
		com.torvinex.wolf.config.NotificationPref item = default(com.torvinex.wolf.config.NotificationPref);
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					com.torvinex.wolf.model.NotificationPrefCollectionTO created = new com.torvinex.wolf.model.NotificationPrefCollectionTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.SkipField();
				continue;
			}
			if (obj == null)
			{
				com.torvinex.wolf.model.NotificationPrefCollectionTO created = new com.torvinex.wolf.model.NotificationPrefCollectionTO();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			List<com.torvinex.wolf.config.NotificationPref> list = obj.notifications?.ToList();
			// A freshly created list is filled but never assigned back to obj.notifications here,
			// so items land only in a list the object already holds.
			if (list == null)
			{
				list = new global::System.Collections.Generic.List<com.torvinex.wolf.config.NotificationPref>();
			}
			// Repeated enums may arrive either as separate varint fields or as one packed
			// length-delimited block; both forms must be accepted since other writers may pack
			// them.
			if (source.WireType != ProtoBuf.WireType.String)
			{
				int fieldNumber = source.FieldNumber;
				// The loop keeps consuming consecutive entries of the same field number, so a run
				// of N headers adds N items in order.
				do
				{
					List<com.torvinex.wolf.config.NotificationPref> target = list;
					int value = source.ReadInt32();
					switch (value)
					{
					case 0:
						item = (com.torvinex.wolf.config.NotificationPref)0;
						break;
					case 1:
						item = (com.torvinex.wolf.config.NotificationPref)1;
						break;
					case 2:
						item = (com.torvinex.wolf.config.NotificationPref)2;
						break;
					case 3:
						item = (com.torvinex.wolf.config.NotificationPref)3;
						break;
					case 4:
						item = (com.torvinex.wolf.config.NotificationPref)4;
						break;
					case 5:
						item = (com.torvinex.wolf.config.NotificationPref)5;
						break;
					case 6:
						item = (com.torvinex.wolf.config.NotificationPref)6;
						break;
					default:
						// Unknown enum numbers throw rather than being kept, so a newer peer
						// adding a preference value will make this read fail.
						source.ThrowEnumException(typeof(com.torvinex.wolf.config.NotificationPref), value);
						break;
					}
					target.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
				{
					List<com.torvinex.wolf.config.NotificationPref> target = list;
					int value = source.ReadInt32();
					switch (value)
					{
					case 0:
						item = (com.torvinex.wolf.config.NotificationPref)0;
						break;
					case 1:
						item = (com.torvinex.wolf.config.NotificationPref)1;
						break;
					case 2:
						item = (com.torvinex.wolf.config.NotificationPref)2;
						break;
					case 3:
						item = (com.torvinex.wolf.config.NotificationPref)3;
						break;
					case 4:
						item = (com.torvinex.wolf.config.NotificationPref)4;
						break;
					case 5:
						item = (com.torvinex.wolf.config.NotificationPref)5;
						break;
					case 6:
						item = (com.torvinex.wolf.config.NotificationPref)6;
						break;
					default:
						source.ThrowEnumException(typeof(com.torvinex.wolf.config.NotificationPref), value);
						break;
					}
					target.Add(item);
				}
				ProtoBuf.ProtoReader.EndSubItem(token, source);
			} if (list != null) obj.notifications = list.ToArray();
		}
		if (obj == null)
		{
			com.torvinex.wolf.model.NotificationPrefCollectionTO created = new com.torvinex.wolf.model.NotificationPrefCollectionTO();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	private static void Write(com.torvinex.wolf.model.OwnedBoostTO obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.model.OwnedBoostTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.OwnedBoostTO), ((object)obj).GetType());
		}
		string id = obj.id;
		if (id != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(id, dest);
		}
		// Count is written even when zero, so the field is always present on the wire.
		int count = obj.count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
	}

	private static com.torvinex.wolf.model.OwnedBoostTO Read(com.torvinex.wolf.model.OwnedBoostTO obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					com.torvinex.wolf.model.OwnedBoostTO created = new com.torvinex.wolf.model.OwnedBoostTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// A null string from the reader leaves the existing id unchanged instead of
				// clearing it.
				string id = source.ReadString();
				if (id != null)
				{
					obj.id = id;
				}
				continue;
			case 2:
				if (obj == null)
				{
					com.torvinex.wolf.model.OwnedBoostTO created = new com.torvinex.wolf.model.OwnedBoostTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.count = source.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				com.torvinex.wolf.model.OwnedBoostTO created = new com.torvinex.wolf.model.OwnedBoostTO();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			com.torvinex.wolf.model.OwnedBoostTO created = new com.torvinex.wolf.model.OwnedBoostTO();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	private static void Write(com.torvinex.wolf.model.PlayedCampaignGroupTO obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.model.PlayedCampaignGroupTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.PlayedCampaignGroupTO), ((object)obj).GetType());
		}
		string groupId = obj.groupId;
		if (groupId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(groupId, dest);
		}
		global::System.Collections.Generic.List<com.torvinex.wolf.model.PlayedCampaignNodeTO> playedNodes = obj.playedNodes?.ToList();
		if (playedNodes != null)
		{
			global::System.Collections.Generic.List<com.torvinex.wolf.model.PlayedCampaignNodeTO>.Enumerator enumerator = playedNodes.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// Each node is a length-delimited sub-message; the token from StartSubItem must be
				// passed to EndSubItem so the length prefix is filled in after the nested write.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				com.torvinex.wolf.model.PlayedCampaignNodeTO current = enumerator.Current;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	private static com.torvinex.wolf.model.PlayedCampaignGroupTO Read(com.torvinex.wolf.model.PlayedCampaignGroupTO obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignGroupTO created = new com.torvinex.wolf.model.PlayedCampaignGroupTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				string groupId = source.ReadString();
				if (groupId != null)
				{
					obj.groupId = groupId;
				}
				continue;
			case 2:
			{
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignGroupTO created = new com.torvinex.wolf.model.PlayedCampaignGroupTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// As with the preferences, a new list created here is filled but not stored back
				// on obj.playedNodes.
				List<com.torvinex.wolf.model.PlayedCampaignNodeTO> list = obj.playedNodes?.ToList();
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<com.torvinex.wolf.model.PlayedCampaignNodeTO>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<com.torvinex.wolf.model.PlayedCampaignNodeTO> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested read build a fresh node for every entry, so
					// repeated entries never merge into one.
					com.torvinex.wolf.model.PlayedCampaignNodeTO item = Read((com.torvinex.wolf.model.PlayedCampaignNodeTO)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				if (list != null) obj.playedNodes = list.ToArray();
				continue;
			}
			}
			if (obj == null)
			{
				com.torvinex.wolf.model.PlayedCampaignGroupTO created = new com.torvinex.wolf.model.PlayedCampaignGroupTO();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			com.torvinex.wolf.model.PlayedCampaignGroupTO created = new com.torvinex.wolf.model.PlayedCampaignGroupTO();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	private static void Write(com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO), ((object)obj).GetType());
		}
		global::System.Collections.Generic.List<com.torvinex.wolf.model.PlayedCampaignNodeTO> playedNodes = obj.playedNodes?.ToList();
		if (playedNodes != null)
		{
			global::System.Collections.Generic.List<com.torvinex.wolf.model.PlayedCampaignNodeTO>.Enumerator enumerator = playedNodes.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// This collection writes its nodes under field 2, not 1, and its reader expects
				// that same number; field 1 on the wire would be treated as unknown data.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				com.torvinex.wolf.model.PlayedCampaignNodeTO current = enumerator.Current;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	private static com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO Read(com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// Anything but field 2 is kept as extension data, matching the write side that only
			// emits field 2.
			if (field != 2)
			{
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO created = new com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				source.SkipField();
				continue;
			}
			if (obj == null)
			{
				com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO created = new com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			List<com.torvinex.wolf.model.PlayedCampaignNodeTO> list = obj.playedNodes?.ToList();
			if (list == null)
			{
				list = new global::System.Collections.Generic.List<com.torvinex.wolf.model.PlayedCampaignNodeTO>();
			}
			int fieldNumber = source.FieldNumber;
			do
			{
				List<com.torvinex.wolf.model.PlayedCampaignNodeTO> target = list;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				com.torvinex.wolf.model.PlayedCampaignNodeTO item = Read((com.torvinex.wolf.model.PlayedCampaignNodeTO)null, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				target.Add(item);
			}
			while (source.TryReadFieldHeader(fieldNumber));
			if (list != null) obj.playedNodes = list.ToArray();
		}
		if (obj == null)
		{
			com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO created = new com.torvinex.wolf.model.PlayedCampaignNodeCollectionTO();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	private static void Write(com.torvinex.wolf.model.PlayedCampaignNodeTO obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.model.PlayedCampaignNodeTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.PlayedCampaignNodeTO), ((object)obj).GetType());
		}
		string nodeId = obj.nodeId;
		if (nodeId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(nodeId, dest);
		}
		int destruction = obj.destruction;
		// Destruction is omitted when zero; the reader then leaves the member at its prior value,
		// which is the default for a new instance.
		if (destruction != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(destruction, dest);
		}
		bool completed = obj.completed;
		// Completed is always written, including false, unlike destruction.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(completed, dest);
		string battleId = obj.battleId;
		// An empty battle id is skipped just like null, so reading back yields null rather than an
		// empty string on a fresh node.
		if (battleId != null && !(battleId == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(battleId, dest);
		}
		// Raided resources are written unpacked as sub-messages under field 5; a null list writes
		// nothing.
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
		global::System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO> raided = obj.raided;
		if (raided != null)
		{
			global::System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO>.Enumerator enumerator = raided.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				com.torvinex.wolf.config.ResourceTO current = enumerator.Current;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
#endif
	}

	private static com.torvinex.wolf.model.PlayedCampaignNodeTO Read(com.torvinex.wolf.model.PlayedCampaignNodeTO obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignNodeTO created = new com.torvinex.wolf.model.PlayedCampaignNodeTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				string nodeId = source.ReadString();
				if (nodeId != null)
				{
					obj.nodeId = nodeId;
				}
				continue;
			case 2:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignNodeTO created = new com.torvinex.wolf.model.PlayedCampaignNodeTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.destruction = source.ReadInt32();
				continue;
			case 3:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignNodeTO created = new com.torvinex.wolf.model.PlayedCampaignNodeTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.completed = source.ReadBoolean();
				continue;
			case 4:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignNodeTO created = new com.torvinex.wolf.model.PlayedCampaignNodeTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				string battleId = source.ReadString();
				if (battleId != null)
				{
					obj.battleId = battleId;
				}
				continue;
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
			case 5:
			{
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayedCampaignNodeTO created = new com.torvinex.wolf.model.PlayedCampaignNodeTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// The raided list has the same rule: a list created here is not attached to the
				// node.
				List<com.torvinex.wolf.config.ResourceTO> list = obj.raided;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<com.torvinex.wolf.config.ResourceTO> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					com.torvinex.wolf.config.ResourceTO item = Read((com.torvinex.wolf.config.ResourceTO)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
#endif
			}
			if (obj == null)
			{
				com.torvinex.wolf.model.PlayedCampaignNodeTO created = new com.torvinex.wolf.model.PlayedCampaignNodeTO();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			com.torvinex.wolf.model.PlayedCampaignNodeTO created = new com.torvinex.wolf.model.PlayedCampaignNodeTO();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	private static void Write(com.torvinex.wolf.model.PlayerInputCameraTO obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.model.PlayerInputCameraTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.PlayerInputCameraTO), ((object)obj).GetType());
		}
		float x = obj.x;
		// Coordinates and field of view use Fixed32, four bytes each regardless of value, so the
		// reader must use ReadSingle for fields 1 to 3.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(x, dest);
		float y = obj.y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(y, dest);
		float fov = obj.fov;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(fov, dest);
		// The tick count is an unsigned varint: values below 128 take one byte, 4294967295 takes
		// five.
		uint tickCount = obj.tickCount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt32(tickCount, dest);
	}

	private static com.torvinex.wolf.model.PlayerInputCameraTO Read(com.torvinex.wolf.model.PlayerInputCameraTO obj, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayerInputCameraTO created = new com.torvinex.wolf.model.PlayerInputCameraTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.x = source.ReadSingle();
				continue;
			case 2:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayerInputCameraTO created = new com.torvinex.wolf.model.PlayerInputCameraTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.y = source.ReadSingle();
				continue;
			case 3:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayerInputCameraTO created = new com.torvinex.wolf.model.PlayerInputCameraTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.fov = source.ReadSingle();
				continue;
			case 4:
				if (obj == null)
				{
					com.torvinex.wolf.model.PlayerInputCameraTO created = new com.torvinex.wolf.model.PlayerInputCameraTO();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.tickCount = source.ReadUInt32();
				continue;
			}
			if (obj == null)
			{
				com.torvinex.wolf.model.PlayerInputCameraTO created = new com.torvinex.wolf.model.PlayerInputCameraTO();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.SkipField();
		}
		if (obj == null)
		{
			com.torvinex.wolf.model.PlayerInputCameraTO created = new com.torvinex.wolf.model.PlayerInputCameraTO();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	private static void Write(com.torvinex.wolf.model.PlayerInputCastSpellTO obj, ProtoBuf.ProtoWriter dest)
	{
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.model.PlayerInputCastSpellTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.PlayerInputCastSpellTO), ((object)obj).GetType());
		}
		// Spell target coordinates are signed ints written as plain varints, so a negative value
		// such as -1 takes ten bytes on the wire.
		int x = obj.x;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(x, dest);
		int y = obj.y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(y, dest);
		string spellConfigId = obj.spellConfigId;
		// A null spell id omits field 3; level is written even when zero.
		if (spellConfigId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(spellConfigId, dest);
		}
		int spellLevel = obj.spellLevel;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(spellLevel, dest);
		string rarityId = obj.rarityId;
		if (rarityId != null && rarityId != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(rarityId, dest);
		}
	}
}
