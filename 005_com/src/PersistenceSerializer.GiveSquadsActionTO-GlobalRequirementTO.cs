/*
 * Hand-written protobuf serialization for two config types, inside a partial TypeModel subclass.
 * Each Write first rejects any subclass instance. It writes fields 1 and 2 as strings only when
 * they are non-empty, writes boolean field 3 in only one of its two states, then appends preserved
 * unknown fields. Each Read loops over field headers and creates its object lazily, registering it
 * with the reader. It copies known fields into that object, keeps unknown ones as extension data,
 * and always returns a non-null object. A Write and the Read for the same type must agree on field
 * numbers 1 to 3 and their wire types.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {

    private static void Write(com.torvinex.wolf.config.GiveSquadsActionTO obj, global::ProtoBuf.ProtoWriter writer) {
        // An exact-type match is required, so a subclass instance reaches ThrowUnexpectedSubtype
        // instead of being written with only these three fields.
        if(global::System.Object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.wolf.config.GiveSquadsActionTO)))
        {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.GiveSquadsActionTO), obj.GetType());
        }
        string troop = obj.troop;
        // Null and empty both leave out field 1, so after a round trip an empty troop and a null
        // troop look the same: Read never assigns it, and the object keeps whatever value it
        // already had.
        if(troop == null)
        {
        }
        else if(troop == "")
        {
        }
        else
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, (global::ProtoBuf.ProtoWriter)writer);
            global::ProtoBuf.ProtoWriter.WriteString(troop, (global::ProtoBuf.ProtoWriter)writer);
        }
        string banner = obj.banner;
        if(banner == null)
        {
        }
        else if(banner == "")
        {
        }
        else
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, (global::ProtoBuf.ProtoWriter)writer);
            global::ProtoBuf.ProtoWriter.WriteString(banner, (global::ProtoBuf.ProtoWriter)writer);
        }
        bool add = obj.add;
        // Field 3 is written only when add is false, so a true value adds no bytes. For example,
        // add=false writes tag byte 0x18 ((3<<3)|0 for a varint) and then 0x00.
        if(add)
        {
        }
        else
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoWriter)writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(add, (global::ProtoBuf.ProtoWriter)writer);
        }
        // Unknown fields that Read's default branch stored are written again after the known ones,
        // so data this code does not model survives a round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, (global::ProtoBuf.ProtoWriter)writer);
    }

    private static com.torvinex.wolf.config.GiveSquadsActionTO Read(com.torvinex.wolf.config.GiveSquadsActionTO obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
        // arrive in any order or repeat.
        while ((num = reader.ReadFieldHeader())> 0)
        {
            switch (num) {
                case 1:
                    // The object is only created here when the caller passed null. A
                    // caller-supplied instance is filled in place, and any field absent from the
                    // input keeps its value.
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GiveSquadsActionTO();
                        // The new instance is registered with the reader before any of its fields
                        // are assigned.
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        com.torvinex.wolf.config.GiveSquadsActionTO target = obj;
                        string troop = reader.ReadString();
                        // A null result leaves the current troop unchanged rather than clearing
                        // it.
                        if(troop == null)
                        {
                        }
                        else
                        {
                            target.troop = troop;
                        }
                    }
                    continue;
                case 2:
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GiveSquadsActionTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        com.torvinex.wolf.config.GiveSquadsActionTO target = obj;
                        string banner = reader.ReadString();
                        if(banner == null)
                        {
                        }
                        else
                        {
                            target.banner = banner;
                        }
                    }
                    continue;
                case 3:
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GiveSquadsActionTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // If field 3 appears more than once, each read overwrites add, so the last
                    // occurrence wins.
                    obj.add = reader.ReadBoolean()
                    ;
                    continue;
                default:
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GiveSquadsActionTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // An unrecognized field number is stored on the object as extension data
                    // instead of being dropped, so the matching Write can append it again.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // For an empty message no case runs, so the object is created here; this is what makes the
        // return value non-null.
        if((object)(obj) == null)
        {
            obj = new com.torvinex.wolf.config.GiveSquadsActionTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writer for GlobalRequirementTO. It has the same structure as the one above, but field 3 is
    /// written in the opposite state.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.GlobalRequirementTO obj, global::ProtoBuf.ProtoWriter writer) {
        if(global::System.Object.ReferenceEquals(obj.GetType(), typeof(com.torvinex.wolf.config.GlobalRequirementTO)))
        {
        }
        else
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.GlobalRequirementTO), obj.GetType());
        }
        string globalName = obj.globalName;
        // Null and empty globalName are both left off the wire, just like troop and banner.
        if(globalName == null)
        {
        }
        else if(globalName == "")
        {
        }
        else
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, (global::ProtoBuf.ProtoWriter)writer);
            global::ProtoBuf.ProtoWriter.WriteString(globalName, (global::ProtoBuf.ProtoWriter)writer);
        }
        string requiredValue = obj.requiredValue;
        if(requiredValue == null)
        {
        }
        else if(requiredValue == "")
        {
        }
        else
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, (global::ProtoBuf.ProtoWriter)writer);
            global::ProtoBuf.ProtoWriter.WriteString(requiredValue, (global::ProtoBuf.ProtoWriter)writer);
        }
        bool containsAsTag = obj.containsAsTag;
        // Field 3 is written only when containsAsTag is true, so false adds no bytes. For example,
        // true writes 0x18 and then 0x01. This is the reverse of the add field above.
        if(!(containsAsTag))
        {
        }
        else
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, (global::ProtoBuf.ProtoWriter)writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(containsAsTag, (global::ProtoBuf.ProtoWriter)writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, (global::ProtoBuf.ProtoWriter)writer);
    }

    /// <summary>
    /// Reader for GlobalRequirementTO. A non-null obj is merged into, and fields 1 to 3 are read in
    /// whatever order they arrive.
    /// </summary>
    private static com.torvinex.wolf.config.GlobalRequirementTO Read(com.torvinex.wolf.config.GlobalRequirementTO obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader())> 0)
        {
            switch (num) {
                case 1:
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GlobalRequirementTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        com.torvinex.wolf.config.GlobalRequirementTO target = obj;
                        string globalName = reader.ReadString();
                        // A null string is ignored, so the existing globalName stays as it was.
                        if(globalName == null)
                        {
                        }
                        else
                        {
                            target.globalName = globalName;
                        }
                    }
                    continue;
                case 2:
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GlobalRequirementTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    {
                        com.torvinex.wolf.config.GlobalRequirementTO target = obj;
                        string requiredValue = reader.ReadString();
                        if(requiredValue == null)
                        {
                        }
                        else
                        {
                            target.requiredValue = requiredValue;
                        }
                    }
                    continue;
                case 3:
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GlobalRequirementTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Since false is never written, this line normally reads true. An explicit
                    // false from some other writer is still accepted.
                    obj.containsAsTag = reader.ReadBoolean()
                    ;
                    continue;
                default:
                    if((object)(obj) == null)
                    {
                        obj = new com.torvinex.wolf.config.GlobalRequirementTO();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Unknown fields are kept on the object so that the matching Write can append
                    // them again.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // Creating the object on an empty message guarantees the caller gets an instance even when
        // the input has no fields.
        if((object)(obj) == null)
        {
            obj = new com.torvinex.wolf.config.GlobalRequirementTO();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

}
