/*
 * Hand-written protobuf-net encoding for chest content, chest reward, advisor choice, chest
 * template and client context transfer objects, as part of a TypeModel subclass. Each Write
 * overload rejects subclasses, emits fields by tag number, skips null or default values and
 * finally re-emits any unknown fields captured earlier. Each Read overload loops over field
 * headers until the reader reports none. It creates and registers the target object on the first
 * field it sees, appends repeated sub-messages to whatever the object already holds, and stores
 * unrecognised tags as extension data. ChestFrequency is mapped explicitly to wire values 0 to 2,
 * and any other value throws during both writing and reading.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : TypeModel
{
  // Util methods [Start]
  private static void WriteString(string aString, ProtoWriter aStream, int aTagNum = 0)
  {
    // Null and empty strings both produce no field, so a reader cannot tell them apart and leaves
    // the target's existing value untouched.
    if (aString == null || aString == "")
      return;

    // The header must come before the payload; WireType.String marks a length-prefixed UTF-8
    // value.
    ProtoWriter.WriteFieldHeader(aTagNum, WireType.String, aStream);
    ProtoWriter.WriteString(aString, aStream);
  }

  /// <summary>
  /// The field is written only when the value differs from aDefaultValue, so the reader must start
  /// from an object whose field already holds that default.
  /// </summary>
  private static void WriteInt32(int aValue, ProtoWriter aStream, int aTagNum = 0, int aDefaultValue = 0)
  {
    if (aValue == aDefaultValue)
      return;

    // SignedVariant uses zigzag encoding, so small negative numbers stay short (for example -1
    // becomes 1 and 1 becomes 2); readers must hint the same wire type to decode it correctly.
    ProtoWriter.WriteFieldHeader(aTagNum, WireType.SignedVariant, aStream);
    ProtoWriter.WriteInt32(aValue, aStream);
  }

  private static void ReadString(ProtoReader aReader, ref string aDestStr)
  {
    // A null result leaves the destination as it was rather than clearing it.
    string tStr = aReader.ReadString();
    if (tStr != null)
      aDestStr = tStr;
  }

  // Util methods [End]

  private static ChestContentConfigTO Read(ChestContentConfigTO aObj, ProtoReader aReader)
  {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the message or the enclosing sub-item, which ends
    // the loop.
    while ((fieldNumber = aReader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
        {
          // The object is created lazily, so a caller-supplied instance is filled in place and a
          // null one is replaced on the first field; NoteObject registers the new instance with
          // the reader.
          if (aObj == null)
          {
            aObj = new ChestContentConfigTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // Existing entries are copied first, so reading into an object that already has assets
          // appends to them instead of replacing them.
          List<ElementSpriteByTypeTO> elementAssets = aObj.EnhanceElementAssets?.ToList();
          if (elementAssets == null)
            elementAssets = new List<ElementSpriteByTypeTO>();
          // Remembering the tag lets the loop below consume consecutive repeated entries of field
          // 1 without going back through the outer switch.
          int tagNumber = aReader.FieldNumber;
          do
          {
            List<ElementSpriteByTypeTO> targetList = elementAssets;
            // StartSubItem limits the reader to this entry's length prefix, so the nested Read
            // stops at the entry boundary; EndSubItem must be paired with the same token.
            SubItemToken token = ProtoReader.StartSubItem(aReader);
            ElementSpriteByTypeTO item = PersistenceSerializer.Read((ElementSpriteByTypeTO) null, aReader);
            ProtoReader.EndSubItem(token, aReader);
            targetList.Add(item);
          }
          while (aReader.TryReadFieldHeader(tagNumber));
          // The array is rebuilt after each run of entries, so the object always holds every entry
          // read so far.
          if (elementAssets != null) aObj.EnhanceElementAssets = elementAssets.ToArray();
          continue;
        }
        case 2:
        {
          if (aObj == null)
          {
            aObj = new ChestContentConfigTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ChestContentConfigTO objectValue = aObj;
          string titanAsset = aReader.ReadString();
          if (titanAsset != null)
            objectValue.titanAsset = titanAsset;
          continue;
        }
        case 3:
        {
          if (aObj == null)
          {
            aObj = new ChestContentConfigTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // Same append-then-rebuild pattern as field 1, applied to the resource asset array under
          // tag 3.
          List<ResourceAssetTO> resourceAssets = aObj.resourceAssets?.ToList();
          if (resourceAssets == null)
            resourceAssets = new List<ResourceAssetTO>();
          int tagNumber = aReader.FieldNumber;
          do
          {
            List<ResourceAssetTO> targetList = resourceAssets;
            SubItemToken token = ProtoReader.StartSubItem(aReader);
            ResourceAssetTO item = PersistenceSerializer.Read((ResourceAssetTO) null, aReader);
            ProtoReader.EndSubItem(token, aReader);
            targetList.Add(item);
          }
          while (aReader.TryReadFieldHeader(tagNumber));
          if (resourceAssets != null) aObj.resourceAssets = resourceAssets.ToArray();
          continue;
        }
        case 4:
        {
          if (aObj == null)
          {
            aObj = new ChestContentConfigTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ChestContentConfigTO objectValue = aObj;
          string boostAsset = aReader.ReadString();
          if (boostAsset != null)
            objectValue.boostAsset = boostAsset;
          continue;
        }
        // Unknown tags are kept on the object so the matching Write can emit them again through
        // AppendExtensionData, preserving data from newer schemas.
        default:
        {
          if (aObj == null)
          {
            aObj = new ChestContentConfigTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          aReader.AppendExtensionData(aObj);
          continue;
        }
      }
    // An empty message yields no field headers, so this still returns a fresh registered instance
    // rather than null.
    if (aObj == null)
    {
      aObj = new ChestContentConfigTO();
      ProtoReader.NoteObject(aObj, aReader);
    }
    return aObj;
  }

  /// <summary>
  /// Writes the enum as a stand-alone message under tag 1 as a plain Variant; Common, Uncommon and
  /// Rare become 0, 1 and 2.
  /// </summary>
  private static void Write(ChestFrequency aFrequency, ProtoWriter aWriter)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, aWriter);
    switch (aFrequency)
    {
      case ChestFrequency.Common:
        ProtoWriter.WriteInt32(0, aWriter);
        break;
      case ChestFrequency.Uncommon:
        ProtoWriter.WriteInt32(1, aWriter);
        break;
      case ChestFrequency.Rare:
        ProtoWriter.WriteInt32(2, aWriter);
        break;
      default:
        // Any value outside the three named members raises an enum exception instead of writing an
        // arbitrary number.
        ProtoWriter.ThrowEnumException(aWriter, aFrequency);
        break;
    }
  }

  /// <summary>
  /// The incoming aFrequency is ignored; the result depends only on the raw integer on the wire,
  /// and any integer other than 0, 1 or 2 makes the reader throw.
  /// </summary>
  private static ChestFrequency Read(ChestFrequency aFrequency, ProtoReader aReader)
  {
    ChestFrequency chestFrequency = new ChestFrequency();
    int rawValue = aReader.ReadInt32();
    switch (rawValue)
    {
      case 0:
        chestFrequency = ChestFrequency.Common;
        break;
      case 1:
        chestFrequency = ChestFrequency.Uncommon;
        break;
      case 2:
        chestFrequency = ChestFrequency.Rare;
        break;
      default:
        aReader.ThrowEnumException(typeof (ChestFrequency), rawValue);
        break;
    }
    return chestFrequency;
  }

  private static void Write(ChestRewardTO aChestRewardTO, ProtoWriter aWriter)
  {
    // Only the exact type is accepted; a subclass instance is passed to ThrowUnexpectedSubtype
    // because its extra members would have no tags here.
    if (aChestRewardTO.GetType() != typeof (ChestRewardTO))
      ThrowUnexpectedSubtype(typeof (ChestRewardTO), aChestRewardTO.GetType());
    WriteString(aChestRewardTO.chestId, aWriter, 1);
    // Quantity uses default 1, so a reward with quantity 1 writes no tag 2, while quantity 0 or 5
    // is written.
    WriteInt32(aChestRewardTO.quantity, aWriter, 2, 1);
    ProtoWriter.AppendExtensionData(aChestRewardTO, aWriter);
  }

  private static ChestRewardTO Read(ChestRewardTO aObj, ProtoReader aReader)
  {
    int fieldNumber;
    while ((fieldNumber = aReader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
          if (aObj == null)
          {
            aObj = new ChestRewardTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ReadString(aReader, ref aObj.chestId);
          continue;
        case 2:
          if (aObj == null)
          {
            aObj = new ChestRewardTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // The hint tells ReadInt32 to zigzag-decode, matching the SignedVariant header used by
          // WriteInt32; without it a written 5 (wire value 10) would read back as 10.
          aReader.Hint(WireType.SignedVariant);
          aObj.quantity = aReader.ReadInt32();
          continue;
        default:
          if (aObj == null)
          {
            aObj = new ChestRewardTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // Extra tags are kept so that re-serializing the reward preserves them.
          aReader.AppendExtensionData(aObj);
          continue;
      }
    if (aObj == null)
    {
      aObj = new ChestRewardTO();
      ProtoReader.NoteObject(aObj, aReader);
    }
    return aObj;
  }

  private static void Write(ChooseAdvisorActionTO aChooseAdvisorActionTO, ProtoWriter aWriter)
  {
    if (aChooseAdvisorActionTO.GetType() != typeof (ChooseAdvisorActionTO))
      ThrowUnexpectedSubtype(typeof (ChooseAdvisorActionTO), aChooseAdvisorActionTO.GetType());
    // The titan string is the only known field, under tag 1; an empty or null value is omitted
    // entirely.
    WriteString(aChooseAdvisorActionTO.titan, aWriter, 1);
    ProtoWriter.AppendExtensionData(aChooseAdvisorActionTO, aWriter);
  }

  private static ChooseAdvisorActionTO Read(ChooseAdvisorActionTO aObj, ProtoReader aReader)
  {
    int fieldNumber;
    while ((fieldNumber = aReader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
          if (aObj == null)
          {
            aObj = new ChooseAdvisorActionTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // An absent or null string leaves titan at its prior value.
          ReadString(aReader, ref aObj.titan);
          continue;
        default:
          if (aObj == null)
          {
            aObj = new ChooseAdvisorActionTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          aReader.AppendExtensionData(aObj);
          continue;
      }
    if (aObj == null)
    {
      aObj = new ChooseAdvisorActionTO();
      ProtoReader.NoteObject(aObj, aReader);
    }
    return aObj;
  }

  private static void Write(ClientChestTemplateTO aClientChestTemplateTO, ProtoWriter aWriter)
  {
    if (aClientChestTemplateTO.GetType() != typeof (ClientChestTemplateTO))
      ThrowUnexpectedSubtype(typeof (ClientChestTemplateTO), aClientChestTemplateTO.GetType());
    // String fields use tags 1 to 6 and 8 in declaration order; each is skipped when null or
    // empty.
    WriteString(aClientChestTemplateTO.id, aWriter, 1);
    WriteString(aClientChestTemplateTO.icon, aWriter, 2);
    WriteString(aClientChestTemplateTO.name, aWriter, 3);
    WriteString(aClientChestTemplateTO.descr, aWriter, 4);
    WriteString(aClientChestTemplateTO.chest, aWriter, 5);
    WriteString(aClientChestTemplateTO.uiImage, aWriter, 6);
    ChestFrequency chestFrequency = aClientChestTemplateTO.chestFrequency;
    // The frequency whose underlying value is zero is not written, so a reader keeps the object's
    // initial frequency for it.
    if (chestFrequency != new ChestFrequency())
    {
      // Tag 7 holds the enum as a plain Variant, which Read(ChestFrequency) decodes with
      // ReadInt32.
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, aWriter);
      switch (chestFrequency)
      {
        case ChestFrequency.Common:
          ProtoWriter.WriteInt32(0, aWriter);
          break;
        case ChestFrequency.Uncommon:
          ProtoWriter.WriteInt32(1, aWriter);
          break;
        case ChestFrequency.Rare:
          ProtoWriter.WriteInt32(2, aWriter);
          break;
        default:
          ProtoWriter.ThrowEnumException(aWriter, chestFrequency);
          break;
      }
    }
    WriteString(aClientChestTemplateTO.prefab, aWriter, 8);
    // A null extensions array writes nothing; otherwise each pair becomes its own length-prefixed
    // tag 10 entry, which is protobuf's form of a repeated message.
    if (aClientChestTemplateTO.extensions != null)
    {
      foreach (StringKeyStringValuePair current in aClientChestTemplateTO.extensions)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.String, aWriter);
        // StartSubItem reserves room for the length prefix and EndSubItem fills it in after the
        // pair is written, so the two calls must wrap exactly one Write.
        SubItemToken token = ProtoWriter.StartSubItem(current, aWriter);
        Write(current, aWriter);
        ProtoWriter.EndSubItem(token, aWriter);
      }
    }
    ProtoWriter.AppendExtensionData(aClientChestTemplateTO, aWriter);
  }

  private static ClientChestTemplateTO Read(ClientChestTemplateTO aObj, ProtoReader aReader)
  {
    int fieldNumber;
    while ((fieldNumber = aReader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // Each string case creates the object on demand before reading, so any tag may arrive
          // first and tags may arrive in any order.
          ReadString(aReader, ref aObj.id);
          continue;
        }
        case 2:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ReadString(aReader, ref aObj.icon);
          continue;
        }
        case 3:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ReadString(aReader, ref aObj.name);
          continue;
        }
        case 4:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ReadString(aReader, ref aObj.descr);
          continue;
        }
        case 5:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ReadString(aReader, ref aObj.chest);
          continue;
        }
        case 6:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ReadString(aReader, ref aObj.uiImage);
          continue;
        }
        case 7:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // The current frequency is passed only to select the enum overload; the wire value alone
          // decides the result.
          aObj.chestFrequency = Read(aObj.chestFrequency, aReader);
          continue;
        }
        case 8:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          ReadString(aReader, ref aObj.prefab);
          continue;
        }
        case 10:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // Existing extension pairs are kept and new ones appended, mirroring the asset lists in
          // ChestContentConfigTO.
          List<StringKeyStringValuePair> list = aObj.extensions?.ToList();
          if (list == null)
            list = new List<StringKeyStringValuePair>();
          int tagNumber = aReader.FieldNumber;
          do
          {
            List<StringKeyStringValuePair> kvpList = list;
            SubItemToken token = ProtoReader.StartSubItem(aReader);
            // Each pair is read as a fresh instance, with the reader bounded to that entry by the
            // surrounding sub-item calls.
            StringKeyStringValuePair kvp = PersistenceSerializer.Read((StringKeyStringValuePair) null, aReader);
            ProtoReader.EndSubItem(token, aReader);
            kvpList.Add(kvp);
          }
          while (aReader.TryReadFieldHeader(tagNumber));
          if (list != null) aObj.extensions = list.ToArray();
          continue;
        }
        default:
        {
          if (aObj == null)
          {
            aObj = new ClientChestTemplateTO();
            ProtoReader.NoteObject(aObj, aReader);
          }
          // Any tag not matched above, including numbers between known ones, is stored as
          // extension data.
          aReader.AppendExtensionData(aObj);
          continue;
        }
      }
    if (aObj == null)
    {
      aObj = new ClientChestTemplateTO();
      ProtoReader.NoteObject(aObj, aReader);
    }
    return aObj;
  }

  private static void Write(ClientContextTO aUiContextTO, ProtoWriter aWriter)
  {
    // As with the other types, only an exact ClientContextTO is serialized; subclasses are
    // rejected before anything is written.
    if (aUiContextTO.GetType() != typeof (ClientContextTO))
      ThrowUnexpectedSubtype(typeof (ClientContextTO), aUiContextTO.GetType());
    // Each non-null context is written as a length-prefixed sub-message under its own tag, in
    // ascending tag order; null contexts produce no bytes, so the reader leaves them unset.
    if (aUiContextTO.MyCanvasContext != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.MyCanvasContext, aWriter);
      // Overload resolution picks the Write for the property's static type, so each nested context
      // is encoded by its own writer.
      Write(aUiContextTO.MyCanvasContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.InShopContext != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.InShopContext, aWriter);
      Write(aUiContextTO.InShopContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.DialogTypeContext != null)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.DialogTypeContext, aWriter);
      Write(aUiContextTO.DialogTypeContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.InBattleContext != null)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.InBattleContext, aWriter);
      Write(aUiContextTO.InBattleContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.PreWorldLoadContext != null)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.PreWorldLoadContext, aWriter);
      Write(aUiContextTO.PreWorldLoadContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.AllianceMapContext != null)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.AllianceMapContext, aWriter);
      Write(aUiContextTO.AllianceMapContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.WarMapContext != null)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.WarMapContext, aWriter);
      Write(aUiContextTO.WarMapContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.WorldMapContext != null)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.WorldMapContext, aWriter);
      Write(aUiContextTO.WorldMapContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.EnhanceTitanContext != null)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.EnhanceTitanContext, aWriter);
      Write(aUiContextTO.EnhanceTitanContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    if (aUiContextTO.CampaignMapContext != null)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.String, aWriter);
      SubItemToken token = ProtoWriter.StartSubItem(aUiContextTO.CampaignMapContext, aWriter);
      Write(aUiContextTO.CampaignMapContext, aWriter);
      ProtoWriter.EndSubItem(token, aWriter);
    }
    // Extension data comes last, after all known tags, so unknown fields from an earlier read are
    // written back unchanged.
    ProtoWriter.AppendExtensionData(aUiContextTO, aWriter);
  }
}
