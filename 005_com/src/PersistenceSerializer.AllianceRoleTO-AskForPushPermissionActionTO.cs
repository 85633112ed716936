/*
 * Converts several configuration types to and from the protobuf wire format by hand, one field at
 * a time, as part of a serializer that extends the ProtoBuf TypeModel. Each Write method first
 * requires the object to be exactly its declared type. It then emits only fields whose values
 * differ from a default, and finally appends any unknown fields kept from an earlier read. Each
 * Read method loops over field headers until the message ends, creating the target object the
 * first time a field arrives, and returns an empty instance if the message holds no fields.
 * Repeated fields add to the arrays already on the object instead of replacing their contents, and
 * unknown field numbers are stored as extension data so they survive a later write.
 */
using System.Linq;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes an AllianceRoleTO from the reader. If a is non-null, fields are merged into that
	/// instance; otherwise an instance is created when the first field is seen, or at the end if
	/// there are none. Known fields are 1, 3, 4, 5, 8, 9, 10, 11, 20 to 25 and 1000. Any other
	/// number is kept as extension data. Field 2, 6 and 7, for example, fall through to that
	/// branch.
	/// </summary>
	private static com.torvinex.wolf.config.AllianceRoleTO Read(com.torvinex.wolf.config.AllianceRoleTO a, ProtoBuf.ProtoReader b)
	{
		// Declared outside the loop, so they keep the last decoded enum value across iterations.
		// They are only copied onto the object after a value has passed the range checks below.
		com.torvinex.wolf.config.PerkModifierType perkModifierType = (com.torvinex.wolf.config.PerkModifierType)0;
		com.torvinex.wolf.config.AllianceRoleKingdomRaidMode kingdomRaidMode = (com.torvinex.wolf.config.AllianceRoleKingdomRaidMode)0;
		for (; ; )
		{
			// ReadFieldHeader yields the next field number, or zero or less at the end of this
			// message or sub-item. That ends the loop and leads to the final null check.
			int num = b.ReadFieldHeader();
			if (num <= 0) break;
			bool flag_33 = (num == 1);
			if (flag_33)
			{
				// Every branch repeats this lazy creation, so the first field seen decides when
				// the object exists. NoteObject registers the new instance with the reader before
				// any field is set on it.
				if (a == null)
				{
					com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AllianceRoleTO allianceRoleTO = a;
				string text = b.ReadString();
				// A null result leaves the previous id untouched rather than clearing it.
				if (text != null) { allianceRoleTO.id = text; }
			}
			else
			{
				bool flag_34 = (num == 3);
				if (flag_34)
				{
					if (a == null)
					{
						com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
						ProtoBuf.ProtoReader.NoteObject(_new, b);
						a = _new;
					}
					// Booleans arrive as varints. A field absent from the stream leaves the
					// current value unchanged.
					a.approveJoiner = b.ReadBoolean();
				}
				else
				{
					bool flag_35 = (num == 4);
					if (flag_35)
					{
						if (a == null)
						{
							com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
							ProtoBuf.ProtoReader.NoteObject(_new, b);
							a = _new;
						}
						a.inviteJoiner = b.ReadBoolean();
					}
					else
					{
						bool flag_36 = (num == 5);
						if (flag_36)
						{
							if (a == null)
							{
								com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
								ProtoBuf.ProtoReader.NoteObject(_new, b);
								a = _new;
							}
							com.torvinex.wolf.config.AllianceRoleTO allianceRoleTO = a;
							string text2 = b.ReadString();
							if (text2 != null) { allianceRoleTO.icon = text2; }
						}
						else
						{
							bool flag_37 = (num == 8);
							if (flag_37)
							{
								if (a == null)
								{
									com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
									ProtoBuf.ProtoReader.NoteObject(_new, b);
									a = _new;
								}
								// Read as a plain unsigned varint, so no zigzag decoding applies
								// here, unlike field 25.
								a.maxLimit = b.ReadUInt32();
							}
							else
							{
								bool flag_38 = (num == 9);
								if (flag_38)
								{
									if (a == null)
									{
										com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
										ProtoBuf.ProtoReader.NoteObject(_new, b);
										a = _new;
									}
									com.torvinex.wolf.config.AllianceRoleTO allianceRoleTO = a;
									string text3 = b.ReadString();
									if (text3 != null) { allianceRoleTO.perks = text3; }
								}
								else
								{
									bool flag_39 = (num == 10);
									if (flag_39)
									{
										if (a == null)
										{
											com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
											ProtoBuf.ProtoReader.NoteObject(_new, b);
											a = _new;
										}
										// Existing entries are copied into the list first, so
										// repeated reads append. For example, if changeRoles is
										// ["a"] and the stream holds two field-10 strings "b" and
										// "c", the result is ["a","b","c"].
										List<string> list = a.changeRoles?.ToList();
										if (list == null)
										{
											list = new List<string>();
										}
										// The current field number is captured so that
										// TryReadFieldHeader keeps consuming only while the next
										// header carries the same number. A different header is
										// left for the outer loop to handle.
										int fieldNumber = b.FieldNumber;
										do
										{
											list.Add(b.ReadString());
										}
										while (b.TryReadFieldHeader(fieldNumber));
										// The list is never null at this point, so the array is
										// always replaced with the merged copy.
										if (list != null) a.changeRoles = list.ToArray();
									}
									else
									{
										bool flag_40 = (num == 11);
										if (flag_40)
										{
											if (a == null)
											{
												com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
												ProtoBuf.ProtoReader.NoteObject(_new, b);
												a = _new;
											}
											com.torvinex.wolf.config.AllianceRoleTO allianceRoleTO = a;
											// Only 0 through 16 are accepted, each mapped to the
											// enum value with the same number.
											int num2 = b.ReadInt32();
											bool flag_4 = num2 == 0;
											if (flag_4)
											{
												perkModifierType = (com.torvinex.wolf.config.PerkModifierType)0;
											}
											else
											{
												bool flag_5 = num2 == 1;
												if (flag_5)
												{
													perkModifierType = (com.torvinex.wolf.config.PerkModifierType)1;
												}
												else
												{
													bool flag_6 = num2 == 2;
													if (flag_6)
													{
														perkModifierType = (com.torvinex.wolf.config.PerkModifierType)2;
													}
													else
													{
														bool flag_7 = num2 == 3;
														if (flag_7)
														{
															perkModifierType = (com.torvinex.wolf.config.PerkModifierType)3;
														}
														else
														{
															bool flag_8 = num2 == 4;
															if (flag_8)
															{
																perkModifierType = (com.torvinex.wolf.config.PerkModifierType)4;
															}
															else
															{
																bool flag_9 = num2 == 5;
																if (flag_9)
																{
																	perkModifierType = (com.torvinex.wolf.config.PerkModifierType)5;
																}
																else
																{
																	bool flag_10 = num2 == 6;
																	if (flag_10)
																	{
																		perkModifierType = (com.torvinex.wolf.config.PerkModifierType)6;
																	}
																	else
																	{
																		bool flag_11 = num2 == 7;
																		if (flag_11)
																		{
																			perkModifierType = (com.torvinex.wolf.config.PerkModifierType)7;
																		}
																		else
																		{
																			bool flag_12 = num2 == 8;
																			if (flag_12)
																			{
																				perkModifierType = (com.torvinex.wolf.config.PerkModifierType)8;
																			}
																			else
																			{
																				bool flag_13 = num2 == 9;
																				if (flag_13)
																				{
																					perkModifierType = (com.torvinex.wolf.config.PerkModifierType)9;
																				}
																				else
																				{
																					bool flag_14 = num2 == 10;
																					if (flag_14)
																					{
																						perkModifierType = (com.torvinex.wolf.config.PerkModifierType)10;
																					}
																					else
																					{
																						bool flag_15 = num2 == 11;
																						if (flag_15)
																						{
																							perkModifierType = (com.torvinex.wolf.config.PerkModifierType)11;
																						}
																						else
																						{
																							bool flag_16 = num2 == 12;
																							if (flag_16)
																							{
																								perkModifierType = (com.torvinex.wolf.config.PerkModifierType)12;
																							}
																							else
																							{
																								bool flag_17 = num2 == 13;
																								if (flag_17)
																								{
																									perkModifierType = (com.torvinex.wolf.config.PerkModifierType)13;
																								}
																								else
																								{
																									bool flag_18 = num2 == 14;
																									if (flag_18)
																									{
																										perkModifierType = (com.torvinex.wolf.config.PerkModifierType)14;
																									}
																									else
																									{
																										bool flag_19 = num2 == 15;
																										if (flag_19)
																										{
																											perkModifierType = (com.torvinex.wolf.config.PerkModifierType)15;
																										}
																										else
																										{
																											bool flag_20 = num2 == 16;
																											if (flag_20)
																											{
																												perkModifierType = (com.torvinex.wolf.config.PerkModifierType)16;
																											}
																											else
																											{
																												// Any value outside 0..16 goes to ThrowEnumException
																												// instead of being stored.
																												b.ThrowEnumException(typeof(com.torvinex.wolf.config.PerkModifierType), num2);
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
											// The object is reached through the alias taken before
											// the read, which is the same instance as a.
											allianceRoleTO.perkModifierType = perkModifierType;
										}
										else
										{
											bool flag_41 = (num == 20);
											if (flag_41)
											{
												if (a == null)
												{
													com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
													ProtoBuf.ProtoReader.NoteObject(_new, b);
													a = _new;
												}
												a.canChangeFlag = b.ReadBoolean();
											}
											else
											{
												bool flag_42 = (num == 21);
												if (flag_42)
												{
													if (a == null)
													{
														com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
														ProtoBuf.ProtoReader.NoteObject(_new, b);
														a = _new;
													}
													a.canChangeSettings = b.ReadBoolean();
												}
												else
												{
													bool flag_43 = (num == 22);
													if (flag_43)
													{
														if (a == null)
														{
															com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
															ProtoBuf.ProtoReader.NoteObject(_new, b);
															a = _new;
														}
														a.canChangeName = b.ReadBoolean();
													}
													else
													{
														bool flag_44 = (num == 23);
														if (flag_44)
														{
															if (a == null)
															{
																com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
																ProtoBuf.ProtoReader.NoteObject(_new, b);
																a = _new;
															}
															com.torvinex.wolf.config.AllianceRoleTO allianceRoleTO = a;
															// Only 0, 1 and 2 are valid for this enum. Anything
															// else is passed to ThrowEnumException.
															int num3 = b.ReadInt32();
															bool flag_21 = num3 == 0;
															if (flag_21)
															{
																kingdomRaidMode = (com.torvinex.wolf.config.AllianceRoleKingdomRaidMode)0;
															}
															else
															{
																bool flag_22 = num3 == 1;
																if (flag_22)
																{
																	kingdomRaidMode = (com.torvinex.wolf.config.AllianceRoleKingdomRaidMode)1;
																}
																else
																{
																	bool flag_23 = num3 == 2;
																	if (flag_23)
																	{
																		kingdomRaidMode = (com.torvinex.wolf.config.AllianceRoleKingdomRaidMode)2;
																	}
																	else
																	{
																		b.ThrowEnumException(typeof(com.torvinex.wolf.config.AllianceRoleKingdomRaidMode), num3);
																	}
																}
															}
															allianceRoleTO.kingdomRaidMode = kingdomRaidMode;
														}
														else
														{
															bool flag_45 = num == 24;
															if (flag_45)
															{
																if (a == null)
																{
																	com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
																	ProtoBuf.ProtoReader.NoteObject(_new, b);
																	a = _new;
																}
																com.torvinex.wolf.config.AllianceRoleTO allianceRoleTO = a;
																string text4 = b.ReadString();
																if (text4 != null) { allianceRoleTO.color = text4; }
															}
															else
															{
																bool flag_46 = num == 25;
																if (flag_46)
																{
																	if (a == null)
																	{
																		com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
																		ProtoBuf.ProtoReader.NoteObject(_new, b);
																		a = _new;
																	}
																	com.torvinex.wolf.config.AllianceRoleTO allianceRoleTO = a;
																	// The hint makes the next varint be decoded as
																	// zigzag-encoded. For example, a wire varint of 3
																	// decodes to -2, and 2 decodes to 1.
																	b.Hint(ProtoBuf.WireType.SignedVariant);
																	allianceRoleTO.warRelevance = b.ReadInt32();
																}
																else
																{
																	bool flag_48 = (num == 1000);
																	if (flag_48)
																	{
																		if (a == null)
																		{
																			com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
																			ProtoBuf.ProtoReader.NoteObject(_new, b);
																			a = _new;
																		}
																		// Field 1000 holds StringKeyStringValuePair
																		// sub-messages. As with the other repeated fields,
																		// they are appended to any existing extensions
																		// array.
																		List<com.torvinex.wolf.config.StringKeyStringValuePair> list2 = a.extensions?.ToList();
																		if (list2 == null)
																		{
																			list2 = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
																		}
																		int fieldNumber2 = b.FieldNumber;
																		do
																		{
																			// StartSubItem and EndSubItem limit the nested Read
																			// to this element's length-delimited bytes, so its
																			// header loop stops at the element's end.
																			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
																			// Passing null makes the nested Read create a fresh
																			// pair for every element.
																			com.torvinex.wolf.config.StringKeyStringValuePair pair = PersistenceSerializer.Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, b);
																			ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
																			list2.Add(pair);
																		}
																		while (b.TryReadFieldHeader(fieldNumber2));
																		if (list2 != null) a.extensions = list2.ToArray();
																	}
																	else
																	{
																		if (a == null)
																		{
																			com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
																			ProtoBuf.ProtoReader.NoteObject(_new, b);
																			a = _new;
																		}
																		// Unrecognised fields are stored on the object so
																		// that a later Write can emit them again.
																		b.AppendExtensionData(a);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// An empty message never enters a field branch, so the instance is created here and an
		// empty message still returns a non-null object.
		bool flag_47 = a == null;
		if (flag_47)
		{
			com.torvinex.wolf.config.AllianceRoleTO _new = new com.torvinex.wolf.config.AllianceRoleTO();
			ProtoBuf.ProtoReader.NoteObject(_new, b);
			a = _new;
		}
		com.torvinex.wolf.config.AllianceRoleTO result = a;
		return result;
	}

	/// <summary>
	/// Encodes an AllianceWarConfigTO. a must be non-null, since GetType is called on it
	/// immediately. Fields are written in ascending order, 1 to 6, followed by stored extension
	/// data.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AllianceWarConfigTO a, ProtoBuf.ProtoWriter b)
	{
		// Only the exact type is accepted. A derived instance is rejected through
		// ThrowUnexpectedSubtype before anything is written.
		bool flag = a.GetType() != typeof(com.torvinex.wolf.config.AllianceWarConfigTO);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AllianceWarConfigTO), a.GetType());
		}
		string text = a.declarePanel;
		// Null and empty strings are both omitted. On reading, an absent panel field leaves
		// whatever value the object already has.
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(text, b);
		}
		string text2 = a.waitingPanel;
		if (text2 != null && text2 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(text2, b);
		}
		string text3 = a.prepPanel;
		if (text3 != null && text3 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(text3, b);
		}
		string text4 = a.inProgressPanel;
		if (text4 != null && text4 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(text4, b);
		}
		string text5 = a.postPanel;
		if (text5 != null && text5 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(text5, b);
		}
		uint num = a.initialMorale;
		// A morale of 5 is treated as the default and not written. For example, 5 produces no
		// bytes, while 7 produces a field-6 varint header followed by 7. A reader then never sees
		// field 6 for a value of 5.
		bool flag2 = num != 5u;
		if (flag2) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(num, b);
		}
		// Writes back any unknown fields captured by an earlier Read, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Decodes an AllianceWarConfigTO, merging into a when it is supplied. The method returns from
	/// inside the loop once the end of the message is reached.
	/// </summary>
	private static com.torvinex.wolf.config.AllianceWarConfigTO Read(com.torvinex.wolf.config.AllianceWarConfigTO a, ProtoBuf.ProtoReader b)
	{
		for (;;) {
			int num = b.ReadFieldHeader();
			// At the end of the message, an object is still created if no field arrived, so
			// callers always get an instance.
			if (num <= 0) {
				bool flag_14 = (a == null);
				if (flag_14)
				{
					com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AllianceWarConfigTO result = a;
				return result;
			}

			bool flag = num == 1;
			if (flag)
			{
				if (a == null)
				{
					com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AllianceWarConfigTO allianceWarConfigTO = a;
				string text = b.ReadString();
				// A null string leaves declarePanel as it was.
				if (text != null) { allianceWarConfigTO.declarePanel = text; }
			} else {
				bool flag2 = num == 2;
				if (flag2) {
					if (a == null) {
						com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
						ProtoBuf.ProtoReader.NoteObject(_new, b);
						a = _new;
					}
					com.torvinex.wolf.config.AllianceWarConfigTO allianceWarConfigTO = a;
					string text2 = b.ReadString();
					if (text2 != null) { allianceWarConfigTO.waitingPanel = text2; }
				} else {
					bool flag3 = num == 3;
					if (flag3) {
						if (a == null) {
							com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
							ProtoBuf.ProtoReader.NoteObject(_new, b);
							a = _new;
						}
						com.torvinex.wolf.config.AllianceWarConfigTO allianceWarConfigTO = a;
						string text3 = b.ReadString();
						if (text3 != null) { allianceWarConfigTO.prepPanel = text3; }
					} else {
						bool flag4 = num == 4;
						if (flag4) {
							if (a == null) {
								com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
								ProtoBuf.ProtoReader.NoteObject(_new, b);
								a = _new;
							}
							com.torvinex.wolf.config.AllianceWarConfigTO allianceWarConfigTO = a;
							string text4 = b.ReadString();
							if (text4 != null) { allianceWarConfigTO.inProgressPanel = text4; }
						} else {
							bool flag5 = num == 5;
							if (flag5) {
								if (a == null) {
									com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
									ProtoBuf.ProtoReader.NoteObject(_new, b);
									a = _new;
								}
								com.torvinex.wolf.config.AllianceWarConfigTO allianceWarConfigTO = a;
								string text5 = b.ReadString();
								if (text5 != null) { allianceWarConfigTO.postPanel = text5; }
							} else {
								bool flag6 = num == 6;
								if (flag6) {
									if (a == null) {
										com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
										ProtoBuf.ProtoReader.NoteObject(_new, b);
										a = _new;
									}
									// Plain unsigned varint. If field 6 is absent, the existing
									// value stays, matching the writer's omission of 5.
									a.initialMorale = b.ReadUInt32();
								} else {
									if (a == null) {
										com.torvinex.wolf.config.AllianceWarConfigTO _new = new com.torvinex.wolf.config.AllianceWarConfigTO();
										ProtoBuf.ProtoReader.NoteObject(_new, b);
										a = _new;
									}
									// Field numbers other than 1 to 6 are kept as extension data.
									b.AppendExtensionData(a);
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Encodes an AnalyticActionTO: the event name as field 1, each parameter as a nested field-2
	/// message, then extension data. a must be non-null.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AnalyticActionTO a, ProtoBuf.ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(com.torvinex.wolf.config.AnalyticActionTO);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AnalyticActionTO), a.GetType());
		}
		string text = a.eventName;
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(text, b);
		}
		// ToList works on a copy. A null array and an empty array both write nothing for field 2.
		List<com.torvinex.wolf.config.KeyValuePairTO> parameters = a.parameters?.ToList();
		bool flag2 = parameters != null;
		if (flag2)
		{
			List<com.torvinex.wolf.config.KeyValuePairTO> list = parameters;
			foreach (com.torvinex.wolf.config.KeyValuePairTO keyValuePairTO in list)
			{
				// Each element gets its own header, written as length-delimited. StartSubItem and
				// EndSubItem frame the nested Write so that its length prefix covers exactly that
				// element.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(keyValuePairTO, b);
				PersistenceSerializer.Write(keyValuePairTO, b);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Decodes an AnalyticActionTO, merging into a if given, and returns once the header loop
	/// reaches the end.
	/// </summary>
	private static com.torvinex.wolf.config.AnalyticActionTO Read(com.torvinex.wolf.config.AnalyticActionTO a, ProtoBuf.ProtoReader b)
	{
		for (;;) {
			int num = b.ReadFieldHeader();
			if (num <= 0) {
				bool flag_5 = (a == null);
				if (flag_5)
				{
					com.torvinex.wolf.config.AnalyticActionTO _new = new com.torvinex.wolf.config.AnalyticActionTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AnalyticActionTO result = a;
				return result;
			}

			bool flag = num == 1;
			if (flag)
			{
				if (a == null)
				{
					com.torvinex.wolf.config.AnalyticActionTO _new = new com.torvinex.wolf.config.AnalyticActionTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AnalyticActionTO analyticActionTO = a;
				string text = b.ReadString();
				if (text != null) { analyticActionTO.eventName = text; }
			} else {
				bool flag2 = num == 2;
				if (flag2) {
					if (a == null) {
						com.torvinex.wolf.config.AnalyticActionTO _new = new com.torvinex.wolf.config.AnalyticActionTO();
						ProtoBuf.ProtoReader.NoteObject(_new, b);
						a = _new;
					}
					// Existing parameters are kept, and new ones from the stream are appended
					// after them.
					List<com.torvinex.wolf.config.KeyValuePairTO> list = a.parameters?.ToList();
					if (list == null) {
						list = new List<com.torvinex.wolf.config.KeyValuePairTO>();
					}
					int fieldNumber = b.FieldNumber;
					do {
						ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
						// Each element is read within its own sub-item bounds into a newly created
						// KeyValuePairTO.
						com.torvinex.wolf.config.KeyValuePairTO keyValuePairTO = PersistenceSerializer.Read((com.torvinex.wolf.config.KeyValuePairTO)null, b);
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
						list.Add(keyValuePairTO);
					} while (b.TryReadFieldHeader(fieldNumber));
					if (list != null) a.parameters = list.ToArray();
				} else {
					if (a == null) {
						com.torvinex.wolf.config.AnalyticActionTO _new = new com.torvinex.wolf.config.AnalyticActionTO();
						ProtoBuf.ProtoReader.NoteObject(_new, b);
						a = _new;
					}
					// Unknown field numbers are preserved as extension data.
					b.AppendExtensionData(a);
				}
			}
		}
	}

	/// <summary>
	/// Encodes an AnimationTransitionTO: animationName as field 1 when non-empty, then every
	/// validTransitions entry as a separate field-2 string.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AnimationTransitionTO a, ProtoBuf.ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(com.torvinex.wolf.config.AnimationTransitionTO);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AnimationTransitionTO), a.GetType());
		}
		string text = a.animationName;
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(text, b);
		}
		List<string> validTransitions = a.validTransitions?.ToList();
		bool flag2 = validTransitions != null;
		if (flag2)
		{
			List<string> list = validTransitions;
			// Strings are written unpacked, one header per entry, in array order. An empty array
			// produces no output.
			foreach (string text2 in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(text2, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Decodes an AnimationTransitionTO, merging into a when given and creating an instance on the
	/// first field or at the end.
	/// </summary>
	private static com.torvinex.wolf.config.AnimationTransitionTO Read(com.torvinex.wolf.config.AnimationTransitionTO a, ProtoBuf.ProtoReader b)
	{
		for (;;) {
			int num = b.ReadFieldHeader();
			if (num <= 0) {
				bool flag_5 = (a == null);
				if (flag_5)
				{
					com.torvinex.wolf.config.AnimationTransitionTO _new = new com.torvinex.wolf.config.AnimationTransitionTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AnimationTransitionTO result = a;
				return result;
			}

			bool flag = num == 1;
			if (flag)
			{
				if (a == null)
				{
					com.torvinex.wolf.config.AnimationTransitionTO _new = new com.torvinex.wolf.config.AnimationTransitionTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AnimationTransitionTO animationTransitionTO = a;
				string text = b.ReadString();
				if (text != null) { animationTransitionTO.animationName = text; }
			} else {
				bool flag2 = num == 2;
				if (flag2) {
					if (a == null) {
						com.torvinex.wolf.config.AnimationTransitionTO _new = new com.torvinex.wolf.config.AnimationTransitionTO();
						ProtoBuf.ProtoReader.NoteObject(_new, b);
						a = _new;
					}
					// Entries are appended to the current validTransitions, so reading into an
					// object that already has transitions extends them.
					List<string> list = a.validTransitions?.ToList();
					if (list == null) {
						list = new List<string>();
					}
					int fieldNumber = b.FieldNumber;
					do {
						list.Add(b.ReadString());
					} while (b.TryReadFieldHeader(fieldNumber));
					if (list != null) a.validTransitions = list.ToArray();
				} else {
					if (a == null) {
						com.torvinex.wolf.config.AnimationTransitionTO _new = new com.torvinex.wolf.config.AnimationTransitionTO();
						ProtoBuf.ProtoReader.NoteObject(_new, b);
						a = _new;
					}
					b.AppendExtensionData(a);
				}
			}
		}
	}

	/// <summary>
	/// Encodes an AreaEffectTO. The fields are effect strings (1), range as a 32-bit float (2),
	/// targets as unpacked enum varints (3) and targetableFlags strings (4), followed by extension
	/// data.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AreaEffectTO a, ProtoBuf.ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(com.torvinex.wolf.config.AreaEffectTO);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AreaEffectTO), a.GetType());
		}
		List<string> effect = a.effect?.ToList();
		bool flag2 = effect != null;
		if (flag2)
		{
			List<string> list = effect;
			foreach (string text in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(text, b);
			}
		}
		float num = a.range;
		// A range of 0 is omitted. Because -0f equals 0f, negative zero is omitted too, whereas
		// NaN compares unequal and is written.
		bool flag3 = num != 0f;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, b);
			ProtoBuf.ProtoWriter.WriteSingle(num, b);
		}
		List<com.torvinex.wolf.config.AbilityTargets> targets = a.targets?.ToList();
		bool flag4 = targets != null;
		if (flag4)
		{
			List<com.torvinex.wolf.config.AbilityTargets> list = targets;
			foreach (com.torvinex.wolf.config.AbilityTargets abilityTargets in list)
			{
				// Each target gets its own varint header. The packed form is never produced here,
				// although Read accepts both forms.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				bool flag5 = abilityTargets == (com.torvinex.wolf.config.AbilityTargets)0;
				if (flag5)
				{
					ProtoBuf.ProtoWriter.WriteInt32(0, b);
				}
				else
				{
					bool flag6 = abilityTargets == (com.torvinex.wolf.config.AbilityTargets)1;
					if (flag6)
					{
						ProtoBuf.ProtoWriter.WriteInt32(1, b);
					}
					else
					{
						bool flag7 = abilityTargets == (com.torvinex.wolf.config.AbilityTargets)2;
						if (flag7)
						{
							ProtoBuf.ProtoWriter.WriteInt32(2, b);
						}
						else
						{
							// Only values 0, 1 and 2 are written. Any other enum value goes to
							// ThrowEnumException instead of being encoded.
							ProtoBuf.ProtoWriter.ThrowEnumException(b, abilityTargets);
						}
					}
				}
			}
		}
		List<string> targetableFlags = a.targetableFlags?.ToList();
		bool flag8 = targetableFlags != null;
		if (flag8)
		{
			List<string> list = targetableFlags;
			foreach (string text2 in list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(text2, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Decodes an AreaEffectTO, merging into a when given. For field 3 it accepts both the
	/// one-header-per-value form and the packed length-delimited form.
	/// </summary>
	private static com.torvinex.wolf.config.AreaEffectTO Read(com.torvinex.wolf.config.AreaEffectTO a, ProtoBuf.ProtoReader b)
	{
		// Holds the last decoded target. Each value is mapped or rejected before being added, so a
		// rejected value is never appended.
		com.torvinex.wolf.config.AbilityTargets abilityTargets = (com.torvinex.wolf.config.AbilityTargets)0;
		for (;;) {
			int num = b.ReadFieldHeader();
			if (num <= 0) {
				bool flag_14 = (a == null);
				if (flag_14)
				{
					com.torvinex.wolf.config.AreaEffectTO _new = new com.torvinex.wolf.config.AreaEffectTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				com.torvinex.wolf.config.AreaEffectTO result = a;
				return result;
			}

			bool flag = num == 1;
			if (flag)
			{
				if (a == null)
				{
					com.torvinex.wolf.config.AreaEffectTO _new = new com.torvinex.wolf.config.AreaEffectTO();
					ProtoBuf.ProtoReader.NoteObject(_new, b);
					a = _new;
				}
				List<string> list = a.effect?.ToList();
				if (list == null) {
					list = new List<string>();
				}
				int fieldNumber = b.FieldNumber;
				do {
					list.Add(b.ReadString());
				} while (b.TryReadFieldHeader(fieldNumber));
				// The array is replaced with the merged list, which keeps earlier effect entries
				// before the new ones.
				if (list != null) a.effect = list.ToArray();
			} else {
				bool flag2 = num == 2;
				if (flag2) {
					if (a == null) {
						com.torvinex.wolf.config.AreaEffectTO _new = new com.torvinex.wolf.config.AreaEffectTO();
						ProtoBuf.ProtoReader.NoteObject(_new, b);
						a = _new;
					}
					// Read as a fixed 32-bit float, matching the Fixed32 wire type the writer
					// uses.
					a.range = b.ReadSingle();
				} else {
					bool flag_ = num == 3;
					if (flag_) {
						if (a == null) {
							com.torvinex.wolf.config.AreaEffectTO _new = new com.torvinex.wolf.config.AreaEffectTO();
							ProtoBuf.ProtoReader.NoteObject(_new, b);
							a = _new;
						}
						List<com.torvinex.wolf.config.AbilityTargets> list = a.targets?.ToList();
						if (list == null) {
							list = new List<com.torvinex.wolf.config.AbilityTargets>();
						}
						// A wire type other than String means unpacked varints. String means a
						// packed block of varints.
						bool flag2_ = b.WireType != ProtoBuf.WireType.String;
						if (flag2_) {
							// Unpacked: each value has its own field-3 header, and consecutive
							// ones are consumed here.
							int fieldNumber = b.FieldNumber;
							do {
								int num3 = b.ReadInt32();
								bool flag3 = num3 == 0;
								if (flag3) {
									abilityTargets = (com.torvinex.wolf.config.AbilityTargets)0;
								} else {
									bool flag4 = num3 == 1;
									if (flag4) {
										abilityTargets = (com.torvinex.wolf.config.AbilityTargets)1;
									} else {
										bool flag5 = num3 == 2;
										if (flag5) {
											abilityTargets = (com.torvinex.wolf.config.AbilityTargets)2;
										} else {
											b.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTargets), num3);
										}
									}
								}
								list.Add(abilityTargets);
							} while (b.TryReadFieldHeader(fieldNumber));
						} else {
							// Packed: a single length-delimited block holds the varints with no
							// headers between them. For example, targets 1 and 2 arrive as bytes
							// 0x1A 0x02 0x01 0x02, where 0x1A is (3 << 3) | 2 and 0x02 is the
							// length.
							ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
							for (;;) {
								// HasSubValue returns false once the block's bytes are used up,
								// which ends the packed loop.
								bool flag6 = !ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b);
								if (flag6) {
									break;
								}
								int num2 = b.ReadInt32();
								bool flag7 = num2 == 0;
								if (flag7) {
									abilityTargets = (com.torvinex.wolf.config.AbilityTargets)0;
								} else {
									bool flag8 = num2 == 1;
									if (flag8) {
										abilityTargets = (com.torvinex.wolf.config.AbilityTargets)1;
									} else {
										bool flag9 = num2 == 2;
										if (flag9) {
											abilityTargets = (com.torvinex.wolf.config.AbilityTargets)2;
										} else {
											b.ThrowEnumException(typeof(com.torvinex.wolf.config.AbilityTargets), num2);
										}
									}
								}
								list.Add(abilityTargets);
							}
							ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
						} if (list != null) a.targets = list.ToArray();
					} else {
						bool flag10 = num == 4;
						if (flag10) {
							if (a == null) {
								com.torvinex.wolf.config.AreaEffectTO _new = new com.torvinex.wolf.config.AreaEffectTO();
								ProtoBuf.ProtoReader.NoteObject(_new, b);
								a = _new;
							}
							List<string> list = a.targetableFlags?.ToList();
							if (list == null) {
								list = new List<string>();
							}
							int fieldNumber = b.FieldNumber;
							do {
								// Flags are appended in stream order after any existing
								// targetableFlags.
								list.Add(b.ReadString());
							} while (b.TryReadFieldHeader(fieldNumber));
							if (list != null) a.targetableFlags = list.ToArray();
						} else {
							if (a == null) {
								com.torvinex.wolf.config.AreaEffectTO _new = new com.torvinex.wolf.config.AreaEffectTO();
								ProtoBuf.ProtoReader.NoteObject(_new, b);
								a = _new;
							}
							b.AppendExtensionData(a);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Encodes an AskForPushPermissionActionTO, which has no known fields to write. Only the
	/// exact-type check and any stored extension data produce output, so a fresh instance encodes
	/// to zero bytes.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.AskForPushPermissionActionTO a, ProtoBuf.ProtoWriter b)
	{
		bool flag = a.GetType() != typeof(com.torvinex.wolf.config.AskForPushPermissionActionTO);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.AskForPushPermissionActionTO), a.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
}
