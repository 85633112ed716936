using System.Linq;
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads a profile field by field until the reader reports no more headers. Field 3 has no case
	/// here, so it lands in the extension data with any other unknown number and is kept as raw
	/// bytes.
	/// </summary>
	private static global::com.torvinex.wolf.model.ProfileTO Read(global::com.torvinex.wolf.model.ProfileTO obj, global::ProtoBuf.ProtoReader reader)
	{
		global::com.torvinex.wolf.model.LogLevel enumValue = default(global::com.torvinex.wolf.model.LogLevel);
		int num;
		global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> list;
		// ReadFieldHeader returns 0 at the end of this message or sub-message, which ends the
		// loop.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 4)
					{
						if (num != 5)
						{
							if (num != 6)
							{
								if (num != 7)
								{
									if (num != 8)
									{
										if (num != 9)
										{
											if (num != 10)
											{
												if (num != 11)
												{
													if (num != 12)
													{
														if (num != 13)
														{
															if (num != 14)
															{
																if (num != 15)
																{
																	if (num != 16)
																	{
																		if (num != 17)
																		{
																			if (num != 18)
																			{
																				if (num != 19)
																				{
																					if (num != 20)
																					{
																						if (num != 21)
																						{
																							if (num != 22)
																							{
																								if (num != 23)
																								{
																									// The object is created lazily on the first field so
																									// that a caller-supplied instance is filled in
																									// place, and a null one is only built when needed.
																									if (obj == null)
																									{
																										global::com.torvinex.wolf.model.ProfileTO _new = new global::com.torvinex.wolf.model.ProfileTO();
																										// NoteObject registers the new instance with the
																										// reader before any nested reads, which lets
																										// reference tracking resolve it.
																										global::ProtoBuf.ProtoReader.NoteObject(_new, reader);
																										obj = _new;
																									}
																									// Unknown fields are copied into the object's
																									// extension store; the matching writer appends them
																									// again, so data from a newer schema survives a
																									// load-save round trip.
																									reader.SkipField();
																								}
																								else
																								{
																									if (obj == null)
																									{
																										global::com.torvinex.wolf.model.ProfileTO _new2 = new global::com.torvinex.wolf.model.ProfileTO();
																										global::ProtoBuf.ProtoReader.NoteObject(_new2, reader);
																										obj = _new2;
																									}
																									global::com.torvinex.wolf.model.ProfileTO obj2 = obj;
																									// The log level is stored as its wire number: 0 maps
																									// to INFO and 1 to DEBUG. Any other number throws
																									// instead of producing an unnamed enum value.
																									int num2 = reader.ReadInt32();
																									if (num2 != 0)
																									{
																										if (num2 != 1)
																										{
																											reader.ThrowEnumException(typeof(global::com.torvinex.wolf.model.LogLevel), num2);
																										}
																										else
																										{
																											enumValue = global::com.torvinex.wolf.model.LogLevel.Log_Debug;
																										}
																									}
																									else
																									{
																										enumValue = global::com.torvinex.wolf.model.LogLevel.Log_None;
																									}
																									obj2.logLevel = enumValue;
																								}
																							}
																							else
																							{
																								if (obj == null)
																								{
																									global::com.torvinex.wolf.model.ProfileTO _new3 = new global::com.torvinex.wolf.model.ProfileTO();
																									global::ProtoBuf.ProtoReader.NoteObject(_new3, reader);
																									obj = _new3;
																								}
																								obj.lastTroopRequestTime = reader.ReadInt64();
																							}
																						}
																						else
																						{
																							if (obj == null)
																							{
																								global::com.torvinex.wolf.model.ProfileTO _new4 = new global::com.torvinex.wolf.model.ProfileTO();
																								global::ProtoBuf.ProtoReader.NoteObject(_new4, reader);
																								obj = _new4;
																							}
																							global::com.torvinex.wolf.model.ProfileTO obj3 = obj;
																							string text = reader.ReadString();
																							// A null string from the reader leaves the current
																							// value unchanged rather than clearing it. The same
																							// rule applies to every string field in this method.
																							if (text != null)
																							{
																								obj3.shard = text;
																							}
																						}
																					}
																					else
																					{
																						if (obj == null)
																						{
																							global::com.torvinex.wolf.model.ProfileTO _new5 = new global::com.torvinex.wolf.model.ProfileTO();
																							global::ProtoBuf.ProtoReader.NoteObject(_new5, reader);
																							obj = _new5;
																						}
																						obj.banned = reader.ReadBoolean();
																					}
																				}
																				else
																				{
																					if (obj == null)
																					{
																						global::com.torvinex.wolf.model.ProfileTO _new6 = new global::com.torvinex.wolf.model.ProfileTO();
																						global::ProtoBuf.ProtoReader.NoteObject(_new6, reader);
																						obj = _new6;
																					}
																					global::com.torvinex.wolf.model.ProfileTO obj4 = obj;
																					string text2 = reader.ReadString();
																					if (text2 != null)
																					{
																						obj4.language = text2;
																					}
																				}
																			}
																			else
																			{
																				if (obj == null)
																				{
																					global::com.torvinex.wolf.model.ProfileTO _new7 = new global::com.torvinex.wolf.model.ProfileTO();
																					global::ProtoBuf.ProtoReader.NoteObject(_new7, reader);
																					obj = _new7;
																				}
																				obj.whiteListed = reader.ReadBoolean();
																			}
																		}
																		else
																		{
																			if (obj == null)
																			{
																				global::com.torvinex.wolf.model.ProfileTO _new8 = new global::com.torvinex.wolf.model.ProfileTO();
																				global::ProtoBuf.ProtoReader.NoteObject(_new8, reader);
																				obj = _new8;
																			}
																			obj.muteEndTimestamp = reader.ReadInt64();
																		}
																	}
																	else
																	{
																		if (obj == null)
																		{
																			global::com.torvinex.wolf.model.ProfileTO _new9 = new global::com.torvinex.wolf.model.ProfileTO();
																			global::ProtoBuf.ProtoReader.NoteObject(_new9, reader);
																			obj = _new9;
																		}
																		obj.muted = reader.ReadBoolean();
																	}
																}
																else
																{
																	if (obj == null)
																	{
																		global::com.torvinex.wolf.model.ProfileTO _new10 = new global::com.torvinex.wolf.model.ProfileTO();
																		global::ProtoBuf.ProtoReader.NoteObject(_new10, reader);
																		obj = _new10;
																	}
																	obj.version = reader.ReadInt32();
																}
															}
															else
															{
																if (obj == null)
																{
																	global::com.torvinex.wolf.model.ProfileTO _new11 = new global::com.torvinex.wolf.model.ProfileTO();
																	global::ProtoBuf.ProtoReader.NoteObject(_new11, reader);
																	obj = _new11;
																}
																obj.lastLoginTimestamp = reader.ReadInt64();
															}
														}
														else
														{
															if (obj == null)
															{
																global::com.torvinex.wolf.model.ProfileTO _new12 = new global::com.torvinex.wolf.model.ProfileTO();
																global::ProtoBuf.ProtoReader.NoteObject(_new12, reader);
																obj = _new12;
															}
															obj.debug = reader.ReadBoolean();
														}
													}
													else
													{
														if (obj == null)
														{
															global::com.torvinex.wolf.model.ProfileTO _new13 = new global::com.torvinex.wolf.model.ProfileTO();
															global::ProtoBuf.ProtoReader.NoteObject(_new13, reader);
															obj = _new13;
														}
														obj.titanStars = reader.ReadInt32();
													}
												}
												else
												{
													if (obj == null)
													{
														global::com.torvinex.wolf.model.ProfileTO _new14 = new global::com.torvinex.wolf.model.ProfileTO();
														global::ProtoBuf.ProtoReader.NoteObject(_new14, reader);
														obj = _new14;
													}
													obj.registrationTimestamp = reader.ReadInt64();
												}
											}
											else
											{
												if (obj == null)
												{
													global::com.torvinex.wolf.model.ProfileTO _new15 = new global::com.torvinex.wolf.model.ProfileTO();
													global::ProtoBuf.ProtoReader.NoteObject(_new15, reader);
													obj = _new15;
												}
												obj.league = reader.ReadInt32();
											}
										}
										else
										{
											if (obj == null)
											{
												global::com.torvinex.wolf.model.ProfileTO _new16 = new global::com.torvinex.wolf.model.ProfileTO();
												global::ProtoBuf.ProtoReader.NoteObject(_new16, reader);
												obj = _new16;
											}
											global::com.torvinex.wolf.model.ProfileTO obj5 = obj;
											// The existing flag is passed in so the nested read
											// can fill it in place; only a non-null result
											// replaces it.
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
											global::com.torvinex.wolf.config.PersonalFlagTO val = obj.flag;
											global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
											global::com.torvinex.wolf.config.PersonalFlagTO personalFlagTO = global::PersistenceSerializer.Read(val, reader);
											global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
											if (personalFlagTO != null)
											{
												obj5.flag = personalFlagTO;
											}
#else
											reader.SkipField();
#endif
										}
									}
									else
									{
										if (obj == null)
										{
											global::com.torvinex.wolf.model.ProfileTO _new17 = new global::com.torvinex.wolf.model.ProfileTO();
											global::ProtoBuf.ProtoReader.NoteObject(_new17, reader);
											obj = _new17;
										}
										obj.previousOnlineTime = reader.ReadInt64();
									}
								}
								else
								{
									if (obj == null)
									{
										global::com.torvinex.wolf.model.ProfileTO _new18 = new global::com.torvinex.wolf.model.ProfileTO();
										global::ProtoBuf.ProtoReader.NoteObject(_new18, reader);
										obj = _new18;
									}
									obj.nameId = reader.ReadInt32();
								}
							}
							else
							{
								if (obj == null)
								{
									global::com.torvinex.wolf.model.ProfileTO _new19 = new global::com.torvinex.wolf.model.ProfileTO();
									global::ProtoBuf.ProtoReader.NoteObject(_new19, reader);
									obj = _new19;
								}
								global::com.torvinex.wolf.model.ProfileTO obj6 = obj;
								string text3 = reader.ReadString();
								if (text3 != null)
								{
									obj6.allianceRole = text3;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								global::com.torvinex.wolf.model.ProfileTO _new20 = new global::com.torvinex.wolf.model.ProfileTO();
								global::ProtoBuf.ProtoReader.NoteObject(_new20, reader);
								obj = _new20;
							}
							obj.lastPollTime = reader.ReadInt64();
						}
					}
					else
					{
						if (obj == null)
						{
							global::com.torvinex.wolf.model.ProfileTO _new21 = new global::com.torvinex.wolf.model.ProfileTO();
							global::ProtoBuf.ProtoReader.NoteObject(_new21, reader);
							obj = _new21;
						}
						// Resources form a repeated field, so every consecutive entry with field
						// number 5 is collected in this one loop.
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
						list = obj.resources;
						if (list == null)
						{
							list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>();
						}
						int fieldNumber = reader.FieldNumber;
						do
						{
							global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> obj7 = list;
							global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each resource is read starting from null, so every element is a
							// newly built object.
							global::com.torvinex.wolf.config.ResourceTO resourceTO = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.ResourceTO)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
							obj7.Add(resourceTO);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
#else
						reader.SkipField();
#endif
					}
				}
				else
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.model.ProfileTO _new22 = new global::com.torvinex.wolf.model.ProfileTO();
						global::ProtoBuf.ProtoReader.NoteObject(_new22, reader);
						obj = _new22;
					}
					global::com.torvinex.wolf.model.ProfileTO obj8 = obj;
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						obj8.name = text4;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::com.torvinex.wolf.model.ProfileTO _new23 = new global::com.torvinex.wolf.model.ProfileTO();
					global::ProtoBuf.ProtoReader.NoteObject(_new23, reader);
					obj = _new23;
				}
				global::com.torvinex.wolf.model.ProfileTO obj9 = obj;
				string text5 = reader.ReadString();
				if (text5 != null)
				{
					obj9.clide = text5;
				}
			}
		}
		// Reaching here with obj still null means the message had no fields at all; an empty
		// profile is returned rather than null.
		if (obj == null)
		{
			global::com.torvinex.wolf.model.ProfileTO _new24 = new global::com.torvinex.wolf.model.ProfileTO();
			global::ProtoBuf.ProtoReader.NoteObject(_new24, reader);
			obj = _new24;
		}
		return obj;
	}

	/// <summary>
	/// Writes one progress entry. The type check rejects subclasses because this writer only knows
	/// this exact layout, and it would silently drop any extra members.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.model.PTProgressItemTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.torvinex.wolf.model.PTProgressItemTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.PTProgressItemTO), obj.GetType());
		}
		global::com.torvinex.wolf.model.PlayerTO player = obj.player;
		// The player sub-message is written only when it is set; a null player leaves field 1 out
		// entirely.
		if (player != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(player, writer);
			global::PersistenceSerializer.Write(player, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Fields 2 to 4 are always written, even when zero, so a reader will always see them. For
		// example, a value of 0 still costs one header byte and one value byte.
		int fightsRemaining = obj.fightsRemaining;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(fightsRemaining, writer);
		int points = obj.points;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(points, writer);
		int secondsToAchieveScore = obj.secondsToAchieveScore;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(secondsToAchieveScore, writer);
		// Extension data captured on read is appended last, after the known fields.
	}

	/// <summary>
	/// Each field number is tested in turn and the first match wins; any other number, including 0
	/// from an absent value, goes to the extension store so it is written back out on the next
	/// save.
	/// </summary>
	private static global::com.torvinex.wolf.model.PTProgressItemTO Read(global::com.torvinex.wolf.model.PTProgressItemTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								global::com.torvinex.wolf.model.PTProgressItemTO _new = new global::com.torvinex.wolf.model.PTProgressItemTO();
								global::ProtoBuf.ProtoReader.NoteObject(_new, reader);
								obj = _new;
							}
							reader.SkipField();
						}
						else
						{
							if (obj == null)
							{
								global::com.torvinex.wolf.model.PTProgressItemTO _new2 = new global::com.torvinex.wolf.model.PTProgressItemTO();
								global::ProtoBuf.ProtoReader.NoteObject(_new2, reader);
								obj = _new2;
							}
							obj.secondsToAchieveScore = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							global::com.torvinex.wolf.model.PTProgressItemTO _new3 = new global::com.torvinex.wolf.model.PTProgressItemTO();
							global::ProtoBuf.ProtoReader.NoteObject(_new3, reader);
							obj = _new3;
						}
						obj.points = reader.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.model.PTProgressItemTO _new4 = new global::com.torvinex.wolf.model.PTProgressItemTO();
						global::ProtoBuf.ProtoReader.NoteObject(_new4, reader);
						obj = _new4;
					}
					obj.fightsRemaining = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					global::com.torvinex.wolf.model.PTProgressItemTO _new5 = new global::com.torvinex.wolf.model.PTProgressItemTO();
					global::ProtoBuf.ProtoReader.NoteObject(_new5, reader);
					obj = _new5;
				}
				global::com.torvinex.wolf.model.PTProgressItemTO obj2 = obj;
				// Passing the current player lets a nested read merge into an existing instance; a
				// null result leaves the field unchanged.
				global::com.torvinex.wolf.model.PlayerTO val = obj.player;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::com.torvinex.wolf.model.PlayerTO playerTO = global::PersistenceSerializer.Read(val, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if (playerTO != null)
				{
					obj2.player = playerTO;
				}
			}
		}
		if (obj == null)
		{
			global::com.torvinex.wolf.model.PTProgressItemTO _new6 = new global::com.torvinex.wolf.model.PTProgressItemTO();
			global::ProtoBuf.ProtoReader.NoteObject(_new6, reader);
			obj = _new6;
		}
		return obj;
	}

	/// <summary>
	/// Writes each progress item as its own length-prefixed entry under field 1; a null list writes
	/// no entries, and an empty list writes the same nothing.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.model.PTProgressTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.torvinex.wolf.model.PTProgressTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.PTProgressTO), obj.GetType());
		}
		// The list is read once into a local so the loop runs over one consistent instance.
		global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PTProgressItemTO> ptProgressItems = obj.ptProgressItems?.ToList();
		if (ptProgressItems != null)
		{
			using (global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PTProgressItemTO>.Enumerator enumerator = ptProgressItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::com.torvinex.wolf.model.PTProgressItemTO current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					global::PersistenceSerializer.Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// A repeated field may appear in several separate runs in the stream, and each run appends to
	/// the same list rather than replacing it.
	/// </summary>
	private static global::com.torvinex.wolf.model.PTProgressTO Read(global::com.torvinex.wolf.model.PTProgressTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PTProgressItemTO> list;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					global::com.torvinex.wolf.model.PTProgressTO _new = new global::com.torvinex.wolf.model.PTProgressTO();
					global::ProtoBuf.ProtoReader.NoteObject(_new, reader);
					obj = _new;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					global::com.torvinex.wolf.model.PTProgressTO _new2 = new global::com.torvinex.wolf.model.PTProgressTO();
					global::ProtoBuf.ProtoReader.NoteObject(_new2, reader);
					obj = _new2;
				}
				list = obj.ptProgressItems?.ToList();
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PTProgressItemTO>();
				}
				// The field number is captured before the loop because TryReadFieldHeader only
				// consumes the next header when it carries this same number; a different number
				// stays for the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::com.torvinex.wolf.model.PTProgressItemTO> obj2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each element is read into a fresh item, never merged into an existing one,
					// so two consecutive entries always become two list items.
					global::com.torvinex.wolf.model.PTProgressItemTO ptprogressItemTO = global::PersistenceSerializer.Read((global::com.torvinex.wolf.model.PTProgressItemTO)null, reader);
					// EndSubItem must be paired with the StartSubItem token above; skipping it
					// leaves the reader at the wrong nesting depth and every later field is
					// misread.
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj2.Add(ptprogressItemTO);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				if (list != null) obj.ptProgressItems = list.ToArray();
			}
		}
		// An empty message, with no field headers at all, still yields a new instance rather than
		// null.
		if (obj == null)
		{
			global::com.torvinex.wolf.model.PTProgressTO _new3 = new global::com.torvinex.wolf.model.PTProgressTO();
			global::ProtoBuf.ProtoReader.NoteObject(_new3, reader);
			obj = _new3;
		}
		return obj;
	}

	/// <summary>
	/// Writes a building. Default values are left out: a zero building id and the RANDOM type are
	/// never written, so a reader falls back to the defaults for both.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.model.RaidableBuildingTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.torvinex.wolf.model.RaidableBuildingTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.RaidableBuildingTO), obj.GetType());
		}
		int buildingId = obj.buildingId;
		if (buildingId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(buildingId, writer);
		}
		// Resource and stolen lists use separate field numbers, 2 and 3, so a reader can keep the
		// two lists apart even when their entries interleave.
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
		global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> resource = obj.resource;
		if (resource != null)
		{
			using (global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>.Enumerator enumerator = resource.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::com.torvinex.wolf.config.ResourceTO current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					global::PersistenceSerializer.Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
#else
		foreach (global::com.torvinex.wolf.config.Resource current in obj.resource)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// The built Resource is a raksha item: its own protobuf bytes are the nested message.
			global::ProtoBuf.ProtoWriter.WriteBytes(current.ToBytes(), writer);
		}
#endif
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
		global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> stolen = obj.stolen;
		if (stolen != null)
		{
			using (global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>.Enumerator enumerator = stolen.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::com.torvinex.wolf.config.ResourceTO current2 = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
					global::PersistenceSerializer.Write(current2, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
#else
		foreach (global::com.torvinex.wolf.config.Resource current in obj.stolen)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			// The built Resource is a raksha item: its own protobuf bytes are the nested message.
			global::ProtoBuf.ProtoWriter.WriteBytes(current.ToBytes(), writer);
		}
#endif
		// Only non-RANDOM types reach the wire. The mapping is RANDOM 0, WORKSHOP 1, HEALTH 2,
		// DAMAGE 3 and SPEED 4; the numbers are fixed by the format and do not depend on the
		// enum's own values.
		global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType type = obj.type;
		if (type != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unknown)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType type2 = type;
			if (type2 != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unknown)
			{
				if (type2 != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Mine)
				{
					if (type2 != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Storage)
					{
						if (type2 != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused1)
						{
							if (type2 != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused2)
							{
								// An enum value outside the five named ones cannot be encoded and
								// makes the writer throw, so no bad number is stored.
								global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
							}
							else
							{
								global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
							}
						}
						else
						{
							global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
					}
					else
					{
						global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
				}
				else
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
		}
		// Unknown fields from the last read are written back after the known ones.
	}

	/// <summary>
	/// Reads a building. Field 4 has no case, so like any other unlisted number it is kept as
	/// extension data.
	/// </summary>
	private static global::com.torvinex.wolf.model.RaidableBuildingTO Read(global::com.torvinex.wolf.model.RaidableBuildingTO obj, global::ProtoBuf.ProtoReader reader)
	{
		// This value is reassigned on every type field. The enum check below throws before it is
		// stored, so an unknown number never reaches obj.type.
		global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType enumValue = default(global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType);
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> list;
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 5)
						{
							if (obj == null)
							{
								global::com.torvinex.wolf.model.RaidableBuildingTO _new = new global::com.torvinex.wolf.model.RaidableBuildingTO();
								global::ProtoBuf.ProtoReader.NoteObject(_new, reader);
								obj = _new;
							}
							reader.SkipField();
						}
						else
						{
							if (obj == null)
							{
								global::com.torvinex.wolf.model.RaidableBuildingTO _new2 = new global::com.torvinex.wolf.model.RaidableBuildingTO();
								global::ProtoBuf.ProtoReader.NoteObject(_new2, reader);
								obj = _new2;
							}
							global::com.torvinex.wolf.model.RaidableBuildingTO obj2 = obj;
							// Wire numbers 0 to 4 map back to RANDOM, WORKSHOP, HEALTH, DAMAGE and
							// SPEED, mirroring the writer. Anything else throws.
							int num2 = reader.ReadInt32();
							if (num2 != 0)
							{
								if (num2 != 1)
								{
									if (num2 != 2)
									{
										if (num2 != 3)
										{
											if (num2 != 4)
											{
												reader.ThrowEnumException(typeof(global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType), num2);
											}
											else
											{
												enumValue = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused2;
											}
										}
										else
										{
											enumValue = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused1;
										}
									}
									else
									{
										enumValue = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Storage;
									}
								}
								else
								{
									enumValue = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Mine;
								}
							}
							else
							{
								enumValue = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unknown;
							}
							obj2.type = enumValue;
						}
					}
					else
					{
						if (obj == null)
						{
							global::com.torvinex.wolf.model.RaidableBuildingTO _new3 = new global::com.torvinex.wolf.model.RaidableBuildingTO();
							global::ProtoBuf.ProtoReader.NoteObject(_new3, reader);
							obj = _new3;
						}
						// Field 3 fills the stolen list; field 2 below fills the resource list
						// with the same element reader.
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
						list = obj.stolen;
						if (list == null)
						{
							list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>();
						}
						// A run of repeated stolen entries is consumed here. Should the stream
						// interleave them with other fields, the outer loop comes back to this
						// branch and appends to the same list.
						int fieldNumber = reader.FieldNumber;
						do
						{
							global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> obj3 = list;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							global::com.torvinex.wolf.config.ResourceTO resourceTO = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.ResourceTO)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							obj3.Add(resourceTO);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
#else
						obj.stolen = obj.stolen.Concat(new[] { global::raksha.ProtoItem.FromBytes<global::com.torvinex.wolf.config.Resource>(global::ProtoBuf.ProtoReader.AppendBytes(null, reader)) }).ToArray();
#endif
					}
				}
				else
				{
					if (obj == null)
					{
						global::com.torvinex.wolf.model.RaidableBuildingTO _new4 = new global::com.torvinex.wolf.model.RaidableBuildingTO();
						global::ProtoBuf.ProtoReader.NoteObject(_new4, reader);
						obj = _new4;
					}
#if SERIALIZER_011_SHAPES // built field holds Resource, a raksha item, not a protobuf-net type
					list = obj.resource;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>();
					}
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> obj4 = list;
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::com.torvinex.wolf.config.ResourceTO resourceTO2 = global::PersistenceSerializer.Read((global::com.torvinex.wolf.config.ResourceTO)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						obj4.Add(resourceTO2);
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
#else
					obj.resource = obj.resource.Concat(new[] { global::raksha.ProtoItem.FromBytes<global::com.torvinex.wolf.config.Resource>(global::ProtoBuf.ProtoReader.AppendBytes(null, reader)) }).ToArray();
#endif
				}
			}
			else
			{
				if (obj == null)
				{
					global::com.torvinex.wolf.model.RaidableBuildingTO _new5 = new global::com.torvinex.wolf.model.RaidableBuildingTO();
					global::ProtoBuf.ProtoReader.NoteObject(_new5, reader);
					obj = _new5;
				}
				obj.buildingId = reader.ReadInt32();
			}
		}
		// A building message with no fields still produces an object, with a zero id and the
		// default type.
		if (obj == null)
		{
			global::com.torvinex.wolf.model.RaidableBuildingTO _new6 = new global::com.torvinex.wolf.model.RaidableBuildingTO();
			global::ProtoBuf.ProtoReader.NoteObject(_new6, reader);
			obj = _new6;
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare type value under field 1 using the same fixed wire numbers as the building
	/// writer. Unlike that writer, RANDOM is written here as an explicit 0.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType obj, global::ProtoBuf.ProtoWriter writer)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		if (obj != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unknown)
		{
			if (obj != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Mine)
			{
				if (obj != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Storage)
				{
					if (obj != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused1)
					{
						if (obj != global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused2)
						{
							global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
						}
						else
						{
							global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
						}
					}
					else
					{
						global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					}
				}
				else
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
		}
		else
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
	}

	/// <summary>
	/// Reads a bare type value. The first argument is not used; the result depends only on the wire
	/// number, and an unknown number throws.
	/// </summary>
	private static global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType Read(global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType __type_ignored__, global::ProtoBuf.ProtoReader reader)
	{
		// The default is only kept if the enum check throws, so callers never receive it for an
		// unrecognised number.
		global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType result = default(global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType);
		int num = reader.ReadInt32();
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
							reader.ThrowEnumException(typeof(global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType), num);
						}
						else
						{
							result = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused2;
						}
					}
					else
					{
						result = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unused1;
					}
				}
				else
				{
					result = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Storage;
				}
			}
			else
			{
				result = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Mine;
			}
		}
		else
		{
			result = global::com.torvinex.wolf.model.RaidableBuildingTO.RaidableBuildingType.Unknown;
		}
		return result;
	}

	/// <summary>
	/// Writes the raidable container. Each building is nested as its own sub-message under field 1,
	/// in list order.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.model.RaidableTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::com.torvinex.wolf.model.RaidableTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.model.RaidableTO), obj.GetType());
		}
		global::System.Collections.Generic.List<global::com.torvinex.wolf.model.RaidableBuildingTO> buildings = obj.buildings?.ToList();
		if (buildings != null)
		{
			using (global::System.Collections.Generic.List<global::com.torvinex.wolf.model.RaidableBuildingTO>.Enumerator enumerator = buildings.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::com.torvinex.wolf.model.RaidableBuildingTO current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					global::PersistenceSerializer.Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Reads the raidable container. Any field other than 1 goes to the extension store so it is
	/// written back unchanged.
	/// </summary>
	private static global::com.torvinex.wolf.model.RaidableTO Read(global::com.torvinex.wolf.model.RaidableTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		global::System.Collections.Generic.List<global::com.torvinex.wolf.model.RaidableBuildingTO> list;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					global::com.torvinex.wolf.model.RaidableTO _new = new global::com.torvinex.wolf.model.RaidableTO();
					global::ProtoBuf.ProtoReader.NoteObject(_new, reader);
					obj = _new;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					global::com.torvinex.wolf.model.RaidableTO _new2 = new global::com.torvinex.wolf.model.RaidableTO();
					global::ProtoBuf.ProtoReader.NoteObject(_new2, reader);
					obj = _new2;
				}
				list = obj.buildings?.ToList();
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.RaidableBuildingTO>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::com.torvinex.wolf.model.RaidableBuildingTO> obj2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each building is read from null, so each list entry is a separate new object
					// and no two entries share state.
					global::com.torvinex.wolf.model.RaidableBuildingTO raidableBuildingTO = global::PersistenceSerializer.Read((global::com.torvinex.wolf.model.RaidableBuildingTO)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj2.Add(raidableBuildingTO);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				if (list != null) obj.buildings = list.ToArray();
			}
		}
		if (obj == null)
		{
			global::com.torvinex.wolf.model.RaidableTO _new3 = new global::com.torvinex.wolf.model.RaidableTO();
			global::ProtoBuf.ProtoReader.NoteObject(_new3, reader);
			obj = _new3;
		}
		return obj;
	}
}
