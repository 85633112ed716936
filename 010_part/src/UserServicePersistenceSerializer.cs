/*
 * Encodes and decodes the user-service request and response messages in the protobuf wire format
 * by subclassing protobuf-net's TypeModel with an explicit Write and Read routine for each type.
 * The library calls GetKeyImpl to turn a Type into an integer key from the knownTypes table, then
 * passes that key to Serialize or Deserialize, whose switches pick the matching overload. BaseReq
 * and BaseResp act as envelopes: their routines handle the shared header fields and then recurse
 * into whichever nested request or response bodies are non-null, each wrapped as a
 * length-delimited sub-item. Enums are mapped to explicit wire numbers in both directions, and
 * values outside the tables raise an exception instead of being passed through. Fields a reader
 * does not recognise are kept in the message's extension data and appended again on write, so they
 * survive a read-then-write round trip.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds no instance state; knownTypes is its only field, filled once by the static constructor and
/// only read afterwards. Each Write/Read pair is kept symmetric: the field numbers and enum wire
/// numbers a writer emits are exactly the ones the matching reader switches on, so changing a
/// number on one side without the other breaks round trips with whatever peer uses these messages.
/// </summary>
public sealed class UserServicePersistenceSerializer : TypeModel
{
    /// <summary>
    /// Maps each supported type to the integer key that GetKeyImpl returns and that Serialize and
    /// Deserialize switch on. The capacity of 28 equals the number of entries added (keys 0 through
    /// 27), so the dictionary never has to grow. Keys here and case labels in both switches must
    /// stay identical; adding a type means registering it with the next free key and adding a case
    /// to each switch.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(28);
    /// <summary>
    /// Runs once, before the class is first used, so the table is complete before any lookup
    /// happens. Dictionary.Add throws ArgumentException on a duplicate type, which would surface as
    /// a TypeInitializationException on first use of the class instead of one entry quietly
    /// replacing another.
    /// </summary>
    static UserServicePersistenceSerializer()
    {
        // Keys follow the order of registration here and carry no other meaning; BaseReq is 0 and
        // BaseResp is 1, matching case 0 and case 1 in both Serialize and Deserialize.
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.BaseReq), 0);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.BaseResp), 1);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.FacebookClideTO), 2);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.IdentityTO), 3);
        // Enum types such as LoginBy are registered too, so an enum value handed to the model on
        // its own reaches the standalone enum writers, which emit it as field 1, and the
        // ReadLoginBy-style helpers when read back.
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.LoginBy), 4);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.LoginConflict), 5);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.LookupKeyType), 6);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqAllInOneLogin), 7);
        // The nested MigrationType enum gets its own key, 8, separate from its containing type
        // ReqAllInOneLogin at key 7, so it can be serialized by itself.
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType), 8);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken), 9);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqAttachFacebook), 10);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqAttachGameCenter), 11);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqAttachGooglePlay), 12);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqGetClidesByFacebook), 13);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqGetIdentity), 14);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqLogin), 15);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqRecoverLogin), 16);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqRepStatus), 17);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.ReqRepType), 18);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespAllInOneLogin), 19);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespAttachDeviceCintaToken), 20);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespAttachFacebook), 21);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespAttachGameCenter), 22);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespAttachGooglePlay), 23);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespGetClidesByFacebook), 24);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespGetIdentity), 25);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespLogin), 26);
        knownTypes.Add(typeof(com.torvinex.rpc.userservice.RespRecoverLogin), 27);
    }
    /// <summary>
    /// Writes a BaseReq envelope: header fields 1, 2, 3, 6, 7, 11 and 12 first, then each non-null
    /// nested request body, then any retained unknown fields. obj must not be null, because
    /// obj.GetType() is called before anything else; the nested calls in this class are only made
    /// after a non-null check. The writer is advanced in place and nothing is returned.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.BaseReq obj, ProtoWriter writer)
    {
        // Compares Type objects by reference, so only an exact BaseReq passes. A subclass instance
        // is rejected through ThrowUnexpectedSubtype because this routine knows only BaseReq's own
        // fields and would leave out anything the subclass adds without any sign of it on the
        // wire.
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.BaseReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.BaseReq), obj.GetType());
        }
        // id is written even when it is 0, so a reader always sees field 1. For id 5 the bytes are
        // 08 05: tag 0x08 is field number 1 shifted left three bits, combined with wire type 0
        // (varint), followed by the varint 5.
        int id = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        global::com.torvinex.rpc.userservice.ReqRepType type = obj.type;
        // UnknownReqRepType is treated as the unset value and omitted, which also means the
        // UnknownReqRepType branch in the switch below is not reached from this routine. A reader
        // that gets no field 2 keeps whatever type the target instance already held.
        if (type != global::com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // Each member is mapped to an explicit wire number instead of being cast to int, so
            // the wire format does not depend on the member's numeric value in C#. Example: Login
            // goes out as tag 0x10 (field 2, varint) followed by 0x02; AttachFacebook goes out as
            // 0x10 followed by C8 01, the two-byte varint for 200.
            switch (type)
            {
                case global::com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.Login:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.AllInOneLogin:
                    ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.GetClidesByFacebook:
                    ProtoWriter.WriteInt32(36, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.AttachFacebook:
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.AttachGameCenter:
                    ProtoWriter.WriteInt32(201, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.AttachDeviceCintaToken:
                    ProtoWriter.WriteInt32(204, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.AttachGooglePlay:
                    ProtoWriter.WriteInt32(205, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.GetIdentity:
                    ProtoWriter.WriteInt32(210, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.AddTempLoginCode:
                    ProtoWriter.WriteInt32(211, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepType.RecoverLogin:
                    ProtoWriter.WriteInt32(212, writer);
                    break;
                // Any value not listed, such as an arbitrary integer cast to ReqRepType, makes
                // ThrowEnumException raise an exception; the field-2 header has already been
                // written by then, so the writer holds a partial message.
                default:
                    ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }
        string authenticationTicket = obj.authenticationTicket;
        // Strings are omitted when null or empty, so both look the same on the wire and a reader
        // keeps the instance's existing value for field 3. A non-empty ticket goes out as tag 0x1A
        // (field 3, wire type 2), then its byte length as a varint, then its UTF-8 bytes.
        if (authenticationTicket != null && authenticationTicket != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(authenticationTicket, writer);
        }
        bool simulateProductionMode = obj.simulateProductionMode;
        // Only true is written, as the two bytes 30 01 (field 6, varint, value 1); false is
        // omitted, so a reader's instance keeps its prior value for this flag.
        if (simulateProductionMode)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(simulateProductionMode, writer);
        }
        // appVersion at field 7 uses tag 0x3A, (7 << 3) | 2 = 58; like the ticket it is left out
        // entirely when null or empty.
        string appVersion = obj.appVersion;
        if (appVersion != null && appVersion != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(appVersion, writer);
        }
        long timestamp = obj.timestamp;
        // A zero timestamp is omitted. Non-zero values go out as an int64 varint, so a negative
        // value takes ten bytes because its sign bits fill the full 64-bit width.
        if (timestamp != 0L)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt64(timestamp, writer);
        }
        // deviceUUID at field 12 uses tag 0x62, since (12 << 3) | 2 = 98.
        string deviceUUID = obj.deviceUUID;
        if (deviceUUID != null && deviceUUID != "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(deviceUUID, writer);
        }
        // Each nested request body is written whenever it is non-null; nothing ties the choice to
        // the type field above, so an object with several bodies set emits all of them. Each uses
        // wire type String, meaning a varint length prefix followed by the body's own encoded
        // fields.
        global::com.torvinex.rpc.userservice.ReqLogin reqLogin = obj.reqLogin;
        if (reqLogin != null)
        {
            // The tag for field 102 with wire type 2 is (102 << 3) | 2 = 818, which as a varint is
            // the two bytes B2 06.
            ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested message so the writer can put the
            // body's byte length in front of it. The token from StartSubItem must be handed back
            // to EndSubItem and the pairs must nest; otherwise the length prefixes of this and any
            // enclosing message come out wrong.
            SubItemToken token = ProtoWriter.StartSubItem(reqLogin, writer);
            // Overload resolution on the static type ReqLogin picks the ReqLogin writer further
            // down, which runs its own exact-type check on reqLogin.
            UserServicePersistenceSerializer.Write(reqLogin, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Field 109 carries the request body for the Facebook lookup; its tag is (109 << 3) | 2 =
        // 874, encoded as EA 06. The matching response body in BaseResp uses field 306, so the two
        // numbers are not interchangeable.
        global::com.torvinex.rpc.userservice.ReqGetClidesByFacebook reqGetClidesByFacebook = obj.reqGetClidesByFacebook;
        if (reqGetClidesByFacebook != null)
        {
            ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqGetClidesByFacebook, writer);
            UserServicePersistenceSerializer.Write(reqGetClidesByFacebook, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The all-in-one body at field 112 gets tag 898, encoded as 82 07; the same field number
        // carries the all-in-one response body inside BaseResp.
        global::com.torvinex.rpc.userservice.ReqAllInOneLogin reqAllInOneLogin = obj.reqAllInOneLogin;
        if (reqAllInOneLogin != null)
        {
            ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqAllInOneLogin, writer);
            UserServicePersistenceSerializer.Write(reqAllInOneLogin, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.ReqAttachFacebook reqAttachFacebook = obj.reqAttachFacebook;
        if (reqAttachFacebook != null)
        {
            // Field numbers of 800 and above need a two-byte tag as well: (800 << 3) | 2 = 6402,
            // encoded as 82 32. Fields 800, 802, 804, 806, 807 and 808 pair with the response
            // bodies at the same numbers in BaseResp.
            ProtoWriter.WriteFieldHeader(800, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqAttachFacebook, writer);
            UserServicePersistenceSerializer.Write(reqAttachFacebook, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.ReqAttachGameCenter reqAttachGameCenter = obj.reqAttachGameCenter;
        if (reqAttachGameCenter != null)
        {
            ProtoWriter.WriteFieldHeader(802, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqAttachGameCenter, writer);
            UserServicePersistenceSerializer.Write(reqAttachGameCenter, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.ReqGetIdentity reqGetIdentity = obj.reqGetIdentity;
        if (reqGetIdentity != null)
        {
            ProtoWriter.WriteFieldHeader(804, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqGetIdentity, writer);
            UserServicePersistenceSerializer.Write(reqGetIdentity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken reqAttachDeviceCintaToken = obj.reqAttachDeviceCintaToken;
        if (reqAttachDeviceCintaToken != null)
        {
            ProtoWriter.WriteFieldHeader(806, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqAttachDeviceCintaToken, writer);
            UserServicePersistenceSerializer.Write(reqAttachDeviceCintaToken, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.ReqAttachGooglePlay reqAttachGooglePlay = obj.reqAttachGooglePlay;
        if (reqAttachGooglePlay != null)
        {
            ProtoWriter.WriteFieldHeader(807, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqAttachGooglePlay, writer);
            UserServicePersistenceSerializer.Write(reqAttachGooglePlay, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.ReqRecoverLogin reqRecoverLogin = obj.reqRecoverLogin;
        if (reqRecoverLogin != null)
        {
            // Field 808 is the highest number this envelope writes; 801, 803 and 805 are not used
            // here, and if one arrives the reader stores it as unknown data.
            ProtoWriter.WriteFieldHeader(808, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(reqRecoverLogin, writer);
            UserServicePersistenceSerializer.Write(reqRecoverLogin, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Re-emits unknown fields captured when this instance was read, after all known fields.
        // The cast requires BaseReq to implement IExtensible; if it did not, the cast would throw
        // InvalidCastException at this point.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a BaseReq envelope from the current message or sub-item. When obj is null a new
    /// instance is made on the first field and returned; when obj is supplied, decoded fields are
    /// merged into it and that same instance is returned. The result is never null, even for a
    /// message with no fields at all.
    /// </summary>
    private static com.torvinex.rpc.userservice.BaseReq Read(com.torvinex.rpc.userservice.BaseReq obj, ProtoReader reader)
    {
        int header;
        // ReadFieldHeader yields the next field number, or 0 once the end of the current sub-item
        // or stream is reached, which ends the loop. Fields may arrive in any order and may
        // repeat; each pass of the loop handles exactly one occurrence.
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    // Creation is deferred to the first field seen so that a caller-supplied
                    // instance is used as it is. NoteObject registers the new instance with the
                    // reader before any of its fields are filled. The same block repeats in every
                    // case because any field can be the first one in the input.
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    // A repeated field 1 overwrites the earlier value, so the last id read wins.
                    obj.id = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    // The target is captured before the value is read, and the raw varint is
                    // mapped back through the same table the writer uses. Example: raw 36 becomes
                    // GetClidesByFacebook and raw 7 becomes AllInOneLogin, while raw 1 or 3 has no
                    // case and ends in the enum exception.
                    com.torvinex.rpc.userservice.BaseReq typeTarget = obj;
                    int rawType = reader.ReadInt32();
                    // The default initialisation only gives the local a value on every path; in
                    // the unlisted case ThrowEnumException raises an exception, so that default is
                    // never stored.
                    global::com.torvinex.rpc.userservice.ReqRepType type = default(global::com.torvinex.rpc.userservice.ReqRepType);
                    switch (rawType)
                    {
                        case 0:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType;
                            break;
                        case 2:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.Login;
                            break;
                        case 7:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AllInOneLogin;
                            break;
                        case 36:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.GetClidesByFacebook;
                            break;
                        case 200:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachFacebook;
                            break;
                        case 201:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachGameCenter;
                            break;
                        case 204:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachDeviceCintaToken;
                            break;
                        case 205:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachGooglePlay;
                            break;
                        case 210:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.GetIdentity;
                            break;
                        case 211:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AddTempLoginCode;
                            break;
                        case 212:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.RecoverLogin;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.ReqRepType), rawType);
                            break;
                    }
                    // The mapped value is stored only after the switch, so an unlisted raw number
                    // leaves the target's previous type in place when the exception propagates.
                    typeTarget.type = type;
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq authenticationTicketTarget = obj;
                    string authenticationTicket = reader.ReadString();
                    // A null result leaves the existing ticket untouched; otherwise the read value
                    // replaces it, so the last occurrence of field 3 wins.
                    if (null != authenticationTicket)
                    {
                        authenticationTicketTarget.authenticationTicket = authenticationTicket;
                        break;
                    }
                    break;
                case 6:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    // An explicit false on the wire sets the flag to false even on a supplied
                    // instance where it was true; an absent field 6 leaves the flag unchanged.
                    obj.simulateProductionMode = reader.ReadBoolean();
                    break;
                case 7:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq appVersionTarget = obj;
                    // appVersion at field 7 replaces any earlier value only when a string comes
                    // back from the reader.
                    string appVersion = reader.ReadString();
                    if (null != appVersion)
                    {
                        appVersionTarget.appVersion = appVersion;
                        break;
                    }
                    break;
                case 11:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    // timestamp is read as int64, matching the writer's WriteInt64, so values
                    // beyond the int32 range and negative values come back unchanged.
                    obj.timestamp = reader.ReadInt64();
                    break;
                case 12:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq deviceUUIDTarget = obj;
                    string deviceUUID = reader.ReadString();
                    if (null != deviceUUID)
                    {
                        deviceUUIDTarget.deviceUUID = deviceUUID;
                        break;
                    }
                    break;
                case 102:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqLoginTarget = obj;
                    // The current body is passed into the nested Read so a second field 102 in the
                    // same input merges into the ReqLogin already built instead of replacing it:
                    // if the first occurrence set key and the second set code, both survive.
                    global::com.torvinex.rpc.userservice.ReqLogin existingReqLogin = obj.reqLogin;
                    // StartSubItem reads the length prefix and limits the nested Read to that many
                    // bytes, so the inner loop's ReadFieldHeader returns 0 at the body's end;
                    // EndSubItem then restores the outer limit. The two calls must stay paired
                    // around each nested Read or the envelope's remaining fields are read from the
                    // wrong position.
                    SubItemToken loginSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqLogin readReqLogin = UserServicePersistenceSerializer.Read(existingReqLogin, reader);
                    ProtoReader.EndSubItem(loginSubItem, reader);
                    // The nested Read always returns an instance, so the property ends up
                    // referring to the merged or newly created body.
                    if (readReqLogin != null)
                    {
                        reqLoginTarget.reqLogin = readReqLogin;
                        break;
                    }
                    break;
                case 109:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqGetClidesByFacebookTarget = obj;
                    // Field 109 follows the same merge pattern as 102, using the request-side
                    // number for the Facebook lookup body.
                    global::com.torvinex.rpc.userservice.ReqGetClidesByFacebook existingReqGetClidesByFacebook = obj.reqGetClidesByFacebook;
                    SubItemToken clidesSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqGetClidesByFacebook readReqGetClidesByFacebook = UserServicePersistenceSerializer.Read(existingReqGetClidesByFacebook, reader);
                    ProtoReader.EndSubItem(clidesSubItem, reader);
                    if (readReqGetClidesByFacebook != null)
                    {
                        reqGetClidesByFacebookTarget.reqGetClidesByFacebook = readReqGetClidesByFacebook;
                        break;
                    }
                    break;
                case 112:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqAllInOneLoginTarget = obj;
                    // Field 112 merges into the all-in-one body already on the envelope, so a
                    // partial body arriving in two pieces ends up as one object.
                    global::com.torvinex.rpc.userservice.ReqAllInOneLogin existingReqAllInOneLogin = obj.reqAllInOneLogin;
                    SubItemToken allInOneSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqAllInOneLogin readReqAllInOneLogin = UserServicePersistenceSerializer.Read(existingReqAllInOneLogin, reader);
                    ProtoReader.EndSubItem(allInOneSubItem, reader);
                    if (readReqAllInOneLogin != null)
                    {
                        reqAllInOneLoginTarget.reqAllInOneLogin = readReqAllInOneLogin;
                        break;
                    }
                    break;
                case 800:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqAttachFacebookTarget = obj;
                    // Field 800 pairs with ReqAttachFacebook here and with RespAttachFacebook on
                    // the response envelope; 802, 804, 806, 807 and 808 pair up the same way with
                    // their counterparts.
                    global::com.torvinex.rpc.userservice.ReqAttachFacebook existingReqAttachFacebook = obj.reqAttachFacebook;
                    SubItemToken facebookSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqAttachFacebook readReqAttachFacebook = UserServicePersistenceSerializer.Read(existingReqAttachFacebook, reader);
                    ProtoReader.EndSubItem(facebookSubItem, reader);
                    if (readReqAttachFacebook != null)
                    {
                        reqAttachFacebookTarget.reqAttachFacebook = readReqAttachFacebook;
                        break;
                    }
                    break;
                case 802:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqAttachGameCenterTarget = obj;
                    global::com.torvinex.rpc.userservice.ReqAttachGameCenter existingReqAttachGameCenter = obj.reqAttachGameCenter;
                    SubItemToken gameCenterSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqAttachGameCenter readReqAttachGameCenter = UserServicePersistenceSerializer.Read(existingReqAttachGameCenter, reader);
                    ProtoReader.EndSubItem(gameCenterSubItem, reader);
                    if (readReqAttachGameCenter != null)
                    {
                        reqAttachGameCenterTarget.reqAttachGameCenter = readReqAttachGameCenter;
                        break;
                    }
                    break;
                case 804:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqGetIdentityTarget = obj;
                    global::com.torvinex.rpc.userservice.ReqGetIdentity existingReqGetIdentity = obj.reqGetIdentity;
                    SubItemToken identitySubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqGetIdentity readReqGetIdentity = UserServicePersistenceSerializer.Read(existingReqGetIdentity, reader);
                    ProtoReader.EndSubItem(identitySubItem, reader);
                    if (readReqGetIdentity != null)
                    {
                        reqGetIdentityTarget.reqGetIdentity = readReqGetIdentity;
                        break;
                    }
                    break;
                case 806:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqAttachDeviceCintaTokenTarget = obj;
                    global::com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken existingReqAttachDeviceCintaToken = obj.reqAttachDeviceCintaToken;
                    SubItemToken deviceCintaSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken readReqAttachDeviceCintaToken = UserServicePersistenceSerializer.Read(existingReqAttachDeviceCintaToken, reader);
                    ProtoReader.EndSubItem(deviceCintaSubItem, reader);
                    if (readReqAttachDeviceCintaToken != null)
                    {
                        reqAttachDeviceCintaTokenTarget.reqAttachDeviceCintaToken = readReqAttachDeviceCintaToken;
                        break;
                    }
                    break;
                case 807:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqAttachGooglePlayTarget = obj;
                    global::com.torvinex.rpc.userservice.ReqAttachGooglePlay existingReqAttachGooglePlay = obj.reqAttachGooglePlay;
                    SubItemToken googlePlaySubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqAttachGooglePlay readReqAttachGooglePlay = UserServicePersistenceSerializer.Read(existingReqAttachGooglePlay, reader);
                    ProtoReader.EndSubItem(googlePlaySubItem, reader);
                    if (readReqAttachGooglePlay != null)
                    {
                        reqAttachGooglePlayTarget.reqAttachGooglePlay = readReqAttachGooglePlay;
                        break;
                    }
                    break;
                case 808:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    com.torvinex.rpc.userservice.BaseReq reqRecoverLoginTarget = obj;
                    // Field 808 carries the recovery body; an existing reqRecoverLogin on the
                    // envelope is updated in place rather than replaced.
                    global::com.torvinex.rpc.userservice.ReqRecoverLogin existingReqRecoverLogin = obj.reqRecoverLogin;
                    SubItemToken recoverSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.ReqRecoverLogin readReqRecoverLogin = UserServicePersistenceSerializer.Read(existingReqRecoverLogin, reader);
                    ProtoReader.EndSubItem(recoverSubItem, reader);
                    if (readReqRecoverLogin != null)
                    {
                        reqRecoverLoginTarget.reqRecoverLogin = readReqRecoverLogin;
                        break;
                    }
                    break;
                // Any field number not listed, such as 4, 5, 8, 9 or 10, lands here. Its payload
                // must be consumed either way, or the next header read would start in the middle
                // of it; AppendExtensionData consumes it and keeps the raw field on the object so
                // the writer's AppendExtensionData can emit it again.
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
                        ProtoReader.NoteObject(baseReq, reader);
                        obj = baseReq;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // Reached when the input had no fields at all, for example a zero-length sub-item; the
        // caller still gets a fresh BaseReq holding its constructor defaults instead of null.
        if (obj == null)
        {
            com.torvinex.rpc.userservice.BaseReq baseReq = new com.torvinex.rpc.userservice.BaseReq();
            ProtoReader.NoteObject(baseReq, reader);
            obj = baseReq;
        }
        return obj;
    }
    /// <summary>
    /// Writes a BaseResp envelope: fields 1, 2, 3, 4, 5, 8 and 10, then each non-null nested
    /// response body, then retained unknown fields. The same non-null and exact-type preconditions
    /// apply as for the BaseReq writer.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.BaseResp obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.BaseResp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.BaseResp), obj.GetType());
        }
        int id = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        global::com.torvinex.rpc.userservice.ReqRepType type = obj.type;
        // Unlike BaseReq, type is written unconditionally, so UnknownReqRepType appears on the
        // wire as 10 00 instead of being omitted, and the reader always sets type on a response.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        switch (type)
        {
            case global::com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.Login:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AllInOneLogin:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.GetClidesByFacebook:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachFacebook:
                ProtoWriter.WriteInt32(200, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachGameCenter:
                ProtoWriter.WriteInt32(201, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachDeviceCintaToken:
                ProtoWriter.WriteInt32(204, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachGooglePlay:
                ProtoWriter.WriteInt32(205, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.GetIdentity:
                ProtoWriter.WriteInt32(210, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AddTempLoginCode:
                ProtoWriter.WriteInt32(211, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.RecoverLogin:
                ProtoWriter.WriteInt32(212, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, type);
                break;
        }
        // UnknownReqRepStatus is the unset value and is omitted; every other listed member is
        // written.
        global::com.torvinex.rpc.userservice.ReqRepStatus status = obj.status;
        if (status != global::com.torvinex.rpc.userservice.ReqRepStatus.UnknownReqRepStatus)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // Status members map to the wire numbers listed below. Example: OK goes out as 18 C8
            // 01, tag 0x18 for field 3 varint followed by the varint for 200; RELOAD goes out as
            // 18 99 03, the varint for 409.
            switch (status)
            {
                case global::com.torvinex.rpc.userservice.ReqRepStatus.UnknownReqRepStatus:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.OK:
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.FORBIDDEN:
                    ProtoWriter.WriteInt32(403, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.NOT_FOUND:
                    ProtoWriter.WriteInt32(404, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.TIMEOUT:
                    ProtoWriter.WriteInt32(405, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.WRONG_LOGIN_VERSION:
                    ProtoWriter.WriteInt32(406, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.RELOAD:
                    ProtoWriter.WriteInt32(409, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.ERROR:
                    ProtoWriter.WriteInt32(500, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqRepStatus.OUT_OF_SYNC:
                    ProtoWriter.WriteInt32(501, writer);
                    break;
                // An unlisted status raises the enum exception after the field-3 header has been
                // written, leaving a partial message in the writer.
                default:
                    ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }
        // A zero errorCode is omitted. A negative code takes ten bytes, because int32 values are
        // sign-extended to 64 bits in the varint encoding.
        int errorCode = obj.errorCode;
        if (errorCode != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(errorCode, writer);
        }
        string errorMessage = obj.errorMessage;
        // errorMessage is omitted when null or empty, so a reader cannot tell an empty message
        // from a missing one.
        if (errorMessage != null && errorMessage != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(errorMessage, writer);
        }
        int shard = obj.shard;
        // shard is field 8 with tag 0x40; 0 is omitted like the other numeric defaults.
        if (shard != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(shard, writer);
        }
        // clide sits at field 10 here, whereas FacebookClideTO, LoginConflict, RespLogin and
        // RespAllInOneLogin carry their clide at field 2 and IdentityTO at field 1.
        string clide = obj.clide;
        if (clide != null && clide != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        // Response bodies use fields 102, 112, 306 and 800 to 808. Any number of them may be
        // non-null and each one is written; neither type nor status decides which body goes out.
        global::com.torvinex.rpc.userservice.RespLogin respLogin = obj.respLogin;
        if (respLogin != null)
        {
            ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respLogin, writer);
            UserServicePersistenceSerializer.Write(respLogin, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespAllInOneLogin respAllInOneLogin = obj.respAllInOneLogin;
        if (respAllInOneLogin != null)
        {
            ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respAllInOneLogin, writer);
            UserServicePersistenceSerializer.Write(respAllInOneLogin, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespGetClidesByFacebook respGetClidesByFacebook = obj.respGetClidesByFacebook;
        if (respGetClidesByFacebook != null)
        {
            // The tag for field 306 with wire type 2 is (306 << 3) | 2 = 2450, encoded as 92 13.
            ProtoWriter.WriteFieldHeader(306, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respGetClidesByFacebook, writer);
            UserServicePersistenceSerializer.Write(respGetClidesByFacebook, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespAttachFacebook respAttachFacebook = obj.respAttachFacebook;
        if (respAttachFacebook != null)
        {
            ProtoWriter.WriteFieldHeader(800, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respAttachFacebook, writer);
            UserServicePersistenceSerializer.Write(respAttachFacebook, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespAttachGameCenter respAttachGameCenter = obj.respAttachGameCenter;
        if (respAttachGameCenter != null)
        {
            ProtoWriter.WriteFieldHeader(802, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respAttachGameCenter, writer);
            UserServicePersistenceSerializer.Write(respAttachGameCenter, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespGetIdentity respGetIdentity = obj.respGetIdentity;
        if (respGetIdentity != null)
        {
            ProtoWriter.WriteFieldHeader(804, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respGetIdentity, writer);
            UserServicePersistenceSerializer.Write(respGetIdentity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespAttachDeviceCintaToken respAttachDeviceCintaToken = obj.respAttachDeviceCintaToken;
        if (respAttachDeviceCintaToken != null)
        {
            ProtoWriter.WriteFieldHeader(806, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respAttachDeviceCintaToken, writer);
            UserServicePersistenceSerializer.Write(respAttachDeviceCintaToken, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespAttachGooglePlay respAttachGooglePlay = obj.respAttachGooglePlay;
        if (respAttachGooglePlay != null)
        {
            ProtoWriter.WriteFieldHeader(807, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respAttachGooglePlay, writer);
            UserServicePersistenceSerializer.Write(respAttachGooglePlay, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::com.torvinex.rpc.userservice.RespRecoverLogin respRecoverLogin = obj.respRecoverLogin;
        if (respRecoverLogin != null)
        {
            ProtoWriter.WriteFieldHeader(808, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(respRecoverLogin, writer);
            UserServicePersistenceSerializer.Write(respRecoverLogin, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured from an earlier read go out last, after every known field.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a BaseResp envelope, merging into obj when it is supplied and creating a new instance
    /// otherwise; it never returns null. Header fields are decoded directly in the loop, and each
    /// nested response body is read through its own Read overload inside a bracketed sub-item.
    /// </summary>
    private static com.torvinex.rpc.userservice.BaseResp Read(com.torvinex.rpc.userservice.BaseResp obj, ProtoReader reader)
    {
        int header;
        // As with BaseReq, the loop ends when the reader reports field 0 at the end of the current
        // sub-item or stream, and repeated scalar fields overwrite earlier ones.
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    obj.id = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    // Type values use the same table as BaseReq; raw 0 yields UnknownReqRepType,
                    // which this type's writer does emit.
                    com.torvinex.rpc.userservice.BaseResp typeTarget = obj;
                    int rawType = reader.ReadInt32();
                    global::com.torvinex.rpc.userservice.ReqRepType type = default(global::com.torvinex.rpc.userservice.ReqRepType);
                    switch (rawType)
                    {
                        case 0:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType;
                            break;
                        case 2:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.Login;
                            break;
                        case 7:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AllInOneLogin;
                            break;
                        case 36:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.GetClidesByFacebook;
                            break;
                        case 200:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachFacebook;
                            break;
                        case 201:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachGameCenter;
                            break;
                        case 204:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachDeviceCintaToken;
                            break;
                        case 205:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AttachGooglePlay;
                            break;
                        case 210:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.GetIdentity;
                            break;
                        case 211:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.AddTempLoginCode;
                            break;
                        case 212:
                            type = global::com.torvinex.rpc.userservice.ReqRepType.RecoverLogin;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.ReqRepType), rawType);
                            break;
                    }
                    typeTarget.type = type;
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp statusTarget = obj;
                    // Raw status values not in the table, such as 201 or 402, make the reader
                    // raise the enum exception instead of storing an undefined member. Raw 405
                    // maps to TIMEOUT and raw 406 to WRONG_LOGIN_VERSION.
                    int rawStatus = reader.ReadInt32();
                    global::com.torvinex.rpc.userservice.ReqRepStatus status = default(global::com.torvinex.rpc.userservice.ReqRepStatus);
                    switch (rawStatus)
                    {
                        case 0:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.UnknownReqRepStatus;
                            break;
                        case 200:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.OK;
                            break;
                        case 403:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.FORBIDDEN;
                            break;
                        case 404:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.NOT_FOUND;
                            break;
                        case 405:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.TIMEOUT;
                            break;
                        case 406:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.WRONG_LOGIN_VERSION;
                            break;
                        case 409:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.RELOAD;
                            break;
                        case 500:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.ERROR;
                            break;
                        case 501:
                            status = global::com.torvinex.rpc.userservice.ReqRepStatus.OUT_OF_SYNC;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.ReqRepStatus), rawStatus);
                            break;
                    }
                    // As in the type case, the status is stored only after mapping succeeds, so a
                    // bad raw value leaves the previous status in place.
                    statusTarget.status = status;
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    // errorCode is a plain int32 with no mapping; the last occurrence wins.
                    obj.errorCode = reader.ReadInt32();
                    break;
                case 5:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp errorMessageTarget = obj;
                    string errorMessage = reader.ReadString();
                    if (null != errorMessage)
                    {
                        errorMessageTarget.errorMessage = errorMessage;
                        break;
                    }
                    break;
                case 8:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    // shard is read as int32 from field 8, matching the writer.
                    obj.shard = reader.ReadInt32();
                    break;
                case 10:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp clideTarget = obj;
                    string clide = reader.ReadString();
                    if (null != clide)
                    {
                        clideTarget.clide = clide;
                        break;
                    }
                    break;
                case 102:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respLoginTarget = obj;
                    // The existing respLogin is passed in so repeated field 102 occurrences merge
                    // into one body instead of the last one replacing the others.
                    global::com.torvinex.rpc.userservice.RespLogin existingRespLogin = obj.respLogin;
                    SubItemToken loginSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespLogin readRespLogin = UserServicePersistenceSerializer.Read(existingRespLogin, reader);
                    ProtoReader.EndSubItem(loginSubItem, reader);
                    if (readRespLogin != null)
                    {
                        respLoginTarget.respLogin = readRespLogin;
                        break;
                    }
                    break;
                case 112:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respAllInOneLoginTarget = obj;
                    global::com.torvinex.rpc.userservice.RespAllInOneLogin existingRespAllInOneLogin = obj.respAllInOneLogin;
                    SubItemToken allInOneSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespAllInOneLogin readRespAllInOneLogin = UserServicePersistenceSerializer.Read(existingRespAllInOneLogin, reader);
                    ProtoReader.EndSubItem(allInOneSubItem, reader);
                    if (readRespAllInOneLogin != null)
                    {
                        respAllInOneLoginTarget.respAllInOneLogin = readRespAllInOneLogin;
                        break;
                    }
                    break;
                case 306:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respGetClidesByFacebookTarget = obj;
                    // Field 306 is the response-side number for the Facebook lookup body; a
                    // response carrying that body at 109 would not reach this case and would be
                    // kept as unknown data instead.
                    global::com.torvinex.rpc.userservice.RespGetClidesByFacebook existingRespGetClidesByFacebook = obj.respGetClidesByFacebook;
                    SubItemToken clidesSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespGetClidesByFacebook readRespGetClidesByFacebook = UserServicePersistenceSerializer.Read(existingRespGetClidesByFacebook, reader);
                    ProtoReader.EndSubItem(clidesSubItem, reader);
                    if (readRespGetClidesByFacebook != null)
                    {
                        respGetClidesByFacebookTarget.respGetClidesByFacebook = readRespGetClidesByFacebook;
                        break;
                    }
                    break;
                case 800:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respAttachFacebookTarget = obj;
                    global::com.torvinex.rpc.userservice.RespAttachFacebook existingRespAttachFacebook = obj.respAttachFacebook;
                    SubItemToken facebookSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespAttachFacebook readRespAttachFacebook = UserServicePersistenceSerializer.Read(existingRespAttachFacebook, reader);
                    ProtoReader.EndSubItem(facebookSubItem, reader);
                    if (readRespAttachFacebook != null)
                    {
                        respAttachFacebookTarget.respAttachFacebook = readRespAttachFacebook;
                        break;
                    }
                    break;
                case 802:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respAttachGameCenterTarget = obj;
                    global::com.torvinex.rpc.userservice.RespAttachGameCenter existingRespAttachGameCenter = obj.respAttachGameCenter;
                    SubItemToken gameCenterSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespAttachGameCenter readRespAttachGameCenter = UserServicePersistenceSerializer.Read(existingRespAttachGameCenter, reader);
                    ProtoReader.EndSubItem(gameCenterSubItem, reader);
                    if (readRespAttachGameCenter != null)
                    {
                        respAttachGameCenterTarget.respAttachGameCenter = readRespAttachGameCenter;
                        break;
                    }
                    break;
                case 804:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respGetIdentityTarget = obj;
                    global::com.torvinex.rpc.userservice.RespGetIdentity existingRespGetIdentity = obj.respGetIdentity;
                    SubItemToken identitySubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespGetIdentity readRespGetIdentity = UserServicePersistenceSerializer.Read(existingRespGetIdentity, reader);
                    ProtoReader.EndSubItem(identitySubItem, reader);
                    if (readRespGetIdentity != null)
                    {
                        respGetIdentityTarget.respGetIdentity = readRespGetIdentity;
                        break;
                    }
                    break;
                case 806:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respAttachDeviceCintaTokenTarget = obj;
                    global::com.torvinex.rpc.userservice.RespAttachDeviceCintaToken existingRespAttachDeviceCintaToken = obj.respAttachDeviceCintaToken;
                    SubItemToken deviceCintaSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespAttachDeviceCintaToken readRespAttachDeviceCintaToken = UserServicePersistenceSerializer.Read(existingRespAttachDeviceCintaToken, reader);
                    ProtoReader.EndSubItem(deviceCintaSubItem, reader);
                    if (readRespAttachDeviceCintaToken != null)
                    {
                        respAttachDeviceCintaTokenTarget.respAttachDeviceCintaToken = readRespAttachDeviceCintaToken;
                        break;
                    }
                    break;
                case 807:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respAttachGooglePlayTarget = obj;
                    global::com.torvinex.rpc.userservice.RespAttachGooglePlay existingRespAttachGooglePlay = obj.respAttachGooglePlay;
                    SubItemToken googlePlaySubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespAttachGooglePlay readRespAttachGooglePlay = UserServicePersistenceSerializer.Read(existingRespAttachGooglePlay, reader);
                    ProtoReader.EndSubItem(googlePlaySubItem, reader);
                    if (readRespAttachGooglePlay != null)
                    {
                        respAttachGooglePlayTarget.respAttachGooglePlay = readRespAttachGooglePlay;
                        break;
                    }
                    break;
                case 808:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    com.torvinex.rpc.userservice.BaseResp respRecoverLoginTarget = obj;
                    // Field 808 merges into any existing recovery response body in the same way as
                    // the other nested bodies.
                    global::com.torvinex.rpc.userservice.RespRecoverLogin existingRespRecoverLogin = obj.respRecoverLogin;
                    SubItemToken recoverSubItem = ProtoReader.StartSubItem(reader);
                    global::com.torvinex.rpc.userservice.RespRecoverLogin readRespRecoverLogin = UserServicePersistenceSerializer.Read(existingRespRecoverLogin, reader);
                    ProtoReader.EndSubItem(recoverSubItem, reader);
                    if (readRespRecoverLogin != null)
                    {
                        respRecoverLoginTarget.respRecoverLogin = readRespRecoverLogin;
                        break;
                    }
                    break;
                // Unmatched numbers, including 6, 7, 9 and 11, are stored as unknown data on the
                // response and re-emitted by its writer.
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
                        ProtoReader.NoteObject(baseResp, reader);
                        obj = baseResp;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // An input with no fields still yields a fresh BaseResp.
        if (obj == null)
        {
            com.torvinex.rpc.userservice.BaseResp baseResp = new com.torvinex.rpc.userservice.BaseResp();
            ProtoReader.NoteObject(baseResp, reader);
            obj = baseResp;
        }
        return obj;
    }
    /// <summary>
    /// Writes one Facebook-id and clide pair as fields 1 and 2, omitting either string when null or
    /// empty. The RespGetClidesByFacebook writer calls this once per list element, inside a
    /// sub-item it has already opened.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.FacebookClideTO obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.FacebookClideTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.FacebookClideTO), obj.GetType());
        }
        string facebookId = obj.facebookId;
        if (facebookId != null && facebookId != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(facebookId, writer);
        }
        string clide = obj.clide;
        if (clide != null && clide != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        // Unknown fields held by this element are written inside the element's own sub-item, so
        // they stay attached to the same pair after a round trip.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads one FacebookClideTO. When called for a list element obj is null, so each element gets
    /// a fresh instance; field 1 fills facebookId, field 2 fills clide, and anything else becomes
    /// unknown data.
    /// </summary>
    private static com.torvinex.rpc.userservice.FacebookClideTO Read(com.torvinex.rpc.userservice.FacebookClideTO obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        // The first field of an element creates the instance and registers it with
                        // the reader before its value is stored.
                        com.torvinex.rpc.userservice.FacebookClideTO facebookClideTo = new com.torvinex.rpc.userservice.FacebookClideTO();
                        ProtoReader.NoteObject(facebookClideTo, reader);
                        obj = facebookClideTo;
                    }
                    com.torvinex.rpc.userservice.FacebookClideTO facebookIdTarget = obj;
                    string facebookId = reader.ReadString();
                    if (null != facebookId)
                    {
                        facebookIdTarget.facebookId = facebookId;
                        break;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.FacebookClideTO facebookClideTo = new com.torvinex.rpc.userservice.FacebookClideTO();
                        ProtoReader.NoteObject(facebookClideTo, reader);
                        obj = facebookClideTo;
                    }
                    com.torvinex.rpc.userservice.FacebookClideTO clideTarget = obj;
                    string clide = reader.ReadString();
                    if (null != clide)
                    {
                        clideTarget.clide = clide;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.FacebookClideTO facebookClideTo = new com.torvinex.rpc.userservice.FacebookClideTO();
                        ProtoReader.NoteObject(facebookClideTo, reader);
                        obj = facebookClideTo;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // A zero-length list element still produces an instance, so the list gains an entry with
        // default values.
        if (obj == null)
        {
            com.torvinex.rpc.userservice.FacebookClideTO facebookClideTo = new com.torvinex.rpc.userservice.FacebookClideTO();
            ProtoReader.NoteObject(facebookClideTo, reader);
            obj = facebookClideTo;
        }
        return obj;
    }
    /// <summary>
    /// Writes the identity carried inside RespGetIdentity. Exact-type and non-null preconditions
    /// match the other message writers.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.IdentityTO obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.IdentityTO))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.IdentityTO), obj.GetType());
        }
        string clide = obj.clide;
        // clide is written whenever it is non-null, even when it is the empty string: an empty
        // clide encodes as 0A 00 (tag for field 1 wire type 2, then length 0), so a reader can
        // tell empty from absent.
        if (clide != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the identity carried inside RespGetIdentity. The caller passes the current uid, so
    /// repeated uid sub-items merge into one instance and a later clide overwrites an earlier one.
    /// </summary>
    private static com.torvinex.rpc.userservice.IdentityTO Read(com.torvinex.rpc.userservice.IdentityTO obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.IdentityTO identityTo = new com.torvinex.rpc.userservice.IdentityTO();
                        ProtoReader.NoteObject(identityTo, reader);
                        obj = identityTo;
                    }
                    com.torvinex.rpc.userservice.IdentityTO clideTarget = obj;
                    // An explicit empty clide from the wire replaces any existing value, since
                    // only a null result is skipped.
                    string clide = reader.ReadString();
                    if (null != clide)
                    {
                        clideTarget.clide = clide;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.IdentityTO identityTo = new com.torvinex.rpc.userservice.IdentityTO();
                        ProtoReader.NoteObject(identityTo, reader);
                        obj = identityTo;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.IdentityTO identityTo = new com.torvinex.rpc.userservice.IdentityTO();
            ProtoReader.NoteObject(identityTo, reader);
            obj = identityTo;
        }
        return obj;
    }
    /// <summary>
    /// Writes a standalone LoginBy as field 1, used when the value itself is the object passed to
    /// Serialize under key 4.
    /// </summary>
    private static void Write(global::com.torvinex.rpc.userservice.LoginBy obj, ProtoWriter writer)
    {
        // Wire numbers for LoginBy start at 1: UNKNOWN is 1 and FACEBOOK is 6, so UNKNOWN encodes
        // as 08 01 and CINTA as 08 02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case global::com.torvinex.rpc.userservice.LoginBy.UNKNOWN:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.CINTA:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.GAME_CENTER:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.USERNAME:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.FACEBOOK:
                ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Converts one raw int32 into a LoginBy. The obj argument is not consulted; the result depends
    /// only on the value read.
    /// </summary>
    private static global::com.torvinex.rpc.userservice.LoginBy Read(global::com.torvinex.rpc.userservice.LoginBy obj, ProtoReader reader)
    {
        // Raw 0 or 7 has no case below and ends in the enum exception.
        int value = reader.ReadInt32();
        switch (value)
        {
            case 1:
                return global::com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
            case 2:
                return global::com.torvinex.rpc.userservice.LoginBy.CINTA;
            case 3:
                return global::com.torvinex.rpc.userservice.LoginBy.GAME_CENTER;
            case 4:
                return global::com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY;
            case 5:
                return global::com.torvinex.rpc.userservice.LoginBy.USERNAME;
            case 6:
                return global::com.torvinex.rpc.userservice.LoginBy.FACEBOOK;
            default:
                reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.LoginBy), value);
                // ThrowEnumException raises an exception, so this return only completes the
                // method's code paths.
                return default(global::com.torvinex.rpc.userservice.LoginBy);
        }
    }
    /// <summary>
    /// Writes one conflict entry. The RespAllInOneLogin writer calls this once per element of its
    /// conflicts list, inside a sub-item it has already opened.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.LoginConflict obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.LoginConflict))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.LoginConflict), obj.GetType());
        }
        global::com.torvinex.rpc.userservice.LoginBy type = obj.type;
        // Field 1 is written even for UNKNOWN, which goes out as 08 01 because UNKNOWN maps to
        // wire 1, not 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (type)
        {
            case global::com.torvinex.rpc.userservice.LoginBy.UNKNOWN:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.CINTA:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.GAME_CENTER:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.USERNAME:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case global::com.torvinex.rpc.userservice.LoginBy.FACEBOOK:
                ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, type);
                break;
        }
        // clide at field 2 is written whenever it is non-null, including empty, so an empty clide
        // appears as 12 00.
        string clide = obj.clide;
        if (clide != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads one conflict entry; the list reader passes null, so every entry becomes a new object
    /// instead of being merged into a previous one.
    /// </summary>
    private static com.torvinex.rpc.userservice.LoginConflict Read(com.torvinex.rpc.userservice.LoginConflict obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.LoginConflict loginConflict = new com.torvinex.rpc.userservice.LoginConflict();
                        ProtoReader.NoteObject(loginConflict, reader);
                        obj = loginConflict;
                    }
                    com.torvinex.rpc.userservice.LoginConflict typeTarget = obj;
                    // Raw 1 through 6 map to UNKNOWN, CINTA, GAME_CENTER, GOOGLE_PLAY, USERNAME
                    // and FACEBOOK in that order; raw 0 is not accepted and ends in the enum
                    // exception.
                    int rawType = reader.ReadInt32();
                    global::com.torvinex.rpc.userservice.LoginBy type = default(global::com.torvinex.rpc.userservice.LoginBy);
                    switch (rawType)
                    {
                        case 1:
                            type = global::com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
                            break;
                        case 2:
                            type = global::com.torvinex.rpc.userservice.LoginBy.CINTA;
                            break;
                        case 3:
                            type = global::com.torvinex.rpc.userservice.LoginBy.GAME_CENTER;
                            break;
                        case 4:
                            type = global::com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY;
                            break;
                        case 5:
                            type = global::com.torvinex.rpc.userservice.LoginBy.USERNAME;
                            break;
                        case 6:
                            type = global::com.torvinex.rpc.userservice.LoginBy.FACEBOOK;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.LoginBy), rawType);
                            break;
                    }
                    // The mapped login kind is stored only after the switch completes.
                    typeTarget.type = type;
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.LoginConflict loginConflict = new com.torvinex.rpc.userservice.LoginConflict();
                        ProtoReader.NoteObject(loginConflict, reader);
                        obj = loginConflict;
                    }
                    com.torvinex.rpc.userservice.LoginConflict clideTarget = obj;
                    string clide = reader.ReadString();
                    if (null != clide)
                    {
                        clideTarget.clide = clide;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.LoginConflict loginConflict = new com.torvinex.rpc.userservice.LoginConflict();
                        ProtoReader.NoteObject(loginConflict, reader);
                        obj = loginConflict;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.LoginConflict loginConflict = new com.torvinex.rpc.userservice.LoginConflict();
            ProtoReader.NoteObject(loginConflict, reader);
            obj = loginConflict;
        }
        return obj;
    }
    /// <summary>
    /// Writes a standalone LookupKeyType as field 1 for key 6.
    /// </summary>
    private static void Write(global::com.torvinex.rpc.userservice.LookupKeyType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            // Unlike LoginBy, these wire numbers start at 0: UnknownLookupKey is 0 and GooglePlay
            // is 6, so Facebook encodes as 08 01 and Username as 08 03.
            case global::com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.Facebook:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.GameCenter:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.Username:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.DeviceToken:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.DeviceCintaToken:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.GooglePlay:
                ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Maps raw 0 to 6 back to LookupKeyType members; the obj argument is ignored, and raw 7 or any
    /// negative value ends in the enum exception.
    /// </summary>
    private static global::com.torvinex.rpc.userservice.LookupKeyType Read(global::com.torvinex.rpc.userservice.LookupKeyType obj, ProtoReader reader)
    {
        int value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                return global::com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey;
            case 1:
                return global::com.torvinex.rpc.userservice.LookupKeyType.Facebook;
            case 2:
                return global::com.torvinex.rpc.userservice.LookupKeyType.GameCenter;
            case 3:
                return global::com.torvinex.rpc.userservice.LookupKeyType.Username;
            case 4:
                return global::com.torvinex.rpc.userservice.LookupKeyType.DeviceToken;
            case 5:
                return global::com.torvinex.rpc.userservice.LookupKeyType.DeviceCintaToken;
            case 6:
                return global::com.torvinex.rpc.userservice.LookupKeyType.GooglePlay;
            default:
                reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.LookupKeyType), value);
                return default(global::com.torvinex.rpc.userservice.LookupKeyType);
        }
    }
    /// <summary>
    /// Writes the all-in-one login body: loginBy at field 1, eleven optional strings at fields 2 to
    /// 8 and 10 to 13, and the migration mode at field 15. Every field is optional here; a body
    /// with all defaults encodes as zero bytes plus any retained unknown fields, which a reader
    /// turns back into a fresh instance.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqAllInOneLogin obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqAllInOneLogin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqAllInOneLogin), obj.GetType());
        }
        global::com.torvinex.rpc.userservice.LoginBy loginBy = obj.loginBy;
        // UNKNOWN is omitted here, whereas LoginConflict always writes its LoginBy. The UNKNOWN
        // branch in the switch below is therefore not reached from this routine.
        if (loginBy != global::com.torvinex.rpc.userservice.LoginBy.UNKNOWN)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Example: GAME_CENTER goes out as 08 03 and FACEBOOK as 08 06.
            switch (loginBy)
            {
                case global::com.torvinex.rpc.userservice.LoginBy.UNKNOWN:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LoginBy.CINTA:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LoginBy.GAME_CENTER:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LoginBy.USERNAME:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LoginBy.FACEBOOK:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, loginBy);
                    break;
            }
        }
        string deviceId = obj.deviceId;
        // Each identity string is omitted when null or empty; several may be set at once and each
        // non-empty one is written.
        if (deviceId != null && deviceId != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(deviceId, writer);
        }
        string cinta = obj.cinta;
        if (cinta != null && cinta != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(cinta, writer);
        }
        string gameCenterId = obj.gameCenterId;
        if (gameCenterId != null && gameCenterId != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(gameCenterId, writer);
        }
        string googlePlayId = obj.googlePlayId;
        if (googlePlayId != null && googlePlayId != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(googlePlayId, writer);
        }
        string username = obj.username;
        if (username != null && username != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(username, writer);
        }
        string accessCode = obj.accessCode;
        if (accessCode != null && accessCode != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(accessCode, writer);
        }
        string facebookId = obj.facebookId;
        if (facebookId != null && facebookId != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(facebookId, writer);
        }
        // Field 9 is not used by this routine; the device strings resume at 10. An incoming field
        // 9 or 14 falls to the reader's default case and is kept as unknown data.
        string deviceModel = obj.deviceModel;
        if (deviceModel != null && deviceModel != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(deviceModel, writer);
        }
        string deviceName = obj.deviceName;
        if (deviceName != null && deviceName != "")
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(deviceName, writer);
        }
        string os = obj.os;
        if (os != null && os != "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(os, writer);
        }
        string name = obj.name;
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        // TowardsCloud maps to wire 0 and is the omitted value; None and Permanent are written.
        // Example: Permanent goes out as 78 02, since (15 << 3) | 0 = 120 = 0x78.
        global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType migrateLogins = obj.migrateLogins;
        if (migrateLogins != global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.TowardsCloud)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            switch (migrateLogins)
            {
                case global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.TowardsCloud:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.None:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.Permanent:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, migrateLogins);
                    break;
            }
        }
        // Unknown fields kept from an earlier read follow field 15.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the all-in-one login body, merging into the body already held by the BaseReq envelope
    /// when one exists. Absent strings keep whatever the instance held, so two partial bodies in
    /// one input combine their fields.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqAllInOneLogin Read(com.torvinex.rpc.userservice.ReqAllInOneLogin obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    // Captures the target before decoding so the mapped value can be stored after
                    // the switch.
                    com.torvinex.rpc.userservice.ReqAllInOneLogin loginByTarget = obj;
                    int rawLoginBy = reader.ReadInt32();
                    global::com.torvinex.rpc.userservice.LoginBy loginBy = default(global::com.torvinex.rpc.userservice.LoginBy);
                    // Same LoginBy table as the writer, raw 1 to 6. An explicit raw 1 on the wire
                    // sets UNKNOWN, a value this type's writer never emits itself.
                    switch (rawLoginBy)
                    {
                        case 1:
                            loginBy = global::com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
                            break;
                        case 2:
                            loginBy = global::com.torvinex.rpc.userservice.LoginBy.CINTA;
                            break;
                        case 3:
                            loginBy = global::com.torvinex.rpc.userservice.LoginBy.GAME_CENTER;
                            break;
                        case 4:
                            loginBy = global::com.torvinex.rpc.userservice.LoginBy.GOOGLE_PLAY;
                            break;
                        case 5:
                            loginBy = global::com.torvinex.rpc.userservice.LoginBy.USERNAME;
                            break;
                        case 6:
                            loginBy = global::com.torvinex.rpc.userservice.LoginBy.FACEBOOK;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.LoginBy), rawLoginBy);
                            break;
                    }
                    // The stored loginBy replaces any earlier value; the last field 1 wins.
                    loginByTarget.loginBy = loginBy;
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin deviceIdTarget = obj;
                    // The eleven string cases below differ only in field number and target
                    // property; each replaces the property when a string comes back.
                    string deviceId = reader.ReadString();
                    if (null != deviceId)
                    {
                        deviceIdTarget.deviceId = deviceId;
                        break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin cintaTarget = obj;
                    string cinta = reader.ReadString();
                    if (null != cinta)
                    {
                        cintaTarget.cinta = cinta;
                        break;
                    }
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin gameCenterIdTarget = obj;
                    string gameCenterId = reader.ReadString();
                    if (null != gameCenterId)
                    {
                        gameCenterIdTarget.gameCenterId = gameCenterId;
                        break;
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin googlePlayIdTarget = obj;
                    string googlePlayId = reader.ReadString();
                    if (null != googlePlayId)
                    {
                        googlePlayIdTarget.googlePlayId = googlePlayId;
                        break;
                    }
                    break;
                case 6:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin usernameTarget = obj;
                    string username = reader.ReadString();
                    if (null != username)
                    {
                        usernameTarget.username = username;
                        break;
                    }
                    break;
                case 7:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin accessCodeTarget = obj;
                    string accessCode = reader.ReadString();
                    if (null != accessCode)
                    {
                        accessCodeTarget.accessCode = accessCode;
                        break;
                    }
                    break;
                case 8:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin facebookIdTarget = obj;
                    string facebookId = reader.ReadString();
                    if (null != facebookId)
                    {
                        facebookIdTarget.facebookId = facebookId;
                        break;
                    }
                    break;
                case 10:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin deviceModelTarget = obj;
                    string deviceModel = reader.ReadString();
                    if (null != deviceModel)
                    {
                        deviceModelTarget.deviceModel = deviceModel;
                        break;
                    }
                    break;
                case 11:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin deviceNameTarget = obj;
                    string deviceName = reader.ReadString();
                    if (null != deviceName)
                    {
                        deviceNameTarget.deviceName = deviceName;
                        break;
                    }
                    break;
                case 12:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin osTarget = obj;
                    string os = reader.ReadString();
                    if (null != os)
                    {
                        osTarget.os = os;
                        break;
                    }
                    break;
                case 13:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin nameTarget = obj;
                    string name = reader.ReadString();
                    if (null != name)
                    {
                        nameTarget.name = name;
                        break;
                    }
                    break;
                case 15:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.ReqAllInOneLogin migrateLoginsTarget = obj;
                    // Field 15 is decoded with its own three-entry table rather than through the
                    // standalone MigrationType reader.
                    int rawMigration = reader.ReadInt32();
                    global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType migrationType = default(global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType);
                    // Raw 0, 1 and 2 map to TowardsCloud, None and Permanent; raw 3 or above ends
                    // in the enum exception.
                    switch (rawMigration)
                    {
                        case 0:
                            migrationType = global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.TowardsCloud;
                            break;
                        case 1:
                            migrationType = global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.None;
                            break;
                        case 2:
                            migrationType = global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.Permanent;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType), rawMigration);
                            break;
                    }
                    migrateLoginsTarget.migrateLogins = migrationType;
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        // A body with no fields still yields a fresh instance.
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.ReqAllInOneLogin();
            ProtoReader.NoteObject(allInOneLogin, reader);
            obj = allInOneLogin;
        }
        return obj;
    }
    /// <summary>
    /// Writes a standalone MigrationType as field 1 for key 8. Unlike the copy inside
    /// ReqAllInOneLogin, TowardsCloud is not omitted here and goes out as 08 00.
    /// </summary>
    private static void Write(global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.TowardsCloud:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.None:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.Permanent:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Turns one raw int32 into a MigrationType; the incoming obj value plays no part in the
    /// result.
    /// </summary>
    private static global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType Read(global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType obj, ProtoReader reader)
    {
        int value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                return global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.TowardsCloud;
            case 1:
                return global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.None;
            case 2:
                return global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.Permanent;
            default:
                reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType), value);
                return default(global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType);
        }
    }
    /// <summary>
    /// Writes the device token attach body. Its seven strings sit at fields 1 to 7 in declaration
    /// order.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken), obj.GetType());
        }
        string deviceCintaToken = obj.deviceCintaToken;
        // deviceCintaToken is written whenever it is non-null, including the empty string, while
        // the six strings after it are omitted when null or empty.
        if (deviceCintaToken != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(deviceCintaToken, writer);
        }
        string deviceModel = obj.deviceModel;
        if (deviceModel != null && deviceModel != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(deviceModel, writer);
        }
        string deviceName = obj.deviceName;
        if (deviceName != null && deviceName != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(deviceName, writer);
        }
        string os = obj.os;
        if (os != null && os != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(os, writer);
        }
        string gcid = obj.gcid;
        if (gcid != null && gcid != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(gcid, writer);
        }
        string deviceToken = obj.deviceToken;
        if (deviceToken != null && deviceToken != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(deviceToken, writer);
        }
        string googlePlayId = obj.googlePlayId;
        if (googlePlayId != null && googlePlayId != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(googlePlayId, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the device token attach body; fields 1 to 7 fill the seven strings, and a supplied
    /// instance is updated in place.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken Read(com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    // The target is captured before the read so the assignment below goes to the
                    // instance created or supplied for this call.
                    com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaTokenTarget = obj;
                    string cintaToken = reader.ReadString();
                    if (null != cintaToken)
                    {
                        deviceCintaTokenTarget.deviceCintaToken = cintaToken;
                        break;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceModelTarget = obj;
                    string deviceModel = reader.ReadString();
                    if (null != deviceModel)
                    {
                        deviceModelTarget.deviceModel = deviceModel;
                        break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceNameTarget = obj;
                    string deviceName = reader.ReadString();
                    if (null != deviceName)
                    {
                        deviceNameTarget.deviceName = deviceName;
                        break;
                    }
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken osTarget = obj;
                    string os = reader.ReadString();
                    if (null != os)
                    {
                        osTarget.os = os;
                        break;
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken gcidTarget = obj;
                    string gcid = reader.ReadString();
                    if (null != gcid)
                    {
                        gcidTarget.gcid = gcid;
                        break;
                    }
                    break;
                case 6:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceTokenTarget = obj;
                    string deviceToken = reader.ReadString();
                    if (null != deviceToken)
                    {
                        deviceTokenTarget.deviceToken = deviceToken;
                        break;
                    }
                    break;
                case 7:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken googlePlayIdTarget = obj;
                    string googlePlayId = reader.ReadString();
                    if (null != googlePlayId)
                    {
                        googlePlayIdTarget.googlePlayId = googlePlayId;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken();
            ProtoReader.NoteObject(deviceCintaToken, reader);
            obj = deviceCintaToken;
        }
        return obj;
    }
    /// <summary>
    /// Writes the Facebook attach body with four strings at fields 1 to 4.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqAttachFacebook obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqAttachFacebook))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqAttachFacebook), obj.GetType());
        }
        string facebookId = obj.facebookId;
        // facebookId is written whenever it is non-null, so an empty id still reaches the reader
        // as an explicit empty string, while accessToken, email and fullname are left out when
        // empty.
        if (facebookId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(facebookId, writer);
        }
        string accessToken = obj.accessToken;
        if (accessToken != null && accessToken != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(accessToken, writer);
        }
        string email = obj.email;
        if (email != null && email != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(email, writer);
        }
        string fullname = obj.fullname;
        if (fullname != null && fullname != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(fullname, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the Facebook attach body field by field; a later occurrence of any of the four strings
    /// replaces the earlier one.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqAttachFacebook Read(com.torvinex.rpc.userservice.ReqAttachFacebook obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.ReqAttachFacebook();
                        ProtoReader.NoteObject(attachFacebook, reader);
                        obj = attachFacebook;
                    }
                    com.torvinex.rpc.userservice.ReqAttachFacebook facebookIdTarget = obj;
                    string facebookId = reader.ReadString();
                    if (null != facebookId)
                    {
                        facebookIdTarget.facebookId = facebookId;
                        break;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.ReqAttachFacebook();
                        ProtoReader.NoteObject(attachFacebook, reader);
                        obj = attachFacebook;
                    }
                    com.torvinex.rpc.userservice.ReqAttachFacebook accessTokenTarget = obj;
                    string accessToken = reader.ReadString();
                    if (null != accessToken)
                    {
                        accessTokenTarget.accessToken = accessToken;
                        break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.ReqAttachFacebook();
                        ProtoReader.NoteObject(attachFacebook, reader);
                        obj = attachFacebook;
                    }
                    com.torvinex.rpc.userservice.ReqAttachFacebook emailTarget = obj;
                    string email = reader.ReadString();
                    if (null != email)
                    {
                        emailTarget.email = email;
                        break;
                    }
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.ReqAttachFacebook();
                        ProtoReader.NoteObject(attachFacebook, reader);
                        obj = attachFacebook;
                    }
                    com.torvinex.rpc.userservice.ReqAttachFacebook fullnameTarget = obj;
                    string fullname = reader.ReadString();
                    if (null != fullname)
                    {
                        fullnameTarget.fullname = fullname;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.ReqAttachFacebook();
                        ProtoReader.NoteObject(attachFacebook, reader);
                        obj = attachFacebook;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.ReqAttachFacebook();
            ProtoReader.NoteObject(attachFacebook, reader);
            obj = attachFacebook;
        }
        return obj;
    }
    /// <summary>
    /// Writes the Game Center attach body at fields 1, 4, 5 and 6; fields 2 and 3 are not written
    /// by this routine.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqAttachGameCenter obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqAttachGameCenter))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqAttachGameCenter), obj.GetType());
        }
        // gcid is written whenever it is non-null, including empty; fullname, deviceToken and
        // deviceCinta only when non-empty.
        string gcid = obj.gcid;
        if (gcid != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(gcid, writer);
        }
        string fullname = obj.fullname;
        if (fullname != null && fullname != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(fullname, writer);
        }
        string deviceToken = obj.deviceToken;
        if (deviceToken != null && deviceToken != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(deviceToken, writer);
        }
        string deviceCinta = obj.deviceCinta;
        if (deviceCinta != null && deviceCinta != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(deviceCinta, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the Game Center attach body. Fields 2 and 3 have no case and fall to the default
    /// branch, where they are kept as unknown data.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqAttachGameCenter Read(com.torvinex.rpc.userservice.ReqAttachGameCenter obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.ReqAttachGameCenter();
                        ProtoReader.NoteObject(attachGameCenter, reader);
                        obj = attachGameCenter;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGameCenter gcidTarget = obj;
                    string gcid = reader.ReadString();
                    if (null != gcid)
                    {
                        gcidTarget.gcid = gcid;
                        break;
                    }
                    break;
                // fullname sits at field 4 here, not 2, matching the writer.
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.ReqAttachGameCenter();
                        ProtoReader.NoteObject(attachGameCenter, reader);
                        obj = attachGameCenter;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGameCenter fullnameTarget = obj;
                    string fullname = reader.ReadString();
                    if (null != fullname)
                    {
                        fullnameTarget.fullname = fullname;
                        break;
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.ReqAttachGameCenter();
                        ProtoReader.NoteObject(attachGameCenter, reader);
                        obj = attachGameCenter;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGameCenter deviceTokenTarget = obj;
                    string deviceToken = reader.ReadString();
                    if (null != deviceToken)
                    {
                        deviceTokenTarget.deviceToken = deviceToken;
                        break;
                    }
                    break;
                case 6:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.ReqAttachGameCenter();
                        ProtoReader.NoteObject(attachGameCenter, reader);
                        obj = attachGameCenter;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGameCenter deviceCintaTarget = obj;
                    string deviceCinta = reader.ReadString();
                    if (null != deviceCinta)
                    {
                        deviceCintaTarget.deviceCinta = deviceCinta;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.ReqAttachGameCenter();
                        ProtoReader.NoteObject(attachGameCenter, reader);
                        obj = attachGameCenter;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.ReqAttachGameCenter();
            ProtoReader.NoteObject(attachGameCenter, reader);
            obj = attachGameCenter;
        }
        return obj;
    }
    /// <summary>
    /// Writes the Google Play attach body: googlePlayUserId at field 1, then fullname, deviceToken
    /// and deviceCinta at fields 2 to 4. The same three trailing strings sit at 4, 5 and 6 in the
    /// Game Center body, so the numbers are not shared between the two.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqAttachGooglePlay obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqAttachGooglePlay))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqAttachGooglePlay), obj.GetType());
        }
        // googlePlayUserId is written whenever it is non-null, including empty; the other three
        // only when non-empty.
        string googlePlayUserId = obj.googlePlayUserId;
        if (googlePlayUserId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(googlePlayUserId, writer);
        }
        string fullname = obj.fullname;
        if (fullname != null && fullname != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(fullname, writer);
        }
        string deviceToken = obj.deviceToken;
        if (deviceToken != null && deviceToken != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(deviceToken, writer);
        }
        string deviceCinta = obj.deviceCinta;
        if (deviceCinta != null && deviceCinta != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(deviceCinta, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the Google Play attach body; fields 1 to 4 fill the four strings and a supplied
    /// instance is updated in place.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqAttachGooglePlay Read(com.torvinex.rpc.userservice.ReqAttachGooglePlay obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.ReqAttachGooglePlay();
                        ProtoReader.NoteObject(attachGooglePlay, reader);
                        obj = attachGooglePlay;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGooglePlay googlePlayUserIdTarget = obj;
                    string googlePlayUserId = reader.ReadString();
                    if (null != googlePlayUserId)
                    {
                        googlePlayUserIdTarget.googlePlayUserId = googlePlayUserId;
                        break;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.ReqAttachGooglePlay();
                        ProtoReader.NoteObject(attachGooglePlay, reader);
                        obj = attachGooglePlay;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGooglePlay fullnameTarget = obj;
                    string fullname = reader.ReadString();
                    if (null != fullname)
                    {
                        fullnameTarget.fullname = fullname;
                        break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.ReqAttachGooglePlay();
                        ProtoReader.NoteObject(attachGooglePlay, reader);
                        obj = attachGooglePlay;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGooglePlay deviceTokenTarget = obj;
                    string deviceToken = reader.ReadString();
                    if (null != deviceToken)
                    {
                        deviceTokenTarget.deviceToken = deviceToken;
                        break;
                    }
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.ReqAttachGooglePlay();
                        ProtoReader.NoteObject(attachGooglePlay, reader);
                        obj = attachGooglePlay;
                    }
                    com.torvinex.rpc.userservice.ReqAttachGooglePlay deviceCintaTarget = obj;
                    string deviceCinta = reader.ReadString();
                    if (null != deviceCinta)
                    {
                        deviceCintaTarget.deviceCinta = deviceCinta;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.ReqAttachGooglePlay();
                        ProtoReader.NoteObject(attachGooglePlay, reader);
                        obj = attachGooglePlay;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.ReqAttachGooglePlay();
            ProtoReader.NoteObject(attachGooglePlay, reader);
            obj = attachGooglePlay;
        }
        return obj;
    }
    /// <summary>
    /// Writes the Facebook id list as repeated field 1, one tag per element. A null list and an
    /// empty list both produce no field 1 at all, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqGetClidesByFacebook obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqGetClidesByFacebook))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqGetClidesByFacebook), obj.GetType());
        }
        List<string> facebookIds = obj.facebookIds;
        if (facebookIds != null)
        {
            // Elements are written in list order, and the reader appends them in the order they
            // arrive, so order is kept across a round trip. Example: the ids "a" and "b" encode as
            // 0A 01 61 0A 01 62.
            foreach (string current in facebookIds)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(current, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the Facebook id list. Values are appended to the list obtained from obj.facebookIds
    /// rather than replacing it, so merging into an instance that already holds ids extends that
    /// list.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqGetClidesByFacebook Read(com.torvinex.rpc.userservice.ReqGetClidesByFacebook obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqGetClidesByFacebook getClidesByFacebook = new com.torvinex.rpc.userservice.ReqGetClidesByFacebook();
                        ProtoReader.NoteObject(getClidesByFacebook, reader);
                        obj = getClidesByFacebook;
                    }
                    // A null list on the object is replaced by a new local list before appending.
                    List<string> facebookIds = obj.facebookIds;
                    if (facebookIds == null)
                    {
                        facebookIds = new List<string>();
                    }
                    // fieldNumber is the number of the header the outer loop just consumed. The
                    // do-while reads that first value without another header check, then
                    // TryReadFieldHeader consumes the next header only if it carries the same
                    // number and leaves any other header for the outer loop. Example: headers 1,
                    // 1, 1, 5 read three strings here and leave 5 for the default branch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        facebookIds.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqGetClidesByFacebook getClidesByFacebook = new com.torvinex.rpc.userservice.ReqGetClidesByFacebook();
                        ProtoReader.NoteObject(getClidesByFacebook, reader);
                        obj = getClidesByFacebook;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqGetClidesByFacebook getClidesByFacebook = new com.torvinex.rpc.userservice.ReqGetClidesByFacebook();
            ProtoReader.NoteObject(getClidesByFacebook, reader);
            obj = getClidesByFacebook;
        }
        return obj;
    }
    /// <summary>
    /// Writes the identity lookup body: key type at field 1, key at field 2 and cinta at field 3.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqGetIdentity obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqGetIdentity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqGetIdentity), obj.GetType());
        }
        // The key type is always written, so UnknownLookupKey still goes out, as 08 00.
        global::com.torvinex.rpc.userservice.LookupKeyType type = obj.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (type)
        {
            case global::com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.Facebook:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.GameCenter:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.Username:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.DeviceToken:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.DeviceCintaToken:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case global::com.torvinex.rpc.userservice.LookupKeyType.GooglePlay:
                ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, type);
                break;
        }
        // key is written whenever non-null, including empty, while cinta below is left out when
        // empty.
        string key = obj.key;
        if (key != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(key, writer);
        }
        string cinta = obj.cinta;
        if (cinta != null && cinta != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(cinta, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the identity lookup body; a supplied instance keeps any field the input leaves out.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqGetIdentity Read(com.torvinex.rpc.userservice.ReqGetIdentity obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqGetIdentity reqGetIdentity = new com.torvinex.rpc.userservice.ReqGetIdentity();
                        ProtoReader.NoteObject(reqGetIdentity, reader);
                        obj = reqGetIdentity;
                    }
                    com.torvinex.rpc.userservice.ReqGetIdentity typeTarget = obj;
                    // Raw key types 0 to 6 are accepted; anything else ends in the enum exception.
                    int rawType = reader.ReadInt32();
                    global::com.torvinex.rpc.userservice.LookupKeyType type = default(global::com.torvinex.rpc.userservice.LookupKeyType);
                    switch (rawType)
                    {
                        case 0:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey;
                            break;
                        case 1:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.Facebook;
                            break;
                        case 2:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.GameCenter;
                            break;
                        case 3:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.Username;
                            break;
                        case 4:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.DeviceToken;
                            break;
                        case 5:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.DeviceCintaToken;
                            break;
                        case 6:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.GooglePlay;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.LookupKeyType), rawType);
                            break;
                    }
                    typeTarget.type = type;
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqGetIdentity reqGetIdentity = new com.torvinex.rpc.userservice.ReqGetIdentity();
                        ProtoReader.NoteObject(reqGetIdentity, reader);
                        obj = reqGetIdentity;
                    }
                    com.torvinex.rpc.userservice.ReqGetIdentity keyTarget = obj;
                    string key = reader.ReadString();
                    if (null != key)
                    {
                        keyTarget.key = key;
                        break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqGetIdentity reqGetIdentity = new com.torvinex.rpc.userservice.ReqGetIdentity();
                        ProtoReader.NoteObject(reqGetIdentity, reader);
                        obj = reqGetIdentity;
                    }
                    com.torvinex.rpc.userservice.ReqGetIdentity cintaTarget = obj;
                    string cinta = reader.ReadString();
                    if (null != cinta)
                    {
                        cintaTarget.cinta = cinta;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqGetIdentity reqGetIdentity = new com.torvinex.rpc.userservice.ReqGetIdentity();
                        ProtoReader.NoteObject(reqGetIdentity, reader);
                        obj = reqGetIdentity;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqGetIdentity reqGetIdentity = new com.torvinex.rpc.userservice.ReqGetIdentity();
            ProtoReader.NoteObject(reqGetIdentity, reader);
            obj = reqGetIdentity;
        }
        return obj;
    }
    /// <summary>
    /// Writes the login body nested at field 102 of BaseReq. Field 3 is not written by this
    /// routine.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqLogin obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqLogin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqLogin), obj.GetType());
        }
        global::com.torvinex.rpc.userservice.LookupKeyType type = obj.type;
        // Unlike ReqGetIdentity, an UnknownLookupKey type is omitted here, so a reader keeps its
        // prior type when none arrives.
        if (type != global::com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (type)
            {
                case global::com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LookupKeyType.Facebook:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LookupKeyType.GameCenter:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LookupKeyType.Username:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LookupKeyType.DeviceToken:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LookupKeyType.DeviceCintaToken:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::com.torvinex.rpc.userservice.LookupKeyType.GooglePlay:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }
        // key is written whenever non-null, including empty; the six strings at fields 4 to 9 only
        // when non-empty.
        string key = obj.key;
        if (key != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(key, writer);
        }
        // code sits at field 4 with tag 0x22, (4 << 3) | 2 = 34.
        string code = obj.code;
        if (code != null && code != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(code, writer);
        }
        string cinta = obj.cinta;
        if (cinta != null && cinta != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(cinta, writer);
        }
        string deviceModel = obj.deviceModel;
        if (deviceModel != null && deviceModel != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(deviceModel, writer);
        }
        string deviceName = obj.deviceName;
        if (deviceName != null && deviceName != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(deviceName, writer);
        }
        string os = obj.os;
        if (os != null && os != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(os, writer);
        }
        string name = obj.name;
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        bool createIfNotExist = obj.createIfNotExist;
        // Only true is written, as 50 01: (10 << 3) | 0 = 80 = 0x50.
        if (createIfNotExist)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(createIfNotExist, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the login body, merging into the body the envelope already holds. An incoming field 3
    /// has no case and is kept as unknown data.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqLogin Read(com.torvinex.rpc.userservice.ReqLogin obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin typeTarget = obj;
                    int rawType = reader.ReadInt32();
                    global::com.torvinex.rpc.userservice.LookupKeyType type = default(global::com.torvinex.rpc.userservice.LookupKeyType);
                    switch (rawType)
                    {
                        case 0:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey;
                            break;
                        case 1:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.Facebook;
                            break;
                        case 2:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.GameCenter;
                            break;
                        case 3:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.Username;
                            break;
                        case 4:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.DeviceToken;
                            break;
                        case 5:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.DeviceCintaToken;
                            break;
                        case 6:
                            type = global::com.torvinex.rpc.userservice.LookupKeyType.GooglePlay;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.LookupKeyType), rawType);
                            break;
                    }
                    typeTarget.type = type;
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin keyTarget = obj;
                    // An explicit empty key from the wire replaces the existing one, since only a
                    // null result is skipped.
                    string key = reader.ReadString();
                    if (null != key)
                    {
                        keyTarget.key = key;
                        break;
                    }
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin codeTarget = obj;
                    string code = reader.ReadString();
                    if (null != code)
                    {
                        codeTarget.code = code;
                        break;
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin cintaTarget = obj;
                    string cinta = reader.ReadString();
                    if (null != cinta)
                    {
                        cintaTarget.cinta = cinta;
                        break;
                    }
                    break;
                case 6:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin deviceModelTarget = obj;
                    string deviceModel = reader.ReadString();
                    if (null != deviceModel)
                    {
                        deviceModelTarget.deviceModel = deviceModel;
                        break;
                    }
                    break;
                case 7:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin deviceNameTarget = obj;
                    string deviceName = reader.ReadString();
                    if (null != deviceName)
                    {
                        deviceNameTarget.deviceName = deviceName;
                        break;
                    }
                    break;
                case 8:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin osTarget = obj;
                    string os = reader.ReadString();
                    if (null != os)
                    {
                        osTarget.os = os;
                        break;
                    }
                    break;
                case 9:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    com.torvinex.rpc.userservice.ReqLogin nameTarget = obj;
                    string name = reader.ReadString();
                    if (null != name)
                    {
                        nameTarget.name = name;
                        break;
                    }
                    break;
                case 10:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    // An explicit false on the wire clears a flag that a supplied instance had
                    // set; an absent field 10 leaves it unchanged.
                    obj.createIfNotExist = reader.ReadBoolean();
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
                        ProtoReader.NoteObject(reqLogin, reader);
                        obj = reqLogin;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqLogin reqLogin = new com.torvinex.rpc.userservice.ReqLogin();
            ProtoReader.NoteObject(reqLogin, reader);
            obj = reqLogin;
        }
        return obj;
    }
    /// <summary>
    /// Writes the recovery body, which has a single string field.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.ReqRecoverLogin obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.ReqRecoverLogin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.ReqRecoverLogin), obj.GetType());
        }
        string recoveryCode = obj.recoveryCode;
        // recoveryCode is written whenever it is non-null, including when empty; an empty code
        // encodes as 0A 00.
        if (recoveryCode != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(recoveryCode, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the recovery body; field 1 fills recoveryCode and any other number is kept as unknown
    /// data.
    /// </summary>
    private static com.torvinex.rpc.userservice.ReqRecoverLogin Read(com.torvinex.rpc.userservice.ReqRecoverLogin obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqRecoverLogin reqRecoverLogin = new com.torvinex.rpc.userservice.ReqRecoverLogin();
                        ProtoReader.NoteObject(reqRecoverLogin, reader);
                        obj = reqRecoverLogin;
                    }
                    com.torvinex.rpc.userservice.ReqRecoverLogin recoveryCodeTarget = obj;
                    string recoveryCode = reader.ReadString();
                    if (null != recoveryCode)
                    {
                        recoveryCodeTarget.recoveryCode = recoveryCode;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.ReqRecoverLogin reqRecoverLogin = new com.torvinex.rpc.userservice.ReqRecoverLogin();
                        ProtoReader.NoteObject(reqRecoverLogin, reader);
                        obj = reqRecoverLogin;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.ReqRecoverLogin reqRecoverLogin = new com.torvinex.rpc.userservice.ReqRecoverLogin();
            ProtoReader.NoteObject(reqRecoverLogin, reader);
            obj = reqRecoverLogin;
        }
        return obj;
    }
    /// <summary>
    /// Writes a standalone ReqRepStatus as field 1 for key 17, using the same wire numbers as the
    /// status field of BaseResp. UnknownReqRepStatus is written here as 08 00, whereas the envelope
    /// omits it.
    /// </summary>
    private static void Write(global::com.torvinex.rpc.userservice.ReqRepStatus obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case global::com.torvinex.rpc.userservice.ReqRepStatus.UnknownReqRepStatus:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.OK:
                ProtoWriter.WriteInt32(200, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.FORBIDDEN:
                ProtoWriter.WriteInt32(403, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.NOT_FOUND:
                ProtoWriter.WriteInt32(404, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.TIMEOUT:
                ProtoWriter.WriteInt32(405, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.WRONG_LOGIN_VERSION:
                ProtoWriter.WriteInt32(406, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.RELOAD:
                ProtoWriter.WriteInt32(409, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.ERROR:
                ProtoWriter.WriteInt32(500, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepStatus.OUT_OF_SYNC:
                ProtoWriter.WriteInt32(501, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Maps a raw status back to a member; the obj argument does not affect the result. Only the
    /// nine listed numbers are accepted.
    /// </summary>
    private static global::com.torvinex.rpc.userservice.ReqRepStatus Read(global::com.torvinex.rpc.userservice.ReqRepStatus obj, ProtoReader reader)
    {
        int value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.UnknownReqRepStatus;
            case 200:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.OK;
            case 403:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.FORBIDDEN;
            case 404:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.NOT_FOUND;
            case 405:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.TIMEOUT;
            case 406:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.WRONG_LOGIN_VERSION;
            case 409:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.RELOAD;
            case 500:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.ERROR;
            case 501:
                return global::com.torvinex.rpc.userservice.ReqRepStatus.OUT_OF_SYNC;
            default:
                reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.ReqRepStatus), value);
                return default(global::com.torvinex.rpc.userservice.ReqRepStatus);
        }
    }
    /// <summary>
    /// Writes a standalone ReqRepType as field 1 for key 18, with the same table as the envelopes.
    /// Example: GetIdentity goes out as 08 D2 01, the varint for 210.
    /// </summary>
    private static void Write(global::com.torvinex.rpc.userservice.ReqRepType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case global::com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.Login:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AllInOneLogin:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.GetClidesByFacebook:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachFacebook:
                ProtoWriter.WriteInt32(200, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachGameCenter:
                ProtoWriter.WriteInt32(201, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachDeviceCintaToken:
                ProtoWriter.WriteInt32(204, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AttachGooglePlay:
                ProtoWriter.WriteInt32(205, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.GetIdentity:
                ProtoWriter.WriteInt32(210, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.AddTempLoginCode:
                ProtoWriter.WriteInt32(211, writer);
                break;
            case global::com.torvinex.rpc.userservice.ReqRepType.RecoverLogin:
                ProtoWriter.WriteInt32(212, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Decodes a raw request type; gaps in the table, such as 1, 3 to 6 or 202, end in the enum
    /// exception.
    /// </summary>
    private static global::com.torvinex.rpc.userservice.ReqRepType Read(global::com.torvinex.rpc.userservice.ReqRepType obj, ProtoReader reader)
    {
        int value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                return global::com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType;
            case 2:
                return global::com.torvinex.rpc.userservice.ReqRepType.Login;
            case 7:
                return global::com.torvinex.rpc.userservice.ReqRepType.AllInOneLogin;
            case 36:
                return global::com.torvinex.rpc.userservice.ReqRepType.GetClidesByFacebook;
            case 200:
                return global::com.torvinex.rpc.userservice.ReqRepType.AttachFacebook;
            case 201:
                return global::com.torvinex.rpc.userservice.ReqRepType.AttachGameCenter;
            case 204:
                return global::com.torvinex.rpc.userservice.ReqRepType.AttachDeviceCintaToken;
            case 205:
                return global::com.torvinex.rpc.userservice.ReqRepType.AttachGooglePlay;
            case 210:
                return global::com.torvinex.rpc.userservice.ReqRepType.GetIdentity;
            case 211:
                return global::com.torvinex.rpc.userservice.ReqRepType.AddTempLoginCode;
            case 212:
                return global::com.torvinex.rpc.userservice.ReqRepType.RecoverLogin;
            default:
                reader.ThrowEnumException(typeof(global::com.torvinex.rpc.userservice.ReqRepType), value);
                return default(global::com.torvinex.rpc.userservice.ReqRepType);
        }
    }
    /// <summary>
    /// Writes the all-in-one login response: ticket, clide and cinta at fields 1, 2 and 4,
    /// expiryTime at field 3, and each login conflict as a repeated sub-message at field 10.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespAllInOneLogin obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespAllInOneLogin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespAllInOneLogin), obj.GetType());
        }
        string authenticationTicket = obj.authenticationTicket;
        // The three strings are written whenever non-null, so an empty ticket still arrives as 0A
        // 00.
        if (authenticationTicket != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(authenticationTicket, writer);
        }
        string clide = obj.clide;
        if (clide != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        long expiryTime = obj.expiryTime;
        // expiryTime is written even when 0, as 18 00, so the reader always sees field 3.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(expiryTime, writer);
        string cinta = obj.cinta;
        if (cinta != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(cinta, writer);
        }
        // Each conflict is its own length-delimited entry with tag 0x52, (10 << 3) | 2 = 82; a
        // null or empty list writes nothing, and list order is kept on the wire.
        List<global::com.torvinex.rpc.userservice.LoginConflict> conflicts = obj.conflicts;
        if (conflicts != null)
        {
            foreach (global::com.torvinex.rpc.userservice.LoginConflict current in conflicts)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                // Each entry gets its own sub-item so its length can be written in front of it.
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                UserServicePersistenceSerializer.Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the all-in-one login response; scalar fields overwrite, while conflict entries are
    /// appended to the existing list and never merged by position.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespAllInOneLogin Read(com.torvinex.rpc.userservice.RespAllInOneLogin obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.RespAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.RespAllInOneLogin authenticationTicketTarget = obj;
                    string authenticationTicket = reader.ReadString();
                    if (null != authenticationTicket)
                    {
                        authenticationTicketTarget.authenticationTicket = authenticationTicket;
                        break;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.RespAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.RespAllInOneLogin clideTarget = obj;
                    string clide = reader.ReadString();
                    if (null != clide)
                    {
                        clideTarget.clide = clide;
                        break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.RespAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    obj.expiryTime = reader.ReadInt64();
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.RespAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    com.torvinex.rpc.userservice.RespAllInOneLogin cintaTarget = obj;
                    string cinta = reader.ReadString();
                    if (null != cinta)
                    {
                        cintaTarget.cinta = cinta;
                        break;
                    }
                    break;
                case 10:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.RespAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    // A null conflicts list on the object is replaced by a new local list before
                    // entries are appended.
                    List<global::com.torvinex.rpc.userservice.LoginConflict> conflicts = obj.conflicts;
                    if (conflicts == null)
                    {
                        conflicts = new List<global::com.torvinex.rpc.userservice.LoginConflict>();
                    }
                    // Consecutive field 10 entries are consumed by this loop; TryReadFieldHeader
                    // stops at the first header with another number and leaves it for the outer
                    // loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::com.torvinex.rpc.userservice.LoginConflict> loginConflicts = conflicts;
                        SubItemToken conflictSubItem = ProtoReader.StartSubItem(reader);
                        // Passing null makes each entry a fresh LoginConflict; an entry with no
                        // bytes still adds one with default values.
                        global::com.torvinex.rpc.userservice.LoginConflict loginConflict = UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.LoginConflict)null, reader);
                        ProtoReader.EndSubItem(conflictSubItem, reader);
                        loginConflicts.Add(loginConflict);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.RespAllInOneLogin();
                        ProtoReader.NoteObject(allInOneLogin, reader);
                        obj = allInOneLogin;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespAllInOneLogin allInOneLogin = new com.torvinex.rpc.userservice.RespAllInOneLogin();
            ProtoReader.NoteObject(allInOneLogin, reader);
            obj = allInOneLogin;
        }
        return obj;
    }
    /// <summary>
    /// The device token attach response has no known fields, so only retained unknown data is
    /// written; an instance read from an empty body writes zero bytes.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespAttachDeviceCintaToken obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespAttachDeviceCintaToken))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespAttachDeviceCintaToken), obj.GetType());
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the device token attach response; the result is never null.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespAttachDeviceCintaToken Read(com.torvinex.rpc.userservice.RespAttachDeviceCintaToken obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                // The switch has only this branch, so every field of this body is kept as unknown
                // data.
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.RespAttachDeviceCintaToken();
                        ProtoReader.NoteObject(deviceCintaToken, reader);
                        obj = deviceCintaToken;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespAttachDeviceCintaToken deviceCintaToken = new com.torvinex.rpc.userservice.RespAttachDeviceCintaToken();
            ProtoReader.NoteObject(deviceCintaToken, reader);
            obj = deviceCintaToken;
        }
        return obj;
    }
    /// <summary>
    /// Same shape as the device token response: no known fields, only retained unknown data.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespAttachFacebook obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespAttachFacebook))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespAttachFacebook), obj.GetType());
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Every field goes to unknown data; an empty body returns a fresh instance.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespAttachFacebook Read(com.torvinex.rpc.userservice.RespAttachFacebook obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.RespAttachFacebook();
                        ProtoReader.NoteObject(attachFacebook, reader);
                        obj = attachFacebook;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespAttachFacebook attachFacebook = new com.torvinex.rpc.userservice.RespAttachFacebook();
            ProtoReader.NoteObject(attachFacebook, reader);
            obj = attachFacebook;
        }
        return obj;
    }
    /// <summary>
    /// Writes the Game Center attach response.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespAttachGameCenter obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespAttachGameCenter))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespAttachGameCenter), obj.GetType());
        }
        string attachedName = obj.attachedName;
        // attachedName at field 1 is written only when non-empty; a null or empty name produces an
        // empty body.
        if (attachedName != null && attachedName != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(attachedName, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads attachedName from field 1; other fields are kept as unknown data.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespAttachGameCenter Read(com.torvinex.rpc.userservice.RespAttachGameCenter obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.RespAttachGameCenter();
                        ProtoReader.NoteObject(attachGameCenter, reader);
                        obj = attachGameCenter;
                    }
                    com.torvinex.rpc.userservice.RespAttachGameCenter attachedNameTarget = obj;
                    string attachedName = reader.ReadString();
                    if (null != attachedName)
                    {
                        attachedNameTarget.attachedName = attachedName;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.RespAttachGameCenter();
                        ProtoReader.NoteObject(attachGameCenter, reader);
                        obj = attachGameCenter;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespAttachGameCenter attachGameCenter = new com.torvinex.rpc.userservice.RespAttachGameCenter();
            ProtoReader.NoteObject(attachGameCenter, reader);
            obj = attachGameCenter;
        }
        return obj;
    }
    /// <summary>
    /// Same encoding as the Game Center response: attachedName at field 1 when non-empty.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespAttachGooglePlay obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespAttachGooglePlay))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespAttachGooglePlay), obj.GetType());
        }
        string attachedName = obj.attachedName;
        if (attachedName != null && attachedName != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(attachedName, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads attachedName from field 1 the same way as the Game Center response.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespAttachGooglePlay Read(com.torvinex.rpc.userservice.RespAttachGooglePlay obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.RespAttachGooglePlay();
                        ProtoReader.NoteObject(attachGooglePlay, reader);
                        obj = attachGooglePlay;
                    }
                    com.torvinex.rpc.userservice.RespAttachGooglePlay attachedNameTarget = obj;
                    string attachedName = reader.ReadString();
                    if (null != attachedName)
                    {
                        attachedNameTarget.attachedName = attachedName;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.RespAttachGooglePlay();
                        ProtoReader.NoteObject(attachGooglePlay, reader);
                        obj = attachGooglePlay;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespAttachGooglePlay attachGooglePlay = new com.torvinex.rpc.userservice.RespAttachGooglePlay();
            ProtoReader.NoteObject(attachGooglePlay, reader);
            obj = attachGooglePlay;
        }
        return obj;
    }
    /// <summary>
    /// Writes the list of Facebook id and clide pairs.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespGetClidesByFacebook obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespGetClidesByFacebook))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespGetClidesByFacebook), obj.GetType());
        }
        List<global::com.torvinex.rpc.userservice.FacebookClideTO> clides = obj.clides;
        if (clides != null)
        {
            // Each FacebookClideTO goes out as repeated length-delimited field 1 (tag 0x0A) in
            // list order, each bracketed by its own sub-item.
            foreach (global::com.torvinex.rpc.userservice.FacebookClideTO current in clides)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                UserServicePersistenceSerializer.Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the list of pairs; elements are appended to the list taken from obj.clides.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespGetClidesByFacebook Read(com.torvinex.rpc.userservice.RespGetClidesByFacebook obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespGetClidesByFacebook getClidesByFacebook = new com.torvinex.rpc.userservice.RespGetClidesByFacebook();
                        ProtoReader.NoteObject(getClidesByFacebook, reader);
                        obj = getClidesByFacebook;
                    }
                    // A null clides list on the object is replaced by a new local list before
                    // appending.
                    List<global::com.torvinex.rpc.userservice.FacebookClideTO> clides = obj.clides;
                    if (clides == null)
                    {
                        clides = new List<global::com.torvinex.rpc.userservice.FacebookClideTO>();
                    }
                    // The first element's header was already consumed by the outer loop, hence the
                    // do-while; TryReadFieldHeader stops at the first header whose number is not
                    // 1.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::com.torvinex.rpc.userservice.FacebookClideTO> facebookClideTos = clides;
                        SubItemToken clideSubItem = ProtoReader.StartSubItem(reader);
                        // Passing null gives each element a fresh FacebookClideTO, so elements are
                        // never merged into one another.
                        global::com.torvinex.rpc.userservice.FacebookClideTO facebookClideTo = UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.FacebookClideTO)null, reader);
                        ProtoReader.EndSubItem(clideSubItem, reader);
                        facebookClideTos.Add(facebookClideTo);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespGetClidesByFacebook getClidesByFacebook = new com.torvinex.rpc.userservice.RespGetClidesByFacebook();
                        ProtoReader.NoteObject(getClidesByFacebook, reader);
                        obj = getClidesByFacebook;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespGetClidesByFacebook getClidesByFacebook = new com.torvinex.rpc.userservice.RespGetClidesByFacebook();
            ProtoReader.NoteObject(getClidesByFacebook, reader);
            obj = getClidesByFacebook;
        }
        return obj;
    }
    /// <summary>
    /// Writes the identity lookup response.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespGetIdentity obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespGetIdentity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespGetIdentity), obj.GetType());
        }
        com.torvinex.rpc.userservice.IdentityTO uid = obj.uid;
        // The uid sub-message at field 1 is written only when present; a null uid leaves the body
        // empty apart from unknown data.
        if (uid != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(uid, writer);
            UserServicePersistenceSerializer.Write(uid, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the identity lookup response.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespGetIdentity Read(com.torvinex.rpc.userservice.RespGetIdentity obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespGetIdentity respGetIdentity = new com.torvinex.rpc.userservice.RespGetIdentity();
                        ProtoReader.NoteObject(respGetIdentity, reader);
                        obj = respGetIdentity;
                    }
                    com.torvinex.rpc.userservice.RespGetIdentity uidTarget = obj;
                    // The current uid is passed in so repeated field 1 entries merge into one
                    // IdentityTO.
                    com.torvinex.rpc.userservice.IdentityTO existingUid = obj.uid;
                    SubItemToken uidSubItem = ProtoReader.StartSubItem(reader);
                    com.torvinex.rpc.userservice.IdentityTO readUid = UserServicePersistenceSerializer.Read(existingUid, reader);
                    ProtoReader.EndSubItem(uidSubItem, reader);
                    if (readUid != null)
                    {
                        uidTarget.uid = readUid;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespGetIdentity respGetIdentity = new com.torvinex.rpc.userservice.RespGetIdentity();
                        ProtoReader.NoteObject(respGetIdentity, reader);
                        obj = respGetIdentity;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespGetIdentity respGetIdentity = new com.torvinex.rpc.userservice.RespGetIdentity();
            ProtoReader.NoteObject(respGetIdentity, reader);
            obj = respGetIdentity;
        }
        return obj;
    }
    /// <summary>
    /// Writes the login response with the same field numbers as the first four fields of the
    /// all-in-one response: ticket, clide and cinta whenever non-null.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespLogin obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespLogin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespLogin), obj.GetType());
        }
        string authenticationTicket = obj.authenticationTicket;
        if (authenticationTicket != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(authenticationTicket, writer);
        }
        string clide = obj.clide;
        if (clide != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        }
        // expiryTime is written even when 0, as 18 00.
        long expiryTime = obj.expiryTime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(expiryTime, writer);
        string cinta = obj.cinta;
        if (cinta != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(cinta, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the login response; any field number above 4 is kept as unknown data.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespLogin Read(com.torvinex.rpc.userservice.RespLogin obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespLogin respLogin = new com.torvinex.rpc.userservice.RespLogin();
                        ProtoReader.NoteObject(respLogin, reader);
                        obj = respLogin;
                    }
                    com.torvinex.rpc.userservice.RespLogin authenticationTicketTarget = obj;
                    string authenticationTicket = reader.ReadString();
                    if (null != authenticationTicket)
                    {
                        authenticationTicketTarget.authenticationTicket = authenticationTicket;
                        break;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespLogin respLogin = new com.torvinex.rpc.userservice.RespLogin();
                        ProtoReader.NoteObject(respLogin, reader);
                        obj = respLogin;
                    }
                    com.torvinex.rpc.userservice.RespLogin clideTarget = obj;
                    string clide = reader.ReadString();
                    if (null != clide)
                    {
                        clideTarget.clide = clide;
                        break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespLogin respLogin = new com.torvinex.rpc.userservice.RespLogin();
                        ProtoReader.NoteObject(respLogin, reader);
                        obj = respLogin;
                    }
                    // expiryTime is read as int64, matching the writer.
                    obj.expiryTime = reader.ReadInt64();
                    break;
                case 4:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespLogin respLogin = new com.torvinex.rpc.userservice.RespLogin();
                        ProtoReader.NoteObject(respLogin, reader);
                        obj = respLogin;
                    }
                    com.torvinex.rpc.userservice.RespLogin cintaTarget = obj;
                    string cinta = reader.ReadString();
                    if (null != cinta)
                    {
                        cintaTarget.cinta = cinta;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespLogin respLogin = new com.torvinex.rpc.userservice.RespLogin();
                        ProtoReader.NoteObject(respLogin, reader);
                        obj = respLogin;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespLogin respLogin = new com.torvinex.rpc.userservice.RespLogin();
            ProtoReader.NoteObject(respLogin, reader);
            obj = respLogin;
        }
        return obj;
    }
    /// <summary>
    /// Writes the recovery response.
    /// </summary>
    private static void Write(com.torvinex.rpc.userservice.RespRecoverLogin obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof(com.torvinex.rpc.userservice.RespRecoverLogin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.rpc.userservice.RespRecoverLogin), obj.GetType());
        }
        string cinta = obj.cinta;
        // cinta is written only when non-empty, unlike the login responses, which write cinta
        // whenever it is non-null.
        if (cinta != null && cinta != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(cinta, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads cinta from field 1; other fields are kept as unknown data.
    /// </summary>
    private static com.torvinex.rpc.userservice.RespRecoverLogin Read(com.torvinex.rpc.userservice.RespRecoverLogin obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespRecoverLogin respRecoverLogin = new com.torvinex.rpc.userservice.RespRecoverLogin();
                        ProtoReader.NoteObject(respRecoverLogin, reader);
                        obj = respRecoverLogin;
                    }
                    com.torvinex.rpc.userservice.RespRecoverLogin cintaTarget = obj;
                    string cinta = reader.ReadString();
                    if (null != cinta)
                    {
                        cintaTarget.cinta = cinta;
                        break;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        com.torvinex.rpc.userservice.RespRecoverLogin respRecoverLogin = new com.torvinex.rpc.userservice.RespRecoverLogin();
                        ProtoReader.NoteObject(respRecoverLogin, reader);
                        obj = respRecoverLogin;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        }
        if (obj == null)
        {
            com.torvinex.rpc.userservice.RespRecoverLogin respRecoverLogin = new com.torvinex.rpc.userservice.RespRecoverLogin();
            ProtoReader.NoteObject(respRecoverLogin, reader);
            obj = respRecoverLogin;
        }
        return obj;
    }
    /// <summary>
    /// Looks up the integer key for a type in knownTypes.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int num;
        // The lookup matches exact Type objects, so a subclass of a registered type gets no key.
        if (UserServicePersistenceSerializer.knownTypes.TryGetValue(type, out num))
        {
            return num;
        }
        else
        {
            // -1 signals to the TypeModel base that this model does not handle the type.
            return -1;
        }
    }
    /// <summary>
    /// Dispatches on the key from GetKeyImpl and casts value to the matching type, so key and
    /// runtime type must agree; a mismatched pair throws InvalidCastException from the cast.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        // A key with no case falls through the switch and writes nothing.
        switch (key)
        {
            case 0:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.BaseReq)value, dest);
                break;
            case 1:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.BaseResp)value, dest);
                break;
            case 2:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.FacebookClideTO)value, dest);
                break;
            case 3:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.IdentityTO)value, dest);
                break;
            case 4:
                // For enum keys the cast unboxes the value; a boxed value of another enum type
                // throws InvalidCastException.
                UserServicePersistenceSerializer.Write((global::com.torvinex.rpc.userservice.LoginBy)value, dest);
                break;
            case 5:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.LoginConflict)value, dest);
                break;
            case 6:
                UserServicePersistenceSerializer.Write((global::com.torvinex.rpc.userservice.LookupKeyType)value, dest);
                break;
            case 7:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqAllInOneLogin)value, dest);
                break;
            case 8:
                UserServicePersistenceSerializer.Write((global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType)value, dest);
                break;
            case 9:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken)value, dest);
                break;
            case 10:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqAttachFacebook)value, dest);
                break;
            case 11:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqAttachGameCenter)value, dest);
                break;
            case 12:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqAttachGooglePlay)value, dest);
                break;
            case 13:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqGetClidesByFacebook)value, dest);
                break;
            case 14:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqGetIdentity)value, dest);
                break;
            case 15:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqLogin)value, dest);
                break;
            case 16:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.ReqRecoverLogin)value, dest);
                break;
            case 17:
                UserServicePersistenceSerializer.Write((global::com.torvinex.rpc.userservice.ReqRepStatus)value, dest);
                break;
            case 18:
                UserServicePersistenceSerializer.Write((global::com.torvinex.rpc.userservice.ReqRepType)value, dest);
                break;
            case 19:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespAllInOneLogin)value, dest);
                break;
            case 20:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespAttachDeviceCintaToken)value, dest);
                break;
            case 21:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespAttachFacebook)value, dest);
                break;
            case 22:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespAttachGameCenter)value, dest);
                break;
            case 23:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespAttachGooglePlay)value, dest);
                break;
            case 24:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespGetClidesByFacebook)value, dest);
                break;
            case 25:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespGetIdentity)value, dest);
                break;
            case 26:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespLogin)value, dest);
                break;
            case 27:
                UserServicePersistenceSerializer.Write((com.torvinex.rpc.userservice.RespRecoverLogin)value, dest);
                break;
        }
    }
    /// <summary>
    /// Dispatches on key to the matching Read; value is either null, yielding a new instance, or an
    /// existing object to merge into. Reference-type casts accept null, so message keys need no
    /// null check.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        switch (key)
        {
            case 0:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.BaseReq)value, source);
            case 1:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.BaseResp)value, source);
            case 2:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.FacebookClideTO)value, source);
            case 3:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.IdentityTO)value, source);
            case 4:
                // The five enum keys go through helpers that check for null before unboxing.
                return UserServicePersistenceSerializer.ReadLoginBy(value, source);
            case 5:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.LoginConflict)value, source);
            case 6:
                return UserServicePersistenceSerializer.ReadLookupKeyType(value, source);
            case 7:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqAllInOneLogin)value, source);
            case 8:
                return UserServicePersistenceSerializer.ReadMigrationType(value, source);
            case 9:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken)value, source);
            case 10:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqAttachFacebook)value, source);
            case 11:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqAttachGameCenter)value, source);
            case 12:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqAttachGooglePlay)value, source);
            case 13:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqGetClidesByFacebook)value, source);
            case 14:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqGetIdentity)value, source);
            case 15:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqLogin)value, source);
            case 16:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.ReqRecoverLogin)value, source);
            case 17:
                return UserServicePersistenceSerializer.ReadReqRepStatus(value, source);
            case 18:
                return UserServicePersistenceSerializer.ReadReqRepType(value, source);
            case 19:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespAllInOneLogin)value, source);
            case 20:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespAttachDeviceCintaToken)value, source);
            case 21:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespAttachFacebook)value, source);
            case 22:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespAttachGameCenter)value, source);
            case 23:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespAttachGooglePlay)value, source);
            case 24:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespGetClidesByFacebook)value, source);
            case 25:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespGetIdentity)value, source);
            case 26:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespLogin)value, source);
            case 27:
                return UserServicePersistenceSerializer.Read((com.torvinex.rpc.userservice.RespRecoverLogin)value, source);
            // A key without a case returns null.
            default:
                return null;
        }
    }
    /// <summary>
    /// Guards the unbox: casting a null object to LoginBy would throw NullReferenceException, so
    /// null is replaced by default(LoginBy). The Read overload it calls does not use that argument,
    /// so both branches decode the same way.
    /// </summary>
    internal static object ReadLoginBy(object value, ProtoReader source)
    {
        if (value != null)
        {
            return UserServicePersistenceSerializer.Read((global::com.torvinex.rpc.userservice.LoginBy)value, source);
        }
        else
        {
            return UserServicePersistenceSerializer.Read(default(global::com.torvinex.rpc.userservice.LoginBy), source);
        }
    }
    /// <summary>
    /// Same null guard for LookupKeyType under key 6; the result depends only on the raw value
    /// read.
    /// </summary>
    internal static object ReadLookupKeyType(object value, ProtoReader source)
    {
        if (value != null)
        {
            return UserServicePersistenceSerializer.Read((global::com.torvinex.rpc.userservice.LookupKeyType)value, source);
        }
        else
        {
            return UserServicePersistenceSerializer.Read(default(global::com.torvinex.rpc.userservice.LookupKeyType), source);
        }
    }
    /// <summary>
    /// Same null guard for the nested MigrationType under key 8.
    /// </summary>
    internal static object ReadMigrationType(object value, ProtoReader source)
    {
        if (value != null)
        {
            return UserServicePersistenceSerializer.Read((global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType)value, source);
        }
        else
        {
            return UserServicePersistenceSerializer.Read(default(global::com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType), source);
        }
    }
    /// <summary>
    /// Same null guard for ReqRepStatus under key 17.
    /// </summary>
    internal static object ReadReqRepStatus(object value, ProtoReader source)
    {
        if (value != null)
        {
            return UserServicePersistenceSerializer.Read((global::com.torvinex.rpc.userservice.ReqRepStatus)value, source);
        }
        else
        {
            return UserServicePersistenceSerializer.Read(default(global::com.torvinex.rpc.userservice.ReqRepStatus), source);
        }
    }
    /// <summary>
    /// Same null guard for ReqRepType under key 18.
    /// </summary>
    internal static object ReadReqRepType(object value, ProtoReader source)
    {
        if (value != null)
        {
            return UserServicePersistenceSerializer.Read((global::com.torvinex.rpc.userservice.ReqRepType)value, source);
        }
        else
        {
            return UserServicePersistenceSerializer.Read(default(global::com.torvinex.rpc.userservice.ReqRepType), source);
        }
    }
}
