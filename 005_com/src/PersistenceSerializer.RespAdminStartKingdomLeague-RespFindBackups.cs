/*
 * Serializes and deserializes a set of admin response messages with protobuf-net, as static
 * overloads on this TypeModel subclass that are chosen by parameter type. Each Write first rejects
 * any runtime subtype. It then emits the known fields with their field numbers and wire types, and
 * finally re-emits any unknown fields captured earlier. Each Read loops over field headers until
 * the reader reports none left, decoding known numbers and storing the rest as extension data.
 * Readers create their target lazily, so a caller may pass null or an existing instance to merge
 * into. Nested messages are framed by StartSubItem/EndSubItem pairs around a call to the matching
 * overload.
 */
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Decodes field 1 as a StartStatus varint and field 2 as a nested ContestTO, and keeps every
    /// other field as extension data. Passing an existing instance merges the stream into it;
    /// passing null makes a new one.
    /// </summary>
    private static com.torvinex.wolf.admin.RespAdminStartKingdomLeague Read(com.torvinex.wolf.admin.RespAdminStartKingdomLeague instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					// The instance is built on the first field rather than up front, so a non-null
					// caller instance is reused; NoteObject registers a new one with the reader.
					if (instance == null)
					{
						instance = new com.torvinex.wolf.admin.RespAdminStartKingdomLeague();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Wire integers are mapped value by value rather than cast. Each of 0 through
					// 6 selects a member, and any other number goes to ThrowEnumException. For
					// example, varint 1 becomes Ok and 0 becomes UnknownStartStatus.
					com.torvinex.wolf.commands.StartStatus value = com.torvinex.wolf.commands.StartStatus.UnknownStartStatus;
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
											if (num != 6)
											{
												source.ThrowEnumException(typeof(com.torvinex.wolf.commands.StartStatus), num);
											}
											else
											{
												value = com.torvinex.wolf.commands.StartStatus.Unused6;
											}
										}
										else
										{
											value = com.torvinex.wolf.commands.StartStatus.Unused5;
										}
									}
									else
									{
										value = com.torvinex.wolf.commands.StartStatus.AlreadyStarted;
									}
								}
								else
								{
									value = com.torvinex.wolf.commands.StartStatus.NotAllowed;
								}
							}
							else
							{
								value = com.torvinex.wolf.commands.StartStatus.AlreadyStarted;
							}
						}
						else
						{
							value = com.torvinex.wolf.commands.StartStatus.Ok;
						}
					}
					else
					{
						value = com.torvinex.wolf.commands.StartStatus.UnknownStartStatus;
					}
					// The decoded status replaces any earlier value, so if field 1 appears twice,
					// the last one wins.
					instance.status = value;
					break;
				case 2:
					{
						if (instance == null)
						{
							instance = new com.torvinex.wolf.admin.RespAdminStartKingdomLeague();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						// The current contest is handed to the ContestTO reader, so a second
						// occurrence of field 2 is read into the object already held rather than a
						// fresh one.
						com.torvinex.wolf.model.ContestTO contest = instance.contest;
						// StartSubItem reads the length prefix and bounds the nested read to it;
						// EndSubItem must follow so the outer reader resumes after the
						// sub-message.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						com.torvinex.wolf.model.ContestTO contestTypeTO = Read(contest, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						// Only a non-null result overwrites the field, leaving any existing
						// contest in place otherwise.
						if (contestTypeTO != null)
						{
							instance.contest = contestTypeTO;
						}
						break;
					}
				default:
					if (instance == null)
					{
						instance = new com.torvinex.wolf.admin.RespAdminStartKingdomLeague();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Unknown field numbers are stored on the instance instead of being dropped,
					// so a later Write of the same object can re-emit them.
					source.AppendExtensionData(instance);
					break;
			}
		}
		// A message with no fields at all still yields a new registered instance, so this method
		// never returns null.
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespAdminStartKingdomLeague();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// RespCancelWaiting has no declared fields. After the exact-type check only extension data is
    /// written, so the output is the captured unknown fields, or nothing when none were kept.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespCancelWaiting instance, ProtoBuf.ProtoWriter dest)
    {
        // The check compares exact types, so a subclass instance is refused here rather than
        // having its extra fields silently dropped.
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespCancelWaiting))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespCancelWaiting), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// With no known fields, every field number read goes to extension data; fieldNumber is only
    /// used to detect the end of input.
    /// </summary>
    private static com.torvinex.wolf.admin.RespCancelWaiting Read(com.torvinex.wolf.admin.RespCancelWaiting instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespCancelWaiting();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		// An empty input still produces a registered instance, never null.
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespCancelWaiting();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// Same shape as the other fieldless writers: a type check, then only extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespChangeStat instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespChangeStat))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespChangeStat), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every field in the input is kept as extension data on the RespChangeStat instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespChangeStat Read(com.torvinex.wolf.admin.RespChangeStat instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespChangeStat();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespChangeStat();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// RespChangeTitan carries no known fields, so only previously captured unknown fields reach
    /// dest.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespChangeTitan instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespChangeTitan))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespChangeTitan), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Any field read here is unknown to this type and is appended as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespChangeTitan Read(com.torvinex.wolf.admin.RespChangeTitan instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespChangeTitan();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespChangeTitan();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// Writes only the exact-type check and any extension data for RespClaimReward.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespClaimReward instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespClaimReward))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespClaimReward), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Collects all incoming fields as extension data; an empty message gives a new, empty
    /// instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespClaimReward Read(com.torvinex.wolf.admin.RespClaimReward instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespClaimReward();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespClaimReward();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// Writes projects as repeated field 1, with one length-delimited AllianceProjectStatusDetailTO
    /// per element in list order. A null list writes nothing, the same output as an empty list.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespCompleteProject instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespCompleteProject))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespCompleteProject), instance.GetType());
		}
		if (instance.projects != null)
		{
			using (System.Collections.Generic.List<com.torvinex.wolf.admin.AllianceProjectStatusDetailTO>.Enumerator enumerator = instance.projects.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.admin.AllianceProjectStatusDetailTO current = enumerator.Current;
					// Each element gets its own header, so the list is encoded unpacked. A
					// three-element list produces three separate field-1 entries.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					// StartSubItem reserves the length prefix, which EndSubItem fills in once the
					// element's Write has finished.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Field 1 can occur many times. Each run of consecutive field-1 entries is consumed in one
    /// pass by the do/while, and the outer loop picks up any later run.
    /// </summary>
    private static com.torvinex.wolf.admin.RespCompleteProject Read(com.torvinex.wolf.admin.RespCompleteProject instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (instance == null)
					{
						instance = new com.torvinex.wolf.admin.RespCompleteProject();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					System.Collections.Generic.List<com.torvinex.wolf.admin.AllianceProjectStatusDetailTO> projects = instance.projects;
					if (projects == null)
					{
						projects = new System.Collections.Generic.List<com.torvinex.wolf.admin.AllianceProjectStatusDetailTO>();
					}
					// The current field number is captured so TryReadFieldHeader only advances
					// while the next header has that same number; a different number is left for
					// the outer loop.
					int field = source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Null is passed so each element is decoded into a fresh object and
						// elements are never merged into each other.
						com.torvinex.wolf.admin.AllianceProjectStatusDetailTO allianceProjectStatusDetailTO = Read((com.torvinex.wolf.admin.AllianceProjectStatusDetailTO)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						// Elements are appended in wire order.
						projects.Add(allianceProjectStatusDetailTO);
					}
					while (source.TryReadFieldHeader(field));
					break;
				default:
					if (instance == null)
					{
						instance = new com.torvinex.wolf.admin.RespCompleteProject();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespCompleteProject();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// Writes backup as field 1 only when it is non-null; a null backup leaves the field out of the
    /// output entirely.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespCreateBackup instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespCreateBackup))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespCreateBackup), instance.GetType());
		}
		if (instance.backup != null)
		{
			com.torvinex.wolf.admin.BackupTO backup = instance.backup;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(backup, dest);
			Write(backup, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static com.torvinex.wolf.admin.RespCreateBackup Read(com.torvinex.wolf.admin.RespCreateBackup instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						if (instance == null)
						{
							instance = new com.torvinex.wolf.admin.RespCreateBackup();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						com.torvinex.wolf.admin.RespCreateBackup respCreateBackup = instance;
						// The existing backup, if any, is passed to the BackupTO reader so that
						// the new data is read into it.
						com.torvinex.wolf.admin.BackupTO backupTO = instance.backup;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						com.torvinex.wolf.admin.BackupTO backupTO2 = Read(backupTO, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						// A null result keeps whatever backup the instance already held.
						if (backupTO2 != null)
						{
							respCreateBackup.backup = backupTO2;
						}
						break;
					}
				default:
					if (instance == null)
					{
						instance = new com.torvinex.wolf.admin.RespCreateBackup();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespCreateBackup();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// RespCreateFakePlayer has no declared fields; the output is only its extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespCreateFakePlayer instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespCreateFakePlayer))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespCreateFakePlayer), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Each incoming field is stored as extension data on the instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespCreateFakePlayer Read(com.torvinex.wolf.admin.RespCreateFakePlayer instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespCreateFakePlayer();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespCreateFakePlayer();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// result is always written as field 1, even when it is Ok, because no default-value check is
    /// made. Ok goes out as varint 1 and Duplicate as 2, and any other enum value goes to
    /// ThrowEnumException.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespCreatePromoCode instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespCreatePromoCode))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespCreatePromoCode), instance.GetType());
		}
		com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult result = instance.result;
		// The header is written before the switch, so it is already in dest when an unmapped enum
		// value reaches ThrowEnumException.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (result)
		{
			case com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Ok:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Duplicate:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
				break;
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 as the promo-code result; only wire values 1 and 2 are recognised, and other
    /// field numbers become extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespCreatePromoCode Read(com.torvinex.wolf.admin.RespCreatePromoCode instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						if (instance == null)
						{
							instance = new com.torvinex.wolf.admin.RespCreatePromoCode();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						com.torvinex.wolf.admin.RespCreatePromoCode respCreatePromoCode = instance;
						// value starts as Ok, and the branches below set it explicitly for 1 and
						// 2; any other number is handed to ThrowEnumException.
						com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult value = com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Ok;
						int num = source.ReadInt32();
						if (num != 1)
						{
							if (num != 2)
							{
								source.ThrowEnumException(typeof(com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult), num);
							}
							else
							{
								value = com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Duplicate;
							}
						}
						else
						{
							value = com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Ok;
						}
						// A repeated field 1 overwrites the earlier result, so the last occurrence
						// wins.
						respCreatePromoCode.result = value;
						break;
					}
				default:
					if (instance == null)
					{
						instance = new com.torvinex.wolf.admin.RespCreatePromoCode();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
					break;
			}
		}
		// No fields in the input still returns a fresh instance whose result is the type's
		// default.
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespCreatePromoCode();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// Standalone enum writer that emits its own field-1 varint header before the value, using the
    /// same mapping as inside the RespCreatePromoCode writer: Ok to 1, Duplicate to 2.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (value != com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Ok)
		{
			if (value != com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Duplicate)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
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

    /// <summary>
    /// The incoming value parameter is never consulted. The result depends only on the varint read
    /// from source, so 2 returns Duplicate whatever was passed in.
    /// </summary>
    private static com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult Read(com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult value, ProtoBuf.ProtoReader source)
    {
        com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult value2 = com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Ok;
		int num = source.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				source.ThrowEnumException(typeof(com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult), num);
			}
			else
			{
				value2 = com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Duplicate;
			}
		}
		else
		{
			value2 = com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult.Ok;
		}
		return value2;
    }

    /// <summary>
    /// Fieldless writer for RespDeleteAlliance: exact-type check, then any captured unknown fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespDeleteAlliance instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespDeleteAlliance))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespDeleteAlliance), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// All fields read for RespDeleteAlliance are kept as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespDeleteAlliance Read(com.torvinex.wolf.admin.RespDeleteAlliance instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespDeleteAlliance();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespDeleteAlliance();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// RespDeleteReports writes nothing but its extension data after the type check.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespDeleteReports instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespDeleteReports))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespDeleteReports), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Each field in the input is appended to the RespDeleteReports instance's extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespDeleteReports Read(com.torvinex.wolf.admin.RespDeleteReports instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespDeleteReports();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespDeleteReports();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// Exact-type check, then only extension data, as for the other fieldless responses.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespDeleteReward instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespDeleteReward))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespDeleteReward), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// RespDeleteReward has no known fields, so every field read is kept as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespDeleteReward Read(com.torvinex.wolf.admin.RespDeleteReward instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespDeleteReward();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespDeleteReward();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// RespEditAllianceInfo emits only extension data; an instance with none captured writes an
    /// empty message body.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespEditAllianceInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespEditAllianceInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespEditAllianceInfo), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every incoming field is kept as extension data; an empty input yields a new instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespEditAllianceInfo Read(com.torvinex.wolf.admin.RespEditAllianceInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespEditAllianceInfo();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespEditAllianceInfo();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// RespEditPlayerInfo has no declared fields, so only previously captured unknown fields are
    /// written.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespEditPlayerInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespEditPlayerInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespEditPlayerInfo), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Collects each field as extension data and always returns a non-null instance.
    /// </summary>
    private static com.torvinex.wolf.admin.RespEditPlayerInfo Read(com.torvinex.wolf.admin.RespEditPlayerInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespEditPlayerInfo();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespEditPlayerInfo();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// RespExpirePromoCodes writes only its extension data after the exact-type check.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespExpirePromoCodes instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespExpirePromoCodes))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespExpirePromoCodes), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// All fields are unknown to this type and are stored as extension data.
    /// </summary>
    private static com.torvinex.wolf.admin.RespExpirePromoCodes Read(com.torvinex.wolf.admin.RespExpirePromoCodes instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new com.torvinex.wolf.admin.RespExpirePromoCodes();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new com.torvinex.wolf.admin.RespExpirePromoCodes();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
    }

    /// <summary>
    /// Writes backups as repeated field 1, with each BackupTO length-delimited and in list order; a
    /// null list writes no entries.
    /// </summary>
    private static void Write(com.torvinex.wolf.admin.RespFindBackups instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.torvinex.wolf.admin.RespFindBackups))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespFindBackups), instance.GetType());
		}
		if (instance.backups != null)
		{
			using (System.Collections.Generic.List<com.torvinex.wolf.admin.BackupTO>.Enumerator enumerator = instance.backups.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.admin.BackupTO current = enumerator.Current;
					// One header per element, so a list of two backups yields two field-1 entries
					// rather than one packed block.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// Unknown fields are appended after the known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
