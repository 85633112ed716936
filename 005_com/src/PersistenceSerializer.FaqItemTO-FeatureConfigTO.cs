using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
	/// <summary>
	/// Rejects any subclass of FaqItemTO with an exception rather than writing it. Only the fields
	/// listed here would be written, so a subclass's extra data would otherwise be dropped without
	/// notice.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.FaqItemTO obj, ProtoWriter writer) {
		if (((object)(obj)).GetType() != typeof(global::com.torvinex.wolf.config.FaqItemTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.FaqItemTO), ((object)(obj)).GetType());
		// Only a null id is skipped, so an empty id is still written as field 1. Category, title
		// and desc below also skip the empty string.
		string tmp0 = (string)obj.id;
		if(tmp0 != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp0, writer);
		}
		// An empty category, title or desc is never written. On read the property keeps whatever
		// value the new object starts with, so "" does not round-trip as "".
		string tmp1 = (string)obj.category;
		if(tmp1 != null)
		if(tmp1 != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(tmp1, writer);
		}
		string tmp2 = (string)obj.title;
		if(tmp2 != null)
		if(tmp2 != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(tmp2, writer);
		}
		string tmp3 = (string)obj.desc;
		if(tmp3 != null)
		if(tmp3 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(tmp3, writer);
		}
		// A zero order is omitted like the empty strings. Reading it back leaves the freshly
		// created object's value.
		int tmp4 = (int)obj.order;
		if (tmp4 != default(int))
		{
			// SignedVariant uses zigzag encoding, which keeps small negative orders short. For
			// example, -1 is written as 1 and 1 as 2. The reader's Hint for field 5 must use the
			// same wire type, or the values decode wrongly.
			ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
			ProtoWriter.WriteInt32(tmp4, writer);
		}
		var tmp5 = (List<global::com.torvinex.wolf.config.StringKeyStringValuePair>)obj.extensions;
		// A null list and an empty list both write nothing, so a reader cannot tell them apart.
		if(tmp5 != null)
		{
			var tmp5L = (List<global::com.torvinex.wolf.config.StringKeyStringValuePair>)tmp5;
			foreach (var item in tmp5L)
			{
				// Each pair goes out as its own length-delimited field 10, one header per element,
				// with no packing.
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				// StartSubItem and EndSubItem must always be paired around the nested write,
				// because the token carries the length prefix for the sub-message.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.StringKeyStringValuePair)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields captured on read are written after all known fields. This keeps data from
		// newer schemas when the object is re-saved.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// obj may be null. It is only created once a field is seen, or at the end if the message has
	/// no fields at all, so the return value is never null.
	/// </summary>
	private static global::com.torvinex.wolf.config.FaqItemTO Read(global::com.torvinex.wolf.config.FaqItemTO obj, ProtoReader reader) {
		int num;
		// A header of zero means the end of this message or sub-message, which stops the loop.
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(obj==null)
				{
					// The new instance is registered with the reader as soon as it is created,
					// before any field is assigned.
					ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
				}
				// The null check means a null result never overwrites the current id. The same
				// pattern is used for category, title and desc.
				string tmp4 = (string)reader.ReadString();
				if(tmp4 != null)
				{
					((global::com.torvinex.wolf.config.FaqItemTO)obj).id = tmp4;
				}
				continue;
			case 2:
				if(obj==null)
				{
					ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
				}
				string tmp5 = (string)reader.ReadString();
				if(tmp5 != null)
				{
					((global::com.torvinex.wolf.config.FaqItemTO)obj).category = tmp5;
				}
				continue;
			case 3:
				if(obj==null)
				{
					ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
				}
				string tmp6 = (string)reader.ReadString();
				if(tmp6 != null)
				{
					((global::com.torvinex.wolf.config.FaqItemTO)obj).title = tmp6;
				}
				continue;
			case 4:
				if(obj==null)
				{
					ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
				}
				string tmp7 = (string)reader.ReadString();
				if(tmp7 != null)
				{
					((global::com.torvinex.wolf.config.FaqItemTO)obj).desc = tmp7;
				}
				continue;
			case 5:
				if(obj==null)
				{
					ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
				}
				// This must match the SignedVariant the writer uses for field 5, so zigzag-encoded
				// values decode to the right sign.
				reader.Hint(WireType.SignedVariant);
				((global::com.torvinex.wolf.config.FaqItemTO)obj).order = reader.ReadInt32();
				continue;
			case 10:
				if(obj==null)
				{
					ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
				}
				// New pairs are added to the list already on the object when there is one. Reading
				// into an existing object therefore adds to its extensions rather than replacing
				// them.
				var tmp9 = (List<global::com.torvinex.wolf.config.StringKeyStringValuePair>)((global::com.torvinex.wolf.config.FaqItemTO)obj).extensions;
				if(tmp9 == null)
				{
					tmp9 = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
				}
				// The current field number is kept so the loop below can take every directly
				// following field-10 entry in one pass.
				int num10 = reader.FieldNumber;
				do
				{
					var tmp8 = (List<global::com.torvinex.wolf.config.StringKeyStringValuePair>)(tmp9);
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes each pair a new instance instead of reusing an earlier
					// one.
					var tmp11 = (global::com.torvinex.wolf.config.StringKeyStringValuePair)Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, reader);
					ProtoReader.EndSubItem(token, reader);
					tmp8.Add(tmp11);
				} while (reader.TryReadFieldHeader(num10));
				continue;
			// Unrecognised field numbers are stored as extension data instead of being skipped.
			// This is what lets AppendExtensionData write them out again.
			default:
				if(obj==null)
				{
					ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
				}
				reader.AppendExtensionData((IExtensible)obj);
				// This only leaves the switch. The while loop carries on with the next header.
				break;
		}
		if(obj==null)
		{
			ProtoReader.NoteObject(obj = new global::com.torvinex.wolf.config.FaqItemTO(), reader);
		}
		return (global::com.torvinex.wolf.config.FaqItemTO)obj;
	}
	/// <summary>
	/// Subclasses are rejected as in the FAQ writer, because only the lists below would be
	/// serialised.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.FeatureConfigTO obj, ProtoWriter writer) {
		if (((object)(obj)).GetType() != typeof(global::com.torvinex.wolf.config.FeatureConfigTO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.FeatureConfigTO), ((object)(obj)).GetType());
		// Each feature switch is a repeated list of EnvironmentBoolTO entries, one field number
		// per feature. A null list writes nothing, and so does an empty list.
		var tmp0 = obj.facebookLoginIos?.ToList();
		if(tmp0 != null)
		{
			var tmp0L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp0;
			foreach (var item in tmp0L)
			{
				// Lists are written in ascending field-number order, each element under its own
				// header. The bytes for a feature are therefore its entries one after another.
				ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp1 = obj.facebookLoginAndroid?.ToList();
		if(tmp1 != null)
		{
			var tmp1L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp1;
			foreach (var item in tmp1L)
			{
				ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp2 = obj.googlePlayLoginIos?.ToList();
		if(tmp2 != null)
		{
			var tmp2L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp2;
			foreach (var item in tmp2L)
			{
				ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp3 = obj.googlePlayLoginAndroid?.ToList();
		if(tmp3 != null)
		{
			var tmp3L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp3;
			foreach (var item in tmp3L)
			{
				ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp4 = obj.eliteMode?.ToList();
		if(tmp4 != null)
		{
			var tmp4L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp4;
			foreach (var item in tmp4L)
			{
				ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp5 = obj.gameCenterLoginIos?.ToList();
		if(tmp5 != null)
		{
			var tmp5L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp5;
			foreach (var item in tmp5L)
			{
				ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp6 = obj.bundleTimelines?.ToList();
		if(tmp6 != null)
		{
			var tmp6L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp6;
			foreach (var item in tmp6L)
			{
				ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp7 = obj.adxIos?.ToList();
		if(tmp7 != null)
		{
			var tmp7L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp7;
			foreach (var item in tmp7L)
			{
				ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp8 = obj.titanEnhance?.ToList();
		if(tmp8 != null)
		{
			var tmp8L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp8;
			foreach (var item in tmp8L)
			{
				ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp9 = obj.allianceProjectContributionsCooldown?.ToList();
		if(tmp9 != null)
		{
			var tmp9L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp9;
			foreach (var item in tmp9L)
			{
				ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp10 = obj.battleCameraTracking?.ToList();
		if(tmp10 != null)
		{
			var tmp10L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp10;
			foreach (var item in tmp10L)
			{
				ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp11 = obj.notificationPrefs?.ToList();
		if(tmp11 != null)
		{
			var tmp11L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp11;
			foreach (var item in tmp11L)
			{
				ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp12 = obj.userFingerprinting?.ToList();
		if(tmp12 != null)
		{
			var tmp12L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp12;
			foreach (var item in tmp12L)
			{
				ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp13 = obj.goldHarvestBonusPerk?.ToList();
		if(tmp13 != null)
		{
			var tmp13L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp13;
			foreach (var item in tmp13L)
			{
				ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp14 = obj.avatarsEnabled?.ToList();
		if(tmp14 != null)
		{
			var tmp14L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp14;
			foreach (var item in tmp14L)
			{
				ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp15 = obj.delphineHonourTransfer?.ToList();
		if(tmp15 != null)
		{
			var tmp15L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp15;
			foreach (var item in tmp15L)
			{
				ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp16 = obj.recordOngoingBattle?.ToList();
		if(tmp16 != null)
		{
			var tmp16L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp16;
			foreach (var item in tmp16L)
			{
				ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp17 = obj.restoreOngoingBattle?.ToList();
		if(tmp17 != null)
		{
			var tmp17L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp17;
			foreach (var item in tmp17L)
			{
				ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp18 = obj.leagueHoppingSimpleRules?.ToList();
		if(tmp18 != null)
		{
			var tmp18L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp18;
			foreach (var item in tmp18L)
			{
				ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp19 = obj.noahPassAndroid?.ToList();
		if(tmp19 != null)
		{
			var tmp19L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp19;
			foreach (var item in tmp19L)
			{
				ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp20 = obj.noahPassIos?.ToList();
		if(tmp20 != null)
		{
			var tmp20L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp20;
			foreach (var item in tmp20L)
			{
				ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
#if SERIALIZER_011_SHAPES // built FeatureConfigTO has no framptInputValidation
		var tmp21 = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)obj.framptInputValidation;
		if(tmp21 != null)
		{
			var tmp21L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp21;
			foreach (var item in tmp21L)
			{
				ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
#endif
		// Numbers jump from 51 to 53 here and from 57 to 59 below. Since the number alone
		// identifies a list on the wire, a new feature must not take a number already in use.
		var tmp22 = obj.shareReplay?.ToList();
		if(tmp22 != null)
		{
			var tmp22L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp22;
			foreach (var item in tmp22L)
			{
				ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp23 = obj.adjustTracking?.ToList();
		if(tmp23 != null)
		{
			var tmp23L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp23;
			foreach (var item in tmp23L)
			{
				ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp24 = obj.herculesMinWarParticipants?.ToList();
		if(tmp24 != null)
		{
			var tmp24L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp24;
			foreach (var item in tmp24L)
			{
				ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp25 = obj.herculesServerSwrveIapConsume?.ToList();
		if(tmp25 != null)
		{
			var tmp25L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp25;
			foreach (var item in tmp25L)
			{
				ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp26 = obj.dailyRewards?.ToList();
		if(tmp26 != null)
		{
			var tmp26L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp26;
			foreach (var item in tmp26L)
			{
				ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp27 = obj.modifyVillageInputValidation?.ToList();
		if(tmp27 != null)
		{
			var tmp27L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp27;
			foreach (var item in tmp27L)
			{
				ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		var tmp28 = obj.setInAppPurchaseTimelinesInputValidation?.ToList();
		if(tmp28 != null)
		{
			var tmp28L = (List<global::com.torvinex.wolf.config.EnvironmentBoolTO>)tmp28;
			foreach (var item in tmp28L)
			{
				ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.EnvironmentBoolTO)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extra key/value pairs use field 200 here, not the 10 used by the FAQ entries. That keeps
		// them above the range of the feature lists.
		var tmp29 = obj.extensions?.ToList();
		if(tmp29 != null)
		{
			var tmp29L = (List<global::com.torvinex.wolf.config.StringKeyStringValuePair>)tmp29;
			foreach (var item in tmp29L)
			{
				// Each pair is written as its own sub-message, so pairs are kept in list order.
				ProtoWriter.WriteFieldHeader(200, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(((global::com.torvinex.wolf.config.StringKeyStringValuePair)item), writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields are appended after every known list. Data stored under numbers this
		// writer does not handle still survives a save.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
}
