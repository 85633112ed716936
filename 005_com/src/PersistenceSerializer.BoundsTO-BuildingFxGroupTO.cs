/*
 * Converts bounds, baseplate, boost, charge and effect-group records to and from the protobuf wire
 * format through protobuf-net's ProtoReader and ProtoWriter. Each Write method first checks that
 * the object's type matches exactly. It then emits the members that are set, in field-number
 * order, and ends with any extension data the object carries. Each Read method loops over field
 * headers and creates its target only when it first needs one. It merges known fields into that
 * target and stores unknown fields as extension data, so they are written back out later. Nested
 * records are framed by StartSubItem/EndSubItem pairs and delegate to the matching Read or Write
 * overload.
 */
using System.Linq;
using com.torvinex.wolf.config;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Reads a bounds record whose min and max-size vectors are nested messages (fields 1 and 2).
    /// When a caller passes an existing instance, new data is merged into that instance instead of
    /// replacing it.
    /// </summary>
    private static global::com.torvinex.wolf.config.BoundsTO Read(global::com.torvinex.wolf.config.BoundsTO value, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Each case uses continue so that known fields skip the unknown-field handling below
        // the switch.
        while ((num = source.ReadFieldHeader()) > 0) {
            global::ProtoBuf.SubItemToken token;
            switch (num) {
                case 1:
                    // The target is created lazily on the first field, and NoteObject registers it
                    // with the reader right away, before any nested data is read into it.
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BoundsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BoundsTO boundsTO = value;
                    // The current min vector is handed to the nested Read so that incoming fields
                    // merge into it. A vector that already has one coordinate set keeps that
                    // coordinate unless the stream sends a new value.
                    global::com.torvinex.wolf.config.Vector2fTO minTO = value.min;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.config.Vector2fTO minTO2 = PersistenceSerializer.Read(minTO, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The member is overwritten only when the nested read yields a non-null
                    // vector, so an existing value is never cleared here.
                    if (minTO2 != null) {
                        boundsTO.min = minTO2;
                    }
                    continue;
                case 2:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BoundsTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BoundsTO boundsTO2 = value;
                    global::com.torvinex.wolf.config.Vector2fTO sizeTO = value.size;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.config.Vector2fTO sizeTO2 = PersistenceSerializer.Read(sizeTO, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (sizeTO2 != null) {
                        boundsTO2.size = sizeTO2;
                    }
                    continue;
            }
            // Any field number not handled above, for example field 3, is kept in the object's
            // extension data instead of being dropped. That data is emitted again when the object
            // is written.
            if (value == null) {
                value = new global::com.torvinex.wolf.config.BoundsTO();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        // Empty input, meaning a header of 0 on the first read, still produces a new registered
        // instance, so callers never get null back from this method.
        if (value == null) {
            value = new global::com.torvinex.wolf.config.BoundsTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
	/// <summary>
	/// Writes a baseplate record: width and height as fields 1 and 2, then the two string members
	/// as fields 3 and 4.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.BuildingBaseplateTO obj, global::ProtoBuf.ProtoWriter dest) {
		// Matching is by exact type, so a subclass instance is rejected even though it would fit
		// the declared parameter.
		if(obj.GetType() != typeof(global::com.torvinex.wolf.config.BuildingBaseplateTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.BuildingBaseplateTO), obj.GetType());
		int num3 = obj.width;
		// A zero value is omitted from the output entirely. On read, a missing field leaves the
		// member at whatever value the instance already has.
		if(num3 != 0) {
			// SignedVariant uses zigzag encoding, so small negative numbers stay short. For
			// example, -3 is written as 5 and 3 is written as 6.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		int num6 = obj.height;
		if(num6 != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
		}
		global::System.String str2 = obj.baseplateSprite;
		// Both null and empty strings are skipped, so after a round trip the two cases cannot be
		// told apart.
		if(str2 != null && str2 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str2, dest);
		}
		global::System.String str3 = obj.destroyedPrefab;
		if(str3 != null && str3 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str3, dest);
		}
		// Unknown fields captured during an earlier read are appended after the known fields,
		// which preserves them on re-save.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
    /// <summary>
    /// Reads the four baseplate fields. Integer fields simply overwrite the current value, and
    /// string fields overwrite it only when a string is returned.
    /// </summary>
    private static global::com.torvinex.wolf.config.BuildingBaseplateTO Read(global::com.torvinex.wolf.config.BuildingBaseplateTO value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingBaseplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingBaseplateTO baseplateTO = value;
                    // The hint must match the writer's SignedVariant so that the value is
                    // zigzag-decoded. Without it, a stored 5 would read back as 5 instead of -3.
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    baseplateTO.width = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingBaseplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingBaseplateTO baseplateTO2 = value;
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    baseplateTO2.height = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingBaseplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingBaseplateTO baseplateTO3 = value;
                    // A null result leaves the existing sprite in place rather than clearing it.
                    global::System.String str2 = source.ReadString();
                    if (str2 != null) {
                        baseplateTO3.baseplateSprite = str2;
                    }
                    continue;
                case 4:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingBaseplateTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingBaseplateTO baseplateTO4 = value;
                    global::System.String str3 = source.ReadString();
                    if (str3 != null) {
                        baseplateTO4.destroyedPrefab = str3;
                    }
                    continue;
            }
            if (value == null) {
                value = new global::com.torvinex.wolf.config.BuildingBaseplateTO();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null) {
            value = new global::com.torvinex.wolf.config.BuildingBaseplateTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a boost record: the permitted-building selector as a nested message in field 1 and
    /// the effect string in field 2.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.BuildingBoostTO obj, global::ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::com.torvinex.wolf.config.BuildingBoostTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.BuildingBoostTO), obj.GetType());
        }
        global::com.torvinex.wolf.config.BuildingSelectorTO buildingSelectorTO = obj.permitted;
        if (buildingSelectorTO != null) {
            // Nested messages use the length-delimited wire type, labelled String.
            // StartSubItem/EndSubItem frame the selector's bytes so that their length can be
            // recorded.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(buildingSelectorTO, dest);
            PersistenceSerializer.Write(buildingSelectorTO, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::System.String str2 = obj.battleEffect;
        if (str2 != null && str2 != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str2, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a boost record. Field 1 is merged into the existing selector, and field 2 replaces the
    /// effect string when the stream supplies one.
    /// </summary>
    private static global::com.torvinex.wolf.config.BuildingBoostTO Read(global::com.torvinex.wolf.config.BuildingBoostTO value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            global::ProtoBuf.SubItemToken token;
            switch (num) {
                case 1:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingBoostTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingBoostTO buildingBoostTO = value;
                    // The existing selector, if any, is passed to the nested Read so that repeated
                    // occurrences of field 1 merge into one object.
                    global::com.torvinex.wolf.config.BuildingSelectorTO buildingSelectorTO = value.permitted;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.config.BuildingSelectorTO buildingSelectorTO2 = PersistenceSerializer.Read(buildingSelectorTO, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (buildingSelectorTO2 != null) {
                        buildingBoostTO.permitted = buildingSelectorTO2;
                    }
                    continue;
                case 2:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingBoostTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingBoostTO buildingBoostTO2 = value;
                    global::System.String str = source.ReadString();
                    if (str != null) {
                        buildingBoostTO2.battleEffect = str;
                    }
                    continue;
            }
            if (value == null) {
                value = new global::com.torvinex.wolf.config.BuildingBoostTO();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null) {
            value = new global::com.torvinex.wolf.config.BuildingBoostTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
	/// <summary>
	/// Writes two string arrays as repeated fields 1 and 2, with one header per element.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO), obj.GetType());
		// The array is copied into a list before it is enumerated. A null array writes nothing,
		// and an empty array also writes nothing, so on read both come back unchanged.
		global::System.Collections.Generic.List<global::System.String> list = obj.effects?.ToList();
		if(list != null) {
			global::System.Collections.Generic.List<global::System.String>.Enumerator enumerator = list.GetEnumerator();
			while(enumerator.MoveNext()) {
				global::System.String str = enumerator.Current;
				// The elements are not packed. An array of three strings produces three separate
				// field-1 entries, each with its own header and length prefix.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(str, dest);
			}
		}
		global::System.Collections.Generic.List<global::System.String> list3 = obj.targetableFlags?.ToList();
		if(list3 != null) {
			global::System.Collections.Generic.List<global::System.String>.Enumerator enumerator2 = list3.GetEnumerator();
			while(enumerator2.MoveNext()) {
				global::System.String str2 = enumerator2.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(str2, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
    /// <summary>
    /// Reads the two repeated string fields and appends incoming elements to whatever the arrays
    /// already hold.
    /// </summary>
    private static global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO Read(global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            global::System.Collections.Generic.List<global::System.String> l;
            int num2;
            switch (num) {
                case 1:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Existing elements are kept. If effects already holds ["a"] and the stream
                    // contains field-1 entries "b" and "c", the result is ["a","b","c"].
                    l = value.effects?.ToList();
                    if (l == null) {
                        l = new global::System.Collections.Generic.List<global::System.String>();
                    }
                    // The current field number is saved so that the loop below consumes only
                    // consecutive entries with that same number.
                    num2 = source.FieldNumber;
                    do {
                        l.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(num2));
                    // The array is always replaced with a new one built from the list, even when
                    // nothing new was added beyond the copied elements.
                    if (l != null) value.effects = l.ToArray();
                    continue;
                case 2:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    l = value.targetableFlags?.ToList();
                    if (l == null) {
                        l = new global::System.Collections.Generic.List<global::System.String>();
                    }
                    num2 = source.FieldNumber;
                    do {
                        l.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(num2));
                    if (l != null) value.targetableFlags = l.ToArray();
                    continue;
            }
            if (value == null) {
                value = new global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null) {
            value = new global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a charge record: duration as zigzag field 1, each cost as a nested field-2 message,
    /// and the adjacent-effect sub-record as nested field 5.
    /// </summary>
    private static void Write(global::com.torvinex.wolf.config.BuildingChargeTO obj, global::ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(global::com.torvinex.wolf.config.BuildingChargeTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.BuildingChargeTO), obj.GetType());
        }
        int num3 = obj.durationSeconds;
        if (num3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        // Every cost becomes its own length-delimited field-2 entry, in array order. A null array
        // writes nothing.
        global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> list = obj.costs?.ToList();
        if (list != null) {
            global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext()) {
                global::com.torvinex.wolf.config.ResourceTO resourceTO = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(resourceTO, dest);
                PersistenceSerializer.Write(resourceTO, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO buildingChargeAdjacentEffectTO = obj.BuildingChargeAdjacentEffect;
        if (buildingChargeAdjacentEffectTO != null) {
            // This member uses field number 5. Readers of this record must use 5 as well, which
            // the Read below does.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(buildingChargeAdjacentEffectTO, dest);
            PersistenceSerializer.Write(buildingChargeAdjacentEffectTO, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a charge record. Costs are appended to the existing array, and the adjacent-effect
    /// record is merged into the existing instance.
    /// </summary>
    private static global::com.torvinex.wolf.config.BuildingChargeTO Read(global::com.torvinex.wolf.config.BuildingChargeTO value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingChargeTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingChargeTO chargeTO = value;
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    chargeTO.durationSeconds = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingChargeTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO> list = value.costs?.ToList();
                    if (list == null) {
                        list = new global::System.Collections.Generic.List<global::com.torvinex.wolf.config.ResourceTO>();
                    }
                    int num2 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken costToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes each cost a new ResourceTO instance, so list entries
                        // never share an object with existing costs.
                        global::com.torvinex.wolf.config.ResourceTO resourceTO = PersistenceSerializer.Read((global::com.torvinex.wolf.config.ResourceTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(costToken, source);
                        list.Add(resourceTO);
                    } while (source.TryReadFieldHeader(num2));
                    if (list != null) value.costs = list.ToArray();
                    continue;
                // Only fields 1, 2 and 5 are recognised. Fields 3 and 4, like any other number,
                // fall through to extension data.
                case 5:
                    if (value == null) {
                        value = new global::com.torvinex.wolf.config.BuildingChargeTO();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::com.torvinex.wolf.config.BuildingChargeTO buildingChargeTO = value;
                    global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO buildingChargeAdjacentEffectTO = value.BuildingChargeAdjacentEffect;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.config.BuildingChargeAdjacentEffectTO buildingChargeAdjacentEffectTO2 = PersistenceSerializer.Read(buildingChargeAdjacentEffectTO, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (buildingChargeAdjacentEffectTO2 != null) {
                        buildingChargeTO.BuildingChargeAdjacentEffect = buildingChargeAdjacentEffectTO2;
                    }
                    continue;
            }
            // Unrecognised fields, including 3 and 4 for this record, are stored so that a later
            // Write emits them again.
            if (value == null) {
                value = new global::com.torvinex.wolf.config.BuildingChargeTO();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null) {
            value = new global::com.torvinex.wolf.config.BuildingChargeTO();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
	/// <summary>
	/// Writes an effect-group record: eleven string members as fields 1 to 8 and 10 to 12, the
	/// shake enum as field 9, and a repeated key/value list as field 15.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.BuildingFxGroupTO obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::com.torvinex.wolf.config.BuildingFxGroupTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.BuildingFxGroupTO), obj.GetType());
		global::System.String str3 = obj.id;
		if(str3 != null && str3 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str3, dest);
		}
		global::System.String str7 = obj.baseplateSprite;
		if(str7 != null && str7 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str7, dest);
		}
		global::System.String str11 = obj.constructing;
		if(str11 != null && str11 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str11, dest);
		}
		global::System.String str15 = obj.onDamage;
		if(str15 != null && str15 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str15, dest);
		}
		global::System.String str19 = obj.damagedLow;
		if(str19 != null && str19 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str19, dest);
		}
		global::System.String str23 = obj.damagedHigh;
		if(str23 != null && str23 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str23, dest);
		}
		global::System.String str27 = obj.onDeath;
		if(str27 != null && str27 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str27, dest);
		}
		global::System.String str31 = obj.destroyed;
		if(str31 != null && str31 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str31, dest);
		}
		// The enum is written as a plain Variant, not zigzag, and each named value maps to a fixed
		// number. For example, MidShake is written as field 9 with the value 3.
		global::com.torvinex.wolf.config.ScreenShakeScale shakeScale = obj.destroyedShake;
		// AutoShake is treated as the default and is not written. When field 9 is missing on read,
		// the member keeps its existing value.
		if(shakeScale != global::com.torvinex.wolf.config.ScreenShakeScale.AutoShake) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::com.torvinex.wolf.config.ScreenShakeScale screenShakeScale = shakeScale;
			if(screenShakeScale == global::com.torvinex.wolf.config.ScreenShakeScale.NoScreenShake) {
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			}
			else {
				if(screenShakeScale == global::com.torvinex.wolf.config.ScreenShakeScale.AutoShake) {
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				}
				else {
					if(screenShakeScale == global::com.torvinex.wolf.config.ScreenShakeScale.LowShake) {
						global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					}
					else {
						if(screenShakeScale == global::com.torvinex.wolf.config.ScreenShakeScale.MidShake) {
							global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
						}
						else {
							if(screenShakeScale == global::com.torvinex.wolf.config.ScreenShakeScale.HighShake) {
								global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
							}
							else {
								// Any enum value outside the five named ones makes protobuf-net
								// throw, so an unlisted numeric value stored in the member stops
								// the whole write.
								global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, screenShakeScale);
							}
						}
					}
				}
			}
		}
		global::System.String str32 = obj.onConstructed;
		if(str32 != null && str32 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str32, dest);
		}
		global::System.String str36 = obj.repairing;
		if(str36 != null && str36 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str36, dest);
		}
		global::System.String str40 = obj.onDamagePool;
		if(str40 != null && str40 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(str40, dest);
		}
		// Each key/value pair is written as its own nested field-15 message through the pair's
		// Write overload. A null collection writes nothing.
		global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list2 = obj.extensions?.ToList();
		if(list2 != null) {
			global::System.Collections.Generic.List<global::com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator enumerator = list2.GetEnumerator();
			while(enumerator.MoveNext()) {
				global::com.torvinex.wolf.config.StringKeyStringValuePair stringKeyStringValuePair = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(stringKeyStringValuePair, dest);
				PersistenceSerializer.Write(stringKeyStringValuePair, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data is written last, after all known fields, just as in the other Write
		// methods.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
