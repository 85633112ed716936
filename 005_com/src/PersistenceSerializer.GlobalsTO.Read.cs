using System.Linq;
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer: TypeModel{
    
    /// <summary>
    /// Fills a GlobalsTO from the reader's current message and returns it. Pass an existing object
    /// to merge into it, or null to have one created on first need. Each field is handled on its
    /// own, so fields may come in any order and a repeated scalar field overwrites the earlier
    /// value. The reader must already sit at the start of the message body; when the record is
    /// nested, the caller brackets this call with StartSubItem and EndSubItem.
    /// </summary>
    private static  com.torvinex.wolf.config.GlobalsTO Read(com.torvinex.wolf.config.GlobalsTO value, ProtoBuf.ProtoReader source){
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the stream or the end of the current
        // sub-item, which ends the loop. Each pass consumes exactly one field header, and the case
        // below must consume that field's payload in full, or the next header read will land
        // mid-value.
        while((fieldNumber = source.ReadFieldHeader()) > 0){
          switch(fieldNumber){
              // Every case creates the target object before it writes a field. That way an
              // incoming null is replaced on the first field, whatever its number. NoteObject
              // registers the new instance with the reader before any payload is read, so
              // reference tracking sees the object as soon as it exists.
              case 1:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // The hint tells the reader which encoding to expect for the 32-bit read that
              // follows. Signed int fields carry it here, while the uint fields below read without
              // one. Keep the hint directly before its read, because it applies only to the value
              // read next.
              source.Hint(ProtoBuf.WireType.Variant);
              value.seededGold = source.ReadInt32();
              break;
              case 2:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.seededPlatinum = source.ReadInt32();
              break;
              case 3:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.seededPremium = source.ReadInt32();
              break;
              case 4:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.seededHonour = source.ReadInt32();
              break;
              case 5:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.seededStones = source.ReadInt32();
              break;
              case 6:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.networkBatchSize = source.ReadInt32();
              break;
              case 7:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.networkFlushInterval = source.ReadInt32();
              break;
              case 8:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.networkPollInterval = source.ReadInt32();
              break;
              case 9:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.networkConnectInterval = source.ReadInt32();
              break;
              case 10:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Unsigned read with no hint. A value above int.MaxValue, for example 3000000000,
              // fits here where it would not fit an int field.
              value.stoneRechargeTimeSeconds = source.ReadUInt32();
              break;
              case 11:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.stonesCap = source.ReadUInt32();
              break;
              case 12:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // A null result leaves the previous value in place, so merging into an existing
              // object never clears a string that was already set. An empty string read from the
              // wire is still assigned.
              string defaultTitanTemp = source.ReadString();
              if(defaultTitanTemp != null)
              {
                  value.defaultTitan = defaultTitanTemp;
              }
              break;
              case 14:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxPlayerName = source.ReadUInt32();
              break;
              case 15:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxAllianceComment = source.ReadUInt32();
              break;
              case 16:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.resumeRestartAfterSecs = source.ReadInt32();
              break;
              case 17:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxAllianceName = source.ReadUInt32();
              break;
              case 18:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  // Repeated field written as consecutive entries sharing one field number. The
                  // header of the first entry was already consumed by the outer loop, so the
                  // do-loop reads one item before it checks for more.
                  var subValue14  = value.adviserTitans?.ToList();
                  if (subValue14 == null) subValue14 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal14  = source.FieldNumber;
                  do {
                      subValue14.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal14)); if (subValue14 != null) value.adviserTitans = subValue14.ToArray();
              }
              break;
              case 19:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string lordChannelRequirementTemp = source.ReadString();
              if(lordChannelRequirementTemp != null)
              {
                  value.lordChannelRequirement = lordChannelRequirementTemp;
              }
              break;
              case 20:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue20  = value.lodLowModels?.ToList();
                  if (subValue20 == null) subValue20 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal20  = source.FieldNumber;
                  do {
                      subValue20.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal20)); if (subValue20 != null) value.lodLowModels = subValue20.ToArray();
              }
              break;
