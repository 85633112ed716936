/*
 * Encodes and decodes four message classes and two enums in protobuf wire format as a protobuf-net
 * TypeModel. Each type gets an integer key from its position in knownTypes, and Serialize and
 * Deserialize use that key to pick the matching Write or Read overload. The message Write
 * overloads emit numbered fields in ascending order and leave out certain fields when they are
 * null, empty, false, zero or a chosen enum value. Afterwards they append any unknown fields kept
 * from an earlier read. The message Read overloads loop over field headers until the reader
 * reports none left. They create the target object on the first field, register it with NoteObject
 * and keep unrecognised fields as extension data. Enum values map to fixed wire integers through
 * explicit comparison chains in both directions, and any value outside a chain raises an enum
 * exception.
 */
namespace com.torvinex.network.proto {
    
    /// <summary>
    /// Holds all field numbers, wire types and omission rules for these types in the overloads
    /// below. The protobuf-net TypeModel base asks GetKeyImpl for a type's key and then calls
    /// Serialize or Deserialize with that key, so the three methods at the end must agree on the
    /// numbering set by knownTypes.
    /// </summary>
    public sealed class SANetworkSerializer : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// The class keeps no per-instance state. knownTypes is static and every Write and Read
        /// overload is static, so any two instances encode and decode identically.
        /// </summary>
        public SANetworkSerializer() {
        }
        
        /// <summary>
        /// The position in this array is the integer key used by GetKeyImpl, Serialize and
        /// Deserialize: ClientServerMessageHeader 0, GatewayStatus 1, Platform 2,
        /// ServerClientMessageHeader 3, SystemMessageTO 4, VersionInfoTO 5. Reordering or inserting
        /// entries shifts every later key. The if-chains in Serialize and Deserialize then have to
        /// change in the same step, or a value would reach the overload for a different type and
        /// fail on the cast.
        /// </summary>
        static private readonly System.Type[] knownTypes = new System.Type[] {
                typeof(com.torvinex.network.proto.ClientServerMessageHeader),
                typeof(com.torvinex.network.proto.GatewayStatus),
                typeof(com.torvinex.network.proto.Platform),
                typeof(com.torvinex.network.proto.ServerClientMessageHeader),
                typeof(com.torvinex.network.proto.SystemMessageTO),
                typeof(com.torvinex.network.proto.VersionInfoTO)};
        
