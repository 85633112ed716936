/*
 * Hand-written protobuf encoders and decoders for a player input record and the sub-messages it
 * carries: unit command, building placement, squad deployment and spell cast. Each Write method
 * checks that the instance is exactly the declared type and then emits tagged fields, leaving some
 * out when they hold a default. Each Read method loops over field headers until the reader reports
 * none left, fills the object in place and skips unknown field numbers. The PlayerInputTO pair
 * handles the enum tag, the tick and seed values, and the optional nested messages. The nested
 * messages are framed with StartSubItem/EndSubItem and handed to the matching overloads here.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using com.torvinex.wolf.model;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Merges fields into the given object, or into a new one created on the first field seen. It
	/// never returns null: with no fields at all, it still creates and registers an empty object at
	/// the end.
	/// </summary>
	private static PlayerInputCastSpellTO Read(PlayerInputCastSpellTO value, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
		// sub-item when called from the PlayerInputTO reader, so the loop stops there.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The object is created lazily and registered with NoteObject right away, so that
				// protobuf-net reference tracking sees it before any of its fields are read.
				if (value == null)
				{
					value = new PlayerInputCastSpellTO();
					ProtoReader.NoteObject(value, source);
				}
				value.x = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					value = new PlayerInputCastSpellTO();
					ProtoReader.NoteObject(value, source);
				}
				value.y = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					value = new PlayerInputCastSpellTO();
					ProtoReader.NoteObject(value, source);
				}
				string spellConfigId = source.ReadString();
				// A null result leaves the previous spellConfigId in place rather than clearing
				// it.
				if (spellConfigId != null)
				{
					value.spellConfigId = spellConfigId;
				}
				continue;
			case 4:
				if (value == null)
				{
					value = new PlayerInputCastSpellTO();
					ProtoReader.NoteObject(value, source);
				}
				value.spellLevel = source.ReadInt32();
				continue;
			case 5:
				if (value == null)
				{
					value = new PlayerInputCastSpellTO();
					ProtoReader.NoteObject(value, source);
				}
				// Unlike spellConfigId, rarityId is assigned without a null check.
				value.rarityId = source.ReadString();
				continue;
			}
			// Unknown field numbers still cause the object to be created, then their payload is
			// skipped so the next header lines up.
			if (value == null)
			{
				value = new PlayerInputCastSpellTO();
				ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null)
		{
			value = new PlayerInputCastSpellTO();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Only the exact type is accepted, and a subclass instance is rejected. Every field is
	/// optional on the wire.
	/// </summary>
	private static void Write(PlayerInputCommandUnitTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(PlayerInputCommandUnitTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerInputCommandUnitTO), instance.GetType());
		}
		string tag = instance.tag;
		// Null and empty tags are both left out, so an empty tag reads back as whatever the target
		// object already held.
		if (tag != null && tag != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tag, dest);
		}
		float num = instance.x;
		// The comparison uses float equality, so -0f is also omitted because -0f != 0f is false.
		// NaN is written, because NaN != 0f is true.
		if (num != 0f)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(num, dest);
		}
		float num2 = instance.y;
		if (num2 != 0f)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(num2, dest);
		}
	}

	/// <summary>
	/// Same merge-or-create pattern as the spell cast reader. Fields 2 and 3 are read as 4-byte
	/// floats, matching the Fixed32 headers the writer uses.
	/// </summary>
	private static PlayerInputCommandUnitTO Read(PlayerInputCommandUnitTO value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					value = new PlayerInputCommandUnitTO();
					ProtoReader.NoteObject(value, source);
				}
				string tag = source.ReadString();
				if (tag != null)
				{
					value.tag = tag;
				}
				continue;
			case 2:
				if (value == null)
				{
					value = new PlayerInputCommandUnitTO();
					ProtoReader.NoteObject(value, source);
				}
				value.x = source.ReadSingle();
				continue;
			case 3:
				if (value == null)
				{
					value = new PlayerInputCommandUnitTO();
					ProtoReader.NoteObject(value, source);
				}
				value.y = source.ReadSingle();
				continue;
			}
			if (value == null)
			{
				value = new PlayerInputCommandUnitTO();
				ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null)
		{
			value = new PlayerInputCommandUnitTO();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Coordinates are always written, even when zero, while the config id is written only when
	/// non-null. An empty string is therefore still emitted here, unlike the tag in the unit
	/// command writer.
	/// </summary>
	private static void Write(PlayerInputDeployBuildingTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(PlayerInputDeployBuildingTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerInputDeployBuildingTO), instance.GetType());
		}
		int x = instance.x;
		// WriteInt32 encodes a negative value as a sign-extended varint. For example, x = -1 takes
		// 10 bytes on the wire, while x = 5 takes 1.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(x, dest);
		int y = instance.y;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(y, dest);
		string buildingConfigId = instance.buildingConfigId;
		if (buildingConfigId != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(buildingConfigId, dest);
		}
	}

	/// <summary>
	/// Reads x and y as varint ints (fields 1 and 2) and the config id (field 3), keeping the old
	/// id when the read string is null.
	/// </summary>
	private static PlayerInputDeployBuildingTO Read(PlayerInputDeployBuildingTO value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					value = new PlayerInputDeployBuildingTO();
					ProtoReader.NoteObject(value, source);
				}
				value.x = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					value = new PlayerInputDeployBuildingTO();
					ProtoReader.NoteObject(value, source);
				}
				value.y = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					value = new PlayerInputDeployBuildingTO();
					ProtoReader.NoteObject(value, source);
				}
				string buildingConfigId = source.ReadString();
				if (buildingConfigId != null)
				{
					value.buildingConfigId = buildingConfigId;
				}
				continue;
			}
			if (value == null)
			{
				value = new PlayerInputDeployBuildingTO();
				ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null)
		{
			value = new PlayerInputDeployBuildingTO();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Both coordinates are always written as 4-byte floats. The squad id uses field number 8 and
	/// is written only when non-zero, so field numbers 3 to 7 never appear here.
	/// </summary>
	private static void Write(PlayerInputDeploySquadTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(PlayerInputDeploySquadTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerInputDeploySquadTO), instance.GetType());
		}
		float x = instance.x;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(x, dest);
		float y = instance.y;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(y, dest);
		int squardId = instance.squardId;
		if (squardId != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(squardId, dest);
		}
	}

	/// <summary>
	/// Field 8 must stay in step with the writer. Any other number, including 3 to 7, falls through
	/// to SkipField.
	/// </summary>
	private static PlayerInputDeploySquadTO Read(PlayerInputDeploySquadTO value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					value = new PlayerInputDeploySquadTO();
					ProtoReader.NoteObject(value, source);
				}
				value.x = source.ReadSingle();
				continue;
			case 2:
				if (value == null)
				{
					value = new PlayerInputDeploySquadTO();
					ProtoReader.NoteObject(value, source);
				}
				value.y = source.ReadSingle();
				continue;
			case 8:
				if (value == null)
				{
					value = new PlayerInputDeploySquadTO();
					ProtoReader.NoteObject(value, source);
				}
				value.squardId = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				value = new PlayerInputDeploySquadTO();
				ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		if (value == null)
		{
			value = new PlayerInputDeploySquadTO();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes the input kind and tick unconditionally, the two seeds only when non-zero, and every
	/// non-null nested input. The code does not tie the nested inputs to the type value, so several
	/// of them can be written in one record.
	/// </summary>
	private static void Write(PlayerInputTO instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(PlayerInputTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerInputTO), instance.GetType());
		}
		// The enum is written as a varint under field 1 only if it equals one of the listed
		// members. Any other numeric value goes to ThrowEnumException after the header has already
		// been written.
		PlayerInputTO.Type type = instance.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		PlayerInputTO.Type type2 = type;
		if (type2 != 0)
		{
			if (type2 != PlayerInputTO.Type.Ended)
			{
				if (type2 != PlayerInputTO.Type.Unused7)
				{
					if (type2 != PlayerInputTO.Type.Unused8)
					{
						if (type2 != PlayerInputTO.Type.Unused9)
						{
							if (type2 != PlayerInputTO.Type.Unused10)
							{
								if (type2 != PlayerInputTO.Type.Unused11)
								{
									if (type2 != PlayerInputTO.Type.Unused12)
									{
										if (type2 != PlayerInputTO.Type.Unknown)
										{
											if (type2 != PlayerInputTO.Type.Unknown)
											{
												if (type2 != PlayerInputTO.Type.DeploySquad)
												{
													if (type2 != PlayerInputTO.Type.DeployBuilding)
													{
														if (type2 != PlayerInputTO.Type.CastSpell)
														{
															if (type2 != PlayerInputTO.Type.Camera)
															{
																if (type2 != PlayerInputTO.Type.CommandUnit)
																{
																	ProtoWriter.ThrowEnumException(dest, type2);
																}
																else
																{
																	ProtoWriter.WriteInt32((int)type2, dest);
																}
															}
															else
															{
																ProtoWriter.WriteInt32((int)type2, dest);
															}
														}
														else
														{
															ProtoWriter.WriteInt32((int)type2, dest);
														}
													}
													else
													{
														ProtoWriter.WriteInt32((int)type2, dest);
													}
												}
												else
												{
													ProtoWriter.WriteInt32((int)type2, dest);
												}
											}
											else
											{
												ProtoWriter.WriteInt32((int)type2, dest);
											}
										}
										else
										{
											ProtoWriter.WriteInt32((int)type2, dest);
										}
									}
									else
									{
										ProtoWriter.WriteInt32((int)type2, dest);
									}
								}
								else
								{
									ProtoWriter.WriteInt32((int)type2, dest);
								}
							}
							else
							{
								ProtoWriter.WriteInt32((int)type2, dest);
							}
						}
						else
						{
							ProtoWriter.WriteInt32((int)type2, dest);
						}
					}
					else
					{
						ProtoWriter.WriteInt32((int)type2, dest);
					}
				}
				else
				{
					ProtoWriter.WriteInt32((int)type2, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32((int)type2, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32((int)type2, dest);
		}
		// The tick is unsigned and always present, so tick 0 still costs a header and a 1-byte
		// value.
		uint tickNumber = instance.tickNumber;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(tickNumber, dest);
		// Zero seeds are left out, so a reader merging into an existing object keeps its earlier
		// seed values when the stored seed was 0.
		int seedAtTick = instance.seedAtTick;
		if (seedAtTick != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(seedAtTick, dest);
		}
		int seed2AtTick = instance.seed2AtTick;
		if (seed2AtTick != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(seed2AtTick, dest);
		}
		// Each nested input is length-delimited: StartSubItem opens a frame, the matching Write
		// overload fills it, and EndSubItem closes it with the token it was given. The tokens must
		// be closed in the order they were opened.
		PlayerInputDeploySquadTO deploySquad = instance.deploySquad;
		if (deploySquad != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(deploySquad, dest);
			PersistenceSerializer.Write(deploySquad, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		PlayerInputDeployBuildingTO deployBuilding = instance.deployBuilding;
		if (deployBuilding != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(deployBuilding, dest);
			PersistenceSerializer.Write(deployBuilding, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
		PlayerInputCastSpellTO castSpell = instance.castSpell;
		if (castSpell != null)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			SubItemToken token3 = ProtoWriter.StartSubItem(castSpell, dest);
			PersistenceSerializer.Write(castSpell, dest);
			ProtoWriter.EndSubItem(token3, dest);
		}
		PlayerInputCameraTO camera = instance.camera;
		if (camera != null)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
			SubItemToken token4 = ProtoWriter.StartSubItem(camera, dest);
			PersistenceSerializer.Write(camera, dest);
			ProtoWriter.EndSubItem(token4, dest);
		}
		PlayerInputCommandUnitTO commandUnit = instance.commandUnit;
		if (commandUnit != null)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
			SubItemToken token5 = ProtoWriter.StartSubItem(commandUnit, dest);
			PersistenceSerializer.Write(commandUnit, dest);
			ProtoWriter.EndSubItem(token5, dest);
		}
	}

	/// <summary>
	/// Fields are applied in whatever order they arrive. Numbers other than 1 to 4 and 10 to 14 are
	/// skipped.
	/// </summary>
	private static PlayerInputTO Read(PlayerInputTO value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				int typeValue = source.ReadInt32();
				// Only raw values 0 to 12 are accepted. For example, 13 or -1 throws before the
				// enum field is touched, while any value in range is cast without checking it
				// against a named member.
				if (typeValue < 0 || typeValue > 12)
				{
					source.ThrowEnumException(typeof(PlayerInputTO.Type), typeValue);
				}
				value.type = (PlayerInputTO.Type)typeValue;
				continue;
			}
			case 2:
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				value.tickNumber = source.ReadUInt32();
				continue;
			case 3:
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				value.seedAtTick = source.ReadInt32();
				continue;
			case 4:
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				value.seed2AtTick = source.ReadInt32();
				continue;
			case 10:
			{
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				PlayerInputTO target = value;
				// The current child object is passed in, so a repeated field 10 merges into the
				// same PlayerInputDeploySquadTO instead of replacing it, following protobuf merge
				// semantics.
				PlayerInputDeploySquadTO existing = value.deploySquad;
				// StartSubItem limits the reader to the child's length, so the child's header loop
				// ends at its frame. EndSubItem must be called before reading the next parent
				// field.
				SubItemToken token = ProtoReader.StartSubItem(source);
				PlayerInputDeploySquadTO deploySquad = PersistenceSerializer.Read(existing, source);
				ProtoReader.EndSubItem(token, source);
				// The child readers shown here never return null, so this check only guards the
				// assignment.
				if (deploySquad != null)
				{
					target.deploySquad = deploySquad;
				}
				continue;
			}
			case 11:
			{
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				PlayerInputTO target = value;
				PlayerInputDeployBuildingTO existing = value.deployBuilding;
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				PlayerInputDeployBuildingTO deployBuilding = PersistenceSerializer.Read(existing, source);
				ProtoReader.EndSubItem(token2, source);
				if (deployBuilding != null)
				{
					target.deployBuilding = deployBuilding;
				}
				continue;
			}
			case 12:
			{
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				PlayerInputTO target = value;
				PlayerInputCastSpellTO existing = value.castSpell;
				SubItemToken token3 = ProtoReader.StartSubItem(source);
				PlayerInputCastSpellTO castSpell = PersistenceSerializer.Read(existing, source);
				ProtoReader.EndSubItem(token3, source);
				if (castSpell != null)
				{
					target.castSpell = castSpell;
				}
				continue;
			}
			case 13:
			{
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				PlayerInputTO target = value;
				PlayerInputCameraTO existing = value.camera;
				SubItemToken token4 = ProtoReader.StartSubItem(source);
				PlayerInputCameraTO camera = PersistenceSerializer.Read(existing, source);
				ProtoReader.EndSubItem(token4, source);
				if (camera != null)
				{
					target.camera = camera;
				}
				continue;
			}
			case 14:
			{
				if (value == null)
				{
					value = new PlayerInputTO();
					ProtoReader.NoteObject(value, source);
				}
				PlayerInputTO target = value;
				PlayerInputCommandUnitTO existing = value.commandUnit;
				SubItemToken token5 = ProtoReader.StartSubItem(source);
				PlayerInputCommandUnitTO commandUnit = PersistenceSerializer.Read(existing, source);
				ProtoReader.EndSubItem(token5, source);
				if (commandUnit != null)
				{
					target.commandUnit = commandUnit;
				}
				continue;
			}
			}
			// Reached for unmatched field numbers, because the matched cases all continue the
			// loop. The payload is skipped to keep the stream aligned.
			if (value == null)
			{
				value = new PlayerInputTO();
				ProtoReader.NoteObject(value, source);
			}
			source.SkipField();
		}
		// An empty record still produces a registered PlayerInputTO with its fields at their
		// constructed defaults.
		if (value == null)
		{
			value = new PlayerInputTO();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes a bare enum value as field 1, with the same member-by-member check as the type field
	/// in the PlayerInputTO writer.
	/// </summary>
	private static void Write(PlayerInputTO.Type enumValueToWrite, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// Any value that is not one of the listed members reaches ThrowEnumException, after the
		// field header has already been emitted.
		if (enumValueToWrite != 0)
		{
			if (enumValueToWrite != PlayerInputTO.Type.Ended)
			{
				if (enumValueToWrite != PlayerInputTO.Type.Unused7)
				{
					if (enumValueToWrite != PlayerInputTO.Type.Unused8)
					{
						if (enumValueToWrite != PlayerInputTO.Type.Unused9)
						{
							if (enumValueToWrite != PlayerInputTO.Type.Unused10)
							{
								if (enumValueToWrite != PlayerInputTO.Type.Unused11)
								{
									if (enumValueToWrite != PlayerInputTO.Type.Unused12)
									{
										if (enumValueToWrite != PlayerInputTO.Type.Unknown)
										{
											if (enumValueToWrite != PlayerInputTO.Type.Unknown)
											{
												if (enumValueToWrite != PlayerInputTO.Type.DeploySquad)
												{
													if (enumValueToWrite != PlayerInputTO.Type.DeployBuilding)
													{
														if (enumValueToWrite != PlayerInputTO.Type.CastSpell)
														{
															if (enumValueToWrite != PlayerInputTO.Type.Camera)
															{
																if (enumValueToWrite != PlayerInputTO.Type.CommandUnit)
																{
																	ProtoWriter.ThrowEnumException(dest, enumValueToWrite);
																}
																else
																{
																	ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
																}
															}
															else
															{
																ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
															}
														}
														else
														{
															ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
														}
													}
													else
													{
														ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
													}
												}
												else
												{
													ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
												}
											}
											else
											{
												ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
											}
										}
										else
										{
											ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
										}
									}
									else
									{
										ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
									}
								}
								else
								{
									ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
								}
							}
							else
							{
								ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
							}
						}
						else
						{
							ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
						}
					}
					else
					{
						ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
					}
				}
				else
				{
					ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
			}
		}
		else
		{
			ProtoWriter.WriteInt32((int)enumValueToWrite, dest);
		}
	}
}
