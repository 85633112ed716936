/*
 * Hand-written protobuf-net encode and decode routines for a group of command response messages,
 * held as static Write/Read overload pairs in a TypeModel subclass and chosen by parameter type.
 * Each message Write first rejects any object whose runtime type is not exactly the declared type,
 * then emits each present field as a field header plus payload. Each Read loops over field headers
 * until ReadFieldHeader returns zero or less, creates the target object lazily, registers it with
 * the reader through NoteObject and skips any field number it does not know. Enum values are
 * mapped member by member to fixed wire integers in both directions, and anything outside the
 * listed members throws. RespReplay nests other messages and calls the Write/Read overloads for
 * their types between StartSubItem and EndSubItem.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class PersistenceSerializer : TypeModel
{
/// <summary>
/// This message has no fields, so the exact-type check is the whole job and the encoded body is
/// empty; a subclass instance throws rather than being written as the base type.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespRecordOngoingBattleInput obj, global::ProtoBuf.ProtoWriter writer)
{
	if((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.commands.RespRecordOngoingBattleInput)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.RespRecordOngoingBattleInput), ((object)obj).GetType());
}
private static global::com.torvinex.wolf.commands.RespRecordOngoingBattleInput Read(global::com.torvinex.wolf.commands.RespRecordOngoingBattleInput obj, global::ProtoBuf.ProtoReader reader)
{
	// No field numbers are recognised, so every field is consumed with SkipField; the object is
	// still created on the first field so that the instance exists before any data is skipped.
	int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
			if(obj == null) {
				var tmp = new global::com.torvinex.wolf.commands.RespRecordOngoingBattleInput();
				// Registers the new instance with the reader as soon as it exists, which
				// protobuf-net uses for object reference tracking.
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				obj = tmp;
			}
			reader.SkipField();
	}

	// Covers input with no fields at all: ReadFieldHeader returns 0 at once, the loop body never
	// runs, and this creates a default instance, so the method never returns null.
	if(obj == null) {
		var tmp = new global::com.torvinex.wolf.commands.RespRecordOngoingBattleInput();
		global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
		obj = tmp;
	}
	return obj;
}
/// <summary>
/// Same empty-message pattern as RespRecordOngoingBattleInput: only the exact-type check, no bytes
/// written.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespRecordOngoingBattleStart obj, global::ProtoBuf.ProtoWriter writer)
{
	if((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.commands.RespRecordOngoingBattleStart)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.RespRecordOngoingBattleStart), ((object)obj).GetType());
}
/// <summary>
/// Every incoming field is skipped; the result is always a default-constructed instance or the one
/// passed in.
/// </summary>
private static global::com.torvinex.wolf.commands.RespRecordOngoingBattleStart Read(global::com.torvinex.wolf.commands.RespRecordOngoingBattleStart obj, global::ProtoBuf.ProtoReader reader)
{
	int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
			if(obj == null) {
				var tmp = new global::com.torvinex.wolf.commands.RespRecordOngoingBattleStart();
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				obj = tmp;
			}
			reader.SkipField();
	}

	if(obj == null) {
		var tmp = new global::com.torvinex.wolf.commands.RespRecordOngoingBattleStart();
		global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
		obj = tmp;
	}
	return obj;
}
/// <summary>
/// Unlike RespRequestMembership, field 1 is written whatever the value, so even a default result
/// costs two bytes: header 8, which is (1 &lt;&lt; 3) | 0 for field 1 as a varint, followed by the
/// value byte.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespRedeemPromoCode obj, global::ProtoBuf.ProtoWriter writer)
{
	if((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.commands.RespRedeemPromoCode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.RespRedeemPromoCode), ((object)obj).GetType());
	var __enumValue = obj.result;
	ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	// The switch maps each member to a fixed wire number, 0 through 10 in the order listed,
	// instead of casting; any value that is not a listed member, such as an out-of-range cast,
	// reaches the default branch and throws.
	switch(__enumValue)
	{
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unknown:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Ok:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Expired:
			ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeAlreadyRedeemed:
			ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeTypeAlreadyRedeemed:
			ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.InvalidCode:
			ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.NotActiveYet:
			ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused1:
			ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused2:
			ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused3:
			ProtoBuf.ProtoWriter.WriteInt32(9, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused4:
			ProtoBuf.ProtoWriter.WriteInt32(10, writer);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue);
			break;
	}
}
/// <summary>
/// Only field 1 is understood; its varint is mapped back to a member with the same table the writer
/// uses, and all other fields are skipped.
/// </summary>
private static global::com.torvinex.wolf.commands.RespRedeemPromoCode Read(global::com.torvinex.wolf.commands.RespRedeemPromoCode obj, global::ProtoBuf.ProtoReader reader)
{
	int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	switch(fieldNumber)
	{
		case 1:
			{
				if(obj == null) {
					var tmp = new global::com.torvinex.wolf.commands.RespRedeemPromoCode();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// Despite its name, this local holds the message object, and the enum is assigned
				// through its result property.
				var __enumValue = obj;
                // Example: a wire value of 5 sets result to InvalidCode; 11, or any negative
                // value, goes to ThrowEnumException and nothing is stored.
                int __temp = reader.ReadInt32();
				switch(__temp)
				{
					case 0:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unknown;
						break;
					case 1:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Ok;
						break;
					case 2:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Expired;
						break;
					case 3:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeAlreadyRedeemed;
						break;
					case 4:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeTypeAlreadyRedeemed;
						break;
					case 5:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.InvalidCode;
						break;
					case 6:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.NotActiveYet;
						break;
					case 7:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused1;
						break;
					case 8:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused2;
						break;
					case 9:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused3;
						break;
					case 10:
						__enumValue.result = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused4;
						break;
					default:
						reader.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult), __temp);
						break;
				}
			}
			break;

		default:
			if(obj == null) {
				var tmp = new global::com.torvinex.wolf.commands.RespRedeemPromoCode();
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				obj = tmp;
			}
			// Unknown fields must still be consumed, otherwise the next ReadFieldHeader would
			// start inside this field's payload and lose its place in the stream.
			reader.SkipField();
			break;
	}

	// When field 1 never appears, result keeps whatever value the constructor gives it.
	if(obj == null) {
		var tmp = new global::com.torvinex.wolf.commands.RespRedeemPromoCode();
		global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
		obj = tmp;
	}
	return obj;
}
/// <summary>
/// Writes the enum on its own, with its own field-1 header and the same 0 to 10 table as the
/// message Write, and it writes every value, including one whose integer is 0.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult __enumValue, global::ProtoBuf.ProtoWriter writer)
{
	ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	switch(__enumValue)
	{
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unknown:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Ok:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Expired:
			ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeAlreadyRedeemed:
			ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeTypeAlreadyRedeemed:
			ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.InvalidCode:
			ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.NotActiveYet:
			ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused1:
			ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused2:
			ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused3:
			ProtoBuf.ProtoWriter.WriteInt32(9, writer);
			break;
		case com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused4:
			ProtoBuf.ProtoWriter.WriteInt32(10, writer);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue);
			break;
	}
}
/// <summary>
/// Reads only the varint value, so the caller must already have consumed the field header; on
/// success the incoming argument is replaced, so its value only matters if the default branch does
/// not throw.
/// </summary>
private static global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult Read(global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult __enumValue, global::ProtoBuf.ProtoReader reader)
{
	int __temp = reader.ReadInt32();
	switch(__temp)
	{
		case 0:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unknown;
			break;
		case 1:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Ok;
			break;
		case 2:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Expired;
			break;
		case 3:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeAlreadyRedeemed;
			break;
		case 4:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.CodeTypeAlreadyRedeemed;
			break;
		case 5:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.InvalidCode;
			break;
		case 6:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.NotActiveYet;
			break;
		case 7:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused1;
			break;
		case 8:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused2;
			break;
		case 9:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused3;
			break;
		case 10:
			__enumValue = global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult.Unused4;
			break;
		default:
			reader.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.RespRedeemPromoCode.RedeemPromoCodeResult), __temp);
			break;
	}
	return __enumValue;
}
/// <summary>
/// Empty-message pattern again: the type check is the only work.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespRegisterDevice obj, global::ProtoBuf.ProtoWriter writer)
{
	if((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.commands.RespRegisterDevice)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.RespRegisterDevice), ((object)obj).GetType());
}
/// <summary>
/// All fields are skipped; an empty stream still yields a new instance.
/// </summary>
private static global::com.torvinex.wolf.commands.RespRegisterDevice Read(global::com.torvinex.wolf.commands.RespRegisterDevice obj, global::ProtoBuf.ProtoReader reader)
{
	int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
			if(obj == null) {
				var tmp = new global::com.torvinex.wolf.commands.RespRegisterDevice();
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				obj = tmp;
			}
			reader.SkipField();
	}

	if(obj == null) {
		var tmp = new global::com.torvinex.wolf.commands.RespRegisterDevice();
		global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
		obj = tmp;
	}
	return obj;
}
/// <summary>
/// Writes up to three fields, each only when it is non-null; a null field is left out entirely, so
/// a reader keeps its constructor value for that field.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespReplay obj, global::ProtoBuf.ProtoWriter writer)
{
	if((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.commands.RespReplay)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.RespReplay), ((object)obj).GetType());
	if(obj.battleResult != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		// StartSubItem opens a length-delimited frame, matching the String wire type in the
		// header; the token it returns must go to the matching EndSubItem, which completes the
		// length for the nested bytes.
		var __sub = global::ProtoBuf.ProtoWriter.StartSubItem(obj.battleResult, writer);
		Write(obj.battleResult, writer);
		ProtoBuf.ProtoWriter.EndSubItem(__sub, writer);
	}
	if(obj.villageLayout != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		// The built VillageLayout is a raksha item: its own protobuf bytes are the nested message.
		global::ProtoBuf.ProtoWriter.WriteBytes(obj.villageLayout.ToBytes(), writer);
	}
	// Field 3 is framed the same way as field 1, through the Write overload for the titanLevels
	// type.
	if(obj.titanLevels != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
		var __sub = global::ProtoBuf.ProtoWriter.StartSubItem(obj.titanLevels, writer);
		Write(obj.titanLevels, writer);
		ProtoBuf.ProtoWriter.EndSubItem(__sub, writer);
	}
}
/// <summary>
/// Fields 1 and 3 are decoded as nested messages, field 2 as a raw byte payload, and any other
/// field number is skipped.
/// </summary>
private static global::com.torvinex.wolf.commands.RespReplay Read(global::com.torvinex.wolf.commands.RespReplay obj, global::ProtoBuf.ProtoReader reader)
{
	int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	switch(fieldNumber)
	{
		case 1:
			{
				if(obj == null) {
					var tmp = new global::com.torvinex.wolf.commands.RespReplay();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// StartSubItem limits reading to the nested message's length, so the nested Read
				// loop ends at the frame boundary when ReadFieldHeader returns 0, not at the end
				// of the outer message.
				var __sub = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				// The current battleResult is passed in, so if field 1 appears again its fields
				// are read into the existing instance instead of a new one.
				var value = Read(obj.battleResult, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(__sub, reader);
				// The nested Read returns a non-null instance in the routines here, so this guard
				// only stops an existing value being cleared to null.
				if(value != null) obj.battleResult = value;
			}
			break;
		case 2:
			{
				if(obj == null) {
					var tmp = new global::com.torvinex.wolf.commands.RespReplay();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// AppendBytes(null, reader) reads the whole length-prefixed payload into a new
				// array, which FromBytes parses into a VillageLayout; a repeated field 2 replaces
				// the earlier layout rather than merging into it.
				obj.villageLayout = global::raksha.ProtoItem.FromBytes<global::com.torvinex.wolf.config.VillageLayout>(global::ProtoBuf.ProtoReader.AppendBytes(null, reader));
			}
			break;
		case 3:
			{
				if(obj == null) {
					var tmp = new global::com.torvinex.wolf.commands.RespReplay();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				var __sub = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				// Same merge behaviour as field 1: an existing titanLevels instance receives the
				// data read for field 3.
				var value = Read(obj.titanLevels, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(__sub, reader);
				if(value != null) obj.titanLevels = value;
			}
			break;

		default:
			if(obj == null) {
				var tmp = new global::com.torvinex.wolf.commands.RespReplay();
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				obj = tmp;
			}
			// Skipping keeps the reader aligned past fields this version does not handle, such as
			// field numbers above 3.
			reader.SkipField();
			break;
	}

	if(obj == null) {
		var tmp = new global::com.torvinex.wolf.commands.RespReplay();
		global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
		obj = tmp;
	}
	return obj;
}
/// <summary>
/// Empty-message pattern: no fields are written after the type check.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespReportOffence obj, global::ProtoBuf.ProtoWriter writer)
{
	if((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.commands.RespReportOffence)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.RespReportOffence), ((object)obj).GetType());
}
/// <summary>
/// Every field is skipped; a default instance is returned even for empty input.
/// </summary>
private static global::com.torvinex.wolf.commands.RespReportOffence Read(global::com.torvinex.wolf.commands.RespReportOffence obj, global::ProtoBuf.ProtoReader reader)
{
	int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	{
			if(obj == null) {
				var tmp = new global::com.torvinex.wolf.commands.RespReportOffence();
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				obj = tmp;
			}
			reader.SkipField();
	}

	if(obj == null) {
		var tmp = new global::com.torvinex.wolf.commands.RespReportOffence();
		global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
		obj = tmp;
	}
	return obj;
}
private static void Write(global::com.torvinex.wolf.commands.RespRequestMembership obj, global::ProtoBuf.ProtoWriter writer)
{
	if((object)((object)obj).GetType() != (object)typeof(global::com.torvinex.wolf.commands.RespRequestMembership)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.RespRequestMembership), ((object)obj).GetType());
	// A status whose underlying integer is 0 is not written at all, so a default-valued message
	// encodes to zero bytes and decodes with status left at its constructor value.
	if(0 != (int)obj.status) {
		var __enumValue = obj.status;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// Maps the members to wire numbers 0 through 7 in the order listed; any other value
		// throws.
		switch(__enumValue)
		{
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unknown:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Ok:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Full:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.TooManyRequests:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Empty:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Closed:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused2:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused3:
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue);
				break;
		}
	}
}
/// <summary>
/// Reads field 1 back through the same 0 to 7 table and skips everything else; the returned object
/// is never null.
/// </summary>
private static global::com.torvinex.wolf.commands.RespRequestMembership Read(global::com.torvinex.wolf.commands.RespRequestMembership obj, global::ProtoBuf.ProtoReader reader)
{
	int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0)
	switch(fieldNumber)
	{
		case 1:
			{
				if(obj == null) {
					var tmp = new global::com.torvinex.wolf.commands.RespRequestMembership();
					global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// This local is the message object, and status is set through it.
				var __enumValue = obj;
                // Example: wire value 3 sets status to TooManyRequests; 8 or more, or a negative
                // value, throws through ThrowEnumException.
                int __temp = reader.ReadInt32();
				switch(__temp)
				{
					case 0:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unknown;
						break;
					case 1:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Ok;
						break;
					case 2:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Full;
						break;
					case 3:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.TooManyRequests;
						break;
					case 4:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Empty;
						break;
					case 5:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Closed;
						break;
					case 6:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused2;
						break;
					case 7:
						__enumValue.status = global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused3;
						break;
					default:
						reader.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus), __temp);
						break;
				}
			}
			break;

		default:
			if(obj == null) {
				var tmp = new global::com.torvinex.wolf.commands.RespRequestMembership();
				global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
				obj = tmp;
			}
			// Skipping unknown fields keeps later headers aligned, so fields added to the message
			// elsewhere do not break this reader.
			reader.SkipField();
			break;
	}

	// With no field 1 present, status keeps its constructor value and the wire default of 0 is not
	// applied here.
	if(obj == null) {
		var tmp = new global::com.torvinex.wolf.commands.RespRequestMembership();
		global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
		obj = tmp;
	}
	return obj;
}
/// <summary>
/// Unlike the message Write above, this standalone enum writer has no zero check, so it always
/// writes the field-1 header and a value from 0 to 7.
/// </summary>
private static void Write(global::com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus __enumValue, global::ProtoBuf.ProtoWriter writer)
{
	ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
	switch(__enumValue)
	{
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unknown:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Ok:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Full:
			ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.TooManyRequests:
			ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Empty:
			ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			break;
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Closed:
			ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			break;
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused2:
			ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			break;
		case com.torvinex.wolf.commands.RespRequestMembership.RequestMembershipStatus.Unused3:
			ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, __enumValue);
			break;
	}
}
}