        /// <summary>
        /// Writes the client-to-server header as fields 1 to 8 in ascending order. Strings use the
        /// length-delimited wire type; the booleans, platform and shard use varints. Each field has
        /// its own omission rule. Example: version "", service "", tokenid null and shard 0 produce
        /// only field 2 with an empty string. service is skipped only when null, while version must
        /// also be non-empty to be written.
        /// </summary>
        static private void Write(com.torvinex.network.proto.ClientServerMessageHeader obj, ProtoBuf.ProtoWriter dest) {
            // Only the exact type is accepted. An instance of a derived class is rejected through
            // ThrowUnexpectedSubtype before any bytes are written, because this overload knows
            // only the fields declared for this type.
            if ((obj.GetType() != typeof(com.torvinex.network.proto.ClientServerMessageHeader))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.ClientServerMessageHeader), obj.GetType());
            }
            // This one local is reassigned from each string field in turn before that field's
            // checks run. No value carries over from one field to the next.
            string fieldText;
            fieldText = obj.version;
            // version is dropped when it is null and also when it is empty. An empty version
            // therefore never appears on the wire, and a reader leaves its own version untouched.
            if ((fieldText == null)) {
            }
            else {
                if ((fieldText != "")) {
                    // The header combines field number 1 with the length-delimited wire type and
                    // must precede the payload. WriteString then adds the length prefix and the
                    // UTF-8 bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
                }
                else {
                    //no-op
                }
            }
            // service and tokenid follow a looser rule than version: only null is skipped. An
            // empty string is still written, as the field header plus a zero length.
            fieldText = obj.service;
            if ((fieldText == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
            }
            fieldText = obj.tokenid;
            if ((fieldText == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
            }
            // authentication uses the same rule as version: both null and empty skip field 4. A
            // reader cannot tell an empty authentication apart from an absent one.
            fieldText = obj.authentication;
            if ((fieldText == null)) {
            }
            else {
                if ((fieldText != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
                }
                else {
                    //no-op
                }
            }
            // Both booleans are written only when true, so false never reaches the wire and a
            // reader keeps the field's initial value. When true, the varint payload is the single
            // byte 1 after the header.
            bool ignoreMaintenance = obj.ignoreMaintenance;
            if (ignoreMaintenance) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(ignoreMaintenance, dest);
            }
            else {
                //no-op
            }
            bool supportsCompression = obj.supportsCompression;
            if (supportsCompression) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(supportsCompression, dest);
            }
            else {
                //no-op
            }
            // The platform goes out as field 7 only when it is not NA. Each named value is written
            // as its own fixed integer: IOS 1, ANDROID 2, WEB 3, WINDOWS_PHONE 4, UNUSED5 5,
            // UNUSED6 6. The enum's numeric value is not used. A Platform value outside these
            // names, such as one made by casting an arbitrary int, reaches ThrowEnumException
            // after the field header has already been written.
            com.torvinex.network.proto.Platform platform = obj.platform;
            if ((platform != com.torvinex.network.proto.Platform.NA)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                com.torvinex.network.proto.Platform typedVal;
                typedVal = platform;
                if ((typedVal == com.torvinex.network.proto.Platform.NA)) {
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                }
                else {
                    if ((typedVal == com.torvinex.network.proto.Platform.IOS)) {
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    }
                    else {
                        if ((typedVal == com.torvinex.network.proto.Platform.ANDROID)) {
                            ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        }
                        else {
                            if ((typedVal == com.torvinex.network.proto.Platform.WEB)) {
                                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                            }
                            else {
                                if ((typedVal == com.torvinex.network.proto.Platform.WINDOWS_PHONE)) {
                                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                                }
                                else {
                                    if ((typedVal == com.torvinex.network.proto.Platform.UNUSED5)) {
                                        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                                    }
                                    else {
                                        if ((typedVal == com.torvinex.network.proto.Platform.UNUSED6)) {
                                            ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                                        }
                                        else {
                                            ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedVal);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else {
                //no-op
            }
            // shard is written as an int32 varint only when it is non-zero. A negative shard is
            // still written, in the ten-byte varint form protobuf uses for negative int32 values.
            int shard = obj.shard;
            if ((shard != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(shard, dest);
            }
            else {
                //no-op
            }
            // Unknown fields that an earlier Read kept on this object are appended after the known
            // fields. A header decoded with fields this model does not know can therefore be
            // re-encoded without losing them.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Fills obj in place, or a new instance when obj is null, from the fields in the current
        /// message. Fields may arrive in any order, and a repeated field overwrites the earlier
        /// value: two field-1 strings leave the second one in version. Field numbers outside 1 to 8
        /// are kept as extension data rather than causing an error. A message with no fields still
        /// returns a fresh instance rather than null.
        /// </summary>
        static private com.torvinex.network.proto.ClientServerMessageHeader Read(com.torvinex.network.proto.ClientServerMessageHeader obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns the next field number. A result of zero or less ends the
            // loop when the current message, or the sub-message the reader is limited to, has no
            // more data.
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    // Creation is deferred to the first field, so a caller-supplied obj is updated
                    // rather than replaced. NoteObject registers the new instance with the reader
                    // before any of its fields are assigned. The same four-line pattern guards
                    // every branch below, because any field can be the first one seen.
                    if ((obj == null)) {
                        com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // The null check means a null from the reader leaves the existing version in
                    // place rather than clearing it. The same guard appears on the other string
                    // fields in each Read overload.
                    com.torvinex.network.proto.ClientServerMessageHeader versionTarget = obj;
                    string version = source.ReadString();
                    if ((version != null)) {
                        versionTarget.version = version;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        com.torvinex.network.proto.ClientServerMessageHeader serviceTarget = obj;
                        string service = source.ReadString();
                        if ((service != null)) {
                            serviceTarget.service = service;
                        }
                        else {
                            //no-op
                        }
                    }
                    else {
                        if ((fieldNumber == 3)) {
                            if ((obj == null)) {
                                com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            com.torvinex.network.proto.ClientServerMessageHeader tokenidTarget = obj;
                            string tokenid = source.ReadString();
                            if ((tokenid != null)) {
                                tokenidTarget.tokenid = tokenid;
                            }
                            else {
                                //no-op
                            }
                        }
                        else {
                            if ((fieldNumber == 4)) {
                                if ((obj == null)) {
                                    com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                                    ProtoBuf.ProtoReader.NoteObject(created, source);
                                    obj = created;
                                }
                                com.torvinex.network.proto.ClientServerMessageHeader authenticationTarget = obj;
                                string authentication = source.ReadString();
                                if ((authentication != null)) {
                                    authenticationTarget.authentication = authentication;
                                }
                                else {
                                    //no-op
                                }
                            }
                            else {
                                if ((fieldNumber == 5)) {
                                    if ((obj == null)) {
                                        com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                                        ProtoBuf.ProtoReader.NoteObject(created, source);
                                        obj = created;
                                    }
                                    // The boolean is assigned directly. A false on the wire does
                                    // overwrite a true set earlier in the same message or on a
                                    // caller-supplied object.
                                    obj.ignoreMaintenance = source.ReadBoolean();
                                }
                                else {
                                    if ((fieldNumber == 6)) {
                                        if ((obj == null)) {
                                            com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                            obj = created;
                                        }
                                        obj.supportsCompression = source.ReadBoolean();
                                    }
                                    else {
                                        if ((fieldNumber == 7)) {
                                            if ((obj == null)) {
                                                com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                                obj = created;
                                            }
                                            com.torvinex.network.proto.ClientServerMessageHeader platformTarget = obj;
                                            // The wire integer is mapped back through the same
                                            // table Write uses, from 0 for NA through 6 for
                                            // UNUSED6. Any other number, for example 7 or -1, goes
                                            // to ThrowEnumException and platform is not assigned.
                                            // A value of 3 sets WEB.
                                            int rawPlatform = source.ReadInt32();
                                            if ((rawPlatform == 0)) {
                                                platformTarget.platform = com.torvinex.network.proto.Platform.NA;
                                            }
                                            else {
                                                if ((rawPlatform == 1)) {
                                                    platformTarget.platform = com.torvinex.network.proto.Platform.IOS;
                                                }
                                                else {
                                                    if ((rawPlatform == 2)) {
                                                        platformTarget.platform = com.torvinex.network.proto.Platform.ANDROID;
                                                    }
                                                    else {
                                                        if ((rawPlatform == 3)) {
                                                            platformTarget.platform = com.torvinex.network.proto.Platform.WEB;
                                                        }
                                                        else {
                                                            if ((rawPlatform == 4)) {
                                                                platformTarget.platform = com.torvinex.network.proto.Platform.WINDOWS_PHONE;
                                                            }
                                                            else {
                                                                if ((rawPlatform == 5)) {
                                                                    platformTarget.platform = com.torvinex.network.proto.Platform.UNUSED5;
                                                                }
                                                                else {
                                                                    if ((rawPlatform == 6)) {
                                                                        platformTarget.platform = com.torvinex.network.proto.Platform.UNUSED6;
                                                                    }
                                                                    else {
                                                                        source.ThrowEnumException(typeof(com.torvinex.network.proto.Platform), rawPlatform);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else {
                                            if ((fieldNumber == 8)) {
                                                if ((obj == null)) {
                                                    com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                                                    ProtoBuf.ProtoReader.NoteObject(created, source);
                                                    obj = created;
                                                }
                                                // shard takes the decoded int32 as it is, including
                                                // zero and negative values, with no range check.
                                                obj.shard = source.ReadInt32();
                                            }
                                            else {
                                                // Any field number other than 1 to 8 ends up here.
                                                // AppendExtensionData consumes that field's payload
                                                // and stores it on obj, which leaves the reader
                                                // positioned at the next header. Write later emits
                                                // the stored payload through AppendExtensionData.
                                                if ((obj == null)) {
                                                    com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                                                    ProtoBuf.ProtoReader.NoteObject(created, source);
                                                    obj = created;
                                                }
                                                source.AppendExtensionData(obj);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when the message had no fields and no object was passed in. Creating
            // and registering an instance here means an empty payload decodes to a default header
            // rather than null.
            if ((obj == null)) {
                com.torvinex.network.proto.ClientServerMessageHeader created = new com.torvinex.network.proto.ClientServerMessageHeader();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a standalone GatewayStatus as field 1 carrying its wire integer. The numbering
        /// has a gap: GW_OK through GW_ACCESS_DENIED use 1 to 6, then GW_NO_HTTP_RESPONSE 10,
        /// GW_REDIRECT 11, UNUSED12 12 and UNUSED13 13. A value outside these ten names raises
        /// ThrowEnumException after the header is already out. GW_OK is written here, unlike in the
        /// server header where it is omitted.
        /// </summary>
        static private void Write(com.torvinex.network.proto.GatewayStatus obj, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            com.torvinex.network.proto.GatewayStatus typedVal;
            typedVal = obj;
            if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_OK)) {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
            else {
                if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_ERROR)) {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
                else {
                    if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_WAIT_AND_RETRY)) {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                    else {
                        if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_UNDER_MAINTENANCE)) {
                            ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        }
                        else {
                            if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_FORCED_UPGRADE_REQUIRED)) {
                                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                            }
                            else {
                                if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_ACCESS_DENIED)) {
                                    ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                                }
                                else {
                                    if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_NO_HTTP_RESPONSE)) {
                                        ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                                    }
                                    else {
                                        if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_REDIRECT)) {
                                            ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                                        }
                                        else {
                                            if ((typedVal == com.torvinex.network.proto.GatewayStatus.UNUSED12)) {
                                                ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                                            }
                                            else {
                                                if ((typedVal == com.torvinex.network.proto.GatewayStatus.UNUSED13)) {
                                                    ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                                                }
                                                else {
                                                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedVal);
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
        
        /// <summary>
        /// Maps one varint to a status using the inverse of the Write table. It reads no field
        /// header itself and takes the integer at the reader's current position. The gaps are
        /// enforced: 0, 7, 8, 9 and anything above 13 go to ThrowEnumException. A raw 10 yields
        /// GW_NO_HTTP_RESPONSE, while a raw 8 produces no status at all.
        /// </summary>
        static private com.torvinex.network.proto.GatewayStatus Read(com.torvinex.network.proto.GatewayStatus obj, ProtoBuf.ProtoReader source) {
            // newObj starts at the enum's default and is replaced by whichever branch matches the
            // raw integer.
            com.torvinex.network.proto.GatewayStatus newObj = default(com.torvinex.network.proto.GatewayStatus);
            int rawGatewayStatus = source.ReadInt32();
            if ((rawGatewayStatus == 1)) {
                newObj = com.torvinex.network.proto.GatewayStatus.GW_OK;
            }
            else {
                if ((rawGatewayStatus == 2)) {
                    newObj = com.torvinex.network.proto.GatewayStatus.GW_ERROR;
                }
                else {
                    if ((rawGatewayStatus == 3)) {
                        newObj = com.torvinex.network.proto.GatewayStatus.GW_WAIT_AND_RETRY;
                    }
                    else {
                        if ((rawGatewayStatus == 4)) {
                            newObj = com.torvinex.network.proto.GatewayStatus.GW_UNDER_MAINTENANCE;
                        }
                        else {
                            if ((rawGatewayStatus == 5)) {
                                newObj = com.torvinex.network.proto.GatewayStatus.GW_FORCED_UPGRADE_REQUIRED;
                            }
                            else {
                                if ((rawGatewayStatus == 6)) {
                                    newObj = com.torvinex.network.proto.GatewayStatus.GW_ACCESS_DENIED;
                                }
                                else {
                                    if ((rawGatewayStatus == 10)) {
                                        newObj = com.torvinex.network.proto.GatewayStatus.GW_NO_HTTP_RESPONSE;
                                    }
                                    else {
                                        if ((rawGatewayStatus == 11)) {
                                            newObj = com.torvinex.network.proto.GatewayStatus.GW_REDIRECT;
                                        }
                                        else {
                                            if ((rawGatewayStatus == 12)) {
                                                newObj = com.torvinex.network.proto.GatewayStatus.UNUSED12;
                                            }
                                            else {
                                                if ((rawGatewayStatus == 13)) {
                                                    newObj = com.torvinex.network.proto.GatewayStatus.UNUSED13;
                                                }
                                                else {
                                                    source.ThrowEnumException(typeof(com.torvinex.network.proto.GatewayStatus), rawGatewayStatus);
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
            return newObj;
        }
        
        /// <summary>
        /// Writes a standalone Platform as field 1 with the same fixed integers the header uses. NA
        /// is written here as 0, whereas inside ClientServerMessageHeader an NA platform is left
        /// off the wire entirely. An unnamed value raises ThrowEnumException after the header is
        /// written.
        /// </summary>
        static private void Write(com.torvinex.network.proto.Platform obj, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            com.torvinex.network.proto.Platform typedVal;
            typedVal = obj;
            if ((typedVal == com.torvinex.network.proto.Platform.NA)) {
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            }
            else {
                if ((typedVal == com.torvinex.network.proto.Platform.IOS)) {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                }
                else {
                    if ((typedVal == com.torvinex.network.proto.Platform.ANDROID)) {
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    }
                    else {
                        if ((typedVal == com.torvinex.network.proto.Platform.WEB)) {
                            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        }
                        else {
                            if ((typedVal == com.torvinex.network.proto.Platform.WINDOWS_PHONE)) {
                                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                            }
                            else {
                                if ((typedVal == com.torvinex.network.proto.Platform.UNUSED5)) {
                                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                                }
                                else {
                                    if ((typedVal == com.torvinex.network.proto.Platform.UNUSED6)) {
                                        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                                    }
                                    else {
                                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedVal);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Maps the integer at the reader's current position to a Platform. Only 0 to 6 are
        /// accepted: a raw 4 gives WINDOWS_PHONE, while 7 or any negative number goes to
        /// ThrowEnumException.
        /// </summary>
        static private com.torvinex.network.proto.Platform Read(com.torvinex.network.proto.Platform obj, ProtoBuf.ProtoReader source) {
            com.torvinex.network.proto.Platform newObj = default(com.torvinex.network.proto.Platform);
            int rawPlatform = source.ReadInt32();
            if ((rawPlatform == 0)) {
                newObj = com.torvinex.network.proto.Platform.NA;
            }
            else {
                if ((rawPlatform == 1)) {
                    newObj = com.torvinex.network.proto.Platform.IOS;
                }
                else {
                    if ((rawPlatform == 2)) {
                        newObj = com.torvinex.network.proto.Platform.ANDROID;
                    }
                    else {
                        if ((rawPlatform == 3)) {
                            newObj = com.torvinex.network.proto.Platform.WEB;
                        }
                        else {
                            if ((rawPlatform == 4)) {
                                newObj = com.torvinex.network.proto.Platform.WINDOWS_PHONE;
                            }
                            else {
                                if ((rawPlatform == 5)) {
                                    newObj = com.torvinex.network.proto.Platform.UNUSED5;
                                }
                                else {
                                    if ((rawPlatform == 6)) {
                                        newObj = com.torvinex.network.proto.Platform.UNUSED6;
                                    }
                                    else {
                                        source.ThrowEnumException(typeof(com.torvinex.network.proto.Platform), rawPlatform);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return newObj;
        }
        
        /// <summary>
        /// Writes the server-to-client header as fields 1 to 9. timestamp is always present;
        /// version and tokenid appear when non-null. newversion and each entry of messages are
        /// nested as sub-messages. status is left out when it is GW_OK, compressed when it is
        /// false, redirectHost when it is null or empty, and redirectPort when it is zero. As in
        /// the client header, a derived instance is rejected before anything is written.
        /// </summary>
        static private void Write(com.torvinex.network.proto.ServerClientMessageHeader obj, ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(com.torvinex.network.proto.ServerClientMessageHeader))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.ServerClientMessageHeader), obj.GetType());
            }
            string fieldText;
            fieldText = obj.version;
            if ((fieldText == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
            }
            // timestamp is written unconditionally, so field 2 appears in every encoded server
            // header. A timestamp of 0 still costs two bytes: the field header and a single zero
            // byte.
            long timestamp = obj.timestamp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(timestamp, dest);
            fieldText = obj.tokenid;
            if ((fieldText == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
            }
            // The nested VersionInfoTO uses the length-delimited wire type. StartSubItem and
            // EndSubItem must bracket the nested Write so the writer can produce the length prefix
            // of the sub-message. Without EndSubItem the length would not match the bytes that
            // follow. A null newversion writes no field 4 at all.
            com.torvinex.network.proto.VersionInfoTO newversion = obj.newversion;
            if ((newversion == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newversion, dest);
                com.torvinex.network.proto.SANetworkSerializer.Write(newversion, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            com.torvinex.network.proto.GatewayStatus status = obj.status;
            // status is omitted when it is GW_OK, so a reader that sees no field 5 leaves status
            // at its initial value. The other nine names map to 2 to 6 and 10 to 13, as in the
            // standalone GatewayStatus Write. Any other value raises ThrowEnumException after the
            // field 5 header is written.
            if ((status != com.torvinex.network.proto.GatewayStatus.GW_OK)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                com.torvinex.network.proto.GatewayStatus typedVal;
                typedVal = status;
                if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_OK)) {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                }
                else {
                    if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_ERROR)) {
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    }
                    else {
                        if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_WAIT_AND_RETRY)) {
                            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        }
                        else {
                            if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_UNDER_MAINTENANCE)) {
                                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                            }
                            else {
                                if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_FORCED_UPGRADE_REQUIRED)) {
                                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                                }
                                else {
                                    if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_ACCESS_DENIED)) {
                                        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                                    }
                                    else {
                                        if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_NO_HTTP_RESPONSE)) {
                                            ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                                        }
                                        else {
                                            if ((typedVal == com.torvinex.network.proto.GatewayStatus.GW_REDIRECT)) {
                                                ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                                            }
                                            else {
                                                if ((typedVal == com.torvinex.network.proto.GatewayStatus.UNUSED12)) {
                                                    ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                                                }
                                                else {
                                                    if ((typedVal == com.torvinex.network.proto.GatewayStatus.UNUSED13)) {
                                                        ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                                                    }
                                                    else {
                                                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, typedVal);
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
            else {
                //no-op
            }
            // Each list element becomes its own field 6 entry, the unpacked form of a repeated
            // message field. Elements go out in list order, each bracketed as a sub-message in the
            // same way as newversion. A null list and an empty list both produce no field 6.
            System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO> messages = obj.messages;
            if ((messages == null)) {
            }
            else {
                System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO>.Enumerator messagesEnumerator = messages.GetEnumerator();
                while (messagesEnumerator.MoveNext()) {
                    com.torvinex.network.proto.SystemMessageTO elem = messagesEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken messageToken = ProtoBuf.ProtoWriter.StartSubItem(elem, dest);
                    com.torvinex.network.proto.SANetworkSerializer.Write(elem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(messageToken, dest);
                }
            }
            // compressed is written only when true. A false value and an absent field 7 look the
            // same to a reader.
            bool compressed = obj.compressed;
            if (compressed) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(compressed, dest);
            }
            else {
                //no-op
            }
            // Both redirect fields are left off when they hold their empty value. A header with
            // redirectHost "" and redirectPort 0 adds no bytes for fields 8 and 9, and a non-zero
            // port is written even when no host is present.
            fieldText = obj.redirectHost;
            if ((fieldText == null)) {
            }
            else {
                if ((fieldText != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
                }
                else {
                    //no-op
                }
            }
            int redirectPort = obj.redirectPort;
            if ((redirectPort != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(redirectPort, dest);
            }
            else {
                //no-op
            }
            // Unknown fields kept by an earlier Read are appended last, after field 9, so they
            // survive a decode and re-encode through this model.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Fills obj, or a new instance when obj is null, from fields in any order. Scalar and
        /// string fields overwrite on repeat, a repeated field 4 merges into the existing
        /// newversion, and field 6 entries are decoded in runs. Unknown numbers become extension
        /// data. A message with no fields returns a fresh registered instance.
        /// </summary>
        static private com.torvinex.network.proto.ServerClientMessageHeader Read(com.torvinex.network.proto.ServerClientMessageHeader obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    if ((obj == null)) {
                        com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    com.torvinex.network.proto.ServerClientMessageHeader versionTarget = obj;
                    string version = source.ReadString();
                    if ((version != null)) {
                        versionTarget.version = version;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // timestamp is decoded as a signed 64-bit varint and assigned even when it
                        // is zero.
                        obj.timestamp = source.ReadInt64();
                    }
                    else {
                        if ((fieldNumber == 3)) {
                            if ((obj == null)) {
                                com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            com.torvinex.network.proto.ServerClientMessageHeader tokenidTarget = obj;
                            string tokenid = source.ReadString();
                            if ((tokenid != null)) {
                                tokenidTarget.tokenid = tokenid;
                            }
                            else {
                                //no-op
                            }
                        }
                        else {
                            if ((fieldNumber == 4)) {
                                if ((obj == null)) {
                                    com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                    ProtoBuf.ProtoReader.NoteObject(created, source);
                                    obj = created;
                                }
                                com.torvinex.network.proto.ServerClientMessageHeader newversionTarget = obj;
                                // The current newversion is passed in, so when field 4 appears
                                // twice the second occurrence is merged into the object built by
                                // the first rather than replacing it. Fields present only in the
                                // first occurrence survive. When newversion is null, the nested
                                // Read creates a new VersionInfoTO.
                                com.torvinex.network.proto.VersionInfoTO existingNewversion = obj.newversion;
                                // StartSubItem limits the reader to the sub-message's length
                                // prefix, which makes the nested Read's loop stop at its end.
                                // EndSubItem returns the reader to the outer message and must be
                                // called before the next outer field is read.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                com.torvinex.network.proto.VersionInfoTO readNewversion = com.torvinex.network.proto.SANetworkSerializer.Read(existingNewversion, source);
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                if ((readNewversion != null)) {
                                    newversionTarget.newversion = readNewversion;
                                }
                                else {
                                    //no-op
                                }
                            }
                            else {
                                if ((fieldNumber == 5)) {
                                    if ((obj == null)) {
                                        com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                        ProtoBuf.ProtoReader.NoteObject(created, source);
                                        obj = created;
                                    }
                                    com.torvinex.network.proto.ServerClientMessageHeader statusTarget = obj;
                                    // Decodes through the inverse of the status Write table. 0 and
                                    // 7 to 9 are not valid status numbers here and go to
                                    // ThrowEnumException, as does anything above 13. A raw 11 sets
                                    // GW_REDIRECT.
                                    int rawStatus = source.ReadInt32();
                                    if ((rawStatus == 1)) {
                                        statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_OK;
                                    }
                                    else {
                                        if ((rawStatus == 2)) {
                                            statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_ERROR;
                                        }
                                        else {
                                            if ((rawStatus == 3)) {
                                                statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_WAIT_AND_RETRY;
                                            }
                                            else {
                                                if ((rawStatus == 4)) {
                                                    statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_UNDER_MAINTENANCE;
                                                }
                                                else {
                                                    if ((rawStatus == 5)) {
                                                        statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_FORCED_UPGRADE_REQUIRED;
                                                    }
                                                    else {
                                                        if ((rawStatus == 6)) {
                                                            statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_ACCESS_DENIED;
                                                        }
                                                        else {
                                                            if ((rawStatus == 10)) {
                                                                statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_NO_HTTP_RESPONSE;
                                                            }
                                                            else {
                                                                if ((rawStatus == 11)) {
                                                                    statusTarget.status = com.torvinex.network.proto.GatewayStatus.GW_REDIRECT;
                                                                }
                                                                else {
                                                                    if ((rawStatus == 12)) {
                                                                        statusTarget.status = com.torvinex.network.proto.GatewayStatus.UNUSED12;
                                                                    }
                                                                    else {
                                                                        if ((rawStatus == 13)) {
                                                                            statusTarget.status = com.torvinex.network.proto.GatewayStatus.UNUSED13;
                                                                        }
                                                                        else {
                                                                            source.ThrowEnumException(typeof(com.torvinex.network.proto.GatewayStatus), rawStatus);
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
                                else {
                                    if ((fieldNumber == 6)) {
                                        if ((obj == null)) {
                                            com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                            obj = created;
                                        }
                                        // When the object has no list yet, a new list is created
                                        // to collect the decoded elements of this run.
                                        System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO> messages = obj.messages;
                                        if ((messages == null)) {
                                            messages = new System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO>();
                                        }
                                        // FieldNumber still holds 6 at this point. It is captured
                                        // so that TryReadFieldHeader continues the run only for
                                        // that same number.
                                        int messagesFieldNumber = source.FieldNumber;
                                        // Reads adjacent field 6 entries in one pass.
                                        // TryReadFieldHeader consumes the next header only when it
                                        // carries the captured number and otherwise leaves it for
                                        // the outer loop. Three consecutive field 6 entries are
                                        // read by three turns of this loop. A field 6 that arrives
                                        // later, after another field, re-enters this branch from
                                        // the outer loop.
                                        do {
                                            System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO> messagesTarget = messages;
                                            ProtoBuf.SubItemToken messageToken = ProtoBuf.ProtoReader.StartSubItem(source);
                                            // Each element is decoded from null, so every
                                            // occurrence creates a separate SystemMessageTO.
                                            // Elements are never merged into an earlier one. The
                                            // sub-item bracketing confines each nested Read to its
                                            // own length.
                                            com.torvinex.network.proto.SystemMessageTO message = com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.SystemMessageTO)(null)), source);
                                            ProtoBuf.ProtoReader.EndSubItem(messageToken, source);
                                            messagesTarget.Add(message);
                                        }
                                        while (source.TryReadFieldHeader(messagesFieldNumber));
                                    }
                                    else {
                                        if ((fieldNumber == 7)) {
                                            if ((obj == null)) {
                                                com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                                obj = created;
                                            }
                                            // compressed is assigned directly from the wire, so an
                                            // explicit false overwrites an earlier true.
                                            obj.compressed = source.ReadBoolean();
                                        }
                                        else {
                                            if ((fieldNumber == 8)) {
                                                if ((obj == null)) {
                                                    com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                    ProtoBuf.ProtoReader.NoteObject(created, source);
                                                    obj = created;
                                                }
                                                com.torvinex.network.proto.ServerClientMessageHeader redirectHostTarget = obj;
                                                string redirectHost = source.ReadString();
                                                if ((redirectHost != null)) {
                                                    // Any redirectHost string from the wire is stored,
                                                    // including an empty one, even though Write never
                                                    // sends an empty host.
                                                    redirectHostTarget.redirectHost = redirectHost;
                                                }
                                                else {
                                                    //no-op
                                                }
                                            }
                                            else {
                                                if ((fieldNumber == 9)) {
                                                    if ((obj == null)) {
                                                        com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                        ProtoBuf.ProtoReader.NoteObject(created, source);
                                                        obj = created;
                                                    }
                                                    // redirectPort takes the decoded int32 without a
                                                    // range check, so zero, negative or very large
                                                    // values are stored as they are.
                                                    obj.redirectPort = source.ReadInt32();
                                                }
                                                else {
                                                    // Field numbers outside 1 to 9 are consumed into
                                                    // extension data on obj. This keeps the reader
                                                    // aligned on the next header and lets Write re-emit
                                                    // them.
                                                    if ((obj == null)) {
                                                        com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                        ProtoBuf.ProtoReader.NoteObject(created, source);
                                                        obj = created;
                                                    }
                                                    source.AppendExtensionData(obj);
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
            // Reached only for a message with no fields and no caller object. An empty payload
            // therefore decodes to a default header rather than null.
            if ((obj == null)) {
                com.torvinex.network.proto.ServerClientMessageHeader created = new com.torvinex.network.proto.ServerClientMessageHeader();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes text as field 1 when it is non-null, and an empty text is still written. expiry
        /// is always written as field 2. Example: text null with expiry 0 encodes as just the field
        /// 2 header and a zero byte. A derived instance is rejected before anything is written, and
        /// extension data follows last.
        /// </summary>
        static private void Write(com.torvinex.network.proto.SystemMessageTO obj, ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(com.torvinex.network.proto.SystemMessageTO))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.SystemMessageTO), obj.GetType());
            }
            string fieldText;
            fieldText = obj.text;
            if ((fieldText == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
            }
            long expiry = obj.expiry;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(expiry, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Decodes text and expiry in any order, with later occurrences overwriting earlier ones.
        /// Unknown field numbers go to extension data. When obj is null and the sub-message is
        /// empty, a new SystemMessageTO is created and registered so the caller never receives
        /// null.
        /// </summary>
        static private com.torvinex.network.proto.SystemMessageTO Read(com.torvinex.network.proto.SystemMessageTO obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    if ((obj == null)) {
                        com.torvinex.network.proto.SystemMessageTO created = new com.torvinex.network.proto.SystemMessageTO();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    com.torvinex.network.proto.SystemMessageTO textTarget = obj;
                    string text = source.ReadString();
                    if ((text != null)) {
                        textTarget.text = text;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.SystemMessageTO created = new com.torvinex.network.proto.SystemMessageTO();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // expiry is read as a signed 64-bit varint and assigned even when zero.
                        obj.expiry = source.ReadInt64();
                    }
                    else {
                        if ((obj == null)) {
                            com.torvinex.network.proto.SystemMessageTO created = new com.torvinex.network.proto.SystemMessageTO();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        source.AppendExtensionData(obj);
                    }
                }
            }
            if ((obj == null)) {
                com.torvinex.network.proto.SystemMessageTO created = new com.torvinex.network.proto.SystemMessageTO();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes latestVersion when it is non-null, even if empty. The two upgrade URLs are
        /// written only when non-null and non-empty. forcedUpgrade is always written as field 4, so
        /// a false value still costs two bytes: the header and a zero byte. Unknown fields from an
        /// earlier read are appended after field 4.
        /// </summary>
        static private void Write(com.torvinex.network.proto.VersionInfoTO obj, ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(com.torvinex.network.proto.VersionInfoTO))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.VersionInfoTO), obj.GetType());
            }
            string fieldText;
            fieldText = obj.latestVersion;
            if ((fieldText == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
            }
            fieldText = obj.appleUpgradeUrl;
            if ((fieldText == null)) {
            }
            else {
                if ((fieldText != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
                }
                else {
                    //no-op
                }
            }
            fieldText = obj.androidUpgradeUrl;
            if ((fieldText == null)) {
            }
            else {
                if ((fieldText != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(fieldText, dest);
                }
                else {
                    //no-op
                }
            }
            bool forcedUpgrade = obj.forcedUpgrade;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(forcedUpgrade, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Used both at top level and for field 4 of the server header. In the nested case it
        /// receives the existing newversion, so fields from a repeated sub-message overwrite or add
        /// to that object. Unknown numbers are kept as extension data, and an empty sub-message
        /// with no existing object yields a fresh registered instance.
        /// </summary>
        static private com.torvinex.network.proto.VersionInfoTO Read(com.torvinex.network.proto.VersionInfoTO obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    if ((obj == null)) {
                        com.torvinex.network.proto.VersionInfoTO created = new com.torvinex.network.proto.VersionInfoTO();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    com.torvinex.network.proto.VersionInfoTO latestVersionTarget = obj;
                    string latestVersion = source.ReadString();
                    if ((latestVersion != null)) {
                        latestVersionTarget.latestVersion = latestVersion;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.VersionInfoTO created = new com.torvinex.network.proto.VersionInfoTO();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        com.torvinex.network.proto.VersionInfoTO appleUpgradeUrlTarget = obj;
                        string appleUpgradeUrl = source.ReadString();
                        if ((appleUpgradeUrl != null)) {
                            appleUpgradeUrlTarget.appleUpgradeUrl = appleUpgradeUrl;
                        }
                        else {
                            //no-op
                        }
                    }
                    else {
                        if ((fieldNumber == 3)) {
                            if ((obj == null)) {
                                com.torvinex.network.proto.VersionInfoTO created = new com.torvinex.network.proto.VersionInfoTO();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            com.torvinex.network.proto.VersionInfoTO androidUpgradeUrlTarget = obj;
                            string androidUpgradeUrl = source.ReadString();
                            if ((androidUpgradeUrl != null)) {
                                androidUpgradeUrlTarget.androidUpgradeUrl = androidUpgradeUrl;
                            }
                            else {
                                //no-op
                            }
                        }
                        else {
                            if ((fieldNumber == 4)) {
                                if ((obj == null)) {
                                    com.torvinex.network.proto.VersionInfoTO created = new com.torvinex.network.proto.VersionInfoTO();
                                    ProtoBuf.ProtoReader.NoteObject(created, source);
                                    obj = created;
                                }
                                // forcedUpgrade is assigned directly, so an explicit false on the
                                // wire clears a true set by an earlier field 4 or an earlier
                                // merged sub-message.
                                obj.forcedUpgrade = source.ReadBoolean();
                            }
                            else {
                                if ((obj == null)) {
                                    com.torvinex.network.proto.VersionInfoTO created = new com.torvinex.network.proto.VersionInfoTO();
                                    ProtoBuf.ProtoReader.NoteObject(created, source);
                                    obj = created;
                                }
                                source.AppendExtensionData(obj);
                            }
                        }
                    }
                }
            }
            if ((obj == null)) {
                com.torvinex.network.proto.VersionInfoTO created = new com.torvinex.network.proto.VersionInfoTO();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        
        /// <summary>
        /// Array.IndexOf compares Type objects by equality and returns -1 for any type not listed,
        /// including subclasses of listed types. Example: typeof(ServerClientMessageHeader) gives
        /// 3, and an unlisted type gives -1.
        /// </summary>
        protected override int GetKeyImpl(System.Type type) {
            return System.Array.IndexOf(knownTypes, type);
        }
        
        /// <summary>
        /// Routes a key from GetKeyImpl to the Write overload for that type. The casts unbox the
        /// two enums and downcast the message types, and a value that does not match its key's type
        /// throws InvalidCastException. A key outside 0 to 5 falls through every branch and writes
        /// nothing.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
            if ((key == 0)) {
                com.torvinex.network.proto.SANetworkSerializer.Write(((com.torvinex.network.proto.ClientServerMessageHeader)(value)), dest);
            }
            else {
                if ((key == 1)) {
                    com.torvinex.network.proto.SANetworkSerializer.Write(((com.torvinex.network.proto.GatewayStatus)(value)), dest);
                }
                else {
                    if ((key == 2)) {
                        com.torvinex.network.proto.SANetworkSerializer.Write(((com.torvinex.network.proto.Platform)(value)), dest);
                    }
                    else {
                        if ((key == 3)) {
                            com.torvinex.network.proto.SANetworkSerializer.Write(((com.torvinex.network.proto.ServerClientMessageHeader)(value)), dest);
                        }
                        else {
                            if ((key == 4)) {
                                com.torvinex.network.proto.SANetworkSerializer.Write(((com.torvinex.network.proto.SystemMessageTO)(value)), dest);
                            }
                            else {
                                if ((key == 5)) {
                                    com.torvinex.network.proto.SANetworkSerializer.Write(((com.torvinex.network.proto.VersionInfoTO)(value)), dest);
                                }
                                else {
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the decoded object boxed as object. For the message types a null value casts to
        /// a null reference, and the Read overloads then create a new instance. The two enum keys
        /// go through helpers because a null value cannot be unboxed. Any key outside 0 to 5
        /// returns null without touching the reader.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
            if ((key == 0)) {
                return com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.ClientServerMessageHeader)(value)), source);
            }
            if ((key == 1)) {
                return com.torvinex.network.proto.SANetworkSerializer.ReadGatewayStatus(value, source);
            }
            if ((key == 2)) {
                return com.torvinex.network.proto.SANetworkSerializer.ReadPlatform(value, source);
            }
            if ((key == 3)) {
                return com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.ServerClientMessageHeader)(value)), source);
            }
            if ((key == 4)) {
                return com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.SystemMessageTO)(value)), source);
            }
            if ((key == 5)) {
                return com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.VersionInfoTO)(value)), source);
            }
            return null;
        }
        
        /// <summary>
        /// A null value cannot be unboxed to GatewayStatus, so default(GatewayStatus) is passed
        /// instead. Otherwise the boxed value is unboxed and passed through. The enum returned by
        /// Read is boxed again for Deserialize's object result.
        /// </summary>
        internal static object ReadGatewayStatus(object value, ProtoBuf.ProtoReader source) {
            if ((value != null)) {
                return com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.GatewayStatus)(value)), source);
            }
            else {
                return com.torvinex.network.proto.SANetworkSerializer.Read(default(com.torvinex.network.proto.GatewayStatus), source);
            }
        }
        
        /// <summary>
        /// Follows the same pattern for Platform: a non-null value is unboxed, a null value becomes
        /// default(Platform), and the decoded Platform is returned boxed as object.
        /// </summary>
        internal static object ReadPlatform(object value, ProtoBuf.ProtoReader source) {
            if ((value != null)) {
                return com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.Platform)(value)), source);
            }
            else {
                return com.torvinex.network.proto.SANetworkSerializer.Read(default(com.torvinex.network.proto.Platform), source);
            }
        }
    }
}
