/*
 * Hand-written protobuf-net reader and writer pairs that turn a group of transfer objects
 * (rooster, stat, surviving-building and timeline-status records and their collection wrappers)
 * into protobuf fields and back. Each Write checks for the exact type, then emits the fields.
 * Scalar fields that hold their default value are usually left out. Each array becomes one
 * length-delimited sub-message per element. Each Read loops over field headers until the reader
 * reports the end of the current message, creating the target object on first need. Collection
 * reads call the element Read with null inside a sub-item bracket, so the wire nesting is the same
 * as the object nesting.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using com.torvinex.wolf.model;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes every rooster as a repeated field 1. A null array writes nothing, and a reader then
	/// sees the field as absent.
	/// </summary>
	private static void Write(RoosterCollectionTO obj, ProtoWriter dest)
	{
		// Subclasses are refused, because this writer only knows the fields of RoosterCollectionTO
		// itself and would silently drop any extra data.
		if (obj.GetType() != typeof(RoosterCollectionTO))
			TypeModel.ThrowUnexpectedSubtype(typeof(RoosterCollectionTO), obj.GetType());

		if(obj.roosters != null)
		{
			foreach(RoosterDataTO val in obj.roosters)
			{
				// Field 1 with the length-delimited wire type gives the standard protobuf header
				// byte (1 << 3) | 2 = 0x0A before each element.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem opens a length-prefixed block. EndSubItem closes it and fixes the
				// length, so the element's own fields must be written strictly between the two
				// calls.
				SubItemToken token3 = ProtoWriter.StartSubItem(val, dest);
				PersistenceSerializer.Write(val, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
		}
	}

    /// <summary>
    /// Merges into obj when one is passed in and builds a new instance when obj is null. New
    /// roosters are appended after any already held, not written over them.
    /// </summary>
    private static RoosterCollectionTO Read(RoosterCollectionTO obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // is what ends the loop for nested messages.
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    // The instance is created lazily and registered with NoteObject at once, so
                    // the reader can track the object before any of its fields are filled in.
                    if (obj == null)
                    {
                        obj = new RoosterCollectionTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // The current array is copied into a list so new elements add to it. For
                    // example, 2 existing roosters plus 3 on the wire give an array of 5. Field 1
                    // appearing again later in the stream passes through this case again and
                    // appends again.
                    List<RoosterDataTO> list2 = obj.roosters?.ToList();
					if(list2 == null)
					{
						list2 = new List<RoosterDataTO>();
					}
                    // The field number is kept so TryReadFieldHeader only takes the next header
                    // when it repeats this same field. Any other header is left for the outer
                    // loop.
                    int listfield2 = reader.FieldNumber;
                    // Each pass reads one length-prefixed element. The element Read gets null so
                    // it builds a new RoosterDataTO, and the EndSubItem call puts the reader back
                    // at the end of that element's block.
                    do
                    {
                        List<RoosterDataTO> local4 = list2;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        RoosterDataTO local5 = PersistenceSerializer.Read((RoosterDataTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        local4.Add(local5);
                    }
                    while (reader.TryReadFieldHeader(listfield2));
                    // The array is rebuilt once per run of consecutive elements rather than once
                    // per element.
                    if (list2 != null) obj.roosters = list2.ToArray();
                    break;
                // Unknown field numbers are skipped, not rejected, so data that has extra fields
                // still reads.
                default:
                    if (obj == null)
                    {
                        obj = new RoosterCollectionTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        // An empty message still yields a registered default instance rather than null.
        if (obj == null)
        {
            obj = new RoosterCollectionTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

	/// <summary>
	/// Writes roosterId as field 1 and roosterValue as field 2. A null id and a zero value are left
	/// out.
	/// </summary>
	private static void Write(RoosterDataTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(RoosterDataTO))
			TypeModel.ThrowUnexpectedSubtype(typeof(RoosterDataTO), obj.GetType());

		string str = obj.roosterId;
		if(str != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}
		// Zero is the protobuf default and is not written. A value of 150 is written as header
		// 0x10 followed by the varint bytes 0x96 0x01. A negative value takes the full 10-byte
		// varint form of WriteInt32.
		int val = obj.roosterValue;
		if(val != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
	}

    /// <summary>
    /// Fields may arrive in any order. A repeated field overwrites the earlier value, so the last
    /// one on the wire wins.
    /// </summary>
    private static RoosterDataTO Read(RoosterDataTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new RoosterDataTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    RoosterDataTO local = obj;
                    string o = reader.ReadString();
                    // A null string leaves any existing roosterId in place, which matters when
                    // merging into an object passed in by the caller.
                    if(o != null)
                    {
						local.roosterId = o;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new RoosterDataTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // A missing field 2 leaves roosterValue untouched, which gives the zero that
                    // the writer chose not to write.
                    obj.roosterValue = reader.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new RoosterDataTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new RoosterDataTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same layout as the rooster collection: each StatTO becomes its own length-delimited field 1.
    /// A null stats array writes nothing.
    /// </summary>
    private static void Write(StatCollectionTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(StatCollectionTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(StatCollectionTO), obj.GetType());

        if(obj.stats != null)
        {
            foreach (StatTO val in obj.stats)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(val, dest);
                PersistenceSerializer.Write(val, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
        }
    }

    /// <summary>
    /// Reads with append semantics, like the rooster collection. Elements already in stats are kept
    /// and the decoded ones are added after them.
    /// </summary>
    private static StatCollectionTO Read(StatCollectionTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new StatCollectionTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // The copy through a list is what lets both the existing elements and repeated
                    // runs of field 1 build up into one array.
                    List<StatTO> list2 = obj.stats?.ToList();
					if(list2 == null)
					{
						list2 = new List<StatTO>();
					}
                    int listfield2 = reader.FieldNumber;
                    do
                    {
                        List<StatTO> local4 = list2;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StatTO local5 = PersistenceSerializer.Read((StatTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        local4.Add(local5);
                    }
                    while (reader.TryReadFieldHeader(listfield2));
                    if (list2 != null) obj.stats = list2.ToArray();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new StatCollectionTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new StatCollectionTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes each StatsByTimeTO as a length-delimited field 1. The nested writer then writes its
    /// own time and stat fields inside that block.
    /// </summary>
    private static void Write(StatsByTimeCollectionTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(StatsByTimeCollectionTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(StatsByTimeCollectionTO), obj.GetType());

        if(obj.stats != null)
        {
            foreach (StatsByTimeTO val in obj.stats)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(val, dest);
                PersistenceSerializer.Write(val, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
        }
    }

    /// <summary>
    /// This sits one level above StatsByTimeTO.Read, so a stat here is two sub-items deep: the
    /// collection element block, then its inner stat block.
    /// </summary>
    private static StatsByTimeCollectionTO Read(StatsByTimeCollectionTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new StatsByTimeCollectionTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Existing entries are kept and decoded entries are appended after them, in
                    // wire order.
                    List<StatsByTimeTO> list2 = obj.stats?.ToList();
					if(list2 == null)
					{
						list2 = new List<StatsByTimeTO>();
					}
                    int listfield2 = reader.FieldNumber;
                    do
                    {
                        List<StatsByTimeTO> local4 = list2;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StatsByTimeTO local5 = PersistenceSerializer.Read((StatsByTimeTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        local4.Add(local5);
                    }
                    while (reader.TryReadFieldHeader(listfield2));
                    if (list2 != null) obj.stats = list2.ToArray();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new StatsByTimeCollectionTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new StatsByTimeCollectionTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes time as field 2's sibling field 1 and the stat array as repeated field 2.
    /// </summary>
    private static void Write(StatsByTimeTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(StatsByTimeTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(StatsByTimeTO), obj.GetType());

		// Unlike the int fields elsewhere, time has no default check, so it is written even when
		// it is 0. A zero time still produces the two bytes 0x08 0x00.
		long val = obj.time;
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(val, dest);
		}
		// Each StatTO goes in its own field-2 sub-item. A null stat array writes nothing for field
		// 2.
		if(obj.stat != null)
		{
            foreach (StatTO val2 in obj.stat)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(val2, dest);
                PersistenceSerializer.Write(val2, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
		}
    }

    /// <summary>
    /// Field 1 sets time. Field 2 appends StatTO elements to whatever stat already holds.
    /// </summary>
    private static StatsByTimeTO Read(StatsByTimeTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new StatsByTimeTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // The last field 1 on the wire decides time. With no field 1 at all, time
                    // keeps the value it had before.
                    obj.time = reader.ReadInt64();
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new StatsByTimeTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<StatTO> list2 = obj.stat?.ToList();
					if(list2 == null)
					{
						list2 = new List<StatTO>();
					}
                    // The field number kept here is 2, so the do-while only goes on while further
                    // stat entries follow directly.
                    int listfield2 = reader.FieldNumber;
                    do
                    {
                        List<StatTO> local4 = list2;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StatTO local5 = PersistenceSerializer.Read((StatTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        local4.Add(local5);
                    }
                    while (reader.TryReadFieldHeader(listfield2));
                    if (list2 != null) obj.stat = list2.ToArray();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new StatsByTimeTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new StatsByTimeTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

	/// <summary>
	/// Writes id as field 1 and value as field 2. A null id and a zero value are left out, so an
	/// all-default StatTO becomes an empty sub-message.
	/// </summary>
	private static void Write(StatTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(StatTO))
			TypeModel.ThrowUnexpectedSubtype(typeof(StatTO), obj.GetType());

		string str = obj.id;
		if(str != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}
		int val = obj.value;
		if(val != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
	}

    /// <summary>
    /// A StatTO read from an empty sub-message comes back as a new instance with its fields
    /// untouched.
    /// </summary>
    private static StatTO Read(StatTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new StatTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    StatTO local = obj;
                    string o = reader.ReadString();
                    if(o != null)
                    {
						local.id = o;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new StatTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // A zero value is never on the wire, so an absent field 2 is the normal way a
                    // zero value comes back.
                    obj.value = reader.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new StatTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new StatTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes buildingId as a string field 1 and healthPercentage as a 4-byte float field 2.
    /// </summary>
    private static void Write(SurvivingBuildingTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SurvivingBuildingTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(SurvivingBuildingTO), obj.GetType());

        string str = obj.buildingId;
        if(str != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
        }
        // The comparison treats -0.0 as equal to 0, so negative zero is also left out, while NaN
        // is not equal to 0 and is written.
        float val = obj.healthPercentage;
        if(val != 0)
        {
            // Fixed32 stores the float as 4 raw little-endian bytes, so the field takes the same
            // space whatever its value.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(val, dest);
        }
    }

    /// <summary>
    /// Field 2 must be read with ReadSingle to match the Fixed32 encoding used when writing.
    /// </summary>
    private static SurvivingBuildingTO Read(SurvivingBuildingTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new SurvivingBuildingTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    SurvivingBuildingTO local = obj;
                    string o = reader.ReadString();
                    if(o != null)
                    {
                        local.buildingId = o;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new SurvivingBuildingTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    obj.healthPercentage = reader.ReadSingle();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new SurvivingBuildingTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new SurvivingBuildingTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes each TimelineStatusTO as a length-delimited field 1. A null statuses array writes
    /// nothing.
    /// </summary>
    private static void Write(TimelineStatusesTO obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(TimelineStatusesTO))
            TypeModel.ThrowUnexpectedSubtype(typeof(TimelineStatusesTO), obj.GetType());

		if(obj.statuses != null)
		{
            foreach (TimelineStatusTO val in obj.statuses)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(val, dest);
                PersistenceSerializer.Write(val, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
		}
    }

    /// <summary>
    /// Appends decoded TimelineStatusTO items to any statuses already held, as the other collection
    /// readers do.
    /// </summary>
    private static TimelineStatusesTO Read(TimelineStatusesTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new TimelineStatusesTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Items already in statuses stay at the front of the rebuilt array.
                    List<TimelineStatusTO> list2 = obj.statuses?.ToList();
					if(list2 == null)
					{
						list2 = new List<TimelineStatusTO>();
					}
                    int listfield2 = reader.FieldNumber;
                    do
                    {
                        List<TimelineStatusTO> local4 = list2;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        TimelineStatusTO local5 = PersistenceSerializer.Read((TimelineStatusTO)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        local4.Add(local5);
                    }
                    while (reader.TryReadFieldHeader(listfield2));
                    if (list2 != null) obj.statuses = list2.ToArray();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new TimelineStatusesTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new TimelineStatusesTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

	/// <summary>
	/// Writes timelineId, status, timelineStepId and stepStartTime as fields 1 to 4. The status and
	/// the start time are always written, and the two strings only when they hold a value.
	/// </summary>
	private static void Write(TimelineStatusTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(TimelineStatusTO))
			TypeModel.ThrowUnexpectedSubtype(typeof(TimelineStatusTO), obj.GetType());

		string str = obj.timelineId;
		if(str != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}
		// Status is always written, even for Inactive (0). Each enum member is mapped to a fixed
		// wire number by an explicit switch, so the wire values do not depend on the enum's
		// underlying numbers.
		TimelineStatusTO.Status status = obj.status;
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			switch (status)
			{
			case TimelineStatusTO.Status.Inactive:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case TimelineStatusTO.Status.Countdown:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case TimelineStatusTO.Status.InProgress:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case TimelineStatusTO.Status.Cooldown:
				ProtoWriter.WriteInt32(3, dest);
				break;
			case TimelineStatusTO.Status.Finished:
				ProtoWriter.WriteInt32(4, dest);
				break;
			// A status value outside the five named members makes the write fail instead of
			// putting an unknown number on the wire.
			default:
				ProtoWriter.ThrowEnumException(dest, status);
				break;
			}
		}
		string str2 = obj.timelineStepId;
		if(str2 != null)
		{
			// Both null and empty step ids are left out, so on read neither one sets field 3 and
			// the property keeps whatever value it had before.
			if(str2 != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(str2, dest);
			}
		}
		// stepStartTime has no default check, so field 4 is present even when it is 0.
		long val = obj.stepStartTime;
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt64(val, dest);
		}
	}

    /// <summary>
    /// Reads the four fields in any order. Field 2 goes through the same 0-to-4 mapping as the
    /// writer, so the two switches must be kept in step.
    /// </summary>
    private static TimelineStatusTO Read(TimelineStatusTO obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new TimelineStatusTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    TimelineStatusTO local = obj;
                    string o = reader.ReadString();
                    if(o != null)
                    {
						local.timelineId = o;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        obj = new TimelineStatusTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    TimelineStatusTO local2 = obj;
                    // For example, wire value 2 becomes InProgress and 4 becomes Finished.
                    int val = reader.ReadInt32();
                    switch(val)
                    {
                    case 0: local2.status = TimelineStatusTO.Status.Inactive; break;
                    case 1: local2.status = TimelineStatusTO.Status.Countdown; break;
                    case 2: local2.status = TimelineStatusTO.Status.InProgress; break;
                    case 3: local2.status = TimelineStatusTO.Status.Cooldown; break;
                    case 4: local2.status = TimelineStatusTO.Status.Finished; break;
                    // Wire values outside 0 to 4 throw rather than putting an undefined enum value
                    // in status.
                    default: reader.ThrowEnumException(typeof(TimelineStatusTO.Status), val); break;
                    }
                    break;
                case 3:
                    if (obj == null)
                    {
                        obj = new TimelineStatusTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    TimelineStatusTO local3 = obj;
                    string o2 = reader.ReadString();
                    // A null string leaves the current timelineStepId in place.
                    if(o2 != null)
                    {
						local3.timelineStepId = o2;
                    }
                    break;
                case 4:
                    if (obj == null)
                    {
                        obj = new TimelineStatusTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // A missing field 4 leaves stepStartTime untouched.
                    obj.stepStartTime = reader.ReadInt64();
                    break;
                default:
                    if (obj == null)
                    {
                        obj = new TimelineStatusTO();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
            }
        if (obj == null)
        {
            obj = new TimelineStatusTO();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a bare Status as field 1, using the same wire numbers as field 2 inside
    /// TimelineStatusTO. Any change to one of the two switches must be made in the other.
    /// </summary>
    private static void Write(TimelineStatusTO.Status obj, ProtoWriter dest)
    {
	    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (obj)
        {
            case TimelineStatusTO.Status.Inactive:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case TimelineStatusTO.Status.Countdown:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case TimelineStatusTO.Status.InProgress:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case TimelineStatusTO.Status.Cooldown:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case TimelineStatusTO.Status.Finished:
                ProtoWriter.WriteInt32(4, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }
}
