/*
 * Converts several config transfer objects to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter. Each Write method emits the object's known fields in
 * ascending field-number order. Nested messages are written as length-delimited sub-items, with
 * the child type's own Write overload called between StartSubItem and EndSubItem. Each Read method
 * loops over field headers until the message ends, creates the target object on the first field it
 * meets, and appends repeated fields to any array already present. Unknown field numbers are kept
 * as extension data, and AppendExtensionData writes them out again after the known fields.
 */
using System.Linq;
using com.torvinex.wolf.config;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel
{
  /// <summary>
  /// Merges one TitanUpgradePathLevelTO message into instance, or into a new object when instance
  /// is null, and always returns a non-null result. Fields 1 and 5 are nested resources. Fields 2,
  /// 4, 9 and 10 are integers. Field 3 is a uint list, and fields 6 to 8 are string lists.
  /// </summary>
  private static TitanUpgradePathLevelTO Read(TitanUpgradePathLevelTO instance, ProtoReader source)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop stops
    // at the enclosing boundary and does not read into sibling data.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // The object is created lazily on the first field seen. NoteObject registers it with the
          // reader before any child is read, so reference tracking can resolve it while its nested
          // fields are being parsed.
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          TitanUpgradePathLevelTO upgradePathLevelTo1 = instance;
          ResourceTO cost = instance.cost;
          SubItemToken token1 = ProtoReader.StartSubItem(source);
          // The current cost is passed in, so a second field-1 entry in the same stream merges
          // into the existing ResourceTO instead of replacing it.
          ResourceTO resourceTo1 = PersistenceSerializer.Read(cost, source);
          ProtoReader.EndSubItem(token1, source);
          ResourceTO resourceTo2 = resourceTo1;
          if (resourceTo2 == null)
            continue;
          upgradePathLevelTo1.cost = resourceTo2;
          continue;
        case 2:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          TitanUpgradePathLevelTO upgradePathLevelTo2 = instance;
          // The SignedVariant hint makes ReadInt32 zigzag-decode the varint. For example, a stored
          // 1 decodes to -1 and a stored 2 decodes to 1, so small negative mana values stay one
          // byte long on the wire.
          source.Hint(WireType.SignedVariant);
          int num1 = source.ReadInt32();
          upgradePathLevelTo2.extraMana = num1;
          continue;
        case 3:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          // The existing array is copied into a list so incoming values are appended after values
          // already on the object, not overwriting them.
          List<uint> spellLevels = instance.spellLevels?.ToList();
          if (spellLevels == null)
            spellLevels = new List<uint>();
          // Accepts both encodings of a repeated uint. A non-String wire type means unpacked,
          // where each value has its own header and TryReadFieldHeader consumes consecutive
          // headers with the same number. String means packed, where all values sit in one
          // length-delimited block.
          if (source.WireType != WireType.String)
          {
            // The current field number is captured once, so the do/while keeps reading only while
            // the next header repeats this same number.
            int fieldNumber = source.FieldNumber;
            do
            {
              spellLevels.Add(source.ReadUInt32());
            }
            while (source.TryReadFieldHeader(fieldNumber));
            continue;
          }
          // In packed form, the values 1, 2 and 300 arrive under one header with a length of 4,
          // followed by the bytes 01 02 AC 02. HasSubValue stays true until those 4 bytes are used
          // up.
          SubItemToken token2 = ProtoReader.StartSubItem(source);
          while (ProtoReader.HasSubValue(WireType.Variant, source))
            spellLevels.Add(source.ReadUInt32());
          // The combined list is stored back as an array before EndSubItem closes the packed
          // block.
          if (spellLevels != null) instance.spellLevels = spellLevels.ToArray();
          ProtoReader.EndSubItem(token2, source);
          continue;
        case 4:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          // Field 4 is read as a plain unsigned varint with no zigzag hint, unlike field 2.
          uint num2 = source.ReadUInt32();
          instance.experience = num2;
          continue;
        case 5:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          TitanUpgradePathLevelTO upgradePathLevelTo3 = instance;
          ResourceTO enhanceMaterial = instance.costPerEnhanceMaterial;
          SubItemToken token3 = ProtoReader.StartSubItem(source);
          ResourceTO resourceTo3 = PersistenceSerializer.Read(enhanceMaterial, source);
          ProtoReader.EndSubItem(token3, source);
          ResourceTO resourceTo4 = resourceTo3;
          if (resourceTo4 == null)
            continue;
          upgradePathLevelTo3.costPerEnhanceMaterial = resourceTo4;
          continue;
        case 6:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          // Strings cannot be packed, so each element carries its own field-6 header. If the
          // object already holds ["a"] and the stream has "b" then "c" under field 6, the result
          // is ["a","b","c"].
          List<string> buildingEffects = instance.defenceBuildingEffects?.ToList();
          if (buildingEffects == null)
            buildingEffects = new List<string>();
          int fieldNumber1 = source.FieldNumber;
          do
          {
            // ReadString reads the length-delimited payload of the header just consumed. The
            // TryReadFieldHeader check below then decides whether another field-6 element follows
            // straight after.
            buildingEffects.Add(source.ReadString());
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          if (buildingEffects != null) instance.defenceBuildingEffects = buildingEffects.ToArray();
          continue;
        case 7:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          // Field 7 follows the same append pattern as field 6, using the battle troop effect
          // strings.
          List<string> battleTroopEffects = instance.battleTroopEffects?.ToList();
          if (battleTroopEffects == null)
            battleTroopEffects = new List<string>();
          int fieldNumber2 = source.FieldNumber;
          do
          {
            battleTroopEffects.Add(source.ReadString());
          }
          while (source.TryReadFieldHeader(fieldNumber2));
          if (battleTroopEffects != null) instance.battleTroopEffects = battleTroopEffects.ToArray();
          continue;
        case 8:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          // Field 8 follows the same append pattern, using the battle squad effect strings.
          List<string> battleSquadEffects = instance.battleSquadEffects?.ToList();
          if (battleSquadEffects == null)
            battleSquadEffects = new List<string>();
          int fieldNumber3 = source.FieldNumber;
          do
          {
            battleSquadEffects.Add(source.ReadString());
          }
          while (source.TryReadFieldHeader(fieldNumber3));
          if (battleSquadEffects != null) instance.battleSquadEffects = battleSquadEffects.ToArray();
          continue;
        case 9:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          // Fields 9 and 10 are unsigned varints stored directly, so a later occurrence of the
          // same number overwrites an earlier one.
          uint num3 = source.ReadUInt32();
          instance.battleTroopOffensivePower = num3;
          continue;
        case 10:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          uint num4 = source.ReadUInt32();
          instance.ancientOffensivePower = num4;
          continue;
        // An unrecognised field number is not skipped and lost. AppendExtensionData copies its raw
        // bytes into the object's extension store, so a later Write of the same object can emit it
        // again.
        default:
          if (instance == null)
          {
            TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
            ProtoReader.NoteObject(levelTo, source);
            instance = levelTo;
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    // A message with no fields at all still produces a fresh, registered object, so callers such
    // as the TitanUpgradePathTO reader always add a non-null level.
    if (instance == null)
    {
      TitanUpgradePathLevelTO levelTo = new TitanUpgradePathLevelTO();
      ProtoReader.NoteObject(levelTo, source);
      instance = levelTo;
    }
    return instance;
  }

  /// <summary>
  /// Writes a TitanUpgradePathTO. The exact-type check rejects subclasses through
  /// ThrowUnexpectedSubtype, because this writer emits only fields 1, 2 and 100 and would drop any
  /// extra state a subclass carries.
  /// </summary>
  private static void Write(TitanUpgradePathTO instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof (TitanUpgradePathTO))
      TypeModel.ThrowUnexpectedSubtype(typeof (TitanUpgradePathTO), instance.GetType());
    string str1 = instance.id;
    // Null and empty ids are both omitted. On read, a missing field 1 leaves id at whatever the
    // target object already holds.
    if (str1 != null && str1 != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(str1, dest);
    }
    // Each level becomes its own field-2 record rather than one packed block. StartSubItem opens
    // the length-delimited region, and EndSubItem closes it with the nested bytes' length. A null
    // array writes nothing.
    List<TitanUpgradePathLevelTO> levels = instance.levels?.ToList();
    if (levels != null)
    {
      foreach (TitanUpgradePathLevelTO upgradePathLevelTo in levels)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(upgradePathLevelTo, dest);
        // Calls the TitanUpgradePathLevelTO Write overload of this class for the nested fields.
        // Its output must fall between the Start and End calls so the length covers exactly the
        // child.
        PersistenceSerializer.Write(upgradePathLevelTo, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Key-value extensions use field 100, each pair written as a nested message in the same way as
    // the levels.
    List<StringKeyStringValuePair> extensions = instance.extensions?.ToList();
    if (extensions != null)
    {
      foreach (StringKeyStringValuePair stringKeyStringValuePair in extensions)
      {
        ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(stringKeyStringValuePair, dest);
        PersistenceSerializer.Write(stringKeyStringValuePair, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Writes last any unknown fields captured by the default branch of Read, so data this model
    // does not know survives a read-then-write round trip.
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Merges a TitanUpgradePathTO message into instance or a new object. It reads field 1 as the id,
  /// field 2 as repeated levels and field 100 as repeated key-value pairs, and keeps everything
  /// else as extension data.
  /// </summary>
  private static TitanUpgradePathTO Read(TitanUpgradePathTO instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            TitanUpgradePathTO upgradePathTo = new TitanUpgradePathTO();
            ProtoReader.NoteObject(upgradePathTo, source);
            instance = upgradePathTo;
          }
          TitanUpgradePathTO upgradePathTo1 = instance;
          string str = source.ReadString();
          // When ReadString gives null, the existing id is left unchanged instead of being
          // cleared.
          if (str == null)
            continue;
          upgradePathTo1.id = str;
          continue;
        case 2:
          if (instance == null)
          {
            TitanUpgradePathTO upgradePathTo = new TitanUpgradePathTO();
            ProtoReader.NoteObject(upgradePathTo, source);
            instance = upgradePathTo;
          }
          // Levels are appended to any existing array. An object with 2 levels that reads a stream
          // holding 3 field-2 records ends with 5 levels, in that order.
          List<TitanUpgradePathLevelTO> levels = instance.levels?.ToList();
          if (levels == null)
            levels = new List<TitanUpgradePathLevelTO>();
          int fieldNumber1 = source.FieldNumber;
          do
          {
            List<TitanUpgradePathLevelTO> upgradePathLevelToList = levels;
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Each level is read with a null target, so the nested Read creates and registers a
            // separate object for every record.
            TitanUpgradePathLevelTO upgradePathLevelTo = PersistenceSerializer.Read((TitanUpgradePathLevelTO) null, source);
            ProtoReader.EndSubItem(token, source);
            upgradePathLevelToList.Add(upgradePathLevelTo);
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          // The list is turned back into an array only after all consecutive field-2 records are
          // read. A later, non-adjacent group of field 2 appends again through the same path.
          if (levels != null) instance.levels = levels.ToArray();
          continue;
        case 100:
          if (instance == null)
          {
            TitanUpgradePathTO upgradePathTo = new TitanUpgradePathTO();
            ProtoReader.NoteObject(upgradePathTo, source);
            instance = upgradePathTo;
          }
          // Extensions are merged the same way as levels: existing pairs first, then each pair
          // read from consecutive field-100 records.
          List<StringKeyStringValuePair> extensions = instance.extensions?.ToList();
          if (extensions == null)
            extensions = new List<StringKeyStringValuePair>();
          int fieldNumber2 = source.FieldNumber;
          do
          {
            List<StringKeyStringValuePair> stringKeyStringValuePairList = extensions;
            SubItemToken token = ProtoReader.StartSubItem(source);
            StringKeyStringValuePair stringKeyStringValuePair = PersistenceSerializer.Read((StringKeyStringValuePair) null, source);
            ProtoReader.EndSubItem(token, source);
            stringKeyStringValuePairList.Add(stringKeyStringValuePair);
          }
          while (source.TryReadFieldHeader(fieldNumber2));
          if (extensions != null) instance.extensions = extensions.ToArray();
          continue;
        default:
          if (instance == null)
          {
            TitanUpgradePathTO upgradePathTo = new TitanUpgradePathTO();
            ProtoReader.NoteObject(upgradePathTo, source);
            instance = upgradePathTo;
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null)
    {
      TitanUpgradePathTO upgradePathTo = new TitanUpgradePathTO();
      ProtoReader.NoteObject(upgradePathTo, source);
      instance = upgradePathTo;
    }
    return instance;
  }

  /// <summary>
  /// Writes a TooltipConfigTO. The string fields 1, 2, 3, 5 and 6 are skipped when null or empty,
  /// field 4 holds repeated actions and field 100 holds extensions. The exact-type check blocks
  /// subclasses, as in the other writers.
  /// </summary>
  private static void Write(TooltipConfigTO instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof (TooltipConfigTO))
      TypeModel.ThrowUnexpectedSubtype(typeof (TooltipConfigTO), instance.GetType());
    string str1 = instance.id;
    if (str1 != null && str1 != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(str1, dest);
    }
    string str2 = instance.title;
    if (str2 != null && str2 != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(str2, dest);
    }
    string str3 = instance.description;
    if (str3 != null && str3 != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(str3, dest);
    }
    // Each action is written as its own field-4 sub-message through the BaseActionTO Write
    // overload. The element order in the array is the order on the wire.
    List<BaseActionTO> actions = instance.actions?.ToList();
    if (actions != null)
    {
      foreach (BaseActionTO baseActionTo in actions)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(baseActionTo, dest);
        PersistenceSerializer.Write(baseActionTo, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    string str4 = instance.prefab;
    if (str4 != null && str4 != "")
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
      ProtoWriter.WriteString(str4, dest);
    }
    string str5 = instance.ctaText;
    if (str5 != null && str5 != "")
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      ProtoWriter.WriteString(str5, dest);
    }
    // Extensions go last among the known fields at number 100, followed by any retained unknown
    // fields.
    List<StringKeyStringValuePair> extensions = instance.extensions?.ToList();
    if (extensions != null)
    {
      foreach (StringKeyStringValuePair stringKeyStringValuePair in extensions)
      {
        ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(stringKeyStringValuePair, dest);
        PersistenceSerializer.Write(stringKeyStringValuePair, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Merges a TooltipConfigTO message into instance or a new object. Each string field only
  /// overwrites when a value is read, and the action and extension lists append to what the object
  /// already holds.
  /// </summary>
  private static TooltipConfigTO Read(TooltipConfigTO instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          TooltipConfigTO tooltipConfigTo1 = instance;
          // Each string case follows the same rule: a null read keeps the current value, and a
          // non-null read replaces it, so the last occurrence of a repeated string field wins.
          string str1 = source.ReadString();
          if (str1 == null)
            continue;
          tooltipConfigTo1.id = str1;
          continue;
        case 2:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          TooltipConfigTO tooltipConfigTo2 = instance;
          string str2 = source.ReadString();
          if (str2 == null)
            continue;
          tooltipConfigTo2.title = str2;
          continue;
        case 3:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          TooltipConfigTO tooltipConfigTo3 = instance;
          string str3 = source.ReadString();
          if (str3 == null)
            continue;
          tooltipConfigTo3.description = str3;
          continue;
        case 4:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          // Actions are accumulated in a list and written back as an array after the run of
          // consecutive field-4 records ends.
          List<BaseActionTO> actions = instance.actions?.ToList();
          if (actions == null)
            actions = new List<BaseActionTO>();
          int fieldNumber1 = source.FieldNumber;
          do
          {
            List<BaseActionTO> baseActionToList = actions;
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Each action is read through the BaseActionTO Read overload with a null target, so
            // that overload decides which object to create for each record.
            BaseActionTO baseActionTo = PersistenceSerializer.Read((BaseActionTO) null, source);
            ProtoReader.EndSubItem(token, source);
            baseActionToList.Add(baseActionTo);
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          if (actions != null) instance.actions = actions.ToArray();
          continue;
        case 5:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          TooltipConfigTO tooltipConfigTo4 = instance;
          string str4 = source.ReadString();
          if (str4 == null)
            continue;
          tooltipConfigTo4.prefab = str4;
          continue;
        case 6:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          TooltipConfigTO tooltipConfigTo5 = instance;
          string str5 = source.ReadString();
          if (str5 == null)
            continue;
          tooltipConfigTo5.ctaText = str5;
          continue;
        case 100:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          // Field 100 entries are appended as key-value pairs, each decoded inside its own
          // sub-item by the StringKeyStringValuePair reader.
          List<StringKeyStringValuePair> extensions = instance.extensions?.ToList();
          if (extensions == null)
            extensions = new List<StringKeyStringValuePair>();
          int fieldNumber2 = source.FieldNumber;
          do
          {
            List<StringKeyStringValuePair> stringKeyStringValuePairList = extensions;
            SubItemToken token = ProtoReader.StartSubItem(source);
            StringKeyStringValuePair stringKeyStringValuePair = PersistenceSerializer.Read((StringKeyStringValuePair) null, source);
            ProtoReader.EndSubItem(token, source);
            stringKeyStringValuePairList.Add(stringKeyStringValuePair);
          }
          while (source.TryReadFieldHeader(fieldNumber2));
          if (extensions != null) instance.extensions = extensions.ToArray();
          continue;
        default:
          if (instance == null)
          {
            TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
            ProtoReader.NoteObject(tooltipConfigTo, source);
            instance = tooltipConfigTo;
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    if (instance == null)
    {
      TooltipConfigTO tooltipConfigTo = new TooltipConfigTO();
      ProtoReader.NoteObject(tooltipConfigTo, source);
      instance = tooltipConfigTo;
    }
    return instance;
  }

  /// <summary>
  /// Writes a TroopDonationTemplateTO using field numbers 1, 3 and 4, with no field 2. Costs and
  /// rewards are repeated sub-messages, and troop is a string that is omitted when null or empty.
  /// </summary>
  private static void Write(TroopDonationTemplateTO instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof (TroopDonationTemplateTO))
      TypeModel.ThrowUnexpectedSubtype(typeof (TroopDonationTemplateTO), instance.GetType());
    List<ResourceTO> costs = instance.costs?.ToList();
    if (costs != null)
    {
      // Each cost resource is written as a separate field-1 sub-message, keeping the array order.
      foreach (ResourceTO resourceTo in costs)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(resourceTo, dest);
        PersistenceSerializer.Write(resourceTo, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    string str = instance.troop;
    if (str != null && str != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(str, dest);
    }
    // Rewards are written through the BaseRewardTO overload, one field-4 sub-message per element.
    List<BaseRewardTO> donationRewards = instance.donationRewards?.ToList();
    if (donationRewards != null)
    {
      foreach (BaseRewardTO baseRewardTo in donationRewards)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(baseRewardTo, dest);
        PersistenceSerializer.Write(baseRewardTo, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Merges a TroopDonationTemplateTO message into instance or a new object. It reads field 1 as
  /// costs, field 3 as troop and field 4 as rewards. Any other number, including 2, goes to
  /// extension data through the default branch.
  /// </summary>
  private static TroopDonationTemplateTO Read(TroopDonationTemplateTO instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            TroopDonationTemplateTO donationTemplateTo = new TroopDonationTemplateTO();
            ProtoReader.NoteObject(donationTemplateTo, source);
            instance = donationTemplateTo;
          }
          // Costs are appended after any existing entries. Each entry is read into a fresh
          // ResourceTO, so nothing merges into resources already in the array.
          List<ResourceTO> costs = instance.costs?.ToList();
          if (costs == null)
            costs = new List<ResourceTO>();
          int fieldNumber1 = source.FieldNumber;
          do
          {
            List<ResourceTO> resourceToList = costs;
            SubItemToken token = ProtoReader.StartSubItem(source);
            ResourceTO resourceTo = PersistenceSerializer.Read((ResourceTO) null, source);
            ProtoReader.EndSubItem(token, source);
            resourceToList.Add(resourceTo);
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          if (costs != null) instance.costs = costs.ToArray();
          continue;
        case 3:
          if (instance == null)
          {
            TroopDonationTemplateTO donationTemplateTo = new TroopDonationTemplateTO();
            ProtoReader.NoteObject(donationTemplateTo, source);
            instance = donationTemplateTo;
          }
          TroopDonationTemplateTO donationTemplateTo1 = instance;
          // A null string keeps the current troop value. Otherwise the read value replaces it.
          string str = source.ReadString();
          if (str == null)
            continue;
          donationTemplateTo1.troop = str;
          continue;
        case 4:
          if (instance == null)
          {
            TroopDonationTemplateTO donationTemplateTo = new TroopDonationTemplateTO();
            ProtoReader.NoteObject(donationTemplateTo, source);
            instance = donationTemplateTo;
          }
          // Rewards build up the same way as costs: the existing array is copied, new field-4
          // records are appended, and the result is stored as a new array.
          List<BaseRewardTO> donationRewards = instance.donationRewards?.ToList();
          if (donationRewards == null)
            donationRewards = new List<BaseRewardTO>();
          int fieldNumber2 = source.FieldNumber;
          do
          {
            List<BaseRewardTO> baseRewardToList = donationRewards;
            SubItemToken token = ProtoReader.StartSubItem(source);
            // Each reward is read through the BaseRewardTO overload with a null target, so every
            // record produces its own object.
            BaseRewardTO baseRewardTo = PersistenceSerializer.Read((BaseRewardTO) null, source);
            ProtoReader.EndSubItem(token, source);
            baseRewardToList.Add(baseRewardTo);
          }
          while (source.TryReadFieldHeader(fieldNumber2));
          if (donationRewards != null) instance.donationRewards = donationRewards.ToArray();
          continue;
        default:
          if (instance == null)
          {
            TroopDonationTemplateTO donationTemplateTo = new TroopDonationTemplateTO();
            ProtoReader.NoteObject(donationTemplateTo, source);
            instance = donationTemplateTo;
          }
          source.AppendExtensionData(instance);
          continue;
      }
    }
    // An empty message still returns a registered, default-constructed template rather than null.
    if (instance == null)
    {
      TroopDonationTemplateTO donationTemplateTo = new TroopDonationTemplateTO();
      ProtoReader.NoteObject(donationTemplateTo, source);
      instance = donationTemplateTo;
    }
    return instance;
  }
}
