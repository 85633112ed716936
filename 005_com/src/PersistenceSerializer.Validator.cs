// The validator types (keys 818 to 822): the piece the model's Serialize/Deserialize switches name and no other piece holds.
// Field numbers follow the order the validator classes declare their fields, from 1.
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the header for field 1 before the switch, so the header is emitted even when an
    /// unmapped value then throws. Unknown is written as 0 and ValidateBattle as 1.
    /// ValidatorRequest's writer calls this with no check, so the type is written even when it is
    /// Unknown.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.validator.ValidatorReqRepType value, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(value) {
            case global::com.torvinex.wolf.validator.ValidatorReqRepType.Unknown: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case global::com.torvinex.wolf.validator.ValidatorReqRepType.ValidateBattle: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// The field header has already been read by the caller's loop, so this reads only the varint.
    /// Numbers other than 0 and 1 go to ThrowEnumException, and the passed-in value is returned
    /// only if that call comes back.
    /// </summary>
    private static global::com.torvinex.wolf.validator.ValidatorReqRepType Read(global::com.torvinex.wolf.validator.ValidatorReqRepType value, global::ProtoBuf.ProtoReader source) {
        int i = source.ReadInt32();
        switch(i) {
            case 0: return global::com.torvinex.wolf.validator.ValidatorReqRepType.Unknown;
            case 1: return global::com.torvinex.wolf.validator.ValidatorReqRepType.ValidateBattle;
            default: source.ThrowEnumException(typeof(global::com.torvinex.wolf.validator.ValidatorReqRepType), i); return value;
        }
    }

    private static void Write(global::com.torvinex.wolf.validator.ReqValidateBattle obj, global::ProtoBuf.ProtoWriter dest) {
        // Subclasses are rejected because only the fields declared here would be written, silently
        // dropping the rest.
        if(obj.GetType() != typeof(global::com.torvinex.wolf.validator.ReqValidateBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.validator.ReqValidateBattle), obj.GetType());
        // Each field is written only when set. A null message or string is left off the wire, and
        // the reader then leaves that member at its default.
        if(obj.battleResult != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem must be paired around the nested Write, since the token
            // lets the writer put the length prefix in front of the nested message.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.battleResult, dest);
            Write(obj.battleResult, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if(obj.villageLayout != null) {
            // Raw bytes and a sub-message share the same length-delimited wire form, so readers of
            // either kind see field 2 the same way; Read turns the bytes back with FromBytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // The built VillageLayout is a raksha item: its own protobuf bytes are the nested message.
            global::ProtoBuf.ProtoWriter.WriteBytes(obj.villageLayout.ToBytes(), dest);
        }
        if(obj.config != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.config, dest);
            Write(obj.config, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // An empty string is treated like null and not written, so an empty configUrl comes back
        // as null after a round trip.
        if(obj.configUrl != null && obj.configUrl != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(obj.configUrl, dest);
        }
        if(obj.defensiveTitanLevels != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.defensiveTitanLevels, dest);
            Write(obj.defensiveTitanLevels, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Re-emits fields that Read did not recognise and kept as extension data, so fields
        // unknown to this model survive a read and write.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::com.torvinex.wolf.validator.ReqValidateBattle Read(global::com.torvinex.wolf.validator.ReqValidateBattle obj, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        while((num = source.ReadFieldHeader()) > 0) {
            // The object is created lazily on the first field and registered with NoteObject. A
            // message with no fields is still given an object after the loop, so Read never
            // returns null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.ReqValidateBattle(), source);
            global::ProtoBuf.SubItemToken token;
            switch(num) {
                case 1:
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the current battleResult in lets a repeated field 1 merge into the
                    // same object instead of replacing it.
                    obj.battleResult = Read(obj.battleResult, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                case 2:
                    // AppendBytes with null reads the whole payload into a new array, so a
                    // repeated field 2 replaces the layout rather than merging into it.
                    obj.villageLayout = global::raksha.ProtoItem.FromBytes<global::com.torvinex.wolf.config.VillageLayout>(global::ProtoBuf.ProtoReader.AppendBytes(null, source));
                    break;
                case 3:
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    obj.config = Read(obj.config, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                case 4:
                    obj.configUrl = source.ReadString();
                    break;
                case 5:
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    obj.defensiveTitanLevels = Read(obj.defensiveTitanLevels, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                // Unrecognised field numbers are kept as extension data rather than skipped, which
                // is what the write side re-emits.
                default:
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.ReqValidateBattle(), source);
        return obj;
    }

    private static void Write(global::com.torvinex.wolf.validator.RespValidateBattle obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.validator.RespValidateBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.validator.RespValidateBattle), obj.GetType());
        // The response carries only the battle result as field 1, and the writer follows the same
        // null-skip rule as the request.
        if(obj.battleResult != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.battleResult, dest);
            Write(obj.battleResult, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::com.torvinex.wolf.validator.RespValidateBattle Read(global::com.torvinex.wolf.validator.RespValidateBattle obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.RespValidateBattle(), source);
            // Any field number other than 1 is kept as extension data.
            if(num == 1) {
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                obj.battleResult = Read(obj.battleResult, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            } else {
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.RespValidateBattle(), source);
        return obj;
    }

    private static void Write(global::com.torvinex.wolf.validator.ValidatorRequest obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.validator.ValidatorRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.validator.ValidatorRequest), obj.GetType());
        // The enum is written without a null check because it is a value type, so field 1 is
        // always present in a written request.
        Write(obj.type, dest);
        if(obj.validateBattle != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.validateBattle, dest);
            Write(obj.validateBattle, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::com.torvinex.wolf.validator.ValidatorRequest Read(global::com.torvinex.wolf.validator.ValidatorRequest obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.ValidatorRequest(), source);
            switch(num) {
                case 1:
                    // The field header is consumed by the loop, so the enum reader is handed the
                    // source positioned at the varint.
                    obj.type = Read(obj.type, source);
                    break;
                case 2:
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    obj.validateBattle = Read(obj.validateBattle, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                default:
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.ValidatorRequest(), source);
        return obj;
    }

    /// <summary>
    /// Here validateBattle is field 1, while in ValidatorRequest it is field 2, after the type.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.validator.ValidatorResponse obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::com.torvinex.wolf.validator.ValidatorResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.validator.ValidatorResponse), obj.GetType());
        if(obj.validateBattle != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.validateBattle, dest);
            Write(obj.validateBattle, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::com.torvinex.wolf.validator.ValidatorResponse Read(global::com.torvinex.wolf.validator.ValidatorResponse obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.ValidatorResponse(), source);
            if(num == 1) {
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                obj.validateBattle = Read(obj.validateBattle, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            } else {
                source.AppendExtensionData(obj);
            }
        }
        // An empty response still yields an object with all members at their defaults.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.validator.ValidatorResponse(), source);
        return obj;
    }
}
