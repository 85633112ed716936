/*
 * Converts command response objects to protobuf wire fields and back using protobuf-net, with one
 * Write and one Read per response type, plus separate pairs for the two status enums. Each Write
 * first requires the object to be exactly the declared type, then emits only the fields that carry
 * data. Nested objects are framed with StartSubItem and EndSubItem and handed to the matching
 * Write or Read overload elsewhere in the partial class. Each message Read loops over field
 * headers until none remain, creates its target lazily, registers it with NoteObject, stores known
 * field numbers and skips the rest, so a message Read never returns null. Field numbers and enum
 * codes must match between each Write and its Read, because the two sides share no table.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;


public sealed partial class PersistenceSerializer : TypeModel {
		/// <summary>
		/// RespBuyBuilding has no fields this reader maps, so every field present is skipped. A
		/// caller-supplied instance is returned unchanged; only a null argument leads to a new
		/// object.
		/// </summary>
		private static com.torvinex.wolf.commands.RespBuyBuilding Read(com.torvinex.wolf.commands.RespBuyBuilding value, ProtoBuf.ProtoReader source) {
			int num;
			// ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends
			// the loop. The field number is not examined here because nothing is mapped.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespBuyBuilding();
					// The new instance is registered with the reader's object tracking as soon as
					// it exists, before any of its fields are consumed.
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			// This covers an empty payload, where the loop body never runs, so the caller still
			// receives an instance.
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespBuyBuilding();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespBuyChest obj, ProtoBuf.ProtoWriter dest) {
			// The type comparison is exact rather than an is-check. A derived instance is
			// rejected, not written with only the base type's fields.
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespBuyChest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespBuyChest), obj.GetType());
			}
			// rewardId is written as field 1 only when it is neither null nor empty. Both cases
			// leave the field off the wire, so a reader cannot tell them apart and keeps whatever
			// rewardId its target already held.
			string text = obj.rewardId;
			if (text != null)
			{
				if (!(text == ""))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(text, dest);
				}
			}
		}
		/// <summary>
		/// Field 1 fills rewardId, and any other field number is skipped, so payloads with extra
		/// fields still parse. A payload without field 1 leaves rewardId at the value on a supplied
		/// instance or at the default of a new one.
		/// </summary>
		private static com.torvinex.wolf.commands.RespBuyChest Read(com.torvinex.wolf.commands.RespBuyChest value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespBuyChest();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					string text = source.ReadString();
					// A null string from the reader is not assigned, so it cannot clear a value
					// already held by a supplied instance.
					if (text != null)
					{
						value.rewardId = text;
					}
				}
				else
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespBuyChest();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.SkipField();
				}
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespBuyChest();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Only the type check runs. The message carries no fields, so a valid instance adds
		/// nothing to the output and its reader just skips whatever it finds.
		/// </summary>
		private static void Write(com.torvinex.wolf.commands.RespBuyResource obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespBuyResource))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespBuyResource), obj.GetType());
			}
		}
		private static com.torvinex.wolf.commands.RespBuyResource Read(com.torvinex.wolf.commands.RespBuyResource value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespBuyResource();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespBuyResource();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespCancelWaitingContest obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespCancelWaitingContest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespCancelWaitingContest), obj.GetType());
			}
		}
		private static com.torvinex.wolf.commands.RespCancelWaitingContest Read(com.torvinex.wolf.commands.RespCancelWaitingContest value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespCancelWaitingContest();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespCancelWaitingContest();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespChallengeToContest obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespChallengeToContest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespChallengeToContest), obj.GetType());
			}
			com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus status = obj.status;
			// Field 1 is written unconditionally, even for Unknown, so the receiver always sees an
			// explicit status. Each enum member is mapped to a fixed code from 0 to 4 instead of
			// being cast, so the wire codes stay tied to these cases and not to the C# enum's
			// numeric values.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (status)
			{
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Unknown:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Ok:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.TargetAlreadyInContest:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.AlreadyInContest:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.NotAllowed:
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			default:
				// A status outside the five listed members, such as an arbitrary integer cast to
				// the enum, goes to ThrowEnumException instead of being written as a raw number.
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)status);
				break;
			}
			long availableTime = obj.availableTime;
			// availableTime is omitted when zero, so zero and absent read back the same. For
			// example, 1500 is written as field 2 holding varint 1500, while 0 adds no bytes.
			if (availableTime != 0L)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt64(availableTime, dest);
			}
		}
		private static com.torvinex.wolf.commands.RespChallengeToContest Read(com.torvinex.wolf.commands.RespChallengeToContest value, ProtoBuf.ProtoReader source) {
			// The status is decoded into this local and copied to value.status each time field 1
			// appears, so if field 1 repeats, the last occurrence wins. A payload without field 1
			// leaves status as it was on a supplied instance.
			com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus status = default(com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus);
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespChallengeToContest();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// This decodes the code with the inverse of Write's mapping: 0 is Unknown, 1
					// is Ok, 2 is TargetAlreadyInContest, 3 is AlreadyInContest and 4 is
					// NotAllowed. For example, wire value 3 sets AlreadyInContest, while 7 is
					// passed to ThrowEnumException together with the enum type.
					int num2 = source.ReadInt32();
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
										source.ThrowEnumException(typeof(com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus), num2);
									}
									else
									{
										status = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.NotAllowed;
									}
								}
								else
								{
									status = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.AlreadyInContest;
								}
							}
							else
							{
								status = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.TargetAlreadyInContest;
							}
						}
						else
						{
							status = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Ok;
						}
					}
					else
					{
						status = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Unknown;
					}
					value.status = status;
				}
				else if (num == 2)
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespChallengeToContest();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// availableTime is read as a varint int64 with no range check and overwrites
					// any earlier value.
					value.availableTime = source.ReadInt64();
				}
				else
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespChallengeToContest();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.SkipField();
				}
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespChallengeToContest();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// This writes the enum on its own as a field-1 varint, using the same 0 to 4 codes as the
		/// status field of RespChallengeToContest. Both switch statements must be kept in step when
		/// members are added.
		/// </summary>
		private static void Write(com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus value, ProtoBuf.ProtoWriter dest) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Unknown:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Ok:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.TargetAlreadyInContest:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.AlreadyInContest:
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.NotAllowed:
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
				break;
			}
		}
		/// <summary>
		/// Unlike the message readers, this reads no field header. It expects the reader to be
		/// positioned on the varint value and maps it with the same 0 to 4 codes.
		/// </summary>
		private static com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus Read(com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus value, ProtoBuf.ProtoReader source) {
			int num = source.ReadInt32();
			com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus result;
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
								source.ThrowEnumException(typeof(com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus), num);
								// This assignment only keeps result definitely assigned on the
								// branch that reports an unrecognised code.
								result = default(com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus);
							}
							else
							{
								result = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.NotAllowed;
							}
						}
						else
						{
							result = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.AlreadyInContest;
						}
					}
					else
					{
						result = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.TargetAlreadyInContest;
					}
				}
				else
				{
					result = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Ok;
				}
			}
			else
			{
				result = com.torvinex.wolf.commands.RespChallengeToContest.ChallengeStatus.Unknown;
			}
			return result;
		}

		private static void Write(com.torvinex.wolf.commands.RespChangeBuilding obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespChangeBuilding))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespChangeBuilding), obj.GetType());
			}
		}
		private static com.torvinex.wolf.commands.RespChangeBuilding Read(com.torvinex.wolf.commands.RespChangeBuilding value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespChangeBuilding();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespChangeBuilding();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespChangeRole obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespChangeRole))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespChangeRole), obj.GetType());
			}
			// This follows the same pattern as the challenge response, with a three-member enum.
			// Status is always written as field 1 with Unknown as 0, Ok as 1 and NotAllowed as 2,
			// and any other value is refused.
			com.torvinex.wolf.commands.RespChangeRole.ChangeStatus status = obj.status;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (status)
			{
			case com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Unknown:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Ok:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.NotAllowed:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)status);
				break;
			}
		}
		/// <summary>
		/// Field 1 maps codes 0 to 2 back to the enum; for example, 2 yields NotAllowed, while 5
		/// reaches ThrowEnumException. All other field numbers are skipped, and a missing field 1
		/// leaves status untouched on a supplied instance.
		/// </summary>
		private static com.torvinex.wolf.commands.RespChangeRole Read(com.torvinex.wolf.commands.RespChangeRole value, ProtoBuf.ProtoReader source) {
			com.torvinex.wolf.commands.RespChangeRole.ChangeStatus status = default(com.torvinex.wolf.commands.RespChangeRole.ChangeStatus);
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespChangeRole();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int num2 = source.ReadInt32();
					if (num2 != 0)
					{
						if (num2 != 1)
						{
							if (num2 != 2)
							{
								source.ThrowEnumException(typeof(com.torvinex.wolf.commands.RespChangeRole.ChangeStatus), num2);
							}
							else
							{
								status = com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.NotAllowed;
							}
						}
						else
						{
							status = com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Ok;
						}
					}
					else
					{
						status = com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Unknown;
					}
					value.status = status;
				}
				else
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespChangeRole();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.SkipField();
				}
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespChangeRole();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// This enum-only writer uses the same three codes as the RespChangeRole status field and
		/// is again preceded by its own field-1 header.
		/// </summary>
		private static void Write(com.torvinex.wolf.commands.RespChangeRole.ChangeStatus value, ProtoBuf.ProtoWriter dest) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (value)
			{
			case com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Unknown:
				ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Ok:
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.NotAllowed:
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
				break;
			}
		}
		/// <summary>
		/// This reads just the varint value, with no header, and maps 0, 1 and 2 back to Unknown,
		/// Ok and NotAllowed.
		/// </summary>
		private static com.torvinex.wolf.commands.RespChangeRole.ChangeStatus Read(com.torvinex.wolf.commands.RespChangeRole.ChangeStatus value, ProtoBuf.ProtoReader source) {
			int num = source.ReadInt32();
			com.torvinex.wolf.commands.RespChangeRole.ChangeStatus result;
			if (num != 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						source.ThrowEnumException(typeof(com.torvinex.wolf.commands.RespChangeRole.ChangeStatus), num);
						result = default(com.torvinex.wolf.commands.RespChangeRole.ChangeStatus);
					}
					else
					{
						result = com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.NotAllowed;
					}
				}
				else
				{
					result = com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Ok;
				}
			}
			else
			{
				result = com.torvinex.wolf.commands.RespChangeRole.ChangeStatus.Unknown;
			}
			return result;
		}

		private static void Write(com.torvinex.wolf.commands.RespChargeBuilding obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespChargeBuilding))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespChargeBuilding), obj.GetType());
			}
		}
		/// <summary>
		/// Like the other field-less responses, a non-empty payload is tolerated and discarded
		/// field by field with SkipField.
		/// </summary>
		private static com.torvinex.wolf.commands.RespChargeBuilding Read(com.torvinex.wolf.commands.RespChargeBuilding value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespChargeBuilding();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespChargeBuilding();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespClaimChest obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespClaimChest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespClaimChest), obj.GetType());
			}
		}
		private static com.torvinex.wolf.commands.RespClaimChest Read(com.torvinex.wolf.commands.RespClaimChest value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespClaimChest();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespClaimChest();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespClaimLoginReward obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespClaimLoginReward))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespClaimLoginReward), obj.GetType());
			}
		}
		private static com.torvinex.wolf.commands.RespClaimLoginReward Read(com.torvinex.wolf.commands.RespClaimLoginReward value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespClaimLoginReward();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespClaimLoginReward();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespClaimMembership obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespClaimMembership))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespClaimMembership), obj.GetType());
			}
			// alliance is written as a length-delimited sub-message under field 2 and encoded by
			// the AllianceTO overload. The token from StartSubItem must go to the matching
			// EndSubItem so the writer closes the right frame. A null alliance writes nothing, and
			// field 1 is not used by this message.
			com.torvinex.wolf.model.AllianceTO alliance = obj.alliance;
			if (alliance != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(alliance, dest);
				Write(alliance, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// members is copied into a list, and each element goes out as its own field-3
			// sub-message with its own header, in collection order. A null or empty collection
			// writes nothing, so both read back identically.
			List<com.torvinex.wolf.model.AllianceMemberTO> members = obj.members?.ToList();
			if (members != null)
			{
				List<com.torvinex.wolf.model.AllianceMemberTO>.Enumerator enumerator = members.GetEnumerator();
				while (enumerator.MoveNext())
				{
					com.torvinex.wolf.model.AllianceMemberTO current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			// contests use the same repeated layout under field 4, with element order preserved on
			// the wire.
			List<com.torvinex.wolf.model.ContestTO> contests = obj.contests?.ToList();
			if (contests != null)
			{
				List<com.torvinex.wolf.model.ContestTO>.Enumerator enumerator2 = contests.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					com.torvinex.wolf.model.ContestTO current2 = enumerator2.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
					Write(current2, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		/// <summary>
		/// Fields 2, 3 and 4 restore alliance, members and contests, and unknown numbers are
		/// skipped. Fields may arrive in any order because each branch creates value on demand.
		/// </summary>
		private static com.torvinex.wolf.commands.RespClaimMembership Read(com.torvinex.wolf.commands.RespClaimMembership value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 2)
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespClaimMembership();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					com.torvinex.wolf.commands.RespClaimMembership respClaimMembership = value;
					// The alliance the target already holds is handed to the AllianceTO reader as
					// the object to fill. The result is stored back only when it is non-null.
					com.torvinex.wolf.model.AllianceTO alliance = value.alliance;
					// StartSubItem reads the length prefix and bounds the nested read to that
					// range. EndSubItem returns the reader to the outer message at the end of the
					// range before the outer loop continues.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					com.torvinex.wolf.model.AllianceTO allianceTO = PersistenceSerializer.Read(alliance, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (allianceTO != null)
					{
						respClaimMembership.alliance = allianceTO;
					}
				}
				else if (num == 3)
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespClaimMembership();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Existing members are copied into a list so new elements are appended after
					// them rather than replacing them. For example, a target holding [X] that
					// reads field-3 entries A and B ends with [X, A, B].
					List<com.torvinex.wolf.model.AllianceMemberTO> list = value.members?.ToList();
					if (list == null)
					{
						list = new List<com.torvinex.wolf.model.AllianceMemberTO>();
					}
					// The first item uses the header already consumed by the outer while loop.
					// TryReadFieldHeader then consumes the next header only if it has the same
					// field number, so consecutive entries are read here and a different number is
					// left for the outer loop. Entries split by other fields re-enter this branch
					// and append again.
					int fieldNumber = source.FieldNumber;
					do
					{
						List<com.torvinex.wolf.model.AllianceMemberTO> list2 = list;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null as the target makes each element a fresh object rather than
						// reusing one from the list.
						com.torvinex.wolf.model.AllianceMemberTO item = PersistenceSerializer.Read((com.torvinex.wolf.model.AllianceMemberTO)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					// The list is converted back to an array that replaces members, so the array
					// reference changes after every run of field-3 entries.
					if (list != null) value.members = list.ToArray();
				}
				else if (num == 4)
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespClaimMembership();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Contests are collected the same way under field 4: any existing array is
					// copied, consecutive entries are appended, and the result is stored back as a
					// new array.
					List<com.torvinex.wolf.model.ContestTO> list3 = value.contests?.ToList();
					if (list3 == null)
					{
						list3 = new List<com.torvinex.wolf.model.ContestTO>();
					}
					int fieldNumber2 = source.FieldNumber;
					do
					{
						List<com.torvinex.wolf.model.ContestTO> list4 = list3;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						com.torvinex.wolf.model.ContestTO item2 = PersistenceSerializer.Read((com.torvinex.wolf.model.ContestTO)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list4.Add(item2);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
					if (list3 != null) value.contests = list3.ToArray();
				}
				else
				{
					if (value == null)
					{
						value = new com.torvinex.wolf.commands.RespClaimMembership();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.SkipField();
				}
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespClaimMembership();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		private static void Write(com.torvinex.wolf.commands.RespClaimReward obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespClaimReward))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespClaimReward), obj.GetType());
			}
		}
		private static com.torvinex.wolf.commands.RespClaimReward Read(com.torvinex.wolf.commands.RespClaimReward value, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (value == null)
				{
					value = new com.torvinex.wolf.commands.RespClaimReward();
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.SkipField();
			}
			if (value == null)
			{
				value = new com.torvinex.wolf.commands.RespClaimReward();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Only the exact-type check runs. The response has no fields to write, so a valid instance
		/// produces an empty message body.
		/// </summary>
		private static void Write(com.torvinex.wolf.commands.RespCompleteQuest obj, ProtoBuf.ProtoWriter dest) {
			if (obj.GetType() != typeof(com.torvinex.wolf.commands.RespCompleteQuest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.commands.RespCompleteQuest), obj.GetType());
			}
		}
}
