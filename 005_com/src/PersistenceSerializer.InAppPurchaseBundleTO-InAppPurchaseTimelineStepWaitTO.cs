/*
 * Converts in-app purchase config objects to and from the protobuf wire format inside a TypeModel.
 * It has Read methods for bundles, skus, timeline steps and timeline step bundles, and Write
 * methods for skus, timeline steps and their bundle and wait parts. Each Write checks the exact
 * runtime type and emits only non-default fields in ascending field order. It puts child messages
 * inside StartSubItem/EndSubItem pairs and ends with any unknown fields kept on the object. Each
 * Read loops over field headers until the current message ends, creates its target lazily, appends
 * repeated entries onto arrays already present, and routes unknown field numbers into extension
 * data. Nested messages and key/value pairs go through the matching Read or Write overload, with a
 * sub-item token opened and closed around every call.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads an InAppPurchaseBundleTO, filling the passed instance or, when it is null, a new one.
	/// String fields 1–8 and 16–19 overwrite the matching member, field 9 appends strings to items,
	/// and field 100 appends key/value pairs. Every other number, including 10–15, falls to the
	/// default branch.
	/// </summary>
	private static com.torvinex.wolf.config.InAppPurchaseBundleTO Read(com.torvinex.wolf.config.InAppPurchaseBundleTO instance, ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
		// stops at the boundary set by a caller's StartSubItem instead of running into the
		// parent's fields.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					// The object is created only once a field arrives, and every later case reuses
					// it. NoteObject registers the new object with the reader before any of its
					// fields are read.
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					// A null from ReadString leaves the member untouched. A repeat of the same
					// field number overwrites the earlier string, so the last one in the stream
					// wins.
					if (value != null)
					{
						target.id = value;
					}
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.description = value;
					}
					break;
				}
			case 3:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.sku = value;
					}
					break;
				}
			case 4:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.requirement = value;
					}
					break;
				}
			case 5:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.uiImage = value;
					}
					break;
				}
			case 6:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.infoDescription = value;
					}
					break;
				}
			case 7:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.shopPrefab = value;
					}
					break;
				}
			case 8:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.buttonPortrait = value;
					}
					break;
				}
			case 9:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The existing items array is copied into a list so new strings are appended
					// rather than replacing it. For example, an instance holding ["a"] that reads
					// field 9 twice, with "b" and "c", ends with ["a", "b", "c"].
					List<String> items = instance.items?.ToList();
					if (items == null)
					{
						items = new List<String>();
					}
					// The current number is kept so TryReadFieldHeader consumes the next header
					// only when it repeats this field. A different number is left unread for the
					// outer loop's ReadFieldHeader.
					int fieldNumber = source.FieldNumber;
					do
					{
						items.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber));
					// The array is rebuilt when each run of field-9 entries ends, so entries split
					// into several runs by other fields still accumulate across them.
					if (items != null) instance.items = items.ToArray();
					break;
				}
			case 16:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.dividerText = value;
					}
					break;
				}
			case 17:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.tipText = value;
					}
					break;
				}
			case 18:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.bundleName = value;
					}
					break;
				}
			case 19:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.calloutText = value;
					}
					break;
				}
			case 100:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Key/value pairs follow the same append rule as items, but each entry is a
					// length-prefixed nested message rather than a plain string.
					List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
					if (extensions == null)
					{
						extensions = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						List<com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
						// StartSubItem limits the reader to this entry's length prefix, and
						// EndSubItem closes it with the returned token to restore the outer limit.
						// The two calls must stay paired around the element Read.
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null means no existing pair is merged into, so each result
						// becomes its own list entry.
						com.torvinex.wolf.config.StringKeyStringValuePair item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (extensions != null) instance.extensions = extensions.ToArray();
					break;
				}
			default:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Unknown field numbers are kept in the instance's extension data instead of
					// being dropped, which lets a later Write re-emit them through
					// AppendExtensionData.
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		// An empty message yields no headers, so without this step a null input would come back as
		// null. With it, the caller always gets an object, holding defaults when nothing was read.
		if (instance == null)
		{
			com.torvinex.wolf.config.InAppPurchaseBundleTO created = new com.torvinex.wolf.config.InAppPurchaseBundleTO();
			ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes an InAppPurchaseSkuTO as fields 1–5 plus 100, skipping default values; the Read
	/// overload for the same type below decodes this layout.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.InAppPurchaseSkuTO instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted, and a subclass instance makes ThrowUnexpectedSubtype
		// throw. This method writes only this type's members, so any members a subclass adds would
		// be lost.
		if (instance.GetType() != typeof(com.torvinex.wolf.config.InAppPurchaseSkuTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.InAppPurchaseSkuTO), instance.GetType());
		}
		string id = instance.id;
		// Null and empty strings both write nothing, so after a round trip either one reads back
		// as whatever a new InAppPurchaseSkuTO holds for id.
		if (id != null && id != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		string name = instance.name;
		if (name != null && name != "")
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		// Each element goes out as its own field-3 entry rather than a packed block, which matches
		// the do/while loop in Read that gathers consecutive entries. A null or empty array writes
		// nothing.
		List<com.torvinex.wolf.config.EnvironmentStringTO> googlePlaySku = instance.googlePlaySku?.ToList();
		if (googlePlaySku != null)
		{
			List<com.torvinex.wolf.config.EnvironmentStringTO>.Enumerator enumerator = googlePlaySku.GetEnumerator();
			while (enumerator.MoveNext())
			{
				com.torvinex.wolf.config.EnvironmentStringTO current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				// StartSubItem lets the length prefix demanded by the String wire type be settled
				// after the nested Write. It and EndSubItem must enclose exactly one element.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<com.torvinex.wolf.config.EnvironmentStringTO> appStoreSku = instance.appStoreSku?.ToList();
		if (appStoreSku != null)
		{
			List<com.torvinex.wolf.config.EnvironmentStringTO>.Enumerator enumerator = appStoreSku.GetEnumerator();
			while (enumerator.MoveNext())
			{
				com.torvinex.wolf.config.EnvironmentStringTO current = enumerator.Current;
				// App store entries use field 4 with the same one-entry-per-element layout as
				// field 3.
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Zero is skipped, so a price of 0 cents and an unset price look the same on the wire and
		// read back as the new object's value.
		int nominalUsdCentsValue = instance.nominalUsdCentsValue;
		if (nominalUsdCentsValue != 0)
		{
			// SignedVariant applies zigzag encoding so small negatives stay short: 1 is sent as 2
			// and -1 as 1. Read must hint the same wire type to decode it.
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
			ProtoWriter.WriteInt32(nominalUsdCentsValue, dest);
		}
		// Key/value pairs use field 100, one nested message per element, in the array's order.
		List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
		if (extensions != null)
		{
			List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator enumerator = extensions.GetEnumerator();
			while (enumerator.MoveNext())
			{
				com.torvinex.wolf.config.StringKeyStringValuePair current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields stored on the instance are appended after the known ones, so data this
		// class has no member for survives a read-write round trip.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an InAppPurchaseSkuTO into the passed instance or a new one. Id, name and the cent
	/// value are overwritten, while the two sku lists and the key/value pairs grow with each entry
	/// read.
	/// </summary>
	private static com.torvinex.wolf.config.InAppPurchaseSkuTO Read(com.torvinex.wolf.config.InAppPurchaseSkuTO instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseSkuTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.id = value;
					}
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseSkuTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.name = value;
					}
					break;
				}
			case 3:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Entries already on googlePlaySku are kept and new ones appended, so reading
					// two messages into the same instance concatenates the lists.
					List<com.torvinex.wolf.config.EnvironmentStringTO> googlePlaySku = instance.googlePlaySku?.ToList();
					if (googlePlaySku == null)
					{
						googlePlaySku = new List<com.torvinex.wolf.config.EnvironmentStringTO>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						List<com.torvinex.wolf.config.EnvironmentStringTO> list = googlePlaySku;
						SubItemToken token = ProtoReader.StartSubItem(source);
						com.torvinex.wolf.config.EnvironmentStringTO item = Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					// The member is replaced by a fresh array each time a run of field-3 entries
					// ends.
					instance.googlePlaySku = googlePlaySku.ToArray();
					break;
				}
			case 4:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<com.torvinex.wolf.config.EnvironmentStringTO> appStoreSku = instance.appStoreSku?.ToList();
					if (appStoreSku == null)
					{
						appStoreSku = new List<com.torvinex.wolf.config.EnvironmentStringTO>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						List<com.torvinex.wolf.config.EnvironmentStringTO> list = appStoreSku;
						SubItemToken token = ProtoReader.StartSubItem(source);
						com.torvinex.wolf.config.EnvironmentStringTO item = Read((com.torvinex.wolf.config.EnvironmentStringTO)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					instance.appStoreSku = appStoreSku.ToArray();
					break;
				}
			case 5:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Hint tells the reader the varint is zigzag encoded, matching the
					// SignedVariant header in Write. Without it, a stored 2 would come back as 2
					// instead of 1.
					source.Hint(ProtoBuf.WireType.SignedVariant);
					instance.nominalUsdCentsValue = source.ReadInt32();
					break;
				}
			case 100:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
					if (extensions == null)
					{
						extensions = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						List<com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
						SubItemToken token = ProtoReader.StartSubItem(source);
						com.torvinex.wolf.config.StringKeyStringValuePair item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (extensions != null) instance.extensions = extensions.ToArray();
					break;
				}
			default:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Field numbers other than 1–5 and 100 are kept as extension data so the Write
					// above can append them again.
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		// An empty message still yields a new object, so this method never returns null.
		if (instance == null)
		{
			com.torvinex.wolf.config.InAppPurchaseSkuTO created = new com.torvinex.wolf.config.InAppPurchaseSkuTO();
			ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes an InAppPurchaseTimelineStepBundleTO as two optional strings, bundle in field 1 and
	/// inProgressDialog in field 2, then any kept unknown fields. The timeline step Write calls it
	/// for field 10.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO), instance.GetType());
		}
		// A null or empty bundle writes no field, and reading then leaves bundle at the value a
		// new object holds.
		string bundle = instance.bundle;
		if (bundle != null && bundle != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(bundle, dest);
		}
		string inProgressDialog = instance.inProgressDialog;
		if (inProgressDialog != null && inProgressDialog != "")
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(inProgressDialog, dest);
		}
		// Unknown fields stored on the object are written after the two strings.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an InAppPurchaseTimelineStepBundleTO. When the timeline step Read passes in an
	/// existing bundle, the fields read here overwrite that object in place rather than replacing
	/// it.
	/// </summary>
	private static com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO Read(com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.bundle = value;
					}
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.inProgressDialog = value;
					}
					break;
				}
			default:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		// A zero-length nested message reaches here with no fields read, and still produces an
		// object.
		if (instance == null)
		{
			com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO();
			ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes an InAppPurchaseTimelineStepTO in this order: id, three 64-bit timings, the bundle
	/// and wait parts as nested messages in fields 10 and 11, key/value pairs in field 100, and
	/// kept unknown fields last.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.InAppPurchaseTimelineStepTO instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.torvinex.wolf.config.InAppPurchaseTimelineStepTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.InAppPurchaseTimelineStepTO), instance.GetType());
		}
		string id = instance.id;
		if (id != null && id != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		// Each timing is written only when non-zero, with zigzag encoding. A value of -5 goes out
		// as 9, while 0 is absent and reads back as the new object's default.
		long countdownBefore = instance.countdownBefore;
		if (countdownBefore != default(long))
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(countdownBefore, dest);
		}
		long duration = instance.duration;
		if (duration != default(long))
		{
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(duration, dest);
		}
		long cooldownAfter = instance.cooldownAfter;
		if (cooldownAfter != default(long))
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(cooldownAfter, dest);
		}
		// Field 10 is written only when a bundle is attached, with its content produced by the
		// bundle Write inside its own length-prefixed sub-item.
		com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO inAppPurchaseTimelineStepBundle = instance.InAppPurchaseTimelineStepBundle;
		if (inAppPurchaseTimelineStepBundle != null)
		{
			ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(inAppPurchaseTimelineStepBundle, dest);
			Write(inAppPurchaseTimelineStepBundle, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Bundle and wait are checked independently, so an instance holding both writes both field
		// 10 and field 11.
		com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO inAppPurchaseTimelineStepWait = instance.InAppPurchaseTimelineStepWait;
		if (inAppPurchaseTimelineStepWait != null)
		{
			ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(inAppPurchaseTimelineStepWait, dest);
			Write(inAppPurchaseTimelineStepWait, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
		if (extensions != null)
		{
			List<com.torvinex.wolf.config.StringKeyStringValuePair>.Enumerator enumerator = extensions.GetEnumerator();
			while (enumerator.MoveNext())
			{
				com.torvinex.wolf.config.StringKeyStringValuePair current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads an InAppPurchaseTimelineStepTO. Nested bundle and wait parts merge into objects the
	/// instance already has, and key/value pairs are appended to any already present.
	/// </summary>
	private static com.torvinex.wolf.config.InAppPurchaseTimelineStepTO Read(com.torvinex.wolf.config.InAppPurchaseTimelineStepTO instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepTO target = instance;
					String value = source.ReadString();
					if (value != null)
					{
						target.id = value;
					}
					break;
				}
			case 2:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepTO target = instance;
					// This hint must match the SignedVariant header that Write uses for fields
					// 2–4, so zigzag values decode back to their signed form.
					source.Hint(ProtoBuf.WireType.SignedVariant);
					target.countdownBefore = source.ReadInt64();
					break;
				}
			case 3:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepTO target = instance;
					source.Hint(ProtoBuf.WireType.SignedVariant);
					target.duration = source.ReadInt64();
					break;
				}
			case 4:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepTO target = instance;
					source.Hint(ProtoBuf.WireType.SignedVariant);
					target.cooldownAfter = source.ReadInt64();
					break;
				}
			case 10:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepTO target = instance;
					// The current bundle is passed in, so a repeated field 10 or an instance that
					// already has a bundle gets its fields updated in place. When it is null, the
					// bundle Read creates a new one.
					com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO inAppPurchaseTimelineStepBundle = instance.InAppPurchaseTimelineStepBundle;
					SubItemToken token = ProtoReader.StartSubItem(source);
					com.torvinex.wolf.config.InAppPurchaseTimelineStepBundleTO value = Read(inAppPurchaseTimelineStepBundle, source);
					ProtoReader.EndSubItem(token, source);
					// A non-null result is stored; when an existing bundle was passed in, the
					// result is that same object.
					if (value != null)
					{
						target.InAppPurchaseTimelineStepBundle = value;
					}
					break;
				}
			case 11:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					com.torvinex.wolf.config.InAppPurchaseTimelineStepTO target = instance;
					// The wait part in field 11 follows the same merge rule through the
					// InAppPurchaseTimelineStepWaitTO Read overload.
					com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO inAppPurchaseTimelineStepWait = instance.InAppPurchaseTimelineStepWait;
					SubItemToken token = ProtoReader.StartSubItem(source);
					com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO value = Read(inAppPurchaseTimelineStepWait, source);
					ProtoReader.EndSubItem(token, source);
					if (value != null)
					{
						target.InAppPurchaseTimelineStepWait = value;
					}
					break;
				}
			case 100:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Key/value pairs accumulate onto the existing array exactly as in the other
					// Read methods.
					List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = instance.extensions?.ToList();
					if (extensions == null)
					{
						extensions = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						List<com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
						SubItemToken token = ProtoReader.StartSubItem(source);
						com.torvinex.wolf.config.StringKeyStringValuePair item = Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
					if (extensions != null) instance.extensions = extensions.ToArray();
					break;
				}
			default:
				{
					if (instance == null)
					{
						com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			com.torvinex.wolf.config.InAppPurchaseTimelineStepTO created = new com.torvinex.wolf.config.InAppPurchaseTimelineStepTO();
			ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes an InAppPurchaseTimelineStepWaitTO as its single optional waitUntil string in field
	/// 1, then any kept unknown fields. The timeline step Write calls it for field 11.
	/// </summary>
	private static void Write(com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.InAppPurchaseTimelineStepWaitTO), instance.GetType());
		}
		// When waitUntil is null or empty and no unknown fields are stored, the enclosing field 11
		// carries a zero-length nested message.
		string waitUntil = instance.waitUntil;
		if (waitUntil != null && waitUntil != "")
		{
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(waitUntil, dest);
		}
		// Any unknown fields stored in the object's extension data are re-emitted after waitUntil.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
