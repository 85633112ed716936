/*
 * Converts tutorial slide records and their nested items to and from the protobuf wire format
 * using protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field headers until the
 * reader reports zero, creates the target object lazily on the first field, and keeps unrecognised
 * fields as extension data. The slide Read and Write handle nested slide items and key/value pairs
 * as length-prefixed sub-messages, handing each one to the Read or Write overload for that element
 * type between StartSubItem and EndSubItem. Both Read methods return a new object rather than null
 * when given null and a message with no fields.
 */
using System.Linq;
using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel
{
  #region Serialization methods
  /// <summary>
  /// Fields 1, 2 and 3 fill title, desc and image; passing a non-null instance merges into it, so a
  /// field absent from the stream keeps its current value.
  /// </summary>
  private static com.torvinex.wolf.config.TutorialSlideItemTO Read(com.torvinex.wolf.config.TutorialSlideItemTO instance, ProtoReader source)
  {
    int fieldNumber;
    // ReadFieldHeader yields 0 at the end of the current message or sub-message, which ends the
    // loop.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
          // The object is built only once a field arrives, and NoteObject registers it with the
          // reader so reference tracking sees the same instance that is returned.
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideItemTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideItemTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideItemTO obj = instance;
          string nested = source.ReadString();
          // A null result leaves the existing title untouched instead of clearing it.
          if(nested != null)
            obj.title = nested;
          continue;
        case 2:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideItemTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideItemTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideItemTO obj0 = instance;
          string nested0 = source.ReadString();
          if(nested0 != null)
            obj0.desc = nested0;
          continue;
        case 3:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideItemTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideItemTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideItemTO obj1 = instance;
          string nested1 = source.ReadString();
          if(nested1 != null)
            obj1.image = nested1;
          continue;
        // Unknown field numbers are not discarded but kept on the object through IExtensible, so a
        // later Write can emit them again.
        default:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideItemTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideItemTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    // With null input and an empty message this still produces a fresh object, so this path does
    // not return null.
    if(instance == null)
    {
      global::com.torvinex.wolf.config.TutorialSlideItemTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideItemTO();
      ProtoReader.NoteObject(instanceType, source);
      return instanceType;
    }
    return instance;
  }

  /// <summary>
  /// Writes fields in ascending number order, 1 to 8, then appends any stored extension data.
  /// </summary>
  private static void Write(com.torvinex.wolf.config.TutorialSlideTO instance, ProtoWriter dest)
  {
    // Only the exact type is accepted; a subclass instance makes ThrowUnexpectedSubtype raise an
    // error.
    if(instance.GetType() != typeof(global::com.torvinex.wolf.config.TutorialSlideTO))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.TutorialSlideTO), instance.GetType());
    string id = instance.id;
    // Unlike the other strings, id is written even when empty, so an empty id is sent as an empty
    // string, while an empty dialogPrefab, panelPrefab, title or cta is omitted and reads back as
    // whatever the new object starts with.
    if(id != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(id, dest);
    }
    string dialogPrefab = instance.dialogPrefab;
    if(dialogPrefab != null && dialogPrefab != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(dialogPrefab, dest);
    }
    string panelPrefab = instance.panelPrefab;
    if(panelPrefab != null && panelPrefab != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(panelPrefab, dest);
    }
    string title = instance.title;
    if(title != null && title != "")
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
      ProtoWriter.WriteString(title, dest);
    }
    string cta = instance.cta;
    if(cta != null && cta != "")
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
      ProtoWriter.WriteString(cta, dest);
    }
    SubItemToken token;
    // The collection is copied to a list first; each element goes out as its own field 6 entry, so
    // three items produce three separate length-prefixed records.
    List<global::com.torvinex.wolf.config.TutorialSlideItemTO> items = instance.items?.ToList();
    if(items != null)
    {
      foreach(global::com.torvinex.wolf.config.TutorialSlideItemTO item in items)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        // StartSubItem reserves the length prefix and EndSubItem fills it in, so the nested Write
        // must sit between them.
        token = ProtoWriter.StartSubItem(item, dest);
        Write(item, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
    if(extensions != null)
    {
      foreach(global::com.torvinex.wolf.config.StringKeyStringValuePair pair in extensions)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
        token = ProtoWriter.StartSubItem(pair, dest);
        Write(pair, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    int visibleItems = instance.visibleItems;
    // Zero is omitted; non-zero values use zigzag encoding, so -1 is written as varint 1 and 1 as
    // varint 2.
    if(visibleItems != 0)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(visibleItems, dest);
    }
    // Fields captured by Read's default case are re-emitted here, after the known fields.
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Mirrors Write: fields 1 to 5 are strings, 6 and 7 repeated sub-messages, 8 a zigzag integer.
  /// </summary>
  private static com.torvinex.wolf.config.TutorialSlideTO Read(com.torvinex.wolf.config.TutorialSlideTO instance, ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideTO obj = instance;
          string nested = source.ReadString();
          if(nested != null)
            obj.id = nested;
          continue;
        case 2:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideTO obj0 = instance;
          string nested0 = source.ReadString();
          if(nested0 != null)
            obj0.dialogPrefab = nested0;
          continue;
        case 3:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideTO obj1 = instance;
          string nested1 = source.ReadString();
          if(nested1 != null)
            obj1.panelPrefab = nested1;
          continue;
        case 4:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideTO obj2 = instance;
          string nested2 = source.ReadString();
          if(nested2 != null)
            obj2.title = nested2;
          continue;
        case 5:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideTO obj3 = instance;
          string nested3 = source.ReadString();
          if(nested3 != null)
            obj3.cta = nested3;
          continue;
        case 6:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          // Existing items are kept and new ones appended, so an instance already holding 2 items
          // that reads 3 consecutive field 6 entries ends with 5.
          List<global::com.torvinex.wolf.config.TutorialSlideItemTO> items = instance.items?.ToList();
          if(items == null)
            items = new List<global::com.torvinex.wolf.config.TutorialSlideItemTO>();
          // TryReadFieldHeader consumes the next header only if it repeats this field number, so a
          // run of entries is read in one pass; a field 6 entry appearing later re-enters this
          // case and appends again.
          int itemsField = source.FieldNumber;
          do
          {
            SubItemToken itemToken = ProtoReader.StartSubItem(source);
            // Passing null makes the item Read create a fresh element for each entry.
            global::com.torvinex.wolf.config.TutorialSlideItemTO item = Read((global::com.torvinex.wolf.config.TutorialSlideItemTO) null, source);
            ProtoReader.EndSubItem(itemToken, source);
            items.Add(item);
          } while (source.TryReadFieldHeader(itemsField));
          // The array is replaced by a new one on every pass through this case rather than updated
          // in place.
          if (items != null) instance.items = items.ToArray();
          continue;
        case 7:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          // Same accumulate-and-replace scheme as items, using the pair Read overload for each
          // entry.
          List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
          if(extensions == null)
            extensions = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
          int extensionsField = source.FieldNumber;
          do
          {
            SubItemToken pairToken = ProtoReader.StartSubItem(source);
            global::com.torvinex.wolf.config.StringKeyStringValuePair pair = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair) null, source);
            ProtoReader.EndSubItem(pairToken, source);
            extensions.Add(pair);
          } while (source.TryReadFieldHeader(extensionsField));
          if (extensions != null) instance.extensions = extensions.ToArray();
          continue;
        case 8:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          global::com.torvinex.wolf.config.TutorialSlideTO obj4 = instance;
          // Hint tells the reader to decode the varint as zigzag, matching the SignedVariant used
          // by Write.
          source.Hint(WireType.SignedVariant);
          obj4.visibleItems = source.ReadInt32();
          continue;
        default:
          if(instance == null)
          {
            global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
            ProtoReader.NoteObject(instanceType, source);
            instance =instanceType;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    // As with the item Read, an empty message with null input still yields a new slide.
    if(instance == null)
    {
      global::com.torvinex.wolf.config.TutorialSlideTO instanceType = new global::com.torvinex.wolf.config.TutorialSlideTO();
      ProtoReader.NoteObject(instanceType, source);
      return instanceType;
    }
    return instance;
  }
  #endregion
}