#if SERIALIZER_011_SHAPES // built GlobalsTO has no lodLowAndroidGraphicsMemory
              case 21:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.lodLowAndroidGraphicsMemory = source.ReadUInt32();
              break;
#endif
              case 22:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.minDiamondConfirmation = source.ReadUInt32();
              break;
              case 23:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Floats arrive as four-byte fixed values, not varints, so this read takes no
              // variant hint.
              value.lodLowJpgScaling = source.ReadSingle();
              break;
              case 24:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue24  = value.chatBBCodeChannels?.ToList();
                  if (subValue24 == null) subValue24 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal24  = source.FieldNumber;
                  do {
                      subValue24.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal24)); if (subValue24 != null) value.chatBBCodeChannels = subValue24.ToArray();
              }
              break;
              case 25:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue25  = value.resBarVisibility?.ToList();
                  if (subValue25 == null) subValue25 = new System.Collections.Generic.List<com.torvinex.wolf.config.ResBarVisibilityTO>();
                  var tmpLocal25  = source.FieldNumber;
                  do {
                      // Each nested entry is length-delimited. StartSubItem limits the reader to
                      // that entry's bytes, and the token must go back to EndSubItem in the same
                      // order. A skipped or swapped EndSubItem leaves the reader's position and
                      // limits out of step for every field after it.
                      ProtoBuf.SubItemToken token25 = ProtoBuf.ProtoReader.StartSubItem(source);
                      // Passing null makes the nested Read build a fresh element for every entry,
                      // so entries never share an instance.
                      subValue25.Add(Read((com.torvinex.wolf.config.ResBarVisibilityTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token25, source);
                  } while (source.TryReadFieldHeader(tmpLocal25)); if (subValue25 != null) value.resBarVisibility = subValue25.ToArray();
              }
              break;
#if SERIALIZER_011_SHAPES // built GlobalsTO has no lowMemoryThresholdMb
              case 26:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.lowMemoryThresholdMb = source.ReadUInt32();
              break;
#endif
              case 27:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.targetFrameRate = source.ReadUInt32();
              break;
              case 58:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue58  = value.passableUnityErrorCodes?.ToList();
                  if (subValue58 == null) subValue58 = new System.Collections.Generic.List<System.Int32>();
                  // Integer lists accept two layouts. Entries can arrive one varint per field
                  // header, or packed: a single length-delimited block, marked by wire type
                  // String, that holds varints back to back. Both layouts append to the same list,
                  // so a stream that mixes them yields all items in arrival order.
                  if (source.WireType != ProtoBuf.WireType.String)
                  {
                      var tmpLocal58  = source.FieldNumber;
                      do {
                          source.Hint(ProtoBuf.WireType.Variant);
                          subValue58.Add(source.ReadInt32());
                      } while (source.TryReadFieldHeader(tmpLocal58));
                  } else
                  {
                      // Packed layout. The block is treated as a sub-item so its length bounds the
                      // loop below.
                      ProtoBuf.SubItemToken token58 = ProtoBuf.ProtoReader.StartSubItem(source);
                      // HasSubValue stays true while bytes remain inside the packed block. An
                      // empty block adds no items but still consumes its length prefix.
                      while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                      {
                          // The hint is repeated on every item because it covers only the next
                          // read.
                          source.Hint(ProtoBuf.WireType.Variant);
                          subValue58.Add(source.ReadInt32());
                      }
                      ProtoBuf.ProtoReader.EndSubItem(token58, source);
                  }
                  value.passableUnityErrorCodes = subValue58.ToArray();
              }
              break;
              case 59:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue59  = value.ignoredErrorCodes?.ToList();
                  if (subValue59 == null) subValue59 = new System.Collections.Generic.List<System.Int32>();
                  // Same two-layout handling as the error-code list above. Items are signed int32
                  // varints.
                  if (source.WireType != ProtoBuf.WireType.String)
                  {
                      var tmpLocal59  = source.FieldNumber;
                      do {
                          source.Hint(ProtoBuf.WireType.Variant);
                          subValue59.Add(source.ReadInt32());
                      } while (source.TryReadFieldHeader(tmpLocal59));
                  } else
                  {
                      ProtoBuf.SubItemToken token59 = ProtoBuf.ProtoReader.StartSubItem(source);
                      while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                      {
                          source.Hint(ProtoBuf.WireType.Variant);
                          subValue59.Add(source.ReadInt32());
                      }
                      ProtoBuf.ProtoReader.EndSubItem(token59, source);
                  }
                  value.ignoredErrorCodes = subValue59.ToArray();
              }
              break;
              case 60:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Each of these time-skip values is a single-precision float. A later occurrence of
              // the same field replaces the earlier value.
              value.timeSkipWeek = source.ReadSingle();
              break;
              case 61:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.timeSkipDay = source.ReadSingle();
              break;
              case 62:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.timeSkipHour = source.ReadSingle();
              break;
              case 63:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.timeSkipMin = source.ReadSingle();
              break;
              case 64:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.timeSkipFreeSecs = source.ReadSingle();
              break;
              case 70:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // The cost inputs below are stored as read. No arithmetic is applied to them while
              // decoding.
              value.costToBuyGoldBase = source.ReadSingle();
              break;
              case 71:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.costToBuyGoldCo = source.ReadSingle();
              break;
              case 72:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.costToBuyPlatinumBase = source.ReadSingle();
              break;
              case 73:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.costToBuyPlatinumCo = source.ReadSingle();
              break;
              case 74:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.costToBuyAStone = source.ReadSingle();
              break;
              case 75:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // The same null-guarded string assignment as above applies to each of these texture
              // and effect names.
              string buildingStartedTemp = source.ReadString();
              if(buildingStartedTemp != null)
              {
                  value.buildingStarted = buildingStartedTemp;
              }
              break;
              case 77:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string buildingFinishedTemp = source.ReadString();
              if(buildingFinishedTemp != null)
              {
                  value.buildingFinished = buildingFinishedTemp;
              }
              break;
              case 78:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string buildingDestroyedTemp = source.ReadString();
              if(buildingDestroyedTemp != null)
              {
                  value.buildingDestroyed = buildingDestroyedTemp;
              }
              break;
              case 79:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string troopDamageTemp = source.ReadString();
              if(troopDamageTemp != null)
              {
                  value.troopDamage = troopDamageTemp;
              }
              break;
              case 80:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string buildingDamageTemp = source.ReadString();
              if(buildingDamageTemp != null)
              {
                  value.buildingDamage = buildingDamageTemp;
              }
              break;
              case 81:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string buildingDamageMaterialTemp = source.ReadString();
              if(buildingDamageMaterialTemp != null)
              {
                  value.buildingDamageMaterial = buildingDamageMaterialTemp;
              }
              break;
              case 82:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue82  = value.buildingDamageTextures?.ToList();
                  if (subValue82 == null) subValue82 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal82  = source.FieldNumber;
                  do {
                      subValue82.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal82)); if (subValue82 != null) value.buildingDamageTextures = subValue82.ToArray();
              }
              break;
              case 83:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue83  = value.buildingBaseplates?.ToList();
                  // The same nested-message list pattern as the entries above. Each baseplate
                  // entry is read through its own sub-item token.
                  if (subValue83 == null) subValue83 = new System.Collections.Generic.List<com.torvinex.wolf.config.BuildingBaseplateTO>();
                  var tmpLocal83  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token83 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue83.Add(Read((com.torvinex.wolf.config.BuildingBaseplateTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token83, source);
                  } while (source.TryReadFieldHeader(tmpLocal83)); if (subValue83 != null) value.buildingBaseplates = subValue83.ToArray();
              }
              break;
              case 84:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string buildingMaterialTemp = source.ReadString();
              if(buildingMaterialTemp != null)
              {
                  value.buildingMaterial = buildingMaterialTemp;
              }
              break;
              case 85:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // The current instance is handed to the nested Read so that an existing cost object
              // is merged into, not replaced. Fields missing from the stream keep their earlier
              // values.
              com.torvinex.wolf.config.ResourceTO allianceCreateCostTemp = value.allianceCreateCost;
              ProtoBuf.SubItemToken token85 = ProtoBuf.ProtoReader.StartSubItem(source);
              com.torvinex.wolf.config.ResourceTO allianceCreateCostInner = Read(allianceCreateCostTemp, source);
              ProtoBuf.ProtoReader.EndSubItem(token85, source);
              // When the nested Read returns null, the property keeps its previous reference,
              // whether that is null or an object.
              if(allianceCreateCostInner != null)
              {
                  value.allianceCreateCost = allianceCreateCostInner;
              }
              break;
              case 86:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Unsigned count read with no hint.
              value.allianceMaxMembers = source.ReadUInt32();
              break;
              case 87:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.membershipNotificationShortTTLMins = source.ReadUInt32();
              break;
              case 88:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.membershipNotificationLongTTLMins = source.ReadUInt32();
              break;
              case 89:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.allianceProjectCompleteNotificationTTLMins = source.ReadUInt32();
              break;
              case 90:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string allianceCreatorRoleTemp = source.ReadString();
              if(allianceCreatorRoleTemp != null)
              {
                  value.allianceCreatorRole = allianceCreatorRoleTemp;
              }
              break;
              case 91:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string allianceDefaultRoleTemp = source.ReadString();
              if(allianceDefaultRoleTemp != null)
              {
                  value.allianceDefaultRole = allianceDefaultRoleTemp;
              }
              break;
              case 92:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.contestStageNotificationTTLMins = source.ReadUInt32();
              break;
              case 93:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.alliancecChatTTLMins = source.ReadUInt32();
              break;
              case 94:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              // A signed offset, so a negative number of minutes can be represented. It reads with
              // the variant hint like the other int fields.
              value.dailyLeaderboardStartTimeOffsetMins = source.ReadInt32();
              break;
              case 95:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.allianceWarMinMembers = source.ReadUInt32();
              break;
              case 96:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.allianceInfoChangeNotificationTTLMins = source.ReadUInt32();
              break;
              case 97:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.initAdvisorTitanLevel = source.ReadInt32();
              break;
              case 98:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.playerOnlineThresholdSecs = source.ReadInt32();
              break;
              case 99:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.playerIdleThresholdMins = source.ReadInt32();
              break;
              case 100:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.playerLapsedThresholdDays = source.ReadInt32();
              break;
              case 101:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Each test tracker name and group is a separate optional string with the same null
              // guard. Pairs 1 to 4 occupy field numbers 101 to 108, alternating name and group.
              string abTestTrackerName1Temp = source.ReadString();
              if(abTestTrackerName1Temp != null)
              {
                  value.abTestTrackerName1 = abTestTrackerName1Temp;
              }
              break;
              case 102:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string abTestTrackerGroup1Temp = source.ReadString();
              if(abTestTrackerGroup1Temp != null)
              {
                  value.abTestTrackerGroup1 = abTestTrackerGroup1Temp;
              }
              break;
              case 103:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string abTestTrackerName2Temp = source.ReadString();
              if(abTestTrackerName2Temp != null)
              {
                  value.abTestTrackerName2 = abTestTrackerName2Temp;
              }
              break;
              case 104:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string abTestTrackerGroup2Temp = source.ReadString();
              if(abTestTrackerGroup2Temp != null)
              {
                  value.abTestTrackerGroup2 = abTestTrackerGroup2Temp;
              }
              break;
              case 105:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string abTestTrackerName3Temp = source.ReadString();
              if(abTestTrackerName3Temp != null)
              {
                  value.abTestTrackerName3 = abTestTrackerName3Temp;
              }
              break;
              case 106:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string abTestTrackerGroup3Temp = source.ReadString();
              if(abTestTrackerGroup3Temp != null)
              {
                  value.abTestTrackerGroup3 = abTestTrackerGroup3Temp;
              }
              break;
              case 107:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string abTestTrackerName4Temp = source.ReadString();
              if(abTestTrackerName4Temp != null)
              {
                  value.abTestTrackerName4 = abTestTrackerName4Temp;
              }
              break;
              case 108:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string abTestTrackerGroup4Temp = source.ReadString();
              if(abTestTrackerGroup4Temp != null)
              {
                  value.abTestTrackerGroup4 = abTestTrackerGroup4Temp;
              }
              break;
              case 109:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Read as uint32, unlike the string-valued tracker fields above.
              value.abTestTrackerTutorialGroup = source.ReadUInt32();
              break;
              case 110:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.eliteModeHonourThreshold = source.ReadUInt32();
              break;
              case 111:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.gameCenterLoginTimeoutWithoutCintaSeconds = source.ReadUInt32();
              break;
              case 112:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.gameCenterLoginTimeoutWithCintaSeconds = source.ReadUInt32();
              break;
              case 113:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.initialFreeBattleStoneTopups = source.ReadInt32();
              break;
              case 114:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue114  = value.battleBtnNeedsUnwrapAction?.ToList();
                  if (subValue114 == null) subValue114 = new System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO>();
                  var tmpLocal114  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token114 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue114.Add(Read((com.torvinex.wolf.config.BaseActionTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token114, source);
                  } while (source.TryReadFieldHeader(tmpLocal114)); if (subValue114 != null) value.battleBtnNeedsUnwrapAction = subValue114.ToArray();
              }
              break;
              case 115:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxSimultaneousTroopUpgrades = source.ReadUInt32();
              break;
              case 116:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Booleans arrive as varints and are read straight into the field.
              value.allowSimultaneousBlacksmithAndTroopUpgrades = source.ReadBoolean();
              break;
              case 117:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.troopUpgradeTimes = source.ReadBoolean();
              break;
              case 118:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              // Signed counts and wait times use the variant hint like the other int32 fields.
              value.networkRetryCount = source.ReadInt32();
              break;
              case 119:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.networkRetryWaitTime = source.ReadInt32();
              break;
              case 120:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string iapBundleGroupTemp = source.ReadString();
              if(iapBundleGroupTemp != null)
              {
                  value.iapBundleGroup = iapBundleGroupTemp;
              }
              break;
              case 121:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue121  = value.feedbackEmail?.ToList();
                  // Each entry is a nested EnvironmentStringTO read through its own sub-item. The
                  // same pattern covers the other per-environment lists further down.
                  if (subValue121 == null) subValue121 = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO>();
                  var tmpLocal121  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token121 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue121.Add(Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token121, source);
                  } while (source.TryReadFieldHeader(tmpLocal121)); if (subValue121 != null) value.feedbackEmail = subValue121.ToArray();
              }
              break;
              case 122:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue122  = value.memberLastActivityThresholdsMins?.ToList();
                  if (subValue122 == null) subValue122 = new System.Collections.Generic.List<System.Single>();
                  // Float lists also accept an unpacked layout and a packed layout. In the packed
                  // layout, HasSubValue is told to expect Fixed32, so it checks for four-byte
                  // items, not varints.
                  if (source.WireType != ProtoBuf.WireType.String)
                  {
                      var tmpLocal122  = source.FieldNumber;
                      do {
                          // Unpacked float items carry no hint; their four-byte wire type comes
                          // from each item's own header.
                          subValue122.Add(source.ReadSingle());
                      } while (source.TryReadFieldHeader(tmpLocal122));
                  } else
                  {
                      ProtoBuf.SubItemToken token122 = ProtoBuf.ProtoReader.StartSubItem(source);
                      // Loops until the packed block's length is used up. Each item takes four
                      // bytes, so a block of 12 bytes yields 3 floats.
                      while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                      {
                          subValue122.Add(source.ReadSingle());
                      }
                      ProtoBuf.ProtoReader.EndSubItem(token122, source);
                  }
                  value.memberLastActivityThresholdsMins = subValue122.ToArray();
              }
              break;
              case 123:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string projectSelectedPrefabTemp = source.ReadString();
              if(projectSelectedPrefabTemp != null)
              {
                  value.projectSelectedPrefab = projectSelectedPrefabTemp;
              }
              break;
              case 124:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue124  = value.feedbackSubject?.ToList();
                  if (subValue124 == null) subValue124 = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO>();
                  var tmpLocal124  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token124 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue124.Add(Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token124, source);
                  } while (source.TryReadFieldHeader(tmpLocal124)); if (subValue124 != null) value.feedbackSubject = subValue124.ToArray();
              }
              break;
              case 125:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue125  = value.feedbackBody?.ToList();
                  if (subValue125 == null) subValue125 = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO>();
                  var tmpLocal125  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token125 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue125.Add(Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token125, source);
                  } while (source.TryReadFieldHeader(tmpLocal125)); if (subValue125 != null) value.feedbackBody = subValue125.ToArray();
              }
              break;
              case 126:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string warOutpostSelectedPrefabTemp = source.ReadString();
              if(warOutpostSelectedPrefabTemp != null)
              {
                  value.warOutpostSelectedPrefab = warOutpostSelectedPrefabTemp;
              }
              break;
              case 127:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue127  = value.preloadAssets?.ToList();
                  if (subValue127 == null) subValue127 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal127  = source.FieldNumber;
                  do {
                      subValue127.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal127)); if (subValue127 != null) value.preloadAssets = subValue127.ToArray();
              }
              break;
              case 128:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.troopDonationReqCooldownSeconds = source.ReadUInt32();
              break;
              case 129:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Merges into the existing skip-price object in the same way as the alliance
              // creation cost.
              com.torvinex.wolf.config.ResourceTO troopDonationReqSkipPriceTemp = value.troopDonationReqSkipPrice;
              ProtoBuf.SubItemToken token129 = ProtoBuf.ProtoReader.StartSubItem(source);
              com.torvinex.wolf.config.ResourceTO troopDonationReqSkipPriceInner = Read(troopDonationReqSkipPriceTemp, source);
              ProtoBuf.ProtoReader.EndSubItem(token129, source);
              if(troopDonationReqSkipPriceInner != null)
              {
                  value.troopDonationReqSkipPrice = troopDonationReqSkipPriceInner;
              }
              break;
              case 130:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue130  = value.baseRebuildingActions?.ToList();
                  if (subValue130 == null) subValue130 = new System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO>();
                  var tmpLocal130  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token130 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue130.Add(Read((com.torvinex.wolf.config.BaseActionTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token130, source);
                  } while (source.TryReadFieldHeader(tmpLocal130)); if (subValue130 != null) value.baseRebuildingActions = subValue130.ToArray();
              }
              break;
              case 131:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue131  = value.lodBlurUnsupportedDevices?.ToList();
                  if (subValue131 == null) subValue131 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal131  = source.FieldNumber;
                  do {
                      subValue131.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal131)); if (subValue131 != null) value.lodBlurUnsupportedDevices = subValue131.ToArray();
              }
              break;
              case 132:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue132  = value.lodUltraDevices?.ToList();
                  if (subValue132 == null) subValue132 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal132  = source.FieldNumber;
                  do {
                      subValue132.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal132)); if (subValue132 != null) value.lodUltraDevices = subValue132.ToArray();
              }
              break;
              case 133:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string troopDamagePoolTemp = source.ReadString();
              if(troopDamagePoolTemp != null)
              {
                  value.troopDamagePool = troopDamagePoolTemp;
              }
              break;
              case 134:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              string buildingDamagePoolTemp = source.ReadString();
              if(buildingDamagePoolTemp != null)
              {
                  value.buildingDamagePool = buildingDamagePoolTemp;
              }
              break;
              case 135:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // The comment and message length limits below are unsigned and read with no hint, so
              // none of them can decode as negative.
              value.maxChatMessageLength = source.ReadUInt32();
              break;
              case 136:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxRequestMembershipCommentLength = source.ReadUInt32();
              break;
              case 137:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxApproveMembershipCommentLength = source.ReadUInt32();
              break;
              case 138:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxKickMemberCommentLength = source.ReadUInt32();
              break;
              case 139:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.maxRequestTroopDonationCommentLength = source.ReadUInt32();
              break;
              case 140:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              // Signed int32 with the variant hint, unlike the unsigned limits just above.
              value.rateGameCastleLevel = source.ReadInt32();
              break;
              case 141:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.rateGameBattleCount = source.ReadInt32();
              break;
              case 142:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.minPlayerName = source.ReadUInt32();
              break;
              case 143:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.minAllianceName = source.ReadUInt32();
              break;
              case 144:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue144  = value.rateGameLink?.ToList();
                  if (subValue144 == null) subValue144 = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO>();
                  var tmpLocal144  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token144 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue144.Add(Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token144, source);
                  } while (source.TryReadFieldHeader(tmpLocal144)); if (subValue144 != null) value.rateGameLink = subValue144.ToArray();
              }
              break;
              case 145:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.askPushNotificationAttackCount = source.ReadInt32();
              break;
              case 146:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue146  = value.noahPassActionIds?.ToList();
                  if (subValue146 == null) subValue146 = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentStringTO>();
                  var tmpLocal146  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token146 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue146.Add(Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token146, source);
                  } while (source.TryReadFieldHeader(tmpLocal146)); if (subValue146 != null) value.noahPassActionIds = subValue146.ToArray();
              }
              break;
              case 147:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  var subValue147  = value.preloadBuildings?.ToList();
                  if (subValue147 == null) subValue147 = new System.Collections.Generic.List<System.String>();
                  var tmpLocal147  = source.FieldNumber;
                  do {
                      subValue147.Add(source.ReadString());
                  } while (source.TryReadFieldHeader(tmpLocal147)); if (subValue147 != null) value.preloadBuildings = subValue147.ToArray();
              }
              break;
              case 148:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              // Single int period. Field 154 below carries per-environment period entries as a
              // separate list.
              value.dailyRewardPeriod = source.ReadInt32();
              break;
              case 149:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              source.Hint(ProtoBuf.WireType.Variant);
              value.allianceWarForfeitScore = source.ReadInt32();
              break;
              case 150:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Factor and modifier floats for gold and platinum sit in fields 150 to 153, apart
              // from the base and co values in fields 70 to 73.
              value.costToBuyGoldFactor = source.ReadSingle();
              break;
              case 151:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.costToBuyGoldModifier = source.ReadSingle();
              break;
              case 152:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.costToBuyPlatinumFactor = source.ReadSingle();
              break;
              case 153:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              value.costToBuyPlatinumModifier = source.ReadSingle();
              break;
              case 154:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  // Nested EnvironmentIntTO entries, each read through its own sub-item token.
                  var subValue154  = value.dailyRewardPeriods?.ToList();
                  if (subValue154 == null) subValue154 = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentIntTO>();
                  var tmpLocal154  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token154 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue154.Add(Read((com.torvinex.wolf.config.EnvironmentIntTO)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token154, source);
                  } while (source.TryReadFieldHeader(tmpLocal154)); if (subValue154 != null) value.dailyRewardPeriods = subValue154.ToArray();
              }
              break;
              case 1000:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              {
                  // Field 1000 holds key-value extension pairs that are part of the schema. Each
                  // pair is a nested StringKeyStringValuePair. These are separate from the unknown
                  // fields captured by the default branch.
                  var subValue1000  = value.extensions?.ToList();
                  if (subValue1000 == null) subValue1000 = new System.Collections.Generic.List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                  var tmpLocal1000  = source.FieldNumber;
                  do {
                      ProtoBuf.SubItemToken token1000 = ProtoBuf.ProtoReader.StartSubItem(source);
                      subValue1000.Add(Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source));
                      ProtoBuf.ProtoReader.EndSubItem(token1000, source);
                  } while (source.TryReadFieldHeader(tmpLocal1000)); if (subValue1000 != null) value.extensions = subValue1000.ToArray();
              }
              break;
              // Any field number not listed here, including gaps such as 13, 28 to 57 and 76,
              // lands in this branch.
              default:
              if(value == null) {
                  ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
              }
              // Unknown fields are copied into the object's extension data instead of being
              // dropped, so they survive a read-then-write of this record. The object must exist
              // first, which is why it is created just above.
              source.AppendExtensionData(value);
              break;
          }
        }
        // An empty message never enters the switch. Creating the object here means the method
        // returns a non-null default instance even for zero bytes of input.
        if(value == null) {
            ProtoBuf.ProtoReader.NoteObject((value = new com.torvinex.wolf.config.GlobalsTO()), source);
        }
        return value;
    }
}
