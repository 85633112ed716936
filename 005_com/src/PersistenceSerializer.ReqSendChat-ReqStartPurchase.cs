using System.Linq;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Reads a ReqSendChat from the current message or sub-item, merging into instance when one
        /// is passed. Fields absent from the stream keep their current values.
        /// </summary>
        private static global::com.torvinex.wolf.commands.ReqSendChat Read(global::com.torvinex.wolf.commands.ReqSendChat instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop. Field order on the wire does not matter.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    // The instance is created only when a field arrives, so a caller-supplied
                    // instance is merged into rather than replaced. NoteObject registers the new
                    // object with the reader before any nested reads run.
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSendChat(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     // A null from ReadString leaves the existing message untouched. An empty
                     // string is not null, so it does overwrite it.
                     if(prop != null) tmp.message = prop;}continue;
                    case 2:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSendChat(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    int value = source.ReadInt32();
                    // Wire values 0 to 7, 9 and 10 are accepted. Any other value, including 8 and
                    // negatives, throws instead of being stored as an unnamed Scope. Changing a
                    // number here breaks exchange with peers that still use the old number.
                    switch (value)
                    {
                        case 0:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.Unknown;
                            break;
                        case 1:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.Global;
                            break;
                        case 2:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.Alliance;
                            break;
                        case 3:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.KingdomRaid;
                            break;
                        case 4:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.PersonalTournament;
                            break;
                        case 5:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.Whisper;
                            break;
                        case 6:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.Lords;
                            break;
                        case 7:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.KingdomLeague;
                            break;
                        case 9:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.RelicLeague;
                            break;
                        case 10:
                            tmp.scope = global::com.torvinex.wolf.model.ChatTO.Scope.RelicWar;
                            break;
                        default:
                            // The exception ends the whole read, so the caller gets no partly
                            // filled instance.
                            source.ThrowEnumException(typeof(global::com.torvinex.wolf.model.ChatTO.Scope), value);
                            break;
                    }
                    }continue;
                    case 3:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSendChat(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.contestId = prop;}continue;
                    case 4:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSendChat(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.targetClide = prop;}continue;
#if SERIALIZER_011_SHAPES // built field holds BaseAction, a raksha item, not a protobuf-net type
                    case 5:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSendChat(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance.actions?.ToList();
                    if (tmp == null) tmp = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.BaseActionTO>();
                     // Repeated field 5 arrives as a run of length-prefixed sub-messages. The loop
                     // keeps consuming while the next header carries the same field number, so
                     // this one case handles any count of consecutive entries.
                     int fieldNumber = source.FieldNumber; do {
                    // StartSubItem limits the reader to this entry's length prefix, so the nested
                    // Read sees end-of-message at the entry boundary. EndSubItem must follow it to
                    // restore the outer limit.
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each element is read into a fresh object, never merged into an earlier
                    // element.
                    var item = Read((global::com.torvinex.wolf.config.BaseActionTO)null, source);
                     global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp.Add(item);
                     } while (source.TryReadFieldHeader(fieldNumber)); if (tmp != null) instance.actions = tmp.ToArray(); }continue;
#endif
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSendChat(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Unknown field numbers are kept as extension data instead of being dropped.
                    // That way fields from a newer sender survive being read and written again by
                    // this code.
                    source.SkipField();
                    break;
                }
            }
            // An empty message still yields a new object, never null.
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSendChat(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqSetAllianceFlag instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass could carry fields this method does not
            // write, so it throws instead of truncating them.
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqSetAllianceFlag)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSetAllianceFlag), instance.GetType());
#if SERIALIZER_011_SHAPES // built field holds AllianceFlag, a raksha item, not a protobuf-net type
            global::com.torvinex.wolf.config.AllianceFlagTO tmp;
            tmp = instance.flag;
            // A null flag writes nothing, and the reader then leaves flag unchanged.
            if(tmp != null)
            {
                // Field 1 with wire type String gives the header byte (1 << 3) | 2 = 0x0A. The
                // flag's length and bytes follow it.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                // nested Write has produced its bytes. The two calls must stay paired around the
                // nested Write.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
#endif
            // Extension data collected on read is written after the known fields, which completes
            // the round trip of unknown fields.
        }
        private static global::com.torvinex.wolf.commands.ReqSetAllianceFlag Read(global::com.torvinex.wolf.commands.ReqSetAllianceFlag instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
#if SERIALIZER_011_SHAPES // built AllianceFlag is a raksha item, not a protobuf-net type
                    case 1:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetAllianceFlag(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current flag is passed in, so a repeated field 1 merges into the same
                    // object instead of replacing it. A null result leaves flag as it was.
                    var val = Read(instance.flag, source);
                     global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                     if(val != null) tmp.flag = val;}continue;
#endif
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetAllianceFlag(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetAllianceFlag(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqSetAllianceName instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqSetAllianceName)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSetAllianceName), instance.GetType());
            string tmp;
            tmp = instance.name;
            // A null name writes no field. An empty name writes field 1 with length 0, as 0x0A
            // 0x00.
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }
        }
        private static global::com.torvinex.wolf.commands.ReqSetAllianceName Read(global::com.torvinex.wolf.commands.ReqSetAllianceName instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetAllianceName(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.name = prop;}continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetAllianceName(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetAllianceName(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines), instance.GetType());
            {global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TimelineStatusTO> tmp;
            tmp = instance.timers?.ToList();
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart. Each element goes under field 2, and the reader must use the same number.
            if (tmp != null && tmp.Count != 0) { foreach(var obj in tmp) {
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                Write(obj, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }}}}
        }
        private static global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines Read(global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Timers live in field 2. A field 1 would fall through to extension data.
                    case 2:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance.timers?.ToList();
                    if (tmp == null) tmp = new global::System.Collections.Generic.List<global::com.torvinex.wolf.model.TimelineStatusTO>();
                     int fieldNumber = source.FieldNumber; do {
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var item = Read((global::com.torvinex.wolf.model.TimelineStatusTO)null, source);
                     global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp.Add(item);
                     } while (source.TryReadFieldHeader(fieldNumber)); if (tmp != null) instance.timers = tmp.ToArray(); }continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetInAppPurchaseTimelines(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqSetPersonalFlag instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqSetPersonalFlag)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqSetPersonalFlag), instance.GetType());
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
            global::com.torvinex.wolf.config.PersonalFlagTO tmp;
            tmp = instance.flag;
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
#endif
        }
        private static global::com.torvinex.wolf.commands.ReqSetPersonalFlag Read(global::com.torvinex.wolf.commands.ReqSetPersonalFlag instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
#if SERIALIZER_011_SHAPES // built PersonalFlag is a raksha item, not a protobuf-net type
                    case 1:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetPersonalFlag(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var val = Read(instance.flag, source);
                     global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                     if(val != null) tmp.flag = val;}continue;
#endif
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetPersonalFlag(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqSetPersonalFlag(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqStartCampaignBattle instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqStartCampaignBattle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqStartCampaignBattle), instance.GetType());
            {string tmp;
            tmp = instance.campaignGroupId;
            // Each id is optional on its own. A null one is omitted while the other is still
            // written.
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }}
            {string tmp;
            tmp = instance.campaignNodeId;
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }}
        }
        private static global::com.torvinex.wolf.commands.ReqStartCampaignBattle Read(global::com.torvinex.wolf.commands.ReqStartCampaignBattle instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartCampaignBattle(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.campaignGroupId = prop;}continue;
                    case 2:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartCampaignBattle(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.campaignNodeId = prop;}continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartCampaignBattle(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartCampaignBattle(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        /// <summary>
        /// ReqStartContest, ReqStartEliteMode, ReqStartKingdomLeague and ReqStartPersonalTournament
        /// all encode contestTemplateId as field 1, so their bytes are identical. Which command a
        /// payload holds cannot be told from the message itself.
        /// </summary>
        private static void Write(global::com.torvinex.wolf.commands.ReqStartContest instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqStartContest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqStartContest), instance.GetType());
            string tmp;
            tmp = instance.contestTemplateId;
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }
        }
        private static global::com.torvinex.wolf.commands.ReqStartContest Read(global::com.torvinex.wolf.commands.ReqStartContest instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.contestTemplateId = prop;}continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartContest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqStartEliteMode instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqStartEliteMode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqStartEliteMode), instance.GetType());
            string tmp;
            tmp = instance.contestTemplateId;
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }
        }
        private static global::com.torvinex.wolf.commands.ReqStartEliteMode Read(global::com.torvinex.wolf.commands.ReqStartEliteMode instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartEliteMode(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.contestTemplateId = prop;}continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartEliteMode(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartEliteMode(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqStartKingdomLeague instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqStartKingdomLeague)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqStartKingdomLeague), instance.GetType());
            string tmp;
            tmp = instance.contestTemplateId;
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }
        }
        private static global::com.torvinex.wolf.commands.ReqStartKingdomLeague Read(global::com.torvinex.wolf.commands.ReqStartKingdomLeague instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartKingdomLeague(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.contestTemplateId = prop;}continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartKingdomLeague(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartKingdomLeague(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqStartPersonalTournament instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqStartPersonalTournament)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqStartPersonalTournament), instance.GetType());
            string tmp;
            tmp = instance.contestTemplateId;
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }
        }
        private static global::com.torvinex.wolf.commands.ReqStartPersonalTournament Read(global::com.torvinex.wolf.commands.ReqStartPersonalTournament instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPersonalTournament(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.contestTemplateId = prop;}continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPersonalTournament(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPersonalTournament(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
        private static void Write(global::com.torvinex.wolf.commands.ReqStartPurchase instance, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)instance.GetType() != (object)typeof(global::com.torvinex.wolf.commands.ReqStartPurchase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.commands.ReqStartPurchase), instance.GetType());
            {string tmp;
            tmp = instance.bundleId;
            if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }}
            {global::com.torvinex.wolf.commands.StoreType tmp;
            tmp = instance.storeType;
            // storeType is written on every call, even ANDROID, which encodes as 0; purchaseTime,
            // by contrast, is skipped at 0. For IOS the bytes are 0x10 0x01: header (2 << 3) | 0,
            // then value 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            switch (tmp)
            {
                case global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::com.torvinex.wolf.commands.StoreType.APP_STORE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                default:
                    // A StoreType value with no wire number throws here rather than sending an
                    // unmapped number.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp);
                    break;
            }
            }
            {var tmp = instance.purchaseTime;
            // Zero is omitted, so a reader sees no field 3 and keeps purchaseTime as it was, which
            // is 0 for a newly created instance. A value of 1 encodes as 0x18 0x01. A negative
            // value takes ten bytes as a varint.
            if(tmp != (long)0L) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest); }}
        }
        private static global::com.torvinex.wolf.commands.ReqStartPurchase Read(global::com.torvinex.wolf.commands.ReqStartPurchase instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:

                    string prop;
                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    prop = source.ReadString();
                     if(prop != null) tmp.bundleId = prop;}continue;
                    case 2:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = instance;
                    int value = source.ReadInt32();
                    // This mapping must mirror Write: 0 is ANDROID and 1 is IOS. Anything else
                    // throws.
                    switch (value)
                    {
                        case 0:
                            tmp.storeType = global::com.torvinex.wolf.commands.StoreType.GOOGLE_PLAY;
                            break;
                        case 1:
                            tmp.storeType = global::com.torvinex.wolf.commands.StoreType.APP_STORE;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.StoreType), value);
                            break;
                    }
                    }continue;
                    case 3:

                    if (instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                     {var tmp = (long)0;
                    tmp = source.ReadInt64();
                     // purchaseTime is assigned whenever field 3 is present, including an explicit
                     // 0.
                     instance.purchaseTime=tmp;}continue;
                    default:
                    if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    break;
                }
            }
            if(instance == null) { instance = new global::com.torvinex.wolf.commands.ReqStartPurchase(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            return instance;
        }
}
