/*
 * Converts a set of admin data objects to and from the protobuf wire format, with a static Write
 * and Read overload per type inside the partial PersistenceSerializer type model. Each message
 * Write first rejects derived types. It then emits the object's fields as numbered, tagged entries
 * in ascending order, and ends by re-emitting any unknown fields kept from an earlier read. Each
 * message Read loops over field headers until the reader reports none left, merges known fields
 * into the given object or a newly created one, and stores unrecognized fields as extension data.
 * PromoCodeTO nests inside RedeemedPromoCodeTO, so those overloads call each other through
 * length-prefixed sub-items. The RedemptionType enum maps to the wire integers 1, 2 and 3 in both
 * directions.
 */
using com.torvinex.wolf.admin;
    public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes fields 1 to 10 with three rules for omission. Code, description and the reward
        /// list are skipped only when null; redeemerClide and group are also skipped when empty;
        /// timesRedeemed and exhausted are skipped at 0 or false. RedemptionType and both
        /// timestamps are always written. An omitted field reads back as whatever the target object
        /// already holds, so changing these conditions changes what a round trip returns.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.PromoCodeTO obj, ProtoBuf.ProtoWriter dest)
        {
            // Rejects any subclass, because only this exact type's fields are written and a
            // subclass's own data would be lost. The check runs before anything reaches dest.
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.PromoCodeTO))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.PromoCodeTO), obj.GetType());

            {
                // An empty code is still written, as a length-prefixed string of length zero; only
                // null is skipped.
                string _s = obj.code;
                if (_s != null)
                {
                    // Field 1 with WireType.String gives the tag byte (1 << 3) | 2 = 0x0A.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            {
                string _s = obj.description;
                if (_s != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            {
                // The enum is always written, with no default-value skip, and through an explicit
                // mapping rather than its underlying number: MultiUse as 1, SingleUse as 2,
                // SingleGroupUse as 3. These numbers must match the Read mapping in case 3 below
                // and the standalone RedemptionType overloads.
                var _e = obj.redemptionType;
                // Field 3 as a varint gives the tag byte (3 << 3) | 0 = 0x18.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                switch (_e)
                {
                    case com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.MultiUse: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                    case com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleUse: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                    case com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleGroupUse: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, _e); break;
                }
            }

            {
                // Each reward id is written as its own field 4 entry with its own header. An empty
                // list writes nothing, exactly like a null one, so the reader cannot tell them
                // apart.
                System.Collections.Generic.List<string> _l = obj.rewardIds;
                if (_l != null)
                {
                    System.Collections.Generic.List<string>.Enumerator en = _l.GetEnumerator();
                    while (en.MoveNext())
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(en.Current, dest);
                    }
                }
            }

            {
                // Both timestamps are written even when zero. As varints, small non-negative
                // values stay short (300 takes two bytes, 0xAC 0x02), while any negative long
                // takes ten bytes.
                long _i64 = obj.activeFromTimestamp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(_i64, dest);
            }

            {
                long _i64 = obj.activeUntilTimestamp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(_i64, dest);
            }

            {
                // A zero count is left out. A reader whose target already holds a non-zero
                // timesRedeemed therefore keeps that value instead of resetting it to 0.
                int _i32 = obj.timesRedeemed;
                if (_i32 != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(_i32, dest);
                }
            }

            {
                // Only true is written; false is left out, like the zero count above.
                bool _b = obj.exhausted;
                if (_b != false)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteBoolean(_b, dest);
                }
            }

            {
                // Unlike code and description, redeemerClide is skipped when empty as well as when
                // null. An empty string therefore does not survive a round trip, and the reader
                // leaves whatever the target object held.
                string _s = obj.redeemerClide;
                if (_s != null)
                {
                    if (_s != "")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(_s, dest);
                    }
                }
            }

            {
                // Same null-or-empty rule as redeemerClide, applied to field 10.
                string _s = obj.group;
                if (_s != null)
                {
                    if (_s != "")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(_s, dest);
                    }
                }
            }

            // Re-emits fields that an earlier Read stored as extension data because their numbers
            // were unknown here, so those fields pass through a round trip. They go last, after
            // all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.PromoCodeTO obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// Reads one PromoCodeTO, merging into _ref when one is given and creating a new instance
        /// otherwise; the result is never null. Fields may arrive in any order, and a repeated
        /// scalar field overwrites the earlier value, so the last occurrence wins. The loop ends
        /// when ReadFieldHeader returns 0: at the end of the input, or at the end of the enclosing
        /// sub-item when called from the RedeemedPromoCodeTO reader.
        /// </summary>
        private static com.torvinex.wolf.admin.PromoCodeTO Read(com.torvinex.wolf.admin.PromoCodeTO _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            // Given a value up front so that it is definitely assigned where case 3 uses it, since
            // that switch's default branch throws rather than assigning.
            com.torvinex.wolf.admin.PromoCodeTO.RedemptionType _tmpenum = default(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType);
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            // Every case creates the object lazily and registers it with the
                            // reader through NoteObject before assigning to it. This way the first
                            // field seen, whichever it is, produces the instance.
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            string _s_v = source.ReadString();
                            // A null from ReadString leaves the previous code in place rather than
                            // clearing it.
                            if (_s_v != null) _ref.code = _s_v;
                        }
                        continue;
                    case 2:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            string _s_v0 = source.ReadString();
                            if (_s_v0 != null) _ref.description = _s_v0;
                        }
                        continue;
                    case 3:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            // Maps the wire integer back: 1 to MultiUse, 2 to SingleUse, 3 to
                            // SingleGroupUse. Any other number, such as 0 or 4, throws and ends
                            // the whole read.
                            int _ix = source.ReadInt32();
                            switch (_ix)
                            {
                                case 1: _tmpenum = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.MultiUse; break;
                                case 2: _tmpenum = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleUse; break;
                                case 3: _tmpenum = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleGroupUse; break;
                                default: source.ThrowEnumException(typeof(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType), _ix); break; // throws
                            }
                            // Assigned only after the mapping, so a rejected number never reaches
                            // the object.
                            _ref.redemptionType = _tmpenum;
                        }
                        continue;
                    case 4:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            // A run of field 4 entries is read in one pass. After each string,
                            // TryReadFieldHeader consumes the next header only if it also carries
                            // field 4, leaving any other field number for the outer loop. Entries
                            // separated by other fields start a new pass here.
                            System.Collections.Generic.List<string> _l_v = _ref.rewardIds;
                            if (_l_v == null) _l_v = new System.Collections.Generic.List<string>();
                            int _nFieldNumber = source.FieldNumber;
                            do { _l_v.Add(source.ReadString()); } while (source.TryReadFieldHeader(_nFieldNumber));
                        }
                        continue;
                    case 5:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            // Timestamps, the count and the flag are read with the same varint
                            // types the writer used. A field absent from the stream keeps the
                            // target's current value, which matters for the count and flag that
                            // the writer omits at 0 and false.
                            _ref.activeFromTimestamp = source.ReadInt64();
                        }
                        continue;
                    case 6:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            _ref.activeUntilTimestamp = source.ReadInt64();
                        }
                        continue;
                    case 7:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            _ref.timesRedeemed = source.ReadInt32();
                        }
                        continue;
                    case 8:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            _ref.exhausted = source.ReadBoolean();
                        }
                        continue;
                    case 9:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            // Fields 9 and 10 read like code: an empty string on the wire is
                            // assigned, and a null from ReadString is not.
                            string _s_v1 = source.ReadString();
                            if (_s_v1 != null) _ref.redeemerClide = _s_v1;
                        }
                        continue;
                    case 10:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                            string _s_v2 = source.ReadString();
                            if (_s_v2 != null) _ref.group = _s_v2;
                        }
                        continue;
                    // Unknown field numbers are not discarded but kept in the object's extension
                    // data. The Write overload re-emits them through AppendExtensionData, so a
                    // round trip keeps them.
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while
            // Input with no fields at all, such as a zero-length sub-item, still yields a fresh
            // default PromoCodeTO rather than null.
            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.PromoCodeTO(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.PromoCodeTO _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes a lone RedemptionType as field 1, using the same 1, 2, 3 numbering as field 3 of
        /// PromoCodeTO. The value is always written, including the first member.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType obj, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (obj)
            {
                case com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.MultiUse: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleUse: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                case com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleGroupUse: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        } // end Write(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// Reads one integer, ignoring _ref, and maps 1, 2 and 3 back to the members, throwing on
        /// any other number. Unlike the message readers, it reads a single value and does not loop
        /// over headers.
        /// </summary>
        private static com.torvinex.wolf.admin.PromoCodeTO.RedemptionType Read(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType _ref, ProtoBuf.ProtoReader source)
        {
            com.torvinex.wolf.admin.PromoCodeTO.RedemptionType _tmpenum;
            int _ix = source.ReadInt32();
            switch (_ix)
            {
                case 1: _tmpenum = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.MultiUse; break;
                case 2: _tmpenum = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleUse; break;
                case 3: _tmpenum = com.torvinex.wolf.admin.PromoCodeTO.RedemptionType.SingleGroupUse; break;
                // The assignment after the call keeps _tmpenum definitely assigned for the return
                // below, because the language cannot see that the call throws.
                default: source.ThrowEnumException(typeof(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType), _ix); _tmpenum = default(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType); break; // throws
            }
            return _tmpenum;
        } // end Read(com.torvinex.wolf.admin.PromoCodeTO.RedemptionType _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes the timestamp and rewarded flag unconditionally, even at 0 and false, and the
        /// nested promo code only when present, followed by any retained unknown fields.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.RedeemedPromoCodeTO obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.RedeemedPromoCodeTO))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.RedeemedPromoCodeTO), obj.GetType());

            {
                long _i64 = obj.redeemedTimestamp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(_i64, dest);
            }

            {
                // Unlike exhausted in PromoCodeTO, rewarded is written even when false, so a
                // reader always overwrites it.
                bool _i = obj.rewarded;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(_i, dest);
            }

            {
                // A null promoCode writes no field 3 at all.
                com.torvinex.wolf.admin.PromoCodeTO _obj = obj.promoCode;
                if (_obj != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves the length prefix, the PromoCodeTO Write fills the
                    // body, and EndSubItem closes it with the final length. These three calls must
                    // stay paired and in this order for the enclosing message to stay well formed.
                    ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(_obj, dest);
                    PersistenceSerializer.Write(_obj, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
                }
            }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.RedeemedPromoCodeTO obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// Reads a RedeemedPromoCodeTO with the same loop and merge rules as the PromoCodeTO
        /// reader, and hands field 3 to that reader inside a sub-item.
        /// </summary>
        private static com.torvinex.wolf.admin.RedeemedPromoCodeTO Read(com.torvinex.wolf.admin.RedeemedPromoCodeTO _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.RedeemedPromoCodeTO(), source);
                            _ref.redeemedTimestamp = source.ReadInt64();
                        }
                        continue;
                    case 2:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.RedeemedPromoCodeTO(), source);
                            _ref.rewarded = source.ReadBoolean();
                        }
                        continue;
                    case 3:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.RedeemedPromoCodeTO(), source);
                            {
                                // The existing promoCode is passed in, so a field 3 entry merges
                                // into the object already held rather than replacing it. Two field
                                // 3 entries in one message therefore combine into one PromoCodeTO,
                                // with the later values winning.
                                com.torvinex.wolf.admin.RedeemedPromoCodeTO _t_ref = _ref;
                                com.torvinex.wolf.admin.PromoCodeTO _t_promoCode = _t_ref.promoCode;
                                // StartSubItem limits the inner read to the sub-message's length,
                                // which is what makes the inner loop's ReadFieldHeader return 0.
                                // EndSubItem then returns control to the outer message.
                                ProtoBuf.SubItemToken _token = ProtoBuf.ProtoReader.StartSubItem(source);
                                com.torvinex.wolf.admin.PromoCodeTO _v = PersistenceSerializer.Read(_t_promoCode, source);
                                ProtoBuf.ProtoReader.EndSubItem(_token, source);
                                // The PromoCodeTO reader always returns an instance, so this
                                // assigns whenever field 3 was present, including a new object
                                // when promoCode was null.
                                if (_v != null) _t_ref.promoCode = _v;
                            }
                        }
                        continue;
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.RedeemedPromoCodeTO(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while
            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.RedeemedPromoCodeTO(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.RedeemedPromoCodeTO _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes contestId as field 1 only when it is neither null nor empty, then any retained
        /// unknown fields. An empty contestId therefore yields a message with no known fields.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.ReqAbortContest obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqAbortContest))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqAbortContest), obj.GetType());

            {
                string _s = obj.contestId;
                if (_s != null)
                {
                    if (_s != "")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(_s, dest);
                    }
                }
            }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.ReqAbortContest obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// ContestId is set only when field 1 appears, so an absent id leaves the target's current
        /// value, and input with no fields yields a new default instance.
        /// </summary>
        private static com.torvinex.wolf.admin.ReqAbortContest Read(com.torvinex.wolf.admin.ReqAbortContest _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAbortContest(), source);
                            string _s_v = source.ReadString();
                            if (_s_v != null) _ref.contestId = _s_v;
                        }
                        continue;
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAbortContest(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while

            // Guarantees a non-null result even for input with no fields.
            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAbortContest(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.ReqAbortContest _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes id as field 1 whenever it is non-null, including empty, unlike the contest id
        /// above, which drops empty strings.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.ReqAbortJob obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqAbortJob))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqAbortJob), obj.GetType());

            {
                string _s = obj.id;
                if (_s != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.ReqAbortJob obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// Same loop as the other readers: field 1 goes into id, and anything else goes into
        /// extension data.
        /// </summary>
        private static com.torvinex.wolf.admin.ReqAbortJob Read(com.torvinex.wolf.admin.ReqAbortJob _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAbortJob(), source);
                            string _s_v = source.ReadString();
                            if (_s_v != null) _ref.id = _s_v;
                        }
                        continue;
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAbortJob(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while
            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAbortJob(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.ReqAbortJob _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes allianceId as field 1 when non-null, then each perk id as a separate field 2
        /// entry. A null or empty perk list writes no field 2.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.ReqAddPerks obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqAddPerks))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqAddPerks), obj.GetType());

            {
                string _s = obj.allianceId;
                if (_s != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            {
                System.Collections.Generic.List<string> _l = obj.perkIds;
                if (_l != null)
                {
                    System.Collections.Generic.List<string>.Enumerator en = _l.GetEnumerator();
                    while (en.MoveNext())
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(en.Current, dest);
                    }
                }
            }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.ReqAddPerks obj, ProtoBuf.ProtoWriter dest)

        private static com.torvinex.wolf.admin.ReqAddPerks Read(com.torvinex.wolf.admin.ReqAddPerks _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAddPerks(), source);
                            string _s_v = source.ReadString();
                            if (_s_v != null) _ref.allianceId = _s_v;
                        }
                        continue;
                    case 2:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAddPerks(), source);
                            // A run of consecutive field 2 entries is consumed in one pass, as
                            // with the reward ids of PromoCodeTO.
                            System.Collections.Generic.List<string> _l_v = _ref.perkIds;
                            if (_l_v == null) _l_v = new System.Collections.Generic.List<string>();
                            int _nFieldNumber = source.FieldNumber;
                            do { _l_v.Add(source.ReadString()); } while (source.TryReadFieldHeader(_nFieldNumber));
                        }
                        continue;
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAddPerks(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while
            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAddPerks(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.ReqAddPerks _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes the offset as field 1 unconditionally, even when zero. Negative offsets are plain
        /// int64 varints, not zigzag, so -1000 takes ten bytes on the wire while 1000 takes two.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.ReqAdjustServerTime obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqAdjustServerTime))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqAdjustServerTime), obj.GetType());

            {
                long _i64 = obj.offsetMsec;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(_i64, dest);
            }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.ReqAdjustServerTime obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// Reads the offset back as the same int64 varint. A message without field 1 leaves
        /// offsetMsec at the target's current value.
        /// </summary>
        private static com.torvinex.wolf.admin.ReqAdjustServerTime Read(com.torvinex.wolf.admin.ReqAdjustServerTime _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdjustServerTime(), source);
                            _ref.offsetMsec = source.ReadInt64();
                        }
                        continue;
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdjustServerTime(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while
            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdjustServerTime(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.ReqAdjustServerTime _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes the three strings as fields 1 to 3, each skipped only when null, so empty strings
        /// are sent and read back as empty.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.ReqAdminChangeRole obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqAdminChangeRole))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqAdminChangeRole), obj.GetType());

            {
                string _s = obj.allianceId;
                if (_s != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            {
                string _s = obj.clide;
                if (_s != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            {
                string _s = obj.targetRole;
                if (_s != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.ReqAdminChangeRole obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// Reads the three strings back by field number, in any order. A null from ReadString or a
        /// missing field leaves the matching member unchanged.
        /// </summary>
        private static com.torvinex.wolf.admin.ReqAdminChangeRole Read(com.torvinex.wolf.admin.ReqAdminChangeRole _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminChangeRole(), source);
                            string _s_v = source.ReadString();
                            if (_s_v != null) _ref.allianceId = _s_v;
                        }
                        continue;
                    case 2:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminChangeRole(), source);
                            string _s_v0 = source.ReadString();
                            if (_s_v0 != null) _ref.clide = _s_v0;
                        }
                        continue;
                    case 3:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminChangeRole(), source);
                            string _s_v1 = source.ReadString();
                            if (_s_v1 != null) _ref.targetRole = _s_v1;
                        }
                        continue;
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminChangeRole(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while

            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminChangeRole(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.ReqAdminChangeRole _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes allianceId as field 1 when non-null, then any retained unknown fields.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.ReqAdminStartKingdomLeague obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqAdminStartKingdomLeague))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqAdminStartKingdomLeague), obj.GetType());

            {
                string _s = obj.allianceId;
                if (_s != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(_s, dest);
                }
            }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.ReqAdminStartKingdomLeague obj, ProtoBuf.ProtoWriter dest)

        /// <summary>
        /// Reads allianceId from field 1 and keeps other fields as extension data. With no fields
        /// at all, it still returns a new instance.
        /// </summary>
        private static com.torvinex.wolf.admin.ReqAdminStartKingdomLeague Read(com.torvinex.wolf.admin.ReqAdminStartKingdomLeague _ref, ProtoBuf.ProtoReader source)
        {
            int _fieldnum;
            while ((_fieldnum = source.ReadFieldHeader()) > 0)
            {
                switch (_fieldnum)
                {
                    case 1:
                        {
                            if (_ref == null)
                                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminStartKingdomLeague(), source);
                            string _s_v = source.ReadString();
                            if (_s_v != null) _ref.allianceId = _s_v;
                        }
                        continue;
                    default:
                        if (_ref == null)
                            ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminStartKingdomLeague(), source);
                        source.AppendExtensionData(_ref);
                        continue;
                } // end switch
            } // end while

            if (_ref == null)
                ProtoBuf.ProtoReader.NoteObject(_ref = new com.torvinex.wolf.admin.ReqAdminStartKingdomLeague(), source);
            return _ref;
        } // end Read(com.torvinex.wolf.admin.ReqAdminStartKingdomLeague _ref, ProtoBuf.ProtoReader source)

        /// <summary>
        /// Writes participantId as field 1 and contestId as field 2, each left out when null or
        /// empty. A request with both ids empty serializes to only its retained unknown fields,
        /// possibly zero bytes.
        /// </summary>
        private static void Write(com.torvinex.wolf.admin.ReqCancelWaiting obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(com.torvinex.wolf.admin.ReqCancelWaiting))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.admin.ReqCancelWaiting), obj.GetType());

            {
                string _s = obj.participantId;
                if (_s != null)
                {
                    if (_s != "")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(_s, dest);
                    }
                }
            }

            {
                string _s = obj.contestId;
                if (_s != null)
                {
                    if (_s != "")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(_s, dest);
                    }
                }
            }

            // Unknown fields come last, after fields 1 and 2.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        } // end Write(com.torvinex.wolf.admin.ReqCancelWaiting obj, ProtoBuf.ProtoWriter dest)
    } // end class PersistenceSerializer
// end Namespace
