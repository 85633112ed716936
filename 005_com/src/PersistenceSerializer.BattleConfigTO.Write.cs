/*
 * Writes a BattleConfigTO to protobuf wire format through a protobuf-net ProtoWriter, one field at
 * a time in ascending field-number order. A scalar field is left out when it equals its default.
 * For most fields that default is zero, an empty or null string, or false, but a few use other
 * values: 10, 1.0, 2.0, 6.0, 0.5 and 0.33f. ResourceTO and StringKeyStringValuePair values are
 * written as length-delimited sub-messages by the matching Write overloads of this partial class.
 * Repeated fields get one header per element, and any extension data held on the object is
 * appended last.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Requires a non-null obj, since obj.GetType() is called at once. The field layout below
	/// covers only the exact BattleConfigTO type.
	/// </summary>
	private static void Write(global::com.torvinex.wolf.config.BattleConfigTO obj, ProtoBuf.ProtoWriter dest) {
		// A subclass instance throws here instead of being written with only the base fields and
		// losing the subclass data.
		if ((object) obj.GetType() != (object) typeof(global::com.torvinex.wolf.config.BattleConfigTO)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.wolf.config.BattleConfigTO), obj.GetType());
		int num1 = obj.@battleConfigVersion;
		// A zero version writes nothing at all. Field 2 is never written by this method; numbering
		// jumps from 1 to 3.
		if (num1 != (int) 0) {
			// SignedVariant uses zigzag encoding, so small negative numbers stay short. For
			// example, -1 encodes as varint 1 and 1 encodes as varint 2.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 1, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
		}
		int num2 = obj.@maxMana;
		if (num2 != (int) 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 3, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = obj.@maxManaDisplay;
		if (num3 != (int) 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 4, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = obj.@battleSecondsGiven;
		if (num4 != (int) 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 5, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		// A null cost is omitted. A non-null ResourceTO is always written, even if all of its own
		// fields are defaults, in which case it becomes a zero-length sub-message.
		global::com.torvinex.wolf.config.ResourceTO subObj = obj.@battleCost;
		if (subObj != null) {
			// WireType.String marks a length-delimited field. StartSubItem reserves room for the
			// length prefix, and EndSubItem fills it in with the returned token, so the calls must
			// pair up in this order.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 6, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subObj, dest);
			PersistenceSerializer.Write(subObj, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		string name1 = obj.@homeWorldBackground;
		// Null and "" are treated the same, and neither one writes any bytes.
		if (name1 != null && name1 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name1, dest);
		}
		string name2 = obj.@battleWorldBackground;
		if (name2 != null && name2 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 8, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name2, dest);
		}
		// Uses its own token, so this sub-message's length is tracked separately from the
		// battleCost one.
		global::com.torvinex.wolf.config.ResourceTO subObj2 = obj.@campaignBattleCost;
		if (subObj2 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 9, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(subObj2, dest);
			PersistenceSerializer.Write(subObj2, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
		}
		string name3 = obj.@mountainWorldBackground;
		if (name3 != null && name3 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 10, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name3, dest);
		}
		float num5 = obj.@attackedByTroopCalloutRange;
		// The float is widened to double for the comparison. -0.0 equals 0.0 and is also skipped,
		// while NaN is not equal to 0.0 and is written.
		if ((double) num5 != 0.0) {
			// Fixed32 holds the four-byte IEEE single-precision value.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 11, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num5, dest);
		}
		int num6 = obj.@lowLodViewFilterMaxScore;
		if (num6 != (int) 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 12, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
		}
		int num7 = obj.@highLodViewFilterMaxScore;
		if (num7 != (int) 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 13, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
		}
		string name4 = obj.@selectionEffect;
		if (name4 != null && name4 != "") {
			// Field numbers jump from 13 to 50 here. Fields 57 and 75 are also never written by
			// this method.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 50, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name4, dest);
		}
		string name5 = obj.@healthBar;
		if (name5 != null && name5 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 51, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name5, dest);
		}
		string name6 = obj.@rangeRadius;
		if (name6 != null && name6 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 52, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name6, dest);
		}
		string name7 = obj.@constructionOverlay;
		if (name7 != null && name7 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 53, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name7, dest);
		}
		string name8 = obj.@moveEffect;
		if (name8 != null && name8 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 54, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name8, dest);
		}
		string name9 = obj.@goldHarvestingEffect;
		if (name9 != null && name9 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 55, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name9, dest);
		}
		string name10 = obj.@goldStoringEffect;
		if (name10 != null && name10 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 56, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name10, dest);
		}
		string name11 = obj.@deployTarget;
		if (name11 != null && name11 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 58, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name11, dest);
		}
		string name12 = obj.@deployTroopRadius;
		if (name12 != null && name12 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 59, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name12, dest);
		}
		string name13 = obj.@deploySpellRadius;
		if (name13 != null && name13 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 60, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name13, dest);
		}
		string name14 = obj.@buyPlacementOverlay;
		if (name14 != null && name14 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 61, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name14, dest);
		}
		int num8 = obj.@maxTransitionsLowLOD;
		if (num8 != (int) 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 62, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
		}
		int num9 = obj.@maxTransitionsHighLOD;
		// The default here is 10, not 0. A value of 10 writes nothing, while 0 writes field 63
		// with value 0.
		if (num9 != (int) 10) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 63, ProtoBuf.WireType.SignedVariant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num9, dest);
		}
		// ToList copies the collection before iterating. A null collection writes nothing, and so
		// does an empty one.
		List<float> list1 = obj.@collidableRadiusRanges?.ToList();
		if (list1 != null) {
			foreach (float num10 in list1) {
				// Elements are written unpacked, with a header for each one. The tag (64 << 3) | 5
				// = 517 takes two varint bytes, so three radii use 3 × (2 + 4) = 18 bytes.
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 64, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(num10, dest);
			}
		}
		// Same unpacked layout as field 64, but under field 65.
		List<float> list2 = obj.@collidableRadiusRangesCanvas?.ToList();
		if (list2 != null) {
			foreach (float num10 in list2) {
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 65, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(num10, dest);
			}
		}
		string name15 = obj.@deployLine;
		if (name15 != null && name15 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 66, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name15, dest);
		}
		string name16 = obj.@deployLineInward;
		if (name16 != null && name16 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 67, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name16, dest);
		}
		string name17 = obj.@deployLineOutward;
		if (name17 != null && name17 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 68, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name17, dest);
		}
		string name18 = obj.@deployTargetRadius;
		if (name18 != null && name18 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 69, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name18, dest);
		}
		string name19 = obj.@attackedReplayRequirement;
		if (name19 != null && name19 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 70, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name19, dest);
		}
		float num11 = obj.@spellDragGameTimeScale;
		// The default for this scale is 1.0, so an unchanged scale costs no bytes. A scale of 0.0
		// is written.
		if ((double) num11 != 1.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 71, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num11, dest);
		}
		bool flag = obj.@useUnityTimeScale;
		// Only true is written, as varint 1. False matches the default and is omitted.
		if (flag) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 72, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
		}
		float num12 = obj.@fastForwardSpeedMax;
		if ((double) num12 != 0.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 73, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num12, dest);
		}
		float num13 = obj.@fastForwardSpeedIncrement;
		if ((double) num13 != 0.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 74, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num13, dest);
		}
		float num14 = obj.@pathFinderBaseBuildingCrossCost;
		// The defaults 2.0, 6.0 and 0.5 on this line and the next two fields are exactly
		// representable as floats. That makes the widened double comparison exact.
		if ((double) num14 != 2.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 76, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num14, dest);
		}
		float num15 = obj.@pathFinderMaxBuildingCrossCost;
		if ((double) num15 != 6.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 77, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num15, dest);
		}
		float num16 = obj.@pathFinderGlobalBuildingCrossCostMultiplier;
		if ((double) num16 != 0.5) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 78, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num16, dest);
		}
		float num17 = obj.@pathFinderTileRandomness;
		// This one is compared as a float against 0.33f, not as a double. The float closest to
		// 0.33 widens to about 0.33000001, which is not equal to the double 0.33, so a float
		// comparison is what lets an unchanged value be skipped.
		if (num17 != 0.33f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 79, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num17, dest);
		}
		string name20 = obj.@buildingStartRemovePrefab;
		if (name20 != null && name20 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 80, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name20, dest);
		}
		string name21 = obj.@buildingRemovingPrefab;
		if (name21 != null && name21 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 81, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name21, dest);
		}
		string name22 = obj.@buildingRemovedPrefab;
		if (name22 != null && name22 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 82, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name22, dest);
		}
		string name23 = obj.@buildingUpgradeOverlay;
		if (name23 != null && name23 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 83, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name23, dest);
		}
		float num18 = obj.@spellPrecastDuration;
		if ((double) num18 != 0.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 84, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num18, dest);
		}
		float num19 = obj.@spellPrecastTimeScale;
		if ((double) num19 != 0.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 85, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num19, dest);
		}
		// Each overlay name becomes its own length-delimited entry under field 86. Element order
		// follows the collection's enumeration order.
		List<string> list3 = obj.@targetedOverlays?.ToList();
		if (list3 != null) {
			foreach (string s in list3) {
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 86, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(s, dest);
			}
		}
		// Same per-element layout as field 86, but under field 87.
		List<string> list4 = obj.@targetableOverlays?.ToList();
		if (list4 != null) {
			foreach (string s in list4) {
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 87, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(s, dest);
			}
		}
		string name24 = obj.@deployCommandRadius;
		if (name24 != null && name24 != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 88, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name24, dest);
		}
		float num20 = obj.@defaultRepairingSeconds;
		// The default repair time is 2.0 seconds. Any other value, 0.0 included, is written.
		if ((double) num20 != 2.0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 89, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num20, dest);
		}
		// The troop overlay lists use fields 90 and 91 and follow the same per-element string
		// layout as fields 86 and 87.
		List<string> list5 = obj.@troopTargetedOverlays?.ToList();
		if (list5 != null) {
			foreach (string s in list5) {
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 90, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(s, dest);
			}
		}
		List<string> list6 = obj.@troopTargetableOverlays?.ToList();
		if (list6 != null) {
			foreach (string s in list6) {
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 91, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(s, dest);
			}
		}
		// Each pair is written as its own sub-message under field 200. The tag (200 << 3) | 2 =
		// 1602 takes two varint bytes per entry.
		List<global::com.torvinex.wolf.config.StringKeyStringValuePair> list7 = obj.@extensions?.ToList();
		if (list7 != null) {
			foreach (global::com.torvinex.wolf.config.StringKeyStringValuePair item in list7) {
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 200, ProtoBuf.WireType.String, dest);
				// Each element gets a fresh token, so every pair's length prefix is closed before
				// the next one starts.
				ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				PersistenceSerializer.Write(item, dest);
				ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
			}
		}
		// Appends unknown-field data stored on the object after all known fields. The explicit
		// cast throws InvalidCastException if the type does not implement IExtensible.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
	}
}
