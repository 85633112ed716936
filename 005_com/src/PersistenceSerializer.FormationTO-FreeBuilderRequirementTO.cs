/*
 * Serializes and deserializes two protobuf message types through protobuf-net's ProtoWriter and
 * ProtoReader. Each Write checks the exact runtime type, emits known fields by number and wire
 * type while skipping default values, then writes back any unknown fields stored on the object.
 * Each Read loops over field headers, creates the object when the first field arrives, registers
 * it with NoteObject, and returns a new empty instance if the stream has no fields. Nested
 * elements go through the element types' own Write and Read overloads, each wrapped in a
 * StartSubItem and EndSubItem pair.
 */
using System.Linq;
#pragma warning disable 1591, 0612
using pb = global::ProtoBuf;

public sealed partial class PersistenceSerializer: ProtoBuf.Meta.TypeModel
{
    private static void Write(global::com.torvinex.wolf.config.FormationTO obj, pb::ProtoWriter writer)
    {
        // Only the exact type is accepted, and ThrowUnexpectedSubtype throws for any derived type.
        if (obj.GetType() != typeof(global::com.torvinex.wolf.config.FormationTO))
        {
            pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.FormationTO), obj.GetType());
        }
        string sval8 = null;
        // Null and empty ids are both skipped, so after a round trip an empty id reads back the
        // same as a missing one.
        if ((sval8 = obj.id) != null && sval8 != "")
        {
            pb::ProtoWriter.WriteFieldHeader((int)1, pb::WireType.String, writer);
            pb::ProtoWriter.WriteString(sval8, writer);
        }
        System.Collections.Generic.List < global::com.torvinex.wolf.config.FormationPositionTO > list20;
        pb::SubItemToken token22;
        // A null positions collection writes nothing, and each element is written as its own field
        // 2 entry.
        if ((list20 = obj.positions?.ToList()) != null)
        {
            System.Collections.Generic.IEnumerator < global::com.torvinex.wolf.config.FormationPositionTO > en20 = list20.GetEnumerator();
            while (en20.MoveNext())
            {
                global::com.torvinex.wolf.config.FormationPositionTO val30 = en20.Current;
                pb::ProtoWriter.WriteFieldHeader((int)2, pb::WireType.String, writer);
                // StartSubItem and EndSubItem must pair around the nested Write so the length
                // prefix covers exactly that element's bytes.
                token22 = pb::ProtoWriter.StartSubItem(val30, writer);
                Write(val30, writer);
                pb::ProtoWriter.EndSubItem(token22, writer);
            }
        }
        System.Collections.Generic.List < global::com.torvinex.wolf.config.StringKeyStringValuePair > list21;
        if ((list21 = obj.extensions?.ToList()) != null)
        {
            System.Collections.Generic.IEnumerator < global::com.torvinex.wolf.config.StringKeyStringValuePair > en21 = list21.GetEnumerator();
            while (en21.MoveNext())
            {
                global::com.torvinex.wolf.config.StringKeyStringValuePair val31 = en21.Current;
                pb::ProtoWriter.WriteFieldHeader((int)10, pb::WireType.String, writer);
                token22 = pb::ProtoWriter.StartSubItem(val31, writer);
                Write(val31, writer);
                pb::ProtoWriter.EndSubItem(token22, writer);
            }
        }
        // Unknown fields that Read captured with AppendExtensionData are emitted here, after the
        // known fields.
        pb::ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::com.torvinex.wolf.config.FormationTO Read(global::com.torvinex.wolf.config.FormationTO obj, pb::ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case (int)1:
                if (obj == null)
                {
                    // The object is created only when needed, so an obj passed in by the caller is
                    // filled in place instead.
                    pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FormationTO(), reader);
                }
                string sobj8 = null;
                if ((sobj8 = reader.ReadString()) != null)
                {
                    obj.id = sobj8;
                }
                break;
            case (int)2:
                if (obj == null)
                {
                    pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FormationTO(), reader);
                }
                // Existing positions are copied first, so entries read here are appended rather
                // than replacing them. For example, 2 already present plus 3 read gives 5.
                System.Collections.Generic.List < global::com.torvinex.wolf.config.FormationPositionTO > list20 = obj.positions?.ToList();
                if (list20 == null)
                {
                    list20 = new System.Collections.Generic.List < global::com.torvinex.wolf.config.FormationPositionTO >();
                }
                // num pins the current field number, so TryReadFieldHeader keeps consuming headers
                // only while the same field repeats. Any other field ends the inner loop and is
                // handled by the outer while.
                num = reader.FieldNumber;
                do
                {
                    pb::SubItemToken token22 = pb::ProtoReader.StartSubItem(reader);
                    list20.Add(Read((global::com.torvinex.wolf.config.FormationPositionTO)null, reader));
                    pb::ProtoReader.EndSubItem(token22, reader);
                } while (reader.TryReadFieldHeader(num));
                // The collected list is stored back as a new array.
                if (list20 != null) obj.positions = list20.ToArray();
                break;
            case (int)10:
                if (obj == null)
                {
                    pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FormationTO(), reader);
                }
                System.Collections.Generic.List < global::com.torvinex.wolf.config.StringKeyStringValuePair > list21 = obj.extensions?.ToList();
                if (list21 == null)
                {
                    list21 = new System.Collections.Generic.List < global::com.torvinex.wolf.config.StringKeyStringValuePair >();
                }
                num = reader.FieldNumber;
                do
                {
                    pb::SubItemToken token22 = pb::ProtoReader.StartSubItem(reader);
                    list21.Add(Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader));
                    pb::ProtoReader.EndSubItem(token22, reader);
                } while (reader.TryReadFieldHeader(num));
                if (list21 != null) obj.extensions = list21.ToArray();
                break;
            default:
                if (obj == null)
                {
                    pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FormationTO(), reader);
                }
                // Any other field number is kept as extension data on obj, so Write can emit it
                // again.
                reader.AppendExtensionData(obj);
                break;
            }
        }
        // A message with no fields still yields an instance, never null.
        if (obj == null)
        {
            pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FormationTO(), reader);
        }
        return obj;
    }
    private static void Write(global::com.torvinex.wolf.config.FreeBuilderRequirementTO obj, pb::ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::com.torvinex.wolf.config.FreeBuilderRequirementTO))
        {
            pb::Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.FreeBuilderRequirementTO), obj.GetType());
        }
        // 1 is treated as the default and is not written, so the reader sees no field 1. For
        // example, 3 is written as a varint under field 1, while 1 writes nothing.
        uint valuenumberOfBuilders = 1;
        if ((valuenumberOfBuilders = obj.numberOfBuilders) != 1)
        {
            pb::ProtoWriter.WriteFieldHeader((int)1, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteUInt32(valuenumberOfBuilders, writer);
        }
        pb::ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::com.torvinex.wolf.config.FreeBuilderRequirementTO Read(global::com.torvinex.wolf.config.FreeBuilderRequirementTO obj, pb::ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case (int)1:
                if (obj == null)
                {
                    pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FreeBuilderRequirementTO(), reader);
                }
                // Each field 1 overwrites the value, so if it repeats, the last one wins.
                obj.numberOfBuilders = reader.ReadUInt32();
                break;
            default:
                if (obj == null)
                {
                    pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FreeBuilderRequirementTO(), reader);
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
        // As with FormationTO, an empty message produces a new object rather than null.
        if (obj == null)
        {
            pb::ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FreeBuilderRequirementTO(), reader);
        }
        return obj;
    }
}
