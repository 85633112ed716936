/*
 * Converts campaign configuration objects to and from the protocol buffer wire format through
 * static Read and Write overloads on a TypeModel subclass, one overload per object type. Each Read
 * loops over field headers, creates the target object on first need and registers it with
 * NoteObject, dispatches on the field number, and hands unrecognised numbers to the object's
 * extension data. Each Write first rejects subclasses, then skips fields that hold their default,
 * writes a header and payload for the rest, and appends stored extension data last. Nested
 * messages and repeated entries go through the matching overload between StartSubItem and
 * EndSubItem, and the static type of the argument picks that overload.
 */
using System.Linq;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using com.torvinex.wolf.config;
    public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
    {
    /// <summary>
    /// Fills the given CampaignGroupTO, or a new one when value is null, and returns it. Passing an
    /// existing instance merges the wire data into it: scalars are overwritten and arrays are
    /// extended.
    /// </summary>
    private static com.torvinex.wolf.config.CampaignGroupTO Read(com.torvinex.wolf.config.CampaignGroupTO value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader yields 0 at the end of the current message or sub-message, which ends
        // the loop. Fields are handled in whatever order they arrive. When a number repeats, a
        // later scalar replaces an earlier one.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                // Any number without a case, here 14 to 99 and anything above 100, is kept through
                // AppendExtensionData rather than dropped, so a later Write can emit it again. The
                // break only leaves the switch, and the while loop then reads the next header.
                default:
                    // Every case repeats this lazy creation, so a message holding only unknown
                    // fields still yields an instance. NoteObject registers the new object with
                    // the reader before any nested read, which gives it a place in the reader's
                    // reference tracking ahead of its children.
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The string field arrives as a length-delimited payload. The null check below
                    // keeps the current id when the reader returns no string.
                    var tmpid = source.ReadString();
                    if(tmpid != null) value.id = tmpid;
                    continue;
                case 2:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmprequirements = source.ReadString();
                    if(tmprequirements != null) value.requirements = tmprequirements;
                    continue;
                case 3:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The existing array is copied into a list so that entries on the wire are
                    // appended after any nodes already present. For example, 2 existing nodes plus
                    // 3 on the wire give an array of 5.
                    var tmpcampaignNodes = value.campaignNodes?.ToList();
                    if(tmpcampaignNodes == null) tmpcampaignNodes = new global::System.Collections.Generic.List<com.torvinex.wolf.config.CampaignNodeTO>();
                    {
                        // Each element is its own length-delimited sub-message sharing one field
                        // number. Storing that number lets TryReadFieldHeader consume the next
                        // header only when it repeats 3, so consecutive elements are read in one
                        // pass. A different number is left for the outer loop.
                        var fieldnumber = source.FieldNumber;
                        do {
                            var tmpsubItem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The cast on null selects the CampaignNodeTO overload and makes it
                            // build a fresh node for each element, instead of merging into an
                            // existing one.
                            var tmpnewItem = Read((com.torvinex.wolf.config.CampaignNodeTO)null, source);
                            // The token from StartSubItem must be handed back here. The reader
                            // uses it to close the length-limited region and return to the parent
                            // message.
                            global::ProtoBuf.ProtoReader.EndSubItem(tmpsubItem, source);
                            tmpcampaignNodes.Add(tmpnewItem);
                        } while (source.TryReadFieldHeader(fieldnumber));
                    } if (tmpcampaignNodes != null) value.campaignNodes = tmpcampaignNodes.ToArray();
                    continue;
                case 4:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The position is read as a 32-bit float. If the field appears twice, the last
                    // occurrence wins.
                    value.mapPositionX = source.ReadSingle();
                    continue;
                case 5:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.mapPositionY = source.ReadSingle();
                    continue;
                case 6:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpmapViewPrefab = source.ReadString();
                    if(tmpmapViewPrefab != null) value.mapViewPrefab = tmpmapViewPrefab;
                    continue;
                case 7:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpmapUiPrefab = source.ReadString();
                    if(tmpmapUiPrefab != null) value.mapUiPrefab = tmpmapUiPrefab;
                    continue;
                case 8:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpmapImage = source.ReadString();
                    if(tmpmapImage != null) value.mapImage = tmpmapImage;
                    continue;
                case 9:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpname = source.ReadString();
                    if(tmpname != null) value.name = tmpname;
                    continue;
                case 10:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpshowRequirements = source.ReadString();
                    if(tmpshowRequirements != null) value.showRequirements = tmpshowRequirements;
                    continue;
                case 11:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmplocation = source.ReadString();
                    if(tmplocation != null) value.location = tmplocation;
                    continue;
                case 12:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpoverlayColour = source.ReadString();
                    if(tmpoverlayColour != null) value.overlayColour = tmpoverlayColour;
                    continue;
                case 13:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpmapPrefab = source.ReadString();
                    if(tmpmapPrefab != null) value.mapPrefab = tmpmapPrefab;
                    continue;
                case 100:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignGroupTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Field 100 carries key/value pair sub-messages. They use the same
                    // append-and-merge pattern as the nodes, so extensions already on the object
                    // are kept ahead of the new ones.
                    var tmpextensions = value.extensions?.ToList();
                    if(tmpextensions == null) tmpextensions = new global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                    {
                        var fieldnumber = source.FieldNumber;
                        do {
                            var tmpsubItem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var tmpnewItem = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmpsubItem, source);
                            tmpextensions.Add(tmpnewItem);
                        } while (source.TryReadFieldHeader(fieldnumber));
                    } if (tmpextensions != null) value.extensions = tmpextensions.ToArray();
                    continue;
            }
        }
        // An empty message ends the loop before any field creates the object. This final step
        // therefore returns a new default instance rather than null.
        if(value == null) 
        {    
            value = new com.torvinex.wolf.config.CampaignGroupTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Emits a CampaignLevelTO in ascending field number order, followed by any retained unknown
    /// fields. Value must be non-null, because GetType is called on it straight away.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.CampaignLevelTO value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance throws, because only the fields
        // listed here would be written and anything the subclass adds would be lost.
        if(value.GetType() != typeof(com.torvinex.wolf.config.CampaignLevelTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CampaignLevelTO), value.GetType());
        {
            var tmp = value.id;
            // The id is written whenever it is non-null, even when empty. Name and canvas below
            // also skip the empty string, so an empty id is the only string here that appears on
            // the wire.
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            var tmp = value.layout;
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // The header uses the String wire type, meaning a length-delimited payload.
                // StartSubItem opens that region, and the nested Write fills it with the layout's
                // own fields.
                var tmpsubItem = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmpsubItem, dest);
            }
        }
        {
            var tmp = value.triggers;
            if(tmp != null)
            {
                // Each element gets its own header with number 5, which matches the do/while loop
                // in Read that consumes repeated headers. An empty array writes nothing at all, so
                // on reading the field stays as the object already held it. The loop walks a list
                // copy of the array.
                foreach(var tmpitem in (tmp?.ToList()))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    var tmpsubItem = global::ProtoBuf.ProtoWriter.StartSubItem(tmpitem, dest);
                    Write(tmpitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmpsubItem, dest);
                }
            }
        }
        {
            var tmp = value.name;
            if(tmp != null)
            {
                // An empty name is treated like a missing one and omitted. A reader then leaves
                // name at whatever value the object already had.
                if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
        }
        {
            var tmp = value.loot;
            if(tmp != null)
            {
                foreach(var tmpitem in (tmp?.ToList()))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                    var tmpsubItem = global::ProtoBuf.ProtoWriter.StartSubItem(tmpitem, dest);
                    Write(tmpitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmpsubItem, dest);
                }
            }
        }
        {
            var tmp = value.extensions;
            if(tmp != null)
            {
                foreach(var tmpitem in (tmp?.ToList()))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    var tmpsubItem = global::ProtoBuf.ProtoWriter.StartSubItem(tmpitem, dest);
                    Write(tmpitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmpsubItem, dest);
                }
            }
        }
        {
            var tmp = value.simulateBattle;
            // A boolean is written only when it differs from its default of false. Absence on the
            // wire therefore means false only if the reading object starts out false.
            if(tmp != false)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
            }
        }
        {
            var tmp = value.userIsDefender;
            if(tmp != false)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
            }
        }
        {
            var tmp = value.defenceTitansLevel;
            // Here the skipped default is 1, not 0. A value of 3 writes header 13 and varint 3, a
            // value of 0 is written explicitly, and a value of 1 writes nothing. Reading then
            // leaves the field as the object held it.
            if(tmp != 1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
            }
        }
        {
            var tmp = value.preRegisterViews;
            // The default here is true, so only false is written, as header 14 and varint 0.
            if(tmp != true)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
            }
        }
        {
            var tmp = value.canvas;
            if(tmp != null)
            {
                if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
        }
        // Unknown fields captured by Read's default branch are emitted after all known fields,
        // which keeps them through a read/write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Fields 3, 4, 8 and 9 have no case, so if present they end up in extension data with any
    /// other unknown numbers. The lazy creation, merge and end-of-message rules are the same as in
    /// the CampaignGroupTO reader.
    /// </summary>
    private static com.torvinex.wolf.config.CampaignLevelTO Read(com.torvinex.wolf.config.CampaignLevelTO value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpid = source.ReadString();
                    if(tmpid != null) value.id = tmpid;
                    continue;
                case 2:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The current layout is passed in, so a layout sub-message merges into the
                    // existing object instead of replacing it. When layout is null, the nested
                    // Read creates one.
                    var tmplayout = value.layout;
                    var tmpsubItem = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmplayout_2 = Read(tmplayout, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpsubItem, source);
                    // The nested Read returns the instance it filled. Assigning it back is what
                    // stores a newly created layout.
                    if (tmplayout_2 != null) value.layout = tmplayout_2;
                    continue;
                case 5:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmptriggers = value.triggers?.ToList();
                    if(tmptriggers == null) tmptriggers = new global::System.Collections.Generic.List<com.torvinex.wolf.config.WorldTriggerTO>();
                    {
                        var fieldnumber = source.FieldNumber;
                        do {
                            // The suffixed names are needed because every case of a switch shares
                            // one declaration scope, so tmpsubItem from case 2 cannot be declared
                            // again.
                            var tmpsubItem_3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var tmpnewItem = Read((com.torvinex.wolf.config.WorldTriggerTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmpsubItem_3, source);
                            tmptriggers.Add(tmpnewItem);
                        } while (source.TryReadFieldHeader(fieldnumber));
                    } if (tmptriggers != null) value.triggers = tmptriggers.ToArray();
                    continue;
                case 6:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpname = source.ReadString();
                    if(tmpname != null) value.name = tmpname;
                    continue;
                case 7:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Loot entries are ResourceTO sub-messages appended after any already on the
                    // object. For example, an object holding 1 entry that reads 2 more ends with
                    // 3.
                    var tmploot = value.loot?.ToList();
                    if(tmploot == null) tmploot = new global::System.Collections.Generic.List<com.torvinex.wolf.config.ResourceTO>();
                    {
                        var fieldnumber = source.FieldNumber;
                        do {
                            var tmpsubItem_5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var tmpnewItem = Read((com.torvinex.wolf.config.ResourceTO)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmpsubItem_5, source);
                            tmploot.Add(tmpnewItem);
                        } while (source.TryReadFieldHeader(fieldnumber));
                    } if (tmploot != null) value.loot = tmploot.ToArray();
                    continue;
                case 10:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpextensions = value.extensions?.ToList();
                    if(tmpextensions == null) tmpextensions = new global::System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                    {
                        var fieldnumber = source.FieldNumber;
                        do {
                            var tmpsubItem_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var tmpnewItem = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmpsubItem_7, source);
                            tmpextensions.Add(tmpnewItem);
                        } while (source.TryReadFieldHeader(fieldnumber));
                    } if (tmpextensions != null) value.extensions = tmpextensions.ToArray();
                    continue;
                case 11:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The boolean is read from a varint, and any nonzero value reads as true.
                    // Write only emits true, so in data from Write this field is present only when
                    // set.
                    value.simulateBattle = source.ReadBoolean();
                    continue;
                case 12:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.userIsDefender = source.ReadBoolean();
                    continue;
                case 13:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Read as an unsigned varint, the counterpart of WriteUInt32 in Write. A value
                    // of 1 never reaches this case when written by Write above.
                    value.defenceTitansLevel = source.ReadUInt32();
                    continue;
                case 14:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Write emits this field only when it is false, so a reader that starts it as
                    // true restores the written state.
                    value.preRegisterViews = source.ReadBoolean();
                    continue;
                case 15:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignLevelTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpcanvas = source.ReadString();
                    if(tmpcanvas != null) value.canvas = tmpcanvas;
                    continue;
            }
        }
        if(value == null) 
        {    
            value = new com.torvinex.wolf.config.CampaignLevelTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the three string fields of CampaignMapContextTO with numbers 1 to 3. Each is left out
    /// when it is null or empty, and retained unknown fields are appended at the end.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.CampaignMapContextTO value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(com.torvinex.wolf.config.CampaignMapContextTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CampaignMapContextTO), value.GetType());
        {
            var tmp = value.campaign;
            if(tmp != null)
            {
                if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
        }
        {
            var tmp = value.currentLevel;
            if(tmp != null)
            {
                if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
        }
        {
            var tmp = value.selectedLevel;
            if(tmp != null)
            {
                if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Mirrors the writer above: each string case overwrites its field, and anything else is kept
    /// as extension data. An empty message still yields a new instance.
    /// </summary>
    private static com.torvinex.wolf.config.CampaignMapContextTO Read(com.torvinex.wolf.config.CampaignMapContextTO value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignMapContextTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                case 1:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignMapContextTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // A null result from ReadString leaves the campaign value untouched.
                    var tmpcampaign = source.ReadString();
                    if(tmpcampaign != null) value.campaign = tmpcampaign;
                    continue;
                case 2:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignMapContextTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpcurrentLevel = source.ReadString();
                    if(tmpcurrentLevel != null) value.currentLevel = tmpcurrentLevel;
                    continue;
                case 3:
                    if(value == null) 
                    {    
                        value = new com.torvinex.wolf.config.CampaignMapContextTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    var tmpselectedLevel = source.ReadString();
                    if(tmpselectedLevel != null) value.selectedLevel = tmpselectedLevel;
                    continue;
            }
        }
        // Reached with value still null only when the message had no fields at all.
        if(value == null) 
        {    
            value = new com.torvinex.wolf.config.CampaignMapContextTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a CampaignNodeTO. As with the other writers, value must be non-null and of exactly
    /// this type, and default-valued fields are omitted.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.CampaignNodeTO value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(com.torvinex.wolf.config.CampaignNodeTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.CampaignNodeTO), value.GetType());
        {
            var tmp = value.id;
            // Like CampaignLevelTO.id, this id is written even when empty, and only null
            // suppresses it.
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        {
            var tmp = value.winRewards;
            if(tmp != null)
            {
                // Each reward is its own length-delimited sub-message under field 2, written
                // through the overload that matches the element type.
                foreach(var tmpitem in (tmp?.ToList()))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    var tmpsubItem = global::ProtoBuf.ProtoWriter.StartSubItem(tmpitem, dest);
                    Write(tmpitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tmpsubItem, dest);
                }
            }
        }
        {
            var tmp = value.type;
            // UnknownCampaignNodeType is the default and is left off the wire, so any other member
            // produces header 3 followed by its number.
            if(tmp != com.torvinex.wolf.config.CampaignNodeType.UnknownCampaignNodeType)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                // Each named member is mapped to an explicit wire number instead of its underlying
                // integer. For example, PvE_Defense writes varint 4. A value that matches none of
                // the listed members, such as an arbitrary integer cast to the enum, goes to
                // ThrowEnumException after the header has already been written.
                switch(tmp) {
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnknownCampaignNodeType: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.PvE_Attack: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.PvP: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.Story: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.PvE_Defense: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType1: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType2: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType3: global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType4: global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType5: global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType6: global::ProtoBuf.ProtoWriter.WriteInt32((int)10, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType7: global::ProtoBuf.ProtoWriter.WriteInt32((int)11, dest); break;
                case com.torvinex.wolf.config.CampaignNodeType.UnusedCampaignNodeType8: global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest); break;
                }
            }
        }
        {
            var tmp = value.campaignLevel;
            if(tmp != null)
            {
                if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
        }
        {
            var tmp = value.name;
            if(tmp != null)
            {
                if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
        }
        {
            var tmp = value.mapPositionX;
            // The comparison uses float equality, so negative zero also counts as 0F and is
            // omitted, while NaN compares unequal and is written.
            if(tmp != 0F)
            {
                // Fixed32 stores the float as four raw bytes, whatever its magnitude.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(tmp, dest);
            }
        }
        {
            var tmp = value.mapPositionY;
            if(tmp != 0F)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(tmp, dest);
            }
        }
        {
            var tmp = value.difficultyPower;
            if(tmp != 0)
            {
                // SignedVariant uses zigzag encoding, so small negatives stay short: 0 maps to 0,
                // -1 to 1, 1 to 2 and -2 to 3. A plain varint of -1 would take ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        // Known fields are written first, then any unknown fields the node picked up when it was
        // read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
