/*
 * Serializes several configuration transfer objects to and from the protobuf wire format, with one
 * hand-written Write and Read pair per type. These are all static partial members of
 * PersistenceSerializer. Each Write checks that the object's runtime type matches exactly, then
 * emits only fields that differ from their defaults, and ends by re-emitting any unknown fields
 * kept from an earlier read. Each Read loops over field headers, creates its target object when
 * the first field arrives, and stores unrecognized fields as extension data. Nested
 * StringKeyStringValuePair and FloatRangeTO values go through their own Write and Read overloads
 * inside length-prefixed sub-items.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Emits field 1 (highlightKey) and field 2 (copyScalingSpriteToOverlay), then any retained
	/// unknown fields. A default instance with a null or empty key and a false flag produces no
	/// field bytes from the first two steps.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.UIHighlightDragPointTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted. An instance of a derived class is rejected here instead
		// of being written with only the base fields.
		if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.config.UIHighlightDragPointTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.UIHighlightDragPointTO), ((object)obj).GetType());
		}
		string highlightKey = obj.highlightKey;
		// Null and "" are both left out of the output. A reader therefore cannot tell them apart,
		// and after a round trip the field keeps whatever value the constructor gave it.
		if (highlightKey == null)
		{
		}
		else if (!(highlightKey == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(highlightKey, writer);
		}
		bool copyScalingSprite = obj.copyScalingSpriteToOverlay;
		// A false value is not written. The reader leaves the field unchanged when the header is
		// absent.
		if (copyScalingSprite)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(copyScalingSprite, writer);
		}
		// Writes back the unknown fields that Read saved on this object, so fields this model does
		// not know about survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Fills the object passed in, or creates a new one when it is null, from the fields of the
	/// current message. Read returns the object in every case, so an empty message still yields a
	/// fresh default instance.
	/// </summary>
	private static global::com.torvinex.wolf.config.UIHighlightDragPointTO Read(global::com.torvinex.wolf.config.UIHighlightDragPointTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// Each branch below handles one field number and then continues.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
			}
			else
			{
				// The object is created lazily, only when the first field arrives. NoteObject
				// registers it with the reader, which the reader's object tracking relies on.
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UIHighlightDragPointTO created = new global::com.torvinex.wolf.config.UIHighlightDragPointTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UIHighlightDragPointTO target = obj;
				string value = reader.ReadString();
				// A null string does not overwrite the field. If field 1 appears twice, the later
				// value wins.
				if (value != null)
				{
					target.highlightKey = value;
				}
				continue;
			}
			if (fieldNumber != 2)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UIHighlightDragPointTO created = new global::com.torvinex.wolf.config.UIHighlightDragPointTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.copyScalingSpriteToOverlay = reader.ReadBoolean();
				continue;
			}
			// Any field number without a branch of its own lands here. Its raw bytes are kept on
			// the object through IExtensible, and the matching Write re-emits them.
			if ((object)obj == null)
			{
				global::com.torvinex.wolf.config.UIHighlightDragPointTO created = new global::com.torvinex.wolf.config.UIHighlightDragPointTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		// Reached when the message had no fields at all. The object is still created and noted, so
		// callers never get null back.
		if ((object)obj == null)
		{
			global::com.torvinex.wolf.config.UIHighlightDragPointTO created = new global::com.torvinex.wolf.config.UIHighlightDragPointTO();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes id (1), core (2), autoDownloadPriority (4) and the extensions list (1000), skipping
	/// each one that is null, empty, false or zero.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.UnityAssetBundleTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.config.UnityAssetBundleTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.UnityAssetBundleTO), ((object)obj).GetType());
		}
		string id = obj.id;
		if (id == null)
		{
		}
		else if (!(id == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		bool core = obj.core;
		if (core)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(core, writer);
		}
		int priority = obj.autoDownloadPriority;
		if (priority != 0)
		{
			// SignedVariant uses zigzag encoding, which keeps negative numbers short. For example,
			// -1 becomes 1 and 1 becomes 2, so a priority of -1 takes one byte instead of ten.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(priority, writer);
		}
		// The array is copied into a List before iteration. A null array writes nothing, and an
		// empty array also writes nothing, so after reading the two cases are indistinguishable.
		List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
		if (extensions == null)
		{
		}
		else
		{
			List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
			foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair pair in list)
			{
				// Each pair gets its own field-1000 header, which makes this an unpacked repeated
				// field: three pairs produce three headers.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, writer);
				// StartSubItem reserves a length prefix that EndSubItem fills in. The token must
				// be closed in the same order it was opened, after the nested Write has finished.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)pair, writer);
				PersistenceSerializer.Write(pair, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads the fields Write emits. The extensions list is merged with any array already present
	/// on a supplied object, rather than replacing it.
	/// </summary>
	private static global::com.torvinex.wolf.config.UnityAssetBundleTO Read(global::com.torvinex.wolf.config.UnityAssetBundleTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetBundleTO created = new global::com.torvinex.wolf.config.UnityAssetBundleTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UnityAssetBundleTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.id = value;
				}
				continue;
			}
			if (fieldNumber != 2)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetBundleTO created = new global::com.torvinex.wolf.config.UnityAssetBundleTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.core = reader.ReadBoolean();
				continue;
			}
			if (fieldNumber != 4)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetBundleTO created = new global::com.torvinex.wolf.config.UnityAssetBundleTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UnityAssetBundleTO target = obj;
				// The hint tells ReadInt32 that the value is zigzag-encoded, matching the writer.
				// Without it, a written -1 would be read back as 1.
				reader.Hint(global::ProtoBuf.WireType.SignedVariant);
				target.autoDownloadPriority = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 1000)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetBundleTO created = new global::com.torvinex.wolf.config.UnityAssetBundleTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The existing array is copied and new pairs are appended. For example, 2 pairs
				// already present plus 3 read here gives an array of 5.
				List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = obj.extensions?.ToList();
				if (list == null)
				{
					list = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				int listField = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only if it repeats field 1000.
				// Adjacent items are therefore read in one pass, and a later non-adjacent run
				// re-enters this branch and appends again.
				do
				{
					List<global::com.torvinex.wolf.config.StringKeyStringValuePair> items = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// A null argument makes the nested Read create a fresh pair for each element,
					// so elements are never merged into one another.
					global::com.torvinex.wolf.config.StringKeyStringValuePair item = PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(listField));
				// The list is never null at this point, so the field always receives a new array
				// containing all items read so far.
				if (list != null) obj.extensions = list.ToArray();
				continue;
			}
			if ((object)obj == null)
			{
				global::com.torvinex.wolf.config.UnityAssetBundleTO created = new global::com.torvinex.wolf.config.UnityAssetBundleTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::com.torvinex.wolf.config.UnityAssetBundleTO created = new global::com.torvinex.wolf.config.UnityAssetBundleTO();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes id (1), path (2), bundle (3) and extensions (1000). The string fields follow the same
	/// skip rules as the other types, except for bundle.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.UnityAssetTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.config.UnityAssetTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.UnityAssetTO), ((object)obj).GetType());
		}
		string id = obj.id;
		if (id == null)
		{
		}
		else if (!(id == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		string path = obj.path;
		if (path == null)
		{
		}
		else if (!(path == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(path, writer);
		}
		// For bundle, the literal "extra" is the value treated as the default and omitted, not "".
		// An empty bundle string is therefore written, while "extra" is not, and after reading, a
		// missing field 3 leaves whatever the constructor set.
		string bundle = obj.bundle;
		if (bundle == null)
		{
		}
		else if (!(bundle == "extra"))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(bundle, writer);
		}
		// Extension pairs use field 1000 here, the same as in UnityAssetBundleTO.
		List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
		if (extensions == null)
		{
		}
		else
		{
			List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
			foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair pair in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1000, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)pair, writer);
				PersistenceSerializer.Write(pair, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads id, path, bundle and extension pairs into a supplied or newly created UnityAssetTO.
	/// Unknown field numbers are kept as extension data.
	/// </summary>
	private static global::com.torvinex.wolf.config.UnityAssetTO Read(global::com.torvinex.wolf.config.UnityAssetTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetTO created = new global::com.torvinex.wolf.config.UnityAssetTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UnityAssetTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.id = value;
				}
				continue;
			}
			if (fieldNumber != 2)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetTO created = new global::com.torvinex.wolf.config.UnityAssetTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UnityAssetTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.path = value;
				}
				continue;
			}
			if (fieldNumber != 3)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetTO created = new global::com.torvinex.wolf.config.UnityAssetTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UnityAssetTO target = obj;
				// Because Write omits "extra", a bundle that was "extra" when written arrives with
				// no field 3, and this branch never runs for it.
				string value = reader.ReadString();
				if (value != null)
				{
					target.bundle = value;
				}
				continue;
			}
			if (fieldNumber != 1000)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UnityAssetTO created = new global::com.torvinex.wolf.config.UnityAssetTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Appends to any existing extensions array, as in the UnityAssetBundleTO reader.
				List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = obj.extensions?.ToList();
				if (list == null)
				{
					list = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				int listField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.wolf.config.StringKeyStringValuePair> items = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::com.torvinex.wolf.config.StringKeyStringValuePair item = PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(listField));
				if (list != null) obj.extensions = list.ToArray();
				continue;
			}
			if ((object)obj == null)
			{
				global::com.torvinex.wolf.config.UnityAssetTO created = new global::com.torvinex.wolf.config.UnityAssetTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::com.torvinex.wolf.config.UnityAssetTO created = new global::com.torvinex.wolf.config.UnityAssetTO();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes id (1), maximumPerCastleLevel (2), name (3), description (4), sortOrder (5),
	/// baseDamageStat (6), specialityText (18) and extensions (100), followed by any retained
	/// unknown fields.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.UpgradePathTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.config.UpgradePathTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.UpgradePathTO), ((object)obj).GetType());
		}
		string id = obj.id;
		if (id == null)
		{
		}
		else if (!(id == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		// Every element is written, zeros included, each under its own field-2 header with zigzag
		// encoding. For example, [0, 5] produces two headers. A null or empty array writes
		// nothing.
		List<int> maxPerLevel = obj.maximumPerCastleLevel?.ToList();
		if (maxPerLevel == null)
		{
		}
		else
		{
			List<int> levels = maxPerLevel;
			foreach (int level in levels)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
			}
		}
		string name = obj.name;
		if (name == null)
		{
		}
		else if (!(name == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		string description = obj.description;
		if (description == null)
		{
		}
		else if (!(description == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(description, writer);
		}
		int sortOrder = obj.sortOrder;
		if (sortOrder != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(sortOrder, writer);
		}
		// The nested FloatRangeTO is framed as a length-prefixed sub-item under field 6, and a
		// null value is skipped. The token variable is reused by the extension loop below.
		global::com.torvinex.wolf.config.FloatRangeTO baseDamage = obj.baseDamageStat;
		string specialityText;
		List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions;
		{
			global::ProtoBuf.SubItemToken token;
			if ((object)baseDamage == null)
			{
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem((object)baseDamage, writer);
				PersistenceSerializer.Write(baseDamage, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			specialityText = obj.specialityText;
			if (specialityText == null)
			{
			}
			else if (!(specialityText == ""))
			{
				// Field numbers jump from 6 to 18, and Read must use the same numbers for the data
				// to match.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(specialityText, writer);
			}
			extensions = obj.extensions?.ToList();
			if (extensions == null)
			{
			}
			else
			{
				List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list = extensions;
				foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair pair in list)
				{
					// Extensions use field 100 for this type, not the 1000 used by the asset
					// types.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
					token = global::ProtoBuf.ProtoWriter.StartSubItem((object)pair, writer);
					PersistenceSerializer.Write(pair, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
		}
	}

	/// <summary>
	/// Reads an UpgradePathTO, accepting field 2 in either packed or unpacked form and merging
	/// nested and repeated values into what the object already holds.
	/// </summary>
	private static global::com.torvinex.wolf.config.UpgradePathTO Read(global::com.torvinex.wolf.config.UpgradePathTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UpgradePathTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.id = value;
				}
				continue;
			}
			List<int> levels;
			int listField;
			if (fieldNumber != 2)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				levels = obj.maximumPerCastleLevel?.ToList();
				if (levels == null)
				{
					levels = new List<int>();
				}
				// A String wire type on field 2 means a packed block, in which one length prefix
				// holds all the numbers. Any other wire type means one number per header, which is
				// the form Write produces. Both paths append to the existing array and store the
				// result as a new array afterwards.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					listField = reader.FieldNumber;
					do
					{
						List<int> items = levels;
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						items.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(listField));
				}
				else
				{
					global::ProtoBuf.SubItemToken packedToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (true)
					{
						// HasSubValue returns false once the packed block's bytes are used up. For
						// example, a 3-byte block holding zigzag values 0, 2 and 4 yields 0, 1 and
						// 2 and then stops.
						if (!global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, reader))
						{
							break;
						}
						List<int> items = levels;
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						items.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
				} if (levels != null) obj.maximumPerCastleLevel = levels.ToArray();
				continue;
			}
			if (fieldNumber != 3)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UpgradePathTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.name = value;
				}
				continue;
			}
			if (fieldNumber != 4)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UpgradePathTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.description = value;
				}
				continue;
			}
			if (fieldNumber != 5)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UpgradePathTO target = obj;
				reader.Hint(global::ProtoBuf.WireType.SignedVariant);
				target.sortOrder = reader.ReadInt32();
				continue;
			}
			global::ProtoBuf.SubItemToken token;
			if (fieldNumber != 6)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UpgradePathTO target = obj;
				// The current baseDamageStat is passed into the nested Read, so fields from the
				// message are merged into that object. A new one is created only when it is null.
				global::com.torvinex.wolf.config.FloatRangeTO existing = obj.baseDamageStat;
				token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::com.torvinex.wolf.config.FloatRangeTO readValue = PersistenceSerializer.Read(existing, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// The nested Read always returns an object, so this assignment runs whenever field
				// 6 is present.
				if ((object)readValue != null)
				{
					target.baseDamageStat = readValue;
				}
				continue;
			}
			if (fieldNumber != 18)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UpgradePathTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.specialityText = value;
				}
				continue;
			}
			if (fieldNumber != 100)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<global::com.torvinex.wolf.config.StringKeyStringValuePair> extensions = obj.extensions?.ToList();
				if (extensions == null)
				{
					extensions = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				// The same append-and-merge pattern as the other extension lists, here keyed on
				// field 100.
				listField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.wolf.config.StringKeyStringValuePair> items = extensions;
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::com.torvinex.wolf.config.StringKeyStringValuePair item = PersistenceSerializer.Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while (reader.TryReadFieldHeader(listField));
				if (extensions != null) obj.extensions = extensions.ToArray();
				continue;
			}
			if ((object)obj == null)
			{
				global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::com.torvinex.wolf.config.UpgradePathTO created = new global::com.torvinex.wolf.config.UpgradePathTO();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes only the boost string as field 1, skipping it when null or empty, followed by any
	/// retained unknown fields.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.UseBoostActionTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.config.UseBoostActionTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.UseBoostActionTO), ((object)obj).GetType());
		}
		string boost = obj.boost;
		if (boost == null)
		{
		}
		else if (!(boost == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(boost, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads field 1 into boost. Every other field is kept as extension data, and the object is
	/// created even when the message is empty.
	/// </summary>
	private static global::com.torvinex.wolf.config.UseBoostActionTO Read(global::com.torvinex.wolf.config.UseBoostActionTO obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
			}
			else
			{
				if ((object)obj == null)
				{
					global::com.torvinex.wolf.config.UseBoostActionTO created = new global::com.torvinex.wolf.config.UseBoostActionTO();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::com.torvinex.wolf.config.UseBoostActionTO target = obj;
				string value = reader.ReadString();
				if (value != null)
				{
					target.boost = value;
				}
				continue;
			}
			if ((object)obj == null)
			{
				global::com.torvinex.wolf.config.UseBoostActionTO created = new global::com.torvinex.wolf.config.UseBoostActionTO();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		if ((object)obj == null)
		{
			global::com.torvinex.wolf.config.UseBoostActionTO created = new global::com.torvinex.wolf.config.UseBoostActionTO();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes perkType as field 1 and value as field 2, then any retained unknown fields. The enum
	/// is range-checked before it is written.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.ValueModifierPerkTO obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(global::com.torvinex.wolf.config.ValueModifierPerkTO))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.ValueModifierPerkTO), ((object)obj).GetType());
		}
		global::com.torvinex.wolf.config.PerkModifierType perkType = obj.perkType;
		// The enum member with numeric value 0 is treated as the default and not written.
		if (perkType != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			int perkValue = (int)perkType;
			// Only numeric values 0 through 16 are accepted. A value cast from 17 or from -1
			// reaches ThrowEnumException instead of being written.
			if (perkValue >= 0 && perkValue <= 16)
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(perkValue, writer);
			}
			else
			{
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)perkType);
			}
		}
		float value = obj.value;
		// Stored as a fixed 4-byte float. Since -0f equals 0f it is skipped as well, while NaN is
		// not equal to 0f and is written.
		if (value != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		// Re-emits the unknown fields saved on this object, after the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
}
