public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Deserialises a RespSearchPromoCode, filling the passed instance if there is one and creating
	/// one otherwise. The loop reads tags until ReadFieldHeader returns 0, which happens at the end
	/// of the stream or at the end of the enclosing length-delimited sub-item, so the same method
	/// serves both top-level and nested messages. The result is never null: input with no fields
	/// still yields a new, empty instance.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSearchPromoCode Read(com.torvinex.wolf.admin.RespSearchPromoCode obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					// Creation is lazy and repeated inside each case, so a caller-supplied object
					// is reused. NoteObject registers the new instance with the reader as soon as
					// it exists, before any nested content is read into it.
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSearchPromoCode()), source);
					}
					com.torvinex.wolf.admin.RespSearchPromoCode target = obj;
					// This is null on the first field 1 unless the caller passed a populated
					// object.
					com.torvinex.wolf.admin.PromoCodeTO existingPromoCode = obj.promoCode;
					com.torvinex.wolf.admin.PromoCodeTO promoCode;
					// Field 1 is a length-delimited nested message. StartSubItem reads its length
					// and limits the reader to it, so the nested Read stops at that boundary.
					// EndSubItem must follow to check the boundary and restore the outer limit;
					// without it, the rest of this message would be read with the wrong bounds.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Calls the PromoCodeTO overload of Read and hands it the current value, so a
					// second occurrence of field 1 is applied to what the first one produced.
					com.torvinex.wolf.admin.PromoCodeTO readPromoCode = Read(existingPromoCode, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					// A null result leaves the existing promoCode untouched.
					if ((promoCode = readPromoCode) != null) {
						target.promoCode = promoCode;
					}
				}
				break;
			default: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSearchPromoCode()), source);
					}
					// Unknown field numbers are not dropped but stored on the object as extension
					// data. A later Write emits them again, so fields this model does not know
					// survive a read-write round trip.
					source.AppendExtensionData(obj);
				}
				break;
			}
		}
		// This is reached when the input had no fields at all, for example a zero-length payload.
		// An empty instance is still created and registered, so callers never receive null.
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSearchPromoCode()), source);
		}
		return obj;
	}
	/// <summary>
	/// RespSendMessage has no known fields, so its output is only the unknown fields kept in its
	/// extension data on an earlier read. A freshly constructed instance with nothing retained
	/// therefore writes no bytes.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespSendMessage obj, ProtoBuf.ProtoWriter dest) {
		// The check compares exact types, so an instance of any subclass is rejected with an
		// exception instead of being written as the base type and losing the subclass's data.
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespSendMessage)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespSendMessage), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// With no known fields, every field read is treated as unknown and kept as extension data. The
	/// loop therefore preserves the whole payload for the matching Write to re-emit.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSendMessage Read(com.torvinex.wolf.admin.RespSendMessage obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSendMessage()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSendMessage()), source);
		}
		return obj;
	}
	/// <summary>
	/// This has the same shape as the RespSendMessage writer: an exact-type check, then only the
	/// retained extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespSetLeague obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespSetLeague)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespSetLeague), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Like the other field-less responses, every incoming field goes to extension data, and empty
	/// input still returns a new instance.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSetLeague Read(com.torvinex.wolf.admin.RespSetLeague obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetLeague()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetLeague()), source);
		}
		return obj;
	}
	/// <summary>
	/// This is another field-less writer; only previously retained unknown fields reach the output.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespSetMaintenance obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespSetMaintenance)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespSetMaintenance), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Every field is kept as extension data; no member of RespSetMaintenance is assigned here.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSetMaintenance Read(com.torvinex.wolf.admin.RespSetMaintenance obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetMaintenance()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetMaintenance()), source);
		}
		return obj;
	}
	/// <summary>
	/// newStartTimestamp is written even when it is zero, unlike the default-skipping writers
	/// below, so field 1 is always present in the output. A value of 0 costs two bytes, the tag
	/// 0x08 and the value 0x00. A negative value takes ten value bytes, because int64 is encoded as
	/// a plain varint.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespSetTimelineStepExpiry obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespSetTimelineStepExpiry)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespSetTimelineStepExpiry), ((object)obj).GetType());
		}
		long newStartTimestamp = obj.newStartTimestamp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(newStartTimestamp, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Field 1 is read as a varint int64. If it occurs more than once, the last value wins. If it
	/// is absent, the member keeps whatever the constructor or the caller's instance already held.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSetTimelineStepExpiry Read(com.torvinex.wolf.admin.RespSetTimelineStepExpiry obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetTimelineStepExpiry()), source);
					}
					obj.newStartTimestamp = source.ReadInt64();
				}
				break;
			default: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetTimelineStepExpiry()), source);
					}
					source.AppendExtensionData(obj);
				}
				break;
			}
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetTimelineStepExpiry()), source);
		}
		return obj;
	}
	/// <summary>
	/// This is the exact-type check plus extension data only, as for the other empty responses.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespSetVersions obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespSetVersions)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespSetVersions), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// All fields of the payload end up in extension data.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSetVersions Read(com.torvinex.wolf.admin.RespSetVersions obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetVersions()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSetVersions()), source);
		}
		return obj;
	}
	/// <summary>
	/// RespShareMessage writes nothing of its own; retained unknown fields are its whole output.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespShareMessage obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespShareMessage)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespShareMessage), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// There is no switch because no field number is known; each one is appended to extension data.
	/// </summary>
	private static com.torvinex.wolf.admin.RespShareMessage Read(com.torvinex.wolf.admin.RespShareMessage obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespShareMessage()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespShareMessage()), source);
		}
		return obj;
	}
	/// <summary>
	/// This is the same field-less pattern: the subtype check, then extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespShiftContestStage obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespShiftContestStage)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespShiftContestStage), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Each field is kept as extension data, and an empty payload still produces an instance.
	/// </summary>
	private static com.torvinex.wolf.admin.RespShiftContestStage Read(com.torvinex.wolf.admin.RespShiftContestStage obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespShiftContestStage()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespShiftContestStage()), source);
		}
		return obj;
	}
	/// <summary>
	/// RespSimulateAttack carries no known fields on the wire.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespSimulateAttack obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespSimulateAttack)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespSimulateAttack), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Unknown fields only; the returned object is never null.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSimulateAttack Read(com.torvinex.wolf.admin.RespSimulateAttack obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSimulateAttack()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSimulateAttack()), source);
		}
		return obj;
	}
	/// <summary>
	/// This is the exact-type check and extension data, like the other field-less writers.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespSplitMatchingQueue obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespSplitMatchingQueue)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespSplitMatchingQueue), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// All incoming fields are retained for re-emission by the matching Write.
	/// </summary>
	private static com.torvinex.wolf.admin.RespSplitMatchingQueue Read(com.torvinex.wolf.admin.RespSplitMatchingQueue obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSplitMatchingQueue()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespSplitMatchingQueue()), source);
		}
		return obj;
	}
	/// <summary>
	/// RespStartJob serialises only its retained extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespStartJob obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespStartJob)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespStartJob), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// This follows the same lazy-create, append-everything loop as the other empty responses.
	/// </summary>
	private static com.torvinex.wolf.admin.RespStartJob Read(com.torvinex.wolf.admin.RespStartJob obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespStartJob()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespStartJob()), source);
		}
		return obj;
	}
	/// <summary>
	/// RespStashReward has no known fields to write.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespStashReward obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespStashReward)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespStashReward), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Every field goes to extension data.
	/// </summary>
	private static com.torvinex.wolf.admin.RespStashReward Read(com.torvinex.wolf.admin.RespStashReward obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespStashReward()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespStashReward()), source);
		}
		return obj;
	}
	/// <summary>
	/// This is the last of the field-less writers: the subtype check, then extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RespVerifyAlliance obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RespVerifyAlliance)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RespVerifyAlliance), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// All fields are retained as extension data, and an instance is always returned.
	/// </summary>
	private static com.torvinex.wolf.admin.RespVerifyAlliance Read(com.torvinex.wolf.admin.RespVerifyAlliance obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespVerifyAlliance()), source);
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RespVerifyAlliance()), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes RestoreReportTO's five fields in ascending field-number order. Each field is skipped
	/// when it holds its default: a null or empty string, or a zero number. A reader therefore
	/// cannot tell an empty string from a missing one and leaves such a field at its prior value.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.RestoreReportTO obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.RestoreReportTO)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RestoreReportTO), ((object)obj).GetType());
		}
		{
			string clide = obj.clide;
			if (clide != null) {
				// Both null and "" are omitted. A non-empty clide such as "ab" becomes the tag
				// 0x0A, the length 0x02, and then the two UTF-8 bytes.
				if (clide != "") {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(clide, dest);
				}
			}
		}
		{
			string villageName = obj.villageName;
			if (villageName != null) {
				if (villageName != "") {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(villageName, dest);
				}
			}
		}
		{
			// Zero is not written. A castleLevel of 5 becomes the tag 0x18 followed by 0x05. A
			// value of -1 would take ten value bytes, because int32 is encoded as a sign-extended
			// varint, not zigzag.
			int castleLevel = obj.castleLevel;
			if (castleLevel != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castleLevel, dest);
			}
		}
		{
			string userName = obj.userName;
			if (userName != null) {
				if (userName != "") {
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(userName, dest);
				}
			}
		}
		{
			// lastOnlineTime uses field 5 with varint encoding; its tag is (5 << 3) | 0 = 40,
			// which is 0x28.
			long lastOnlineTime = obj.lastOnlineTime;
			if (lastOnlineTime != 0L) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(lastOnlineTime, dest);
			}
		}
		// Retained unknown fields go after all known fields, so the output is fields 1 to 5
		// followed by anything kept from an earlier read.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fields may arrive in any order, and each case assigns only its own member, so a repeated
	/// field ends with its last value. Fields absent from the input keep the values of the passed
	/// or freshly constructed instance.
	/// </summary>
	private static com.torvinex.wolf.admin.RestoreReportTO Read(com.torvinex.wolf.admin.RestoreReportTO obj, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RestoreReportTO()), source);
					}
					{
						com.torvinex.wolf.admin.RestoreReportTO target = obj;
						string clide;
						// The assignment happens only for a non-null result. An empty string read
						// from the wire is assigned.
						if ((clide = source.ReadString()) != null) {
							target.clide = clide;
						}
					}
				}
				break;
				case 2: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RestoreReportTO()), source);
					}
					{
						com.torvinex.wolf.admin.RestoreReportTO target = obj;
						string villageName;
						if ((villageName = source.ReadString()) != null) {
							target.villageName = villageName;
						}
					}
				}
				break;
				case 3: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RestoreReportTO()), source);
					}
					// Any int32 is accepted, including negatives; there is no range check here.
					obj.castleLevel = source.ReadInt32();
				}
				break;
				case 4: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RestoreReportTO()), source);
					}
					{
						com.torvinex.wolf.admin.RestoreReportTO target = obj;
						string userName;
						if ((userName = source.ReadString()) != null) {
							target.userName = userName;
						}
					}
				}
				break;
				case 5: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RestoreReportTO()), source);
					}
					obj.lastOnlineTime = source.ReadInt64();
				}
				break;
			default: {
					if (obj == null) {
						ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RestoreReportTO()), source);
					}
					source.AppendExtensionData(obj);
				}
				break;
			}
		}
		if (obj == null) {
			ProtoBuf.ProtoReader.NoteObject((object)(obj = new com.torvinex.wolf.admin.RestoreReportTO()), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes a TimeSpan as field 1, emitting the tag itself and translating each member explicitly
	/// to a wire number from 1 to 7. The wire numbers therefore come from this switch, not from the
	/// enum's underlying values. LastWeek, for example, produces the bytes 0x08 0x03.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.TimeSpan value, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (value) {
			case com.torvinex.wolf.admin.TimeSpan.LastDay: {
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			}
			break;
			case com.torvinex.wolf.admin.TimeSpan.LastTwoDays: {
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			}
			break;
			case com.torvinex.wolf.admin.TimeSpan.LastWeek: {
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			}
			break;
			case com.torvinex.wolf.admin.TimeSpan.LastMonth: {
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			}
			break;
			case com.torvinex.wolf.admin.TimeSpan.LastTwoMonths: {
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
			}
			break;
			case com.torvinex.wolf.admin.TimeSpan.LastSixMonths: {
				ProtoBuf.ProtoWriter.WriteInt32(6, dest);
			}
			break;
			case com.torvinex.wolf.admin.TimeSpan.LastYear: {
				ProtoBuf.ProtoWriter.WriteInt32(7, dest);
			}
			break;
			// Any value outside the seven named members, such as a cast integer, is handed to
			// ThrowEnumException instead of being written as an unmapped number.
			default: {
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
			}
			break;
		}
	}
	/// <summary>
	/// The value parameter is not used. Read expects the caller to have consumed the field header
	/// already and reads only the varint, mapping 1 to 7 back to the members. Write, by contrast,
	/// emits the header itself.
	/// </summary>
	private static com.torvinex.wolf.admin.TimeSpan Read(com.torvinex.wolf.admin.TimeSpan value, ProtoBuf.ProtoReader source) {
		com.torvinex.wolf.admin.TimeSpan result = default(com.torvinex.wolf.admin.TimeSpan);
		int wireValue = source.ReadInt32();
		switch (wireValue) {
			case 1: {
				result = com.torvinex.wolf.admin.TimeSpan.LastDay;
			}
			break;
			case 2: {
				result = com.torvinex.wolf.admin.TimeSpan.LastTwoDays;
			}
			break;
			case 3: {
				result = com.torvinex.wolf.admin.TimeSpan.LastWeek;
			}
			break;
			case 4: {
				result = com.torvinex.wolf.admin.TimeSpan.LastMonth;
			}
			break;
			case 5: {
				result = com.torvinex.wolf.admin.TimeSpan.LastTwoMonths;
			}
			break;
			case 6: {
				result = com.torvinex.wolf.admin.TimeSpan.LastSixMonths;
			}
			break;
			case 7: {
				result = com.torvinex.wolf.admin.TimeSpan.LastYear;
			}
			break;
			// A wire value of 0 or anything above 7 is passed to ThrowEnumException together with
			// the enum type and the offending number.
			default: {
				source.ThrowEnumException(typeof(com.torvinex.wolf.admin.TimeSpan), wireValue);
			}
			break;
		}
		return result;
	}
	/// <summary>
	/// Writes VillageAttributesTO's 17 fields in ascending number order. Each numeric field is
	/// skipped when it is zero, and queueName is skipped when it is null or empty. An instance
	/// whose fields are all zero writes only its extension data.
	/// </summary>
	private static void Write(com.torvinex.wolf.admin.VillageAttributesTO obj, ProtoBuf.ProtoWriter dest) {
		if (((object)obj).GetType() != typeof(com.torvinex.wolf.admin.VillageAttributesTO)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.VillageAttributesTO), ((object)obj).GetType());
		}
		{
			int defensivePower = obj.defensivePower;
			if (defensivePower != 0) {
				// A defensivePower of 300 becomes the tag 0x08 and then the varint 0xAC 0x02. The
				// first byte is the low seven bits, 0x2C, with the continuation bit set; the
				// second is 300 >> 7 = 2.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(defensivePower, dest);
			}
		}
		{
			int defensiveScore = obj.defensiveScore;
			if (defensiveScore != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(defensiveScore, dest);
			}
		}
		{
			// Floats use Fixed32: four little-endian bytes after the tag (3 << 3) | 5 = 0x1D. The
			// != 0f test is false for -0f, so negative zero is dropped and reads back as the
			// default. NaN compares unequal to zero, so it is written.
			float squadPower = obj.squadPower;
			if (squadPower != 0f) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(squadPower, dest);
			}
		}
		{
			float troopPower = obj.troopPower;
			if (troopPower != 0f) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(troopPower, dest);
			}
		}
		{
			float battleTroopPower = obj.battleTroopPower;
			if (battleTroopPower != 0f) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(battleTroopPower, dest);
			}
		}
		{
			float titanPower = obj.titanPower;
			if (titanPower != 0f) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(titanPower, dest);
			}
		}
		{
			int castleLevel = obj.castleLevel;
			if (castleLevel != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castleLevel, dest);
			}
		}
		{
			// Long fields are varints carrying seven bits per byte. A value of 1,000,000,000,000
			// needs 40 bits, so it takes six bytes.
			long lastAttacked = obj.lastAttacked;
			if (lastAttacked != 0L) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(lastAttacked, dest);
			}
		}
		{
			long nextAttackTime = obj.nextAttackTime;
			if (nextAttackTime != 0L) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(nextAttackTime, dest);
			}
		}
		{
			// Field 10 with varint encoding has the tag (10 << 3) | 0 = 80, which is 0x50.
			int goldStorageCap = obj.goldStorageCap;
			if (goldStorageCap != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(goldStorageCap, dest);
			}
		}
		{
			int offensiveRating = obj.offensiveRating;
			if (offensiveRating != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(offensiveRating, dest);
			}
		}
		{
			int defensiveRating = obj.defensiveRating;
			if (defensiveRating != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(defensiveRating, dest);
			}
		}
		{
			string queueName = obj.queueName;
			if (queueName != null) {
				// queueName is skipped when null or empty. Otherwise the output is the tag (13 <<
				// 3) | 2 = 0x6A, then the UTF-8 byte length as a varint, then the bytes.
				if (queueName != "") {
					ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(queueName, dest);
				}
			}
		}
		{
			long lastIndexedTime = obj.lastIndexedTime;
			if (lastIndexedTime != 0L) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(lastIndexedTime, dest);
			}
		}
		{
			// Field 15 is the last field whose tag fits in one byte (15 << 3 = 120, which is
			// 0x78). Fields 16 and 17 below need two-byte tags; field 16, for example, encodes as
			// 0x80 0x01.
			int offensivePower = obj.offensivePower;
			if (offensivePower != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(offensivePower, dest);
			}
		}
		{
			// offensivePowerChange is a signed int32 written as a plain varint, not zigzag. A
			// change of -1 therefore costs ten bytes, while +1 costs one.
			int offensivePowerChange = obj.offensivePowerChange;
			if (offensivePowerChange != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(offensivePowerChange, dest);
			}
		}
		{
			long offensivePowerChangeDate = obj.offensivePowerChangeDate;
			if (offensivePowerChangeDate != 0L) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(offensivePowerChangeDate, dest);
			}
		}
		// Extension data retained from an earlier read is appended after field 17. Unknown fields
		// survive a round trip, but they always end up after the known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
