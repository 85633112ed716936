/*
 * Decodes and encodes protobuf wire data for three types: a battle configuration message and two
 * enums. The message reader loops over field headers and sends each field number to a case that
 * decodes the matching wire type and stores the value on the instance. Any field number without a
 * case goes to the instance's extension data. Instances are created on first need and registered
 * with the reader, so a caller may pass null and still get an object back. Nested resource and
 * key/value messages are read through other Read overloads of this partial class, each inside a
 * sub-item token pair, and each enum pair maps its members to fixed wire numbers 0 to 3.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 and returns the populated instance. When the
    /// caller passes a non-null instance, fields are merged onto it: scalars and strings overwrite,
    /// repeated fields append to the existing arrays, and nested resources are given their current
    /// values. Field order in the input does not matter. A scalar field that appears twice keeps
    /// its last value. Example: field 3 = 100 followed later by field 3 = 120 leaves maxMana at
    /// 120.
    /// </summary>
    private static com.torvinex.wolf.config.BattleConfigTO Read(com.torvinex.wolf.config.BattleConfigTO instance, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number and records its wire type on the reader,
        // which the cases below rely on. It returns 0 at the end of the data or the end of the
        // enclosing sub-item, so an empty payload skips the loop entirely.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Every case has the same shape: create the instance if null, read one value (or one
            // run of repeated values) with the reader method matching the field's wire format,
            // assign it, then continue. The continue matters because without it control would fall
            // to the extension-data call below, which would read a second payload for a field that
            // was already consumed.
            switch (field) {
                case 1: {
                    // The instance is created here, not before the loop. An object passed in by
                    // the caller is therefore kept, and a fresh one is made only when the first
                    // field arrives; the same block recurs in every case.
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        // NoteObject registers the new object with the reader before any field is
                        // read into it, so the reader's object tracking sees it at this point in
                        // the stream. Keep this call directly after construction at every creation
                        // site.
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    // Hint marks this varint as zigzag-encoded, the protobuf sint32 form: wire
                    // values 0, 1, 2, 3, 4 decode to 0, -1, 1, -2, 2. Every int32 field in this
                    // method uses the same hint, so the writer must zigzag-encode too; otherwise a
                    // plain varint 4 would be read back as 2.
                    reader.Hint(WireType.SignedVariant);
                    target.battleConfigVersion = reader.ReadInt32();
                    continue;
                }
                // Field 2 has no case, so a field 2 in the input skips the switch and goes to the
                // extension-data path after it without setting any member. The same holds for 57,
                // 75 and any other unlisted number.
                case 3: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    reader.Hint(WireType.SignedVariant);
                    target.maxMana = reader.ReadInt32();
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    reader.Hint(WireType.SignedVariant);
                    target.maxManaDisplay = reader.ReadInt32();
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    reader.Hint(WireType.SignedVariant);
                    target.battleSecondsGiven = reader.ReadInt32();
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    // The current battleCost is passed into the ResourceTO overload of Read. A
                    // second field 6, or a caller-supplied instance, therefore gives that overload
                    // the earlier value instead of null.
                    com.torvinex.wolf.config.ResourceTO existing = instance.battleCost;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. The nested Read therefore stops at the end of the resource message
                    // instead of consuming the parent's later fields. The token must be handed
                    // back to EndSubItem before any other parent field is read.
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Overload resolution on the ResourceTO type of existing picks the resource
                    // reader, so changing that declared type would route this call to a different
                    // overload.
                    com.torvinex.wolf.config.ResourceTO parsed = Read(existing, reader);
                    // EndSubItem checks that the nested read ended exactly at the declared length
                    // and restores the outer limit. Skipping it would leave the reader confined to
                    // the finished sub-message.
                    ProtoReader.EndSubItem(token, reader);
                    // A null result leaves the existing battleCost in place rather than clearing
                    // it.
                    if (parsed != null) {
                        target.battleCost = parsed;
                    }
                    continue;
                }
                case 7: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    // ReadString reads a length-prefixed UTF-8 string. Only a non-null result is
                    // stored, so a null return leaves the previous text on the instance.
                    string text = reader.ReadString();
                    if (text != null) {
                        target.homeWorldBackground = text;
                    }
                    continue;
                }
                case 8: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.battleWorldBackground = text;
                    }
                    continue;
                }
                case 9: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    // The campaign cost uses the same nested-message steps as field 6, with its
                    // own current value passed in and the same null guard on the result.
                    com.torvinex.wolf.config.ResourceTO existing = instance.campaignBattleCost;
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.config.ResourceTO parsed = Read(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (parsed != null) {
                        target.campaignBattleCost = parsed;
                    }
                    continue;
                }
                case 10: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.mountainWorldBackground = text;
                    }
                    continue;
                }
                case 11: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    // ReadSingle reads a 32-bit float, which for the usual fixed32 wire type is
                    // four little-endian IEEE 754 bytes. No zigzag hint applies to floats.
                    target.attackedByTroopCalloutRange = reader.ReadSingle();
                    continue;
                }
                case 12: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    reader.Hint(WireType.SignedVariant);
                    target.lowLodViewFilterMaxScore = reader.ReadInt32();
                    continue;
                }
                case 13: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    reader.Hint(WireType.SignedVariant);
                    target.highLodViewFilterMaxScore = reader.ReadInt32();
                    continue;
                }
                // Field numbers jump from 13 to 50 here. The numbers only have to match what the
                // writer emits, and each one must stay tied to the same member on both sides.
                case 50: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.selectionEffect = text;
                    }
                    continue;
                }
                case 51: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.healthBar = text;
                    }
                    continue;
                }
                case 52: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.rangeRadius = text;
                    }
                    continue;
                }
                case 53: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.constructionOverlay = text;
                    }
                    continue;
                }
                case 54: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.moveEffect = text;
                    }
                    continue;
                }
                case 55: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.goldHarvestingEffect = text;
                    }
                    continue;
                }
                case 56: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.goldStoringEffect = text;
                    }
                    continue;
                }
                case 58: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deployTarget = text;
                    }
                    continue;
                }
                case 59: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deployTroopRadius = text;
                    }
                    continue;
                }
                case 60: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deploySpellRadius = text;
                    }
                    continue;
                }
                case 61: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.buyPlacementOverlay = text;
                    }
                    continue;
                }
                case 62: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    reader.Hint(WireType.SignedVariant);
                    target.maxTransitionsLowLOD = reader.ReadInt32();
                    continue;
                }
                case 63: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    reader.Hint(WireType.SignedVariant);
                    target.maxTransitionsHighLOD = reader.ReadInt32();
                    continue;
                }
                case 64: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Repeated floats accumulate: the current array is copied into a list, new
                    // values are appended, and the list becomes a new array. Reading into an
                    // existing instance therefore extends the array rather than replacing it, and
                    // a null array starts as an empty list. Example: collidableRadiusRanges =
                    // [1.5] plus wire values 2.0 and 3.0 gives [1.5, 2.0, 3.0].
                    List<float> list = instance.collidableRadiusRanges?.ToList();
                    if (list == null) {
                        list = new List<float>();
                    }
                    // Protobuf lets a repeated scalar arrive either as separate entries, each with
                    // its own header, or packed into one length-delimited block. The String wire
                    // type marks the packed form.
                    if (reader.WireType != WireType.String) {
                        // The unpacked branch keeps the field number so that TryReadFieldHeader
                        // consumes the next header only when it repeats field 64; any other header
                        // is left for the outer loop. Example: headers 64, 64, 65 read two floats
                        // here and hand 65 to the switch. A later, non-adjacent 64 re-enters this
                        // case and still appends, because the list is rebuilt from the updated
                        // array.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            list.Add(reader.ReadSingle());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else {
                        // In the packed form the block holds back-to-back four-byte floats.
                        // HasSubValue with Fixed32 stays true while bytes remain in the sub-item,
                        // so a 12-byte block yields three floats.
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Fixed32, reader)) {
                            list.Add(reader.ReadSingle());
                        }
                        // Closing the sub-item returns the reader to the parent message. The list
                        // is then stored as a new array that replaces the field's reference, so
                        // code holding the old array still sees the old contents.
                        ProtoReader.EndSubItem(token, reader);
                    } if (list != null) instance.collidableRadiusRanges = list.ToArray();
                    continue;
                }
                case 65: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Uses the same accumulation and packed or unpacked handling as field 64,
                    // applied to collidableRadiusRangesCanvas.
                    List<float> list = instance.collidableRadiusRangesCanvas?.ToList();
                    if (list == null) {
                        list = new List<float>();
                    }
                    if (reader.WireType != WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            list.Add(reader.ReadSingle());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else {
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Fixed32, reader)) {
                            list.Add(reader.ReadSingle());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    } if (list != null) instance.collidableRadiusRangesCanvas = list.ToArray();
                    continue;
                }
                case 66: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deployLine = text;
                    }
                    continue;
                }
                case 67: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deployLineInward = text;
                    }
                    continue;
                }
                case 68: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deployLineOutward = text;
                    }
                    continue;
                }
                case 69: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deployTargetRadius = text;
                    }
                    continue;
                }
                case 70: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.attackedReplayRequirement = text;
                    }
                    continue;
                }
                case 71: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.spellDragGameTimeScale = reader.ReadSingle();
                    continue;
                }
                case 72: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    // ReadBoolean reads a varint in which 0 means false and 1 means true.
                    target.useUnityTimeScale = reader.ReadBoolean();
                    continue;
                }
                case 73: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.fastForwardSpeedMax = reader.ReadSingle();
                    continue;
                }
                case 74: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.fastForwardSpeedIncrement = reader.ReadSingle();
                    continue;
                }
                case 76: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.pathFinderBaseBuildingCrossCost = reader.ReadSingle();
                    continue;
                }
                case 77: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.pathFinderMaxBuildingCrossCost = reader.ReadSingle();
                    continue;
                }
                case 78: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.pathFinderGlobalBuildingCrossCostMultiplier = reader.ReadSingle();
                    continue;
                }
                case 79: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.pathFinderTileRandomness = reader.ReadSingle();
                    continue;
                }
                case 80: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.buildingStartRemovePrefab = text;
                    }
                    continue;
                }
                case 81: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.buildingRemovingPrefab = text;
                    }
                    continue;
                }
                case 82: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.buildingRemovedPrefab = text;
                    }
                    continue;
                }
                case 83: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.buildingUpgradeOverlay = text;
                    }
                    continue;
                }
                case 84: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.spellPrecastDuration = reader.ReadSingle();
                    continue;
                }
                case 85: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.spellPrecastTimeScale = reader.ReadSingle();
                    continue;
                }
                case 86: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Repeated strings have only the unpacked branch, because protobuf never packs
                    // length-delimited values. Entries are appended after existing ones, as with
                    // the float arrays. Example: targetedOverlays = ["a"] plus wire entries "b"
                    // and "c" gives ["a", "b", "c"].
                    List<string> list = instance.targetedOverlays?.ToList();
                    if (list == null) {
                        list = new List<string>();
                    }
                    // The do-while first reads the entry whose header the outer loop already
                    // consumed, then keeps reading while the next header is also field 86.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (list != null) instance.targetedOverlays = list.ToArray();
                    continue;
                }
                case 87: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    List<string> list = instance.targetableOverlays?.ToList();
                    if (list == null) {
                        list = new List<string>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (list != null) instance.targetableOverlays = list.ToArray();
                    continue;
                }
                case 88: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    string text = reader.ReadString();
                    if (text != null) {
                        target.deployCommandRadius = text;
                    }
                    continue;
                }
                case 89: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    com.torvinex.wolf.config.BattleConfigTO target = instance;
                    target.defaultRepairingSeconds = reader.ReadSingle();
                    continue;
                }
                case 90: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Fields 90 and 91 repeat the string-array steps of 86 and 87 for the troop
                    // overlay arrays.
                    List<string> list = instance.troopTargetedOverlays?.ToList();
                    if (list == null) {
                        list = new List<string>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (list != null) instance.troopTargetedOverlays = list.ToArray();
                    continue;
                }
                case 91: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    List<string> list = instance.troopTargetableOverlays?.ToList();
                    if (list == null) {
                        list = new List<string>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (list != null) instance.troopTargetableOverlays = list.ToArray();
                    continue;
                }
                case 200: {
                    if (instance == null) {
                        com.torvinex.wolf.config.BattleConfigTO created = new com.torvinex.wolf.config.BattleConfigTO();
                        ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Each extensions entry is its own length-delimited sub-message holding one
                    // key/value pair. The existing array is copied first, so new pairs land after
                    // the current ones.
                    List<com.torvinex.wolf.config.StringKeyStringValuePair> pairs = instance.extensions?.ToList();
                    if (pairs == null) {
                        pairs = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                    }
                    // Here fieldNumber is 200. The do-while keeps reading pairs as long as headers
                    // for field 200 follow one another directly.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        List<com.torvinex.wolf.config.StringKeyStringValuePair> targetPairs = pairs;
                        // Each pair gets its own token, so a pair whose content does not match its
                        // declared length is caught at EndSubItem before the next pair begins.
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Null is passed rather than an existing pair, and no lookup by key is
                        // made. Two entries with the same key therefore both end up in the array,
                        // in wire order.
                        com.torvinex.wolf.config.StringKeyStringValuePair pair = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        targetPairs.Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (pairs != null) instance.extensions = pairs.ToArray();
                    continue;
                }
            }
            // Only field numbers with no case reach this point. The instance is created if needed
            // because extension data must be stored on an object even when no known field has
            // appeared yet.
            if (instance == null) {
                com.torvinex.wolf.config.BattleConfigTO extensionTarget = new com.torvinex.wolf.config.BattleConfigTO();
                ProtoReader.NoteObject(extensionTarget, reader);
                instance = extensionTarget;
            }
            // AppendExtensionData copies the current field's header and payload into the
            // instance's extension store, so BattleConfigTO has to implement IExtensible. The
            // unknown field is kept with the object rather than dropped, and the loop moves on to
            // the next header.
            reader.AppendExtensionData(instance);
        }
        // Input that is empty, or that contains no fields, still yields a new registered instance,
        // so this method never returns null. Example: a zero-length sub-item read with instance
        // null returns a fresh BattleConfigTO with default members.
        if (instance == null) {
            com.torvinex.wolf.config.BattleConfigTO result = new com.torvinex.wolf.config.BattleConfigTO();
            ProtoReader.NoteObject(result, reader);
            instance = result;
        }
        return instance;
    }

    /// <summary>
    /// Writes the enum as field 1 with varint wire type, mapping each member by name to a fixed
    /// number, so the wire values do not depend on the enum's underlying integers. Example:
    /// Finished emits the header byte 0x08 (field 1 shifted left three bits, wire type 0) followed
    /// by 0x02.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BattleDirectorStage value, ProtoBuf.ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Renaming or reordering enum members leaves the wire numbers unchanged. A new member
        // needs a case both here and in the matching Read, or it reaches the default branch.
        switch (value) {
            default: {
                // A value outside the four named members, such as an integer cast to the enum,
                // raises an error instead of being written. The field header has already been sent
                // to the writer by then.
                ProtoWriter.ThrowEnumException(writer, value);
                break;
            }
            case com.torvinex.wolf.config.BattleDirectorStage.NotStarted: {
                ProtoWriter.WriteInt32(0, writer);
                break;
            }
            case com.torvinex.wolf.config.BattleDirectorStage.Started: {
                ProtoWriter.WriteInt32(1, writer);
                break;
            }
            case com.torvinex.wolf.config.BattleDirectorStage.Finished: {
                ProtoWriter.WriteInt32(2, writer);
                break;
            }
            case com.torvinex.wolf.config.BattleDirectorStage.Any: {
                ProtoWriter.WriteInt32(3, writer);
                break;
            }
        }
    }
    /// <summary>
    /// Reads a plain varint with no zigzag hint and maps 0 to 3 back to the members Write emits for
    /// them. Any other number, including a negative one, raises an error.
    /// </summary>
    private static com.torvinex.wolf.config.BattleDirectorStage Read(com.torvinex.wolf.config.BattleDirectorStage value, ProtoBuf.ProtoReader reader) {
        // The default assignment satisfies definite assignment; every matched case below
        // overwrites it.
        com.torvinex.wolf.config.BattleDirectorStage result = default(com.torvinex.wolf.config.BattleDirectorStage);
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
            default: {
                // ThrowEnumException reports the enum type and the offending number, so an
                // unmapped stage value fails loudly instead of silently becoming NotStarted.
                reader.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleDirectorStage), wireValue);
                break;
            }
            case 0: {
                result = com.torvinex.wolf.config.BattleDirectorStage.NotStarted;
                break;
            }
            case 1: {
                result = com.torvinex.wolf.config.BattleDirectorStage.Started;
                break;
            }
            case 2: {
                result = com.torvinex.wolf.config.BattleDirectorStage.Finished;
                break;
            }
            case 3: {
                result = com.torvinex.wolf.config.BattleDirectorStage.Any;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Uses the same scheme as the stage enum: field 1, varint, members mapped by name to 0 through
    /// 3, and an error for anything else. AnyDraggingState takes 0 here while the stage enum puts
    /// its Any member at 3, so a wire number alone does not identify a member; the reader must know
    /// the target enum type.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BattleDraggingState value, ProtoBuf.ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
            default: {
                ProtoWriter.ThrowEnumException(writer, value);
                break;
            }
            case com.torvinex.wolf.config.BattleDraggingState.AnyDraggingState: {
                ProtoWriter.WriteInt32(0, writer);
                break;
            }
            case com.torvinex.wolf.config.BattleDraggingState.NotDragging: {
                ProtoWriter.WriteInt32(1, writer);
                break;
            }
            case com.torvinex.wolf.config.BattleDraggingState.DraggingTroop: {
                ProtoWriter.WriteInt32(2, writer);
                break;
            }
            case com.torvinex.wolf.config.BattleDraggingState.DraggingSpell: {
                ProtoWriter.WriteInt32(3, writer);
                break;
            }
        }
    }
    /// <summary>
    /// Inverts the Write above, mapping 0, 1, 2, 3 to AnyDraggingState, NotDragging, DraggingTroop,
    /// DraggingSpell. Example: DraggingTroop is written as 2 and read back as DraggingTroop, while
    /// a wire value of 5 raises an error naming BattleDraggingState.
    /// </summary>
    private static com.torvinex.wolf.config.BattleDraggingState Read(com.torvinex.wolf.config.BattleDraggingState value, ProtoBuf.ProtoReader reader) {
        com.torvinex.wolf.config.BattleDraggingState result = default(com.torvinex.wolf.config.BattleDraggingState);
        // ReadInt32 returns the raw varint as a signed int, so a negative number arrives as a
        // negative int and falls to the error case.
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
            default: {
                reader.ThrowEnumException(typeof(com.torvinex.wolf.config.BattleDraggingState), wireValue);
                break;
            }
            case 0: {
                result = com.torvinex.wolf.config.BattleDraggingState.AnyDraggingState;
                break;
            }
            case 1: {
                result = com.torvinex.wolf.config.BattleDraggingState.NotDragging;
                break;
            }
            case 2: {
                result = com.torvinex.wolf.config.BattleDraggingState.DraggingTroop;
                break;
            }
            case 3: {
                result = com.torvinex.wolf.config.BattleDraggingState.DraggingSpell;
                break;
            }
        }
        return result;
    }
}
