namespace com.torvinex.network.proto {
    
    /// <summary>
    /// Hand-built protobuf-net TypeModel for the gateway header types, with one Write and one Read
    /// per type. The wire format here must match the peer's schema field for field. Changing a
    /// field number, wire type or default-skipping rule changes what the other side decodes.
    /// </summary>
    public sealed class SANetworkSerializer : ProtoBuf.Meta.TypeModel {
        
        public SANetworkSerializer() {
        }
        
        /// <summary>
        /// The position of each type in this array is its key. GetKeyImpl returns it, and Serialize
        /// and Deserialize dispatch on it. Reordering, inserting or removing an entry shifts every
        /// key after it, so both dispatch methods must change with it. A type not listed gets key
        /// -1 from Array.IndexOf.
        /// </summary>
        static private readonly System.Type[] knownTypes = new System.Type[] {
                typeof(com.torvinex.network.proto.ClientServerMessageHeader),
                typeof(com.torvinex.network.proto.GatewayStatus),
                typeof(com.torvinex.network.proto.Platform),
                typeof(com.torvinex.network.proto.ServerClientMessageHeader),
                typeof(com.torvinex.network.proto.SystemMessageTO),
                typeof(com.torvinex.network.proto.VersionInfoTO)};
        
        /// <summary>
        /// Encodes a client-to-server header. Fields go out in ascending number order, 1 to 8,
        /// followed by any unknown fields kept from an earlier read.
        /// </summary>
        static private void Write(com.torvinex.network.proto.ClientServerMessageHeader obj, ProtoBuf.ProtoWriter dest) {
            // Only the exact type is accepted. A subclass is rejected rather than written, so
            // fields declared on a derived type are never silently dropped from the wire.
            if ((obj.GetType() != typeof(com.torvinex.network.proto.ClientServerMessageHeader))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.ClientServerMessageHeader), obj.GetType());
            }
            // One string local is reused for fields 1 to 4. Each field reassigns it before it is
            // tested.
            string @__value;
            @__value = obj.version;
            // A null string is left off the wire entirely. The reader then keeps whatever value
            // the target object already had.
            if ((@__value == null)) {
            }
            else {
                // For version, an empty string is treated as the default and not written. A round
                // trip therefore gives back the receiver's existing value, not an explicit "". The
                // tag byte for field 1 with wire type String is (1 << 3) | 2 = 0x0A.
                if ((@__value != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(@__value, dest);
                }
                else {
                    //no-op
                }
            }
            // Unlike version, service is written even when it is "". Only null is skipped, so an
            // empty service does reach the peer.
            @__value = obj.service;
            if ((@__value == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(@__value, dest);
            }
            // tokenid follows the same rule as service: an empty string is sent and only null is
            // omitted.
            @__value = obj.tokenid;
            if ((@__value == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(@__value, dest);
            }
            // authentication uses the empty-string skip, like version. "" and null both produce no
            // field 4.
            @__value = obj.authentication;
            if ((@__value == null)) {
            }
            else {
                if ((@__value != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(@__value, dest);
                }
                else {
                    //no-op
                }
            }
            // A false flag is not written, so the reader sees false only through the default of a
            // new or existing object. When true, it encodes as tag (5 << 3) | 0 = 0x28 followed by
            // the byte 0x01.
            bool @__value0 = obj.ignoreMaintenance;
            if (@__value0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(@__value0, dest);
            }
            else {
                //no-op
            }
            // Same rule as ignoreMaintenance: only true is sent, as tag 0x30 followed by 0x01.
            bool @__value1 = obj.supportsCompression;
            if (@__value1) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(@__value1, dest);
            }
            else {
                //no-op
            }
            // Platform value 0 counts as the default and is left off the wire. Any other value
            // must be one of 1 to 6, or ThrowEnumException aborts the write partway through the
            // message.
            com.torvinex.network.proto.Platform @__value2 = obj.platform;
            // The field header is written before the value is validated. An out-of-range platform
            // therefore throws after the tag has already gone into the writer.
            if ((@__value2 != ((com.torvinex.network.proto.Platform)(0)))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                com.torvinex.network.proto.Platform typedVal;
                typedVal = @__value2;
                if ((typedVal == ((com.torvinex.network.proto.Platform)(0)))) {
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(0)), dest);
                }
                else {
                    if ((typedVal == ((com.torvinex.network.proto.Platform)(1)))) {
                        ProtoBuf.ProtoWriter.WriteInt32(((int)(1)), dest);
                    }
                    else {
                        if ((typedVal == ((com.torvinex.network.proto.Platform)(2)))) {
                            ProtoBuf.ProtoWriter.WriteInt32(((int)(2)), dest);
                        }
                        else {
                            if ((typedVal == ((com.torvinex.network.proto.Platform)(3)))) {
                                ProtoBuf.ProtoWriter.WriteInt32(((int)(3)), dest);
                            }
                            else {
                                if ((typedVal == ((com.torvinex.network.proto.Platform)(4)))) {
                                    ProtoBuf.ProtoWriter.WriteInt32(((int)(4)), dest);
                                }
                                else {
                                    if ((typedVal == ((com.torvinex.network.proto.Platform)(5)))) {
                                        ProtoBuf.ProtoWriter.WriteInt32(((int)(5)), dest);
                                    }
                                    else {
                                        if ((typedVal == ((com.torvinex.network.proto.Platform)(6)))) {
                                            ProtoBuf.ProtoWriter.WriteInt32(((int)(6)), dest);
                                        }
                                        else {
                                            // Values outside the known set 0 to 6 stop
                                            // serialization instead of being sent as a raw number.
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
            // shard 0 is not written. A negative shard is written with WriteInt32, which as a
            // protobuf varint takes ten bytes.
            int @__value3 = obj.shard;
            if ((@__value3 != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(@__value3, dest);
            }
            else {
                //no-op
            }
            // Replays fields read earlier under numbers this model does not know. Headers from a
            // newer peer can then pass through without losing those fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
        }
        
        /// <summary>
        /// Decodes a client-to-server header, merging into obj when one is given. A field that is
        /// absent from the stream leaves obj's current value untouched.
        /// </summary>
        static private com.torvinex.network.proto.ClientServerMessageHeader Read(com.torvinex.network.proto.ClientServerMessageHeader obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop. Repeated field numbers are applied in order, so the last occurrence of a
            // scalar wins.
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    // The object is created lazily on the first field. NoteObject registers it
                    // with the reader so reference tracking refers to this same instance.
                    if ((obj == null)) {
                        com.torvinex.network.proto.ClientServerMessageHeader loc0 = new com.torvinex.network.proto.ClientServerMessageHeader();
                        ProtoBuf.ProtoReader.NoteObject(loc0, source);
                        obj = loc0;
                    }
                    com.torvinex.network.proto.ClientServerMessageHeader typed_0 = obj;
                    string loc1 = source.ReadString();
                    // A null from ReadString keeps the previous value rather than overwriting it
                    // with null.
                    if ((loc1 != null)) {
                        typed_0.version = loc1;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.ClientServerMessageHeader loc2 = new com.torvinex.network.proto.ClientServerMessageHeader();
                            ProtoBuf.ProtoReader.NoteObject(loc2, source);
                            obj = loc2;
                        }
                        com.torvinex.network.proto.ClientServerMessageHeader typed_1 = obj;
                        string loc3 = source.ReadString();
                        if ((loc3 != null)) {
                            typed_1.service = loc3;
                        }
                        else {
                            //no-op
                        }
                    }
                    else {
                        if ((fieldNumber == 3)) {
                            if ((obj == null)) {
                                com.torvinex.network.proto.ClientServerMessageHeader loc4 = new com.torvinex.network.proto.ClientServerMessageHeader();
                                ProtoBuf.ProtoReader.NoteObject(loc4, source);
                                obj = loc4;
                            }
                            com.torvinex.network.proto.ClientServerMessageHeader typed_2 = obj;
                            string loc5 = source.ReadString();
                            if ((loc5 != null)) {
                                typed_2.tokenid = loc5;
                            }
                            else {
                                //no-op
                            }
                        }
                        else {
                            if ((fieldNumber == 4)) {
                                if ((obj == null)) {
                                    com.torvinex.network.proto.ClientServerMessageHeader loc6 = new com.torvinex.network.proto.ClientServerMessageHeader();
                                    ProtoBuf.ProtoReader.NoteObject(loc6, source);
                                    obj = loc6;
                                }
                                com.torvinex.network.proto.ClientServerMessageHeader typed_3 = obj;
                                string loc7 = source.ReadString();
                                if ((loc7 != null)) {
                                    typed_3.authentication = loc7;
                                }
                                else {
                                    //no-op
                                }
                            }
                            else {
                                if ((fieldNumber == 5)) {
                                    if ((obj == null)) {
                                        com.torvinex.network.proto.ClientServerMessageHeader loc8 = new com.torvinex.network.proto.ClientServerMessageHeader();
                                        ProtoBuf.ProtoReader.NoteObject(loc8, source);
                                        obj = loc8;
                                    }
                                    obj.ignoreMaintenance = source.ReadBoolean();
                                }
                                else {
                                    if ((fieldNumber == 6)) {
                                        if ((obj == null)) {
                                            com.torvinex.network.proto.ClientServerMessageHeader loc9 = new com.torvinex.network.proto.ClientServerMessageHeader();
                                            ProtoBuf.ProtoReader.NoteObject(loc9, source);
                                            obj = loc9;
                                        }
                                        obj.supportsCompression = source.ReadBoolean();
                                    }
                                    else {
                                        if ((fieldNumber == 7)) {
                                            if ((obj == null)) {
                                                com.torvinex.network.proto.ClientServerMessageHeader loc10 = new com.torvinex.network.proto.ClientServerMessageHeader();
                                                ProtoBuf.ProtoReader.NoteObject(loc10, source);
                                                obj = loc10;
                                            }
                                            com.torvinex.network.proto.ClientServerMessageHeader typed_4 = obj;
                                            int loc11 = source.ReadInt32();
                                            // Accepts 0 to 6 and stores the matching Platform. Any
                                            // other number throws, so an unknown platform from the
                                            // peer fails the whole read instead of being kept as a
                                            // raw value.
                                            if ((loc11 == 0)) {
                                                typed_4.platform = ((com.torvinex.network.proto.Platform)(0));
                                            }
                                            else {
                                                if ((loc11 == 1)) {
                                                    typed_4.platform = ((com.torvinex.network.proto.Platform)(1));
                                                }
                                                else {
                                                    if ((loc11 == 2)) {
                                                        typed_4.platform = ((com.torvinex.network.proto.Platform)(2));
                                                    }
                                                    else {
                                                        if ((loc11 == 3)) {
                                                            typed_4.platform = ((com.torvinex.network.proto.Platform)(3));
                                                        }
                                                        else {
                                                            if ((loc11 == 4)) {
                                                                typed_4.platform = ((com.torvinex.network.proto.Platform)(4));
                                                            }
                                                            else {
                                                                if ((loc11 == 5)) {
                                                                    typed_4.platform = ((com.torvinex.network.proto.Platform)(5));
                                                                }
                                                                else {
                                                                    if ((loc11 == 6)) {
                                                                        typed_4.platform = ((com.torvinex.network.proto.Platform)(6));
                                                                    }
                                                                    else {
                                                                        source.ThrowEnumException(typeof(com.torvinex.network.proto.Platform), loc11);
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
                                                    com.torvinex.network.proto.ClientServerMessageHeader loc12 = new com.torvinex.network.proto.ClientServerMessageHeader();
                                                    ProtoBuf.ProtoReader.NoteObject(loc12, source);
                                                    obj = loc12;
                                                }
                                                // Read as a plain Int32 with no range check, so any
                                                // 32-bit value is accepted.
                                                obj.shard = source.ReadInt32();
                                            }
                                            else {
                                                // Any field number not handled above goes into
                                                // extension data on obj, to be written back by
                                                // AppendExtensionData. Unknown data is kept rather
                                                // than skipped.
                                                if ((obj == null)) {
                                                    com.torvinex.network.proto.ClientServerMessageHeader loc13 = new com.torvinex.network.proto.ClientServerMessageHeader();
                                                    ProtoBuf.ProtoReader.NoteObject(loc13, source);
                                                    obj = loc13;
                                                }
                                                source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An empty message still yields a new instance, so callers never get null back for key
            // 0.
            if ((obj == null)) {
                com.torvinex.network.proto.ClientServerMessageHeader loc14 = new com.torvinex.network.proto.ClientServerMessageHeader();
                ProtoBuf.ProtoReader.NoteObject(loc14, source);
                obj = loc14;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes a bare GatewayStatus as field 1, always written, for when the enum is serialized
        /// as a top-level value. Valid values are 1 to 6 and 10 to 13. 0 and 7 to 9 throw.
        /// </summary>
        static private void Write(com.torvinex.network.proto.GatewayStatus obj, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            com.torvinex.network.proto.GatewayStatus typedVal;
            typedVal = obj;
            if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(1)), dest);
            }
            else {
                if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(2)))) {
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(2)), dest);
                }
                else {
                    if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(3)))) {
                        ProtoBuf.ProtoWriter.WriteInt32(((int)(3)), dest);
                    }
                    else {
                        if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(4)))) {
                            ProtoBuf.ProtoWriter.WriteInt32(((int)(4)), dest);
                        }
                        else {
                            if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(5)))) {
                                ProtoBuf.ProtoWriter.WriteInt32(((int)(5)), dest);
                            }
                            else {
                                if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(6)))) {
                                    ProtoBuf.ProtoWriter.WriteInt32(((int)(6)), dest);
                                }
                                else {
                                    if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(10)))) {
                                        ProtoBuf.ProtoWriter.WriteInt32(((int)(10)), dest);
                                    }
                                    else {
                                        if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(11)))) {
                                            ProtoBuf.ProtoWriter.WriteInt32(((int)(11)), dest);
                                        }
                                        else {
                                            if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(12)))) {
                                                ProtoBuf.ProtoWriter.WriteInt32(((int)(12)), dest);
                                            }
                                            else {
                                                if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(13)))) {
                                                    ProtoBuf.ProtoWriter.WriteInt32(((int)(13)), dest);
                                                }
                                                else {
                                                    // Reached for 0, 7, 8, 9 and anything above 13. The
                                                    // field header has already been written at this
                                                    // point.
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
        /// Reads one varint and maps it onto GatewayStatus. The obj argument is ignored; the result
        /// depends only on the number read.
        /// </summary>
        static private com.torvinex.network.proto.GatewayStatus Read(com.torvinex.network.proto.GatewayStatus obj, ProtoBuf.ProtoReader source) {
            // Stays at the default only on the throwing path, because every accepted number
            // assigns a value below.
            com.torvinex.network.proto.GatewayStatus newObj = default(com.torvinex.network.proto.GatewayStatus);
            int loc0 = source.ReadInt32();
            if ((loc0 == 1)) {
                newObj = ((com.torvinex.network.proto.GatewayStatus)(1));
            }
            else {
                if ((loc0 == 2)) {
                    newObj = ((com.torvinex.network.proto.GatewayStatus)(2));
                }
                else {
                    if ((loc0 == 3)) {
                        newObj = ((com.torvinex.network.proto.GatewayStatus)(3));
                    }
                    else {
                        if ((loc0 == 4)) {
                            newObj = ((com.torvinex.network.proto.GatewayStatus)(4));
                        }
                        else {
                            if ((loc0 == 5)) {
                                newObj = ((com.torvinex.network.proto.GatewayStatus)(5));
                            }
                            else {
                                if ((loc0 == 6)) {
                                    newObj = ((com.torvinex.network.proto.GatewayStatus)(6));
                                }
                                else {
                                    if ((loc0 == 10)) {
                                        newObj = ((com.torvinex.network.proto.GatewayStatus)(10));
                                    }
                                    else {
                                        if ((loc0 == 11)) {
                                            newObj = ((com.torvinex.network.proto.GatewayStatus)(11));
                                        }
                                        else {
                                            if ((loc0 == 12)) {
                                                newObj = ((com.torvinex.network.proto.GatewayStatus)(12));
                                            }
                                            else {
                                                if ((loc0 == 13)) {
                                                    newObj = ((com.torvinex.network.proto.GatewayStatus)(13));
                                                }
                                                else {
                                                    // Numbers outside 1 to 6 and 10 to 13 throw,
                                                    // including 0, which is the default of the enum
                                                    // type.
                                                    source.ThrowEnumException(typeof(com.torvinex.network.proto.GatewayStatus), loc0);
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
        /// Encodes a bare Platform as field 1, always written, with no skip for 0. Here 0 is a
        /// valid encoded value, unlike the header's field 7, which omits it.
        /// </summary>
        static private void Write(com.torvinex.network.proto.Platform obj, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            com.torvinex.network.proto.Platform typedVal;
            typedVal = obj;
            if ((typedVal == ((com.torvinex.network.proto.Platform)(0)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(0)), dest);
            }
            else {
                if ((typedVal == ((com.torvinex.network.proto.Platform)(1)))) {
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1)), dest);
                }
                else {
                    if ((typedVal == ((com.torvinex.network.proto.Platform)(2)))) {
                        ProtoBuf.ProtoWriter.WriteInt32(((int)(2)), dest);
                    }
                    else {
                        if ((typedVal == ((com.torvinex.network.proto.Platform)(3)))) {
                            ProtoBuf.ProtoWriter.WriteInt32(((int)(3)), dest);
                        }
                        else {
                            if ((typedVal == ((com.torvinex.network.proto.Platform)(4)))) {
                                ProtoBuf.ProtoWriter.WriteInt32(((int)(4)), dest);
                            }
                            else {
                                if ((typedVal == ((com.torvinex.network.proto.Platform)(5)))) {
                                    ProtoBuf.ProtoWriter.WriteInt32(((int)(5)), dest);
                                }
                                else {
                                    if ((typedVal == ((com.torvinex.network.proto.Platform)(6)))) {
                                        ProtoBuf.ProtoWriter.WriteInt32(((int)(6)), dest);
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
        /// Reads one varint as Platform. 0 to 6 are accepted and anything else throws. The obj
        /// argument is not used.
        /// </summary>
        static private com.torvinex.network.proto.Platform Read(com.torvinex.network.proto.Platform obj, ProtoBuf.ProtoReader source) {
            com.torvinex.network.proto.Platform newObj = default(com.torvinex.network.proto.Platform);
            int loc0 = source.ReadInt32();
            if ((loc0 == 0)) {
                newObj = ((com.torvinex.network.proto.Platform)(0));
            }
            else {
                if ((loc0 == 1)) {
                    newObj = ((com.torvinex.network.proto.Platform)(1));
                }
                else {
                    if ((loc0 == 2)) {
                        newObj = ((com.torvinex.network.proto.Platform)(2));
                    }
                    else {
                        if ((loc0 == 3)) {
                            newObj = ((com.torvinex.network.proto.Platform)(3));
                        }
                        else {
                            if ((loc0 == 4)) {
                                newObj = ((com.torvinex.network.proto.Platform)(4));
                            }
                            else {
                                if ((loc0 == 5)) {
                                    newObj = ((com.torvinex.network.proto.Platform)(5));
                                }
                                else {
                                    if ((loc0 == 6)) {
                                        newObj = ((com.torvinex.network.proto.Platform)(6));
                                    }
                                    else {
                                        source.ThrowEnumException(typeof(com.torvinex.network.proto.Platform), loc0);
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
        /// Encodes a server-to-client header in field order 1 to 9, with extension data last. Some
        /// fields here are always written, while others are skipped at their default.
        /// </summary>
        static private void Write(com.torvinex.network.proto.ServerClientMessageHeader obj, ProtoBuf.ProtoWriter dest) {
            // Exact-type check, as for the client header. Subclasses are refused.
            if ((obj.GetType() != typeof(com.torvinex.network.proto.ServerClientMessageHeader))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.ServerClientMessageHeader), obj.GetType());
            }
            string @__value;
            @__value = obj.version;
            // version here is written whenever it is non-null, even when it is "". This differs
            // from the client header's version, which also skips "".
            if ((@__value == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(@__value, dest);
            }
            // timestamp is written unconditionally, even when 0, so field 2 is always present on
            // the wire. A negative value costs ten varint bytes.
            long @__value0 = obj.timestamp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(@__value0, dest);
            // Reuses the string local. tokenid is sent unless null, so "" is sent.
            @__value = obj.tokenid;
            if ((@__value == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(@__value, dest);
            }
            // Nested VersionInfoTO is written as a length-delimited sub-message under field 4. A
            // null newversion omits the field.
            com.torvinex.network.proto.VersionInfoTO @__value1 = obj.newversion;
            if ((@__value1 == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested write, and EndSubItem fills in
                // the length prefix. The token must be closed in the same nesting order, or the
                // length framing breaks.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(@__value1, dest);
                com.torvinex.network.proto.SANetworkSerializer.Write(@__value1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Status 1 is treated as the default and not written. The reader of a message without
            // field 5 keeps the object's current status.
            com.torvinex.network.proto.GatewayStatus @__value2 = obj.status;
            // Other statuses must be in 2 to 6 or 10 to 13, or the write throws after the header.
            if ((@__value2 != ((com.torvinex.network.proto.GatewayStatus)(1)))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                com.torvinex.network.proto.GatewayStatus typedVal;
                typedVal = @__value2;
                if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(1)))) {
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1)), dest);
                }
                else {
                    if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(2)))) {
                        ProtoBuf.ProtoWriter.WriteInt32(((int)(2)), dest);
                    }
                    else {
                        if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(3)))) {
                            ProtoBuf.ProtoWriter.WriteInt32(((int)(3)), dest);
                        }
                        else {
                            if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(4)))) {
                                ProtoBuf.ProtoWriter.WriteInt32(((int)(4)), dest);
                            }
                            else {
                                if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(5)))) {
                                    ProtoBuf.ProtoWriter.WriteInt32(((int)(5)), dest);
                                }
                                else {
                                    if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(6)))) {
                                        ProtoBuf.ProtoWriter.WriteInt32(((int)(6)), dest);
                                    }
                                    else {
                                        if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(10)))) {
                                            ProtoBuf.ProtoWriter.WriteInt32(((int)(10)), dest);
                                        }
                                        else {
                                            if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(11)))) {
                                                ProtoBuf.ProtoWriter.WriteInt32(((int)(11)), dest);
                                            }
                                            else {
                                                if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(12)))) {
                                                    ProtoBuf.ProtoWriter.WriteInt32(((int)(12)), dest);
                                                }
                                                else {
                                                    if ((typedVal == ((com.torvinex.network.proto.GatewayStatus)(13)))) {
                                                        ProtoBuf.ProtoWriter.WriteInt32(((int)(13)), dest);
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
            // Each SystemMessageTO goes out as its own field 6 sub-message, in list order. This is
            // the unpacked repeated encoding, so N messages produce N separate tag-plus-length
            // records.
            System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO> @__value3 = obj.messages;
            // A null list writes nothing. An empty list also writes nothing, so the two cannot be
            // told apart after decoding.
            if ((@__value3 == null)) {
            }
            else {
                System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO>.Enumerator en_1 = @__value3.GetEnumerator();
                while (en_1.MoveNext()) {
                    com.torvinex.network.proto.SystemMessageTO elem = en_1.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(elem, dest);
                    com.torvinex.network.proto.SANetworkSerializer.Write(elem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
                }
            }
            // compressed is sent only when true, as tag 0x38 followed by 0x01.
            bool @__value4 = obj.compressed;
            if (@__value4) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(@__value4, dest);
            }
            else {
                //no-op
            }
            // redirectHost skips both null and "". Absent and empty are therefore the same on the
            // wire.
            @__value = obj.redirectHost;
            if ((@__value == null)) {
            }
            else {
                if ((@__value != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(@__value, dest);
                }
                else {
                    //no-op
                }
            }
            // redirectPort 0 is omitted, so a reader cannot tell "no redirect port" from port 0.
            int @__value5 = obj.redirectPort;
            if ((@__value5 != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(@__value5, dest);
            }
            else {
                //no-op
            }
            // Writes back unknown fields captured on read, after all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
        }
        
        /// <summary>
        /// Decodes a server-to-client header, merging into obj when given. Fields absent from the
        /// stream keep their current values.
        /// </summary>
        static private com.torvinex.network.proto.ServerClientMessageHeader Read(com.torvinex.network.proto.ServerClientMessageHeader obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    if ((obj == null)) {
                        com.torvinex.network.proto.ServerClientMessageHeader loc0 = new com.torvinex.network.proto.ServerClientMessageHeader();
                        ProtoBuf.ProtoReader.NoteObject(loc0, source);
                        obj = loc0;
                    }
                    com.torvinex.network.proto.ServerClientMessageHeader typed_0 = obj;
                    string loc1 = source.ReadString();
                    if ((loc1 != null)) {
                        typed_0.version = loc1;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.ServerClientMessageHeader loc2 = new com.torvinex.network.proto.ServerClientMessageHeader();
                            ProtoBuf.ProtoReader.NoteObject(loc2, source);
                            obj = loc2;
                        }
                        // timestamp is overwritten on each occurrence of field 2, so the last one
                        // wins.
                        obj.timestamp = source.ReadInt64();
                    }
                    else {
                        if ((fieldNumber == 3)) {
                            if ((obj == null)) {
                                com.torvinex.network.proto.ServerClientMessageHeader loc3 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                ProtoBuf.ProtoReader.NoteObject(loc3, source);
                                obj = loc3;
                            }
                            com.torvinex.network.proto.ServerClientMessageHeader typed_1 = obj;
                            string loc4 = source.ReadString();
                            if ((loc4 != null)) {
                                typed_1.tokenid = loc4;
                            }
                            else {
                                //no-op
                            }
                        }
                        else {
                            if ((fieldNumber == 4)) {
                                if ((obj == null)) {
                                    com.torvinex.network.proto.ServerClientMessageHeader loc5 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                    ProtoBuf.ProtoReader.NoteObject(loc5, source);
                                    obj = loc5;
                                }
                                com.torvinex.network.proto.ServerClientMessageHeader typed_2 = obj;
                                // The existing nested VersionInfoTO is passed to Read, so a second
                                // field 4 merges into it instead of replacing it. Only fields
                                // present in the later occurrence change.
                                com.torvinex.network.proto.VersionInfoTO loc6 = obj.newversion;
                                // Narrows the reader to the length of the sub-message, so the
                                // nested Read loop stops at the sub-message boundary instead of
                                // the end of the outer header.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                com.torvinex.network.proto.VersionInfoTO loc7 = com.torvinex.network.proto.SANetworkSerializer.Read(loc6, source);
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                // Read for VersionInfoTO always returns an instance, so this
                                // assignment happens whenever field 4 is present.
                                if ((loc7 != null)) {
                                    typed_2.newversion = loc7;
                                }
                                else {
                                    //no-op
                                }
                            }
                            else {
                                if ((fieldNumber == 5)) {
                                    if ((obj == null)) {
                                        com.torvinex.network.proto.ServerClientMessageHeader loc8 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                        ProtoBuf.ProtoReader.NoteObject(loc8, source);
                                        obj = loc8;
                                    }
                                    com.torvinex.network.proto.ServerClientMessageHeader typed_3 = obj;
                                    // Accepts 1 to 6 and 10 to 13. 0 and any other number throw
                                    // and fail the whole header.
                                    int loc9 = source.ReadInt32();
                                    if ((loc9 == 1)) {
                                        typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(1));
                                    }
                                    else {
                                        if ((loc9 == 2)) {
                                            typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(2));
                                        }
                                        else {
                                            if ((loc9 == 3)) {
                                                typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(3));
                                            }
                                            else {
                                                if ((loc9 == 4)) {
                                                    typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(4));
                                                }
                                                else {
                                                    if ((loc9 == 5)) {
                                                        typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(5));
                                                    }
                                                    else {
                                                        if ((loc9 == 6)) {
                                                            typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(6));
                                                        }
                                                        else {
                                                            if ((loc9 == 10)) {
                                                                typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(10));
                                                            }
                                                            else {
                                                                if ((loc9 == 11)) {
                                                                    typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(11));
                                                                }
                                                                else {
                                                                    if ((loc9 == 12)) {
                                                                        typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(12));
                                                                    }
                                                                    else {
                                                                        if ((loc9 == 13)) {
                                                                            typed_3.status = ((com.torvinex.network.proto.GatewayStatus)(13));
                                                                        }
                                                                        else {
                                                                            source.ThrowEnumException(typeof(com.torvinex.network.proto.GatewayStatus), loc9);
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
                                            com.torvinex.network.proto.ServerClientMessageHeader loc10 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                            ProtoBuf.ProtoReader.NoteObject(loc10, source);
                                            obj = loc10;
                                        }
                                        // Items read here are added to this list. When
                                        // obj.messages is null, a fresh list is created for them.
                                        System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO> loc11 = obj.messages;
                                        if ((loc11 == null)) {
                                            loc11 = new System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO>();
                                        }
                                        // Keeps the current field number so the loop below can
                                        // consume a run of consecutive field 6 records in one go.
                                        int loc12 = source.FieldNumber;
                                        // Each element is read from null, so every message is a
                                        // new SystemMessageTO and never merges into an earlier
                                        // one.
                                        do {
                                            System.Collections.Generic.List<com.torvinex.network.proto.SystemMessageTO> typed_4 = loc11;
                                            // Each list element is its own length-delimited
                                            // sub-message and must be bracketed like the field 4
                                            // sub-item.
                                            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                                            com.torvinex.network.proto.SystemMessageTO loc13 = com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.SystemMessageTO)(null)), source);
                                            ProtoBuf.ProtoReader.EndSubItem(token0, source);
                                            typed_4.Add(loc13);
                                        }
                                        while (source.TryReadFieldHeader(loc12));
                                    }
                                    else {
                                        if ((fieldNumber == 7)) {
                                            if ((obj == null)) {
                                                com.torvinex.network.proto.ServerClientMessageHeader loc14 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                ProtoBuf.ProtoReader.NoteObject(loc14, source);
                                                obj = loc14;
                                            }
                                            obj.compressed = source.ReadBoolean();
                                        }
                                        else {
                                            if ((fieldNumber == 8)) {
                                                if ((obj == null)) {
                                                    com.torvinex.network.proto.ServerClientMessageHeader loc15 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                    ProtoBuf.ProtoReader.NoteObject(loc15, source);
                                                    obj = loc15;
                                                }
                                                com.torvinex.network.proto.ServerClientMessageHeader typed_5 = obj;
                                                // A repeated field 8 overwrites the host. A null
                                                // result keeps the old value.
                                                string loc16 = source.ReadString();
                                                if ((loc16 != null)) {
                                                    typed_5.redirectHost = loc16;
                                                }
                                                else {
                                                    //no-op
                                                }
                                            }
                                            else {
                                                if ((fieldNumber == 9)) {
                                                    if ((obj == null)) {
                                                        com.torvinex.network.proto.ServerClientMessageHeader loc17 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                        ProtoBuf.ProtoReader.NoteObject(loc17, source);
                                                        obj = loc17;
                                                    }
                                                    // Read as Int32 without range checking. Values
                                                    // outside a valid port range are stored as given.
                                                    obj.redirectPort = source.ReadInt32();
                                                }
                                                else {
                                                    // Unknown field numbers, including any future header
                                                    // fields, are kept as extension data.
                                                    if ((obj == null)) {
                                                        com.torvinex.network.proto.ServerClientMessageHeader loc18 = new com.torvinex.network.proto.ServerClientMessageHeader();
                                                        ProtoBuf.ProtoReader.NoteObject(loc18, source);
                                                        obj = loc18;
                                                    }
                                                    source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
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
            // A zero-length header still returns a new object rather than null.
            if ((obj == null)) {
                com.torvinex.network.proto.ServerClientMessageHeader loc19 = new com.torvinex.network.proto.ServerClientMessageHeader();
                ProtoBuf.ProtoReader.NoteObject(loc19, source);
                obj = loc19;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes a system notice: text as field 1, then expiry as field 2, then extension data.
        /// </summary>
        static private void Write(com.torvinex.network.proto.SystemMessageTO obj, ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(com.torvinex.network.proto.SystemMessageTO))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.SystemMessageTO), obj.GetType());
            }
            string @__value;
            @__value = obj.text;
            // text is sent unless null. "" is sent.
            if ((@__value == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(@__value, dest);
            }
            // expiry is always written, even when 0, so a decoded message always has field 2. A
            // negative expiry encodes in ten varint bytes.
            long @__value0 = obj.expiry;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(@__value0, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
        }
        
        /// <summary>
        /// Decodes a system notice. When called from the messages list, obj is always null, so a
        /// fresh instance is built here.
        /// </summary>
        static private com.torvinex.network.proto.SystemMessageTO Read(com.torvinex.network.proto.SystemMessageTO obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    if ((obj == null)) {
                        com.torvinex.network.proto.SystemMessageTO loc0 = new com.torvinex.network.proto.SystemMessageTO();
                        ProtoBuf.ProtoReader.NoteObject(loc0, source);
                        obj = loc0;
                    }
                    com.torvinex.network.proto.SystemMessageTO typed_0 = obj;
                    string loc1 = source.ReadString();
                    if ((loc1 != null)) {
                        typed_0.text = loc1;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.SystemMessageTO loc2 = new com.torvinex.network.proto.SystemMessageTO();
                            ProtoBuf.ProtoReader.NoteObject(loc2, source);
                            obj = loc2;
                        }
                        // The last field 2 wins if it appears more than once.
                        obj.expiry = source.ReadInt64();
                    }
                    else {
                        // Any field number other than 1 or 2 is preserved as extension data.
                        if ((obj == null)) {
                            com.torvinex.network.proto.SystemMessageTO loc3 = new com.torvinex.network.proto.SystemMessageTO();
                            ProtoBuf.ProtoReader.NoteObject(loc3, source);
                            obj = loc3;
                        }
                        source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    }
                }
            }
            // An empty sub-message still produces an instance, so the messages list never receives
            // null from this path.
            if ((obj == null)) {
                com.torvinex.network.proto.SystemMessageTO loc4 = new com.torvinex.network.proto.SystemMessageTO();
                ProtoBuf.ProtoReader.NoteObject(loc4, source);
                obj = loc4;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes upgrade details. latestVersion is sent unless null, the two URLs are sent unless
        /// null or "", and forcedUpgrade is always sent.
        /// </summary>
        static private void Write(com.torvinex.network.proto.VersionInfoTO obj, ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(com.torvinex.network.proto.VersionInfoTO))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.network.proto.VersionInfoTO), obj.GetType());
            }
            string @__value;
            @__value = obj.latestVersion;
            // Unlike the URLs below, an empty latestVersion is written.
            if ((@__value == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(@__value, dest);
            }
            @__value = obj.appleUpgradeUrl;
            if ((@__value == null)) {
            }
            else {
                // An empty apple URL is dropped, so the receiver cannot tell it apart from no URL.
                if ((@__value != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(@__value, dest);
                }
                else {
                    //no-op
                }
            }
            @__value = obj.androidUpgradeUrl;
            if ((@__value == null)) {
            }
            else {
                // Same null-or-empty skip as the apple URL.
                if ((@__value != "")) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(@__value, dest);
                }
                else {
                    //no-op
                }
            }
            // forcedUpgrade is written even when false, as tag 0x20 followed by 0x00. A decoded
            // object therefore always has it set explicitly.
            bool @__value0 = obj.forcedUpgrade;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(@__value0, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), dest);
        }
        
        /// <summary>
        /// Decodes upgrade details, merging into obj. The nested call from the server header passes
        /// the existing newversion here.
        /// </summary>
        static private com.torvinex.network.proto.VersionInfoTO Read(com.torvinex.network.proto.VersionInfoTO obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((0 < (fieldNumber = source.ReadFieldHeader()))) {
                if ((fieldNumber == 1)) {
                    if ((obj == null)) {
                        com.torvinex.network.proto.VersionInfoTO loc0 = new com.torvinex.network.proto.VersionInfoTO();
                        ProtoBuf.ProtoReader.NoteObject(loc0, source);
                        obj = loc0;
                    }
                    com.torvinex.network.proto.VersionInfoTO typed_0 = obj;
                    string loc1 = source.ReadString();
                    if ((loc1 != null)) {
                        typed_0.latestVersion = loc1;
                    }
                    else {
                        //no-op
                    }
                }
                else {
                    if ((fieldNumber == 2)) {
                        if ((obj == null)) {
                            com.torvinex.network.proto.VersionInfoTO loc2 = new com.torvinex.network.proto.VersionInfoTO();
                            ProtoBuf.ProtoReader.NoteObject(loc2, source);
                            obj = loc2;
                        }
                        com.torvinex.network.proto.VersionInfoTO typed_1 = obj;
                        string loc3 = source.ReadString();
                        if ((loc3 != null)) {
                            typed_1.appleUpgradeUrl = loc3;
                        }
                        else {
                            //no-op
                        }
                    }
                    else {
                        if ((fieldNumber == 3)) {
                            if ((obj == null)) {
                                com.torvinex.network.proto.VersionInfoTO loc4 = new com.torvinex.network.proto.VersionInfoTO();
                                ProtoBuf.ProtoReader.NoteObject(loc4, source);
                                obj = loc4;
                            }
                            com.torvinex.network.proto.VersionInfoTO typed_2 = obj;
                            string loc5 = source.ReadString();
                            if ((loc5 != null)) {
                                typed_2.androidUpgradeUrl = loc5;
                            }
                            else {
                                //no-op
                            }
                        }
                        else {
                            if ((fieldNumber == 4)) {
                                if ((obj == null)) {
                                    com.torvinex.network.proto.VersionInfoTO loc6 = new com.torvinex.network.proto.VersionInfoTO();
                                    ProtoBuf.ProtoReader.NoteObject(loc6, source);
                                    obj = loc6;
                                }
                                // When merging, the last field 4 seen sets forcedUpgrade,
                                // including a false one.
                                obj.forcedUpgrade = source.ReadBoolean();
                            }
                            else {
                                // Field numbers beyond 4 are kept as extension data.
                                if ((obj == null)) {
                                    com.torvinex.network.proto.VersionInfoTO loc7 = new com.torvinex.network.proto.VersionInfoTO();
                                    ProtoBuf.ProtoReader.NoteObject(loc7, source);
                                    obj = loc7;
                                }
                                source.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                            }
                        }
                    }
                }
            }
            // An empty sub-message yields a new VersionInfoTO with default values.
            if ((obj == null)) {
                com.torvinex.network.proto.VersionInfoTO loc8 = new com.torvinex.network.proto.VersionInfoTO();
                ProtoBuf.ProtoReader.NoteObject(loc8, source);
                obj = loc8;
            }
            return obj;
        }
        
        /// <summary>
        /// Maps a type to its index in knownTypes. Unknown types give -1, which matches no branch
        /// in Serialize or Deserialize.
        /// </summary>
        protected override int GetKeyImpl(System.Type type) {
            return System.Array.IndexOf(knownTypes, type);
        }
        
        /// <summary>
        /// Dispatches on the key from GetKeyImpl. The branch order must follow knownTypes: 0 is
        /// client header, 1 GatewayStatus, 2 Platform, 3 server header, 4 SystemMessageTO, 5
        /// VersionInfoTO. Any other key writes nothing.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
            if ((key == 0)) {
                com.torvinex.network.proto.SANetworkSerializer.Write(((com.torvinex.network.proto.ClientServerMessageHeader)(value)), dest);
            }
            else {
                if ((key == 1)) {
                    // The boxed value is unboxed to the enum, so value must be a GatewayStatus and
                    // not null here.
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
        /// The Read methods return the instance they filled, which is either value or a new object.
        /// Keys outside 0 to 5 return null without reading anything.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
            if ((key == 0)) {
                return com.torvinex.network.proto.SANetworkSerializer.Read(((com.torvinex.network.proto.ClientServerMessageHeader)(value)), source);
            }
            if ((key == 1)) {
                // The enum keys go through helpers, because value arrives boxed and may be null. A
                // direct cast of null to an enum would throw.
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
        /// Unboxes value when present, otherwise passes the enum's default. Read ignores that
        /// argument either way, so the result comes only from the stream.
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
        /// Same unboxing guard as ReadGatewayStatus. Platform's Read also ignores its obj argument.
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
