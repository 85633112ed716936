/*
 * Serializes one UIConfigTO into a protobuf stream through protobuf-net's ProtoWriter, one field
 * at a time in ascending field-number order from 2 up to 200. Scalar fields are left out when they
 * hold their default value: null or empty strings, zero or a fixed constant for numbers, and false
 * for the single flag. A reader must therefore apply the same defaults to rebuild them. Nested
 * messages and lists of messages go through the Write overload for their type, bracketed by
 * StartSubItem and EndSubItem, and they all share one token variable. Repeated fields are written
 * unpacked, and any extra data kept on the instance is appended at the very end.
 */
using System.Linq;
using com.torvinex.wolf.config;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel {
  /// <summary>
  /// Emits only this object's field bodies. It writes no header or length prefix for the message
  /// itself, so any framing around it is up to the caller.
  /// </summary>
  private static void Write(UIConfigTO instance, ProtoWriter dest) {
    // GetType is called on the instance, so a null instance fails here with a
    // NullReferenceException before anything is written.
    Type type = instance.GetType();
    // The (object) casts make this a reference comparison of the two Type objects, not an
    // assignability test. Any runtime type other than exactly UIConfigTO, derived types included,
    // stops the write with the exception that ThrowUnexpectedSubtype raises.
    if ((object) type != (object) typeof (UIConfigTO))
      TypeModel.ThrowUnexpectedSubtype(typeof (UIConfigTO), type);
    // One token is reused by every nested message below. Each StartSubItem assigns it and the
    // matching EndSubItem consumes it before the next one starts, so the sub-item regions never
    // overlap.
    SubItemToken token;
    // Null and "" are both treated as unset and produce no bytes, so a reader cannot tell them
    // apart. When the field is absent, the reader's own default decides the property's value. A
    // set value gets the tag (2 << 3) | 2 = 18, a single byte, followed by the length and the
    // UTF-8 bytes.
    if (instance.goldIcon != null && instance.goldIcon != "") {
      // WireType.String is the length-delimited wire type. It is used both for the strings and for
      // the nested messages further down.
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(instance.goldIcon, dest);
    }
    // Each of these string blocks stands alone. Clearing one property removes only that field's
    // header and value from the output and shifts nothing else.
    if (instance.platinumIcon != null && instance.platinumIcon != "") {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(instance.platinumIcon, dest);
    }
    if (instance.premiumIcon != null && instance.premiumIcon != "") {
      ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
      ProtoWriter.WriteString(instance.premiumIcon, dest);
    }
    if (instance.honorIcon != null && instance.honorIcon != "") {
      ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
      ProtoWriter.WriteString(instance.honorIcon, dest);
    }
    if (instance.stonesIcon != null && instance.stonesIcon != "") {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      ProtoWriter.WriteString(instance.stonesIcon, dest);
    }
    if (instance.moraleIcon != null && instance.moraleIcon != "") {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      ProtoWriter.WriteString(instance.moraleIcon, dest);
    }
    // Zero is the default that gets skipped. The float is widened to double before the test, so
    // negative zero also compares equal and is left out. NaN is unequal to everything, so a NaN is
    // written.
    if ((double) instance.resourceAnimation != 0.0) {
      // Fixed32 stores the float as four little-endian bytes whatever its value. They follow the
      // one-byte tag (10 << 3) | 5 = 85.
      ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(instance.resourceAnimation, dest);
    }
    // A string costs its tag, a varint byte length, then the bytes. A seven-character ASCII value
    // here takes 1 + 1 + 7 = 9 bytes.
    if (instance.goldBarColor != null && instance.goldBarColor != "") {
      ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
      ProtoWriter.WriteString(instance.goldBarColor, dest);
    }
    if (instance.verifiedAllianceIcon != null && instance.verifiedAllianceIcon != "") {
      ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
      ProtoWriter.WriteString(instance.verifiedAllianceIcon, dest);
    }
    // The reference is copied to a local so that the null check and the write both see the same
    // object.
    CanvasHudConfigTO canvasHudConfig = instance.canvasHudConfig;
    if (canvasHudConfig != null) {
      // The nested config is written as a length-delimited sub-message under field 13. Its
      // presence depends on the reference alone, not on whether the nested object holds any
      // non-default values.
      ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
      // StartSubItem opens a length-prefixed region, and the length is settled when EndSubItem is
      // called with the same token. The two calls must stay paired and in this order around the
      // nested write.
      token = ProtoWriter.StartSubItem((object) canvasHudConfig, dest);
      // Overload resolution picks the Write taking CanvasHudConfigTO, which fills the open region
      // with that object's fields.
      Write(canvasHudConfig, dest);
      // The region is closed before field 14 begins, so the nested bytes stay contiguous inside
      // the outer message.
      ProtoWriter.EndSubItem(token, dest);
    }
    // ToList copies the sequence into a new list before anything is written. A null sequence gives
    // null and the whole field is skipped. An empty list writes nothing either, so null and empty
    // look the same to a reader.
    List<string> guildHallRoles = instance.guildHallRoles?.ToList();
    if (guildHallRoles != null) {
      // This repeated field is written unpacked, with one header and one value per element in list
      // order. Three roles give three tag, length and bytes groups.
      foreach (string str in guildHallRoles) {
        // The tag for field 14 is (14 << 3) | 2 = 114, which still fits in one byte.
        ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
        ProtoWriter.WriteString(str, dest);
      }
    }
    // Same snapshot and repeat pattern as field 14, here with field number 15.
    List<string> throneRoomRoles = instance.throneRoomRoles?.ToList();
    if (throneRoomRoles != null) {
      foreach (string str in throneRoomRoles) {
        ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
        ProtoWriter.WriteString(str, dest);
      }
    }
    // Only true is written. False is the default and produces no bytes.
    if (instance.hideKeyboardInputPreview) {
      // This uses the Variant wire type. The tag (16 << 3) | 0 = 128 is the first in this method
      // that needs two varint bytes, 0x80 0x01, because it exceeds 127.
      ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
      // A true value is encoded as the single varint byte 1.
      ProtoWriter.WriteBoolean(instance.hideKeyboardInputPreview, dest);
    }
    // The skipped default is 0.6 as a float. 0.6f widened to double is 0.6000000238418579, so this
    // constant matches exactly that float and no other. A stored 0.6f writes nothing, while 0.5f
    // or 0 is written. A reader that falls back to anything other than 0.6f for a missing field
    // would change this value on a round trip.
    if ((double) instance.hideKeyboardInputAboveScreenRatio != 0.6000000238418579) {
      ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(instance.hideKeyboardInputAboveScreenRatio, dest);
    }
    // Field numbers jump from 17 to 49 here. The numbers are part of the wire format, and each one
    // must match the reader's mapping for the same property.
    if (instance.floatingTooltipOverlay != null && instance.floatingTooltipOverlay != "") {
      ProtoWriter.WriteFieldHeader(49, WireType.String, dest);
      ProtoWriter.WriteString(instance.floatingTooltipOverlay, dest);
    }
    if (instance.harvestOverlayUI != null && instance.harvestOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
      ProtoWriter.WriteString(instance.harvestOverlayUI, dest);
    }
    if (instance.harvestManaOverlayUI != null && instance.harvestManaOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(51, WireType.String, dest);
      ProtoWriter.WriteString(instance.harvestManaOverlayUI, dest);
    }
    if (instance.underconstructionOverlayUI != null && instance.underconstructionOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(52, WireType.String, dest);
      ProtoWriter.WriteString(instance.underconstructionOverlayUI, dest);
    }
    // Field 57 follows 52 in the numbering. Ascending order is kept throughout, so a new field
    // belongs at the position of its number.
    if (instance.onyxIcon != null && instance.onyxIcon != "") {
      ProtoWriter.WriteFieldHeader(57, WireType.String, dest);
      ProtoWriter.WriteString(instance.onyxIcon, dest);
    }
    if (instance.allianceMapPrefab != null && instance.allianceMapPrefab != "") {
      ProtoWriter.WriteFieldHeader(58, WireType.String, dest);
      ProtoWriter.WriteString(instance.allianceMapPrefab, dest);
    }
    if (instance.warMapPrefab != null && instance.warMapPrefab != "") {
      ProtoWriter.WriteFieldHeader(59, WireType.String, dest);
      ProtoWriter.WriteString(instance.warMapPrefab, dest);
    }
    if (instance.dailyPlatinumResultDialog != null && instance.dailyPlatinumResultDialog != "") {
      ProtoWriter.WriteFieldHeader(60, WireType.String, dest);
      ProtoWriter.WriteString(instance.dailyPlatinumResultDialog, dest);
    }
    if (instance.leaderboardDialog != null && instance.leaderboardDialog != "") {
      ProtoWriter.WriteFieldHeader(61, WireType.String, dest);
      ProtoWriter.WriteString(instance.leaderboardDialog, dest);
    }
    if (instance.singleLeaderboardDialog != null && instance.singleLeaderboardDialog != "") {
      ProtoWriter.WriteFieldHeader(62, WireType.String, dest);
      ProtoWriter.WriteString(instance.singleLeaderboardDialog, dest);
    }
    if (instance.flagSelectorUI != null && instance.flagSelectorUI != "") {
      ProtoWriter.WriteFieldHeader(63, WireType.String, dest);
      ProtoWriter.WriteString(instance.flagSelectorUI, dest);
    }
    if (instance.allianceInfoDialog != null && instance.allianceInfoDialog != "") {
      ProtoWriter.WriteFieldHeader(64, WireType.String, dest);
      ProtoWriter.WriteString(instance.allianceInfoDialog, dest);
    }
    if (instance.highlightArrow != null && instance.highlightArrow != "") {
      ProtoWriter.WriteFieldHeader(65, WireType.String, dest);
      ProtoWriter.WriteString(instance.highlightArrow, dest);
    }
    if (instance.warLeaderboard != null && instance.warLeaderboard != "") {
      ProtoWriter.WriteFieldHeader(66, WireType.String, dest);
      ProtoWriter.WriteString(instance.warLeaderboard, dest);
    }
    if (instance.messengerPanel != null && instance.messengerPanel != "") {
      ProtoWriter.WriteFieldHeader(67, WireType.String, dest);
      ProtoWriter.WriteString(instance.messengerPanel, dest);
    }
    if (instance.contestFinishedDialog != null && instance.contestFinishedDialog != "") {
      ProtoWriter.WriteFieldHeader(68, WireType.String, dest);
      ProtoWriter.WriteString(instance.contestFinishedDialog, dest);
    }
    if (instance.kingdomLeagueLeaderboard != null && instance.kingdomLeagueLeaderboard != "") {
      ProtoWriter.WriteFieldHeader(69, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLeagueLeaderboard, dest);
    }
    if (instance.leagueChangedDialog != null && instance.leagueChangedDialog != "") {
      ProtoWriter.WriteFieldHeader(70, WireType.String, dest);
      ProtoWriter.WriteString(instance.leagueChangedDialog, dest);
    }
    if (instance.searchAllianceDialog != null && instance.searchAllianceDialog != "") {
      ProtoWriter.WriteFieldHeader(71, WireType.String, dest);
      ProtoWriter.WriteString(instance.searchAllianceDialog, dest);
    }
    if (instance.contestPointsIcon != null && instance.contestPointsIcon != "") {
      ProtoWriter.WriteFieldHeader(72, WireType.String, dest);
      ProtoWriter.WriteString(instance.contestPointsIcon, dest);
    }
    if (instance.chargeBuildingOverlayUI != null && instance.chargeBuildingOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(73, WireType.String, dest);
      ProtoWriter.WriteString(instance.chargeBuildingOverlayUI, dest);
    }
    if (instance.battleStoneUsedDialog != null && instance.battleStoneUsedDialog != "") {
      ProtoWriter.WriteFieldHeader(74, WireType.String, dest);
      ProtoWriter.WriteString(instance.battleStoneUsedDialog, dest);
    }
    if (instance.campaignMapPrefab != null && instance.campaignMapPrefab != "") {
      ProtoWriter.WriteFieldHeader(75, WireType.String, dest);
      ProtoWriter.WriteString(instance.campaignMapPrefab, dest);
    }
    if (instance.blacksmithOverlay != null && instance.blacksmithOverlay != "") {
      ProtoWriter.WriteFieldHeader(76, WireType.String, dest);
      ProtoWriter.WriteString(instance.blacksmithOverlay, dest);
    }
    if (instance.troopUpgradesDialog != null && instance.troopUpgradesDialog != "") {
      ProtoWriter.WriteFieldHeader(77, WireType.String, dest);
      ProtoWriter.WriteString(instance.troopUpgradesDialog, dest);
    }
    if (instance.changeNameDialog != null && instance.changeNameDialog != "") {
      ProtoWriter.WriteFieldHeader(78, WireType.String, dest);
      ProtoWriter.WriteString(instance.changeNameDialog, dest);
    }
    if (instance.inventoryDialog != null && instance.inventoryDialog != "") {
      ProtoWriter.WriteFieldHeader(79, WireType.String, dest);
      ProtoWriter.WriteString(instance.inventoryDialog, dest);
    }
    if (instance.troopUpgradedDialog != null && instance.troopUpgradedDialog != "") {
      ProtoWriter.WriteFieldHeader(80, WireType.String, dest);
      ProtoWriter.WriteString(instance.troopUpgradedDialog, dest);
    }
    if (instance.blacksmithUpgradingContextImg != null && instance.blacksmithUpgradingContextImg != "") {
      ProtoWriter.WriteFieldHeader(81, WireType.String, dest);
      ProtoWriter.WriteString(instance.blacksmithUpgradingContextImg, dest);
    }
    if (instance.reportOffenceDialog != null && instance.reportOffenceDialog != "") {
      ProtoWriter.WriteFieldHeader(82, WireType.String, dest);
      ProtoWriter.WriteString(instance.reportOffenceDialog, dest);
    }
    if (instance.removingOverlayUI != null && instance.removingOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(83, WireType.String, dest);
      ProtoWriter.WriteString(instance.removingOverlayUI, dest);
    }
    // Repeated string field 84 works like the role lists. The sequence is copied first, then one
    // header is written per element, and nothing at all for null or empty.
    List<string> kingdomLeagueIcons = instance.kingdomLeagueIcons?.ToList();
    if (kingdomLeagueIcons != null) {
      foreach (string str in kingdomLeagueIcons) {
        ProtoWriter.WriteFieldHeader(84, WireType.String, dest);
        ProtoWriter.WriteString(str, dest);
      }
    }
    if (instance.kingdomLeagueInactiveDialog != null && instance.kingdomLeagueInactiveDialog != "") {
      ProtoWriter.WriteFieldHeader(85, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLeagueInactiveDialog, dest);
    }
    if (instance.kingdomLeagueWaitingDialog != null && instance.kingdomLeagueWaitingDialog != "") {
      ProtoWriter.WriteFieldHeader(86, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLeagueWaitingDialog, dest);
    }
    if (instance.kingdomLeagueStartedDialog != null && instance.kingdomLeagueStartedDialog != "") {
      ProtoWriter.WriteFieldHeader(87, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLeagueStartedDialog, dest);
    }
    if (instance.kingdomLeagueInprogressDialog != null && instance.kingdomLeagueInprogressDialog != "") {
      ProtoWriter.WriteFieldHeader(88, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLeagueInprogressDialog, dest);
    }
    if (instance.kingdomLeagueEndedDialog != null && instance.kingdomLeagueEndedDialog != "") {
      ProtoWriter.WriteFieldHeader(89, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLeagueEndedDialog, dest);
    }
    if (instance.kingdomLeaguePostDialog != null && instance.kingdomLeaguePostDialog != "") {
      ProtoWriter.WriteFieldHeader(90, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLeaguePostDialog, dest);
    }
    if (instance.resumeBattleDialog != null && instance.resumeBattleDialog != "") {
      ProtoWriter.WriteFieldHeader(91, WireType.String, dest);
      ProtoWriter.WriteString(instance.resumeBattleDialog, dest);
    }
    // Repeated messages go under field 92. Each action becomes its own length-delimited
    // sub-message, so a reader sees one entry per header, in list order.
    List<BaseActionTO> baseActionTOList1 = instance.resumeBattleActions?.ToList();
    if (baseActionTOList1 != null) {
      // The explicit enumerator inside a using block gives the same order and the same disposal as
      // a foreach over the list.
      using (List<BaseActionTO>.Enumerator enumerator = baseActionTOList1.GetEnumerator()) {
        while (enumerator.MoveNext()) {
          BaseActionTO current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(92, WireType.String, dest);
          // Every element gets its own StartSubItem and EndSubItem pair. The token from one
          // element is closed before the next element opens a new region.
          token = ProtoWriter.StartSubItem((object) current, dest);
          // Overload resolution is based on the static element type BaseActionTO.
          Write(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
    }
    // The numbering goes from 92 to 94, so no field 93 is written by this method.
    if (instance.diamondConfirmDialog != null && instance.diamondConfirmDialog != "") {
      ProtoWriter.WriteFieldHeader(94, WireType.String, dest);
      ProtoWriter.WriteString(instance.diamondConfirmDialog, dest);
    }
    if (instance.alliancePortalDialog != null && instance.alliancePortalDialog != "") {
      ProtoWriter.WriteFieldHeader(95, WireType.String, dest);
      ProtoWriter.WriteString(instance.alliancePortalDialog, dest);
    }
    if (instance.donateTroopDialog != null && instance.donateTroopDialog != "") {
      ProtoWriter.WriteFieldHeader(96, WireType.String, dest);
      ProtoWriter.WriteString(instance.donateTroopDialog, dest);
    }
    if (instance.chatTroopRequest != null && instance.chatTroopRequest != "") {
      ProtoWriter.WriteFieldHeader(97, WireType.String, dest);
      ProtoWriter.WriteString(instance.chatTroopRequest, dest);
    }
    // The numbering goes from 97 to 99, so no field 98 is written by this method.
    if (instance.chatMessageButtonUI != null && instance.chatMessageButtonUI != "") {
      ProtoWriter.WriteFieldHeader(99, WireType.String, dest);
      ProtoWriter.WriteString(instance.chatMessageButtonUI, dest);
    }
    if (instance.chatMessageUI != null && instance.chatMessageUI != "") {
      ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
      ProtoWriter.WriteString(instance.chatMessageUI, dest);
    }
    if (instance.overlaySprite != null && instance.overlaySprite != "") {
      ProtoWriter.WriteFieldHeader(101, WireType.String, dest);
      ProtoWriter.WriteString(instance.overlaySprite, dest);
    }
    if (instance.newsFeedPrefab != null && instance.newsFeedPrefab != "") {
      ProtoWriter.WriteFieldHeader(102, WireType.String, dest);
      ProtoWriter.WriteString(instance.newsFeedPrefab, dest);
    }
    if (instance.questDialog != null && instance.questDialog != "") {
      ProtoWriter.WriteFieldHeader(103, WireType.String, dest);
      ProtoWriter.WriteString(instance.questDialog, dest);
    }
    if (instance.questAvailableItem != null && instance.questAvailableItem != "") {
      ProtoWriter.WriteFieldHeader(104, WireType.String, dest);
      ProtoWriter.WriteString(instance.questAvailableItem, dest);
    }
    if (instance.questCompleteItem != null && instance.questCompleteItem != "") {
      ProtoWriter.WriteFieldHeader(105, WireType.String, dest);
      ProtoWriter.WriteString(instance.questCompleteItem, dest);
    }
    // The default here is 1, not 0. A stored 1 writes nothing, while 0 is written explicitly. A
    // reader must default this field to 1, or a missing field turns into 0.
    if (instance.suggestedQuestsPerCategory != 1) {
      // SignedVariant applies zigzag encoding before the varint: 2 becomes 4 and -1 becomes 1.
      // Small negative numbers therefore stay short instead of taking ten bytes as plain
      // two's-complement varints.
      ProtoWriter.WriteFieldHeader(106, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(instance.suggestedQuestsPerCategory, dest);
    }
    if (instance.boostSelectorDialog != null && instance.boostSelectorDialog != "") {
      ProtoWriter.WriteFieldHeader(107, WireType.String, dest);
      ProtoWriter.WriteString(instance.boostSelectorDialog, dest);
    }
    if (instance.worldMapPrefab != null && instance.worldMapPrefab != "") {
      ProtoWriter.WriteFieldHeader(108, WireType.String, dest);
      ProtoWriter.WriteString(instance.worldMapPrefab, dest);
    }
    if (instance.chatRequestJoinUI != null && instance.chatRequestJoinUI != "") {
      ProtoWriter.WriteFieldHeader(109, WireType.String, dest);
      ProtoWriter.WriteString(instance.chatRequestJoinUI, dest);
    }
    if (instance.tooltipOverlayPrefab != null && instance.tooltipOverlayPrefab != "") {
      ProtoWriter.WriteFieldHeader(110, WireType.String, dest);
      ProtoWriter.WriteString(instance.tooltipOverlayPrefab, dest);
    }
    // The default 3 is skipped. A value of 5 is zigzagged to 10 and written as one byte after the
    // two-byte tag (111 << 3) | 0 = 888.
    if (instance.maximumSuggestedQuests != 3) {
      ProtoWriter.WriteFieldHeader(111, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(instance.maximumSuggestedQuests, dest);
    }
    // The default 2.0 is skipped. 2.0 is exact as a float, so the widened comparison matches it
    // precisely, and any other value, 0 included, takes four bytes.
    if ((double) instance.questNotificationDelay != 2.0) {
      ProtoWriter.WriteFieldHeader(112, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(instance.questNotificationDelay, dest);
    }
    if (instance.defaultTooltipPrefab != null && instance.defaultTooltipPrefab != "") {
      ProtoWriter.WriteFieldHeader(113, WireType.String, dest);
      ProtoWriter.WriteString(instance.defaultTooltipPrefab, dest);
    }
    if (instance.troopDetailDialogPrefab != null && instance.troopDetailDialogPrefab != "") {
      ProtoWriter.WriteFieldHeader(114, WireType.String, dest);
      ProtoWriter.WriteString(instance.troopDetailDialogPrefab, dest);
    }
    // Repeated StatRangeNameTO messages go under field 115, one sub-message per element in the
    // copied list's order. A null list and an empty one both leave the field absent.
    List<StatRangeNameTO> statRangeNameTOList = instance.statRangeNames?.ToList();
    if (statRangeNameTOList != null) {
      foreach (StatRangeNameTO statRangeNameTO in statRangeNameTOList) {
        ProtoWriter.WriteFieldHeader(115, WireType.String, dest);
        // The shared token is reassigned for each element and closed by the EndSubItem two lines
        // below.
        token = ProtoWriter.StartSubItem((object) statRangeNameTO, dest);
        // The overload taking StatRangeNameTO writes the element's own fields into the open
        // region.
        Write(statRangeNameTO, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    if (instance.allianceButtonRequirement != null && instance.allianceButtonRequirement != "") {
      ProtoWriter.WriteFieldHeader(116, WireType.String, dest);
      ProtoWriter.WriteString(instance.allianceButtonRequirement, dest);
    }
    if (instance.showQuestRequirement != null && instance.showQuestRequirement != "") {
      ProtoWriter.WriteFieldHeader(117, WireType.String, dest);
      ProtoWriter.WriteString(instance.showQuestRequirement, dest);
    }
    if (instance.demonstrateDragPrefab != null && instance.demonstrateDragPrefab != "") {
      ProtoWriter.WriteFieldHeader(118, WireType.String, dest);
      ProtoWriter.WriteString(instance.demonstrateDragPrefab, dest);
    }
    if (instance.profileConflictDialog != null && instance.profileConflictDialog != "") {
      ProtoWriter.WriteFieldHeader(119, WireType.String, dest);
      ProtoWriter.WriteString(instance.profileConflictDialog, dest);
    }
    if (instance.hubDialog != null && instance.hubDialog != "") {
      ProtoWriter.WriteFieldHeader(120, WireType.String, dest);
      ProtoWriter.WriteString(instance.hubDialog, dest);
    }
    if (instance.settingsDialog != null && instance.settingsDialog != "") {
      ProtoWriter.WriteFieldHeader(121, WireType.String, dest);
      ProtoWriter.WriteString(instance.settingsDialog, dest);
    }
    if (instance.profileConflictConfirmDialog != null && instance.profileConflictConfirmDialog != "") {
      ProtoWriter.WriteFieldHeader(122, WireType.String, dest);
      ProtoWriter.WriteString(instance.profileConflictConfirmDialog, dest);
    }
    if (instance.chestDialog != null && instance.chestDialog != "") {
      ProtoWriter.WriteFieldHeader(123, WireType.String, dest);
      ProtoWriter.WriteString(instance.chestDialog, dest);
    }
    if (instance.rewardDialog != null && instance.rewardDialog != "") {
      ProtoWriter.WriteFieldHeader(124, WireType.String, dest);
      ProtoWriter.WriteString(instance.rewardDialog, dest);
    }
    if (instance.troopUpgradeDialogPrefab != null && instance.troopUpgradeDialogPrefab != "") {
      ProtoWriter.WriteFieldHeader(125, WireType.String, dest);
      ProtoWriter.WriteString(instance.troopUpgradeDialogPrefab, dest);
    }
    if (instance.defaultResourceRequirementDialog != null && instance.defaultResourceRequirementDialog != "") {
      ProtoWriter.WriteFieldHeader(126, WireType.String, dest);
      ProtoWriter.WriteString(instance.defaultResourceRequirementDialog, dest);
    }
    if (instance.battleStoneRequirementDialog != null && instance.battleStoneRequirementDialog != "") {
      ProtoWriter.WriteFieldHeader(127, WireType.String, dest);
      ProtoWriter.WriteString(instance.battleStoneRequirementDialog, dest);
    }
    if (instance.imageResourceRequirementDialog != null && instance.imageResourceRequirementDialog != "") {
      ProtoWriter.WriteFieldHeader(128, WireType.String, dest);
      ProtoWriter.WriteString(instance.imageResourceRequirementDialog, dest);
    }
    if (instance.goldPortrait != null && instance.goldPortrait != "") {
      ProtoWriter.WriteFieldHeader(129, WireType.String, dest);
      ProtoWriter.WriteString(instance.goldPortrait, dest);
    }
    if (instance.platinumPortrait != null && instance.platinumPortrait != "") {
      ProtoWriter.WriteFieldHeader(130, WireType.String, dest);
      ProtoWriter.WriteString(instance.platinumPortrait, dest);
    }
    if (instance.premiumPortrait != null && instance.premiumPortrait != "") {
      ProtoWriter.WriteFieldHeader(131, WireType.String, dest);
      ProtoWriter.WriteString(instance.premiumPortrait, dest);
    }
    // The numbering goes from 131 to 133, so no field 132 is written by this method.
    if (instance.stonesPortrait != null && instance.stonesPortrait != "") {
      ProtoWriter.WriteFieldHeader(133, WireType.String, dest);
      ProtoWriter.WriteString(instance.stonesPortrait, dest);
    }
    if (instance.loyaltyPortrait != null && instance.loyaltyPortrait != "") {
      ProtoWriter.WriteFieldHeader(134, WireType.String, dest);
      ProtoWriter.WriteString(instance.loyaltyPortrait, dest);
    }
    if (instance.kingdomLockedDialog != null && instance.kingdomLockedDialog != "") {
      ProtoWriter.WriteFieldHeader(135, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomLockedDialog, dest);
    }
    if (instance.titleScreenTexture != null && instance.titleScreenTexture != "") {
      ProtoWriter.WriteFieldHeader(136, WireType.String, dest);
      ProtoWriter.WriteString(instance.titleScreenTexture, dest);
    }
    if (instance.enhanceTitanDialog != null && instance.enhanceTitanDialog != "") {
      ProtoWriter.WriteFieldHeader(137, WireType.String, dest);
      ProtoWriter.WriteString(instance.enhanceTitanDialog, dest);
    }
    if (instance.allianceProjectContextMenu != null && instance.allianceProjectContextMenu != "") {
      ProtoWriter.WriteFieldHeader(138, WireType.String, dest);
      ProtoWriter.WriteString(instance.allianceProjectContextMenu, dest);
    }
    if (instance.allianceHubMenu != null && instance.allianceHubMenu != "") {
      ProtoWriter.WriteFieldHeader(139, WireType.String, dest);
      ProtoWriter.WriteString(instance.allianceHubMenu, dest);
    }
    // Field 140 repeats the open, write, close sequence for each RewardDialogByTypeTO. A null or
    // empty list adds no bytes.
    List<RewardDialogByTypeTO> rewardDialogByTypeTOList = instance.rewardDialogsByType?.ToList();
    if (rewardDialogByTypeTOList != null) {
      foreach (RewardDialogByTypeTO rewardDialogByTypeTO in rewardDialogByTypeTOList) {
        ProtoWriter.WriteFieldHeader(140, WireType.String, dest);
        token = ProtoWriter.StartSubItem((object) rewardDialogByTypeTO, dest);
        Write(rewardDialogByTypeTO, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    if (instance.manaTargetOverlayUI != null && instance.manaTargetOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(141, WireType.String, dest);
      ProtoWriter.WriteString(instance.manaTargetOverlayUI, dest);
    }
    if (instance.titanEnhanceLevelUpDialog != null && instance.titanEnhanceLevelUpDialog != "") {
      ProtoWriter.WriteFieldHeader(142, WireType.String, dest);
      ProtoWriter.WriteString(instance.titanEnhanceLevelUpDialog, dest);
    }
    if (instance.notificationsDialog != null && instance.notificationsDialog != "") {
      ProtoWriter.WriteFieldHeader(143, WireType.String, dest);
      ProtoWriter.WriteString(instance.notificationsDialog, dest);
    }
    if (instance.allianceProjectCompleteDialog != null && instance.allianceProjectCompleteDialog != "") {
      ProtoWriter.WriteFieldHeader(144, WireType.String, dest);
      ProtoWriter.WriteString(instance.allianceProjectCompleteDialog, dest);
    }
    if (instance.duplicateTitanDialog != null && instance.duplicateTitanDialog != "") {
      ProtoWriter.WriteFieldHeader(145, WireType.String, dest);
      ProtoWriter.WriteString(instance.duplicateTitanDialog, dest);
    }
    // Field 146 follows the same sub-message pattern for ElementSpriteByTypeTO elements, in list
    // order.
    List<ElementSpriteByTypeTO> elementSpriteByTypeTOList = instance.elementSpritesByType?.ToList();
    if (elementSpriteByTypeTOList != null) {
      foreach (ElementSpriteByTypeTO elementSpriteByTypeTO in elementSpriteByTypeTOList) {
        ProtoWriter.WriteFieldHeader(146, WireType.String, dest);
        token = ProtoWriter.StartSubItem((object) elementSpriteByTypeTO, dest);
        Write(elementSpriteByTypeTO, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    if (instance.upgradeOverlayUI != null && instance.upgradeOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(147, WireType.String, dest);
      ProtoWriter.WriteString(instance.upgradeOverlayUI, dest);
    }
    if (instance.titanShrineOverlayUI != null && instance.titanShrineOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(148, WireType.String, dest);
      ProtoWriter.WriteString(instance.titanShrineOverlayUI, dest);
    }
    if (instance.titanCollectionDialog != null && instance.titanCollectionDialog != "") {
      ProtoWriter.WriteFieldHeader(149, WireType.String, dest);
      ProtoWriter.WriteString(instance.titanCollectionDialog, dest);
    }
    if (instance.spellTooltip != null && instance.spellTooltip != "") {
      ProtoWriter.WriteFieldHeader(150, WireType.String, dest);
      ProtoWriter.WriteString(instance.spellTooltip, dest);
    }
    if (instance.titanManaSprite != null && instance.titanManaSprite != "") {
      ProtoWriter.WriteFieldHeader(151, WireType.String, dest);
      ProtoWriter.WriteString(instance.titanManaSprite, dest);
    }
    if (instance.kingdomMapPrefab != null && instance.kingdomMapPrefab != "") {
      ProtoWriter.WriteFieldHeader(152, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomMapPrefab, dest);
    }
    if (instance.statTooltipPrefab != null && instance.statTooltipPrefab != "") {
      ProtoWriter.WriteFieldHeader(153, WireType.String, dest);
      ProtoWriter.WriteString(instance.statTooltipPrefab, dest);
    }
    if (instance.kingdomRaidPrefab != null && instance.kingdomRaidPrefab != "") {
      ProtoWriter.WriteFieldHeader(154, WireType.String, dest);
      ProtoWriter.WriteString(instance.kingdomRaidPrefab, dest);
    }
    // This is a single optional sub-message under field 155, written only when the reference is
    // not null. Presence depends on the reference, not on its contents, so a non-null object is
    // always framed here even if it contributes no fields.
    ChestContentConfigTO chestContents = instance.chestContents;
    if (chestContents != null) {
      ProtoWriter.WriteFieldHeader(155, WireType.String, dest);
      token = ProtoWriter.StartSubItem((object) chestContents, dest);
      // The overload taking ChestContentConfigTO fills the region opened just above.
      Write(chestContents, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    if (instance.materialRewardDialog != null && instance.materialRewardDialog != "") {
      ProtoWriter.WriteFieldHeader(156, WireType.String, dest);
      ProtoWriter.WriteString(instance.materialRewardDialog, dest);
    }
    if (instance.deployManaOverlayUI != null && instance.deployManaOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(157, WireType.String, dest);
      ProtoWriter.WriteString(instance.deployManaOverlayUI, dest);
    }
    if (instance.findAllianceDialog != null && instance.findAllianceDialog != "") {
      ProtoWriter.WriteFieldHeader(158, WireType.String, dest);
      ProtoWriter.WriteString(instance.findAllianceDialog, dest);
    }
    if (instance.selectAvatarDialog != null && instance.selectAvatarDialog != "") {
      ProtoWriter.WriteFieldHeader(159, WireType.String, dest);
      ProtoWriter.WriteString(instance.selectAvatarDialog, dest);
    }
    if (instance.repairingOverlayUI != null && instance.repairingOverlayUI != "") {
      ProtoWriter.WriteFieldHeader(160, WireType.String, dest);
      ProtoWriter.WriteString(instance.repairingOverlayUI, dest);
    }
    if (instance.defenceResultDialog != null && instance.defenceResultDialog != "") {
      ProtoWriter.WriteFieldHeader(161, WireType.String, dest);
      ProtoWriter.WriteString(instance.defenceResultDialog, dest);
    }
    if (instance.alliancePortalOverlay != null && instance.alliancePortalOverlay != "") {
      ProtoWriter.WriteFieldHeader(162, WireType.String, dest);
      ProtoWriter.WriteString(instance.alliancePortalOverlay, dest);
    }
    if (instance.donatedTroopsPortrait != null && instance.donatedTroopsPortrait != "") {
      ProtoWriter.WriteFieldHeader(163, WireType.String, dest);
      ProtoWriter.WriteString(instance.donatedTroopsPortrait, dest);
    }
    if (instance.faqCategoriesDialog != null && instance.faqCategoriesDialog != "") {
      ProtoWriter.WriteFieldHeader(164, WireType.String, dest);
      ProtoWriter.WriteString(instance.faqCategoriesDialog, dest);
    }
    if (instance.faqCategoryDialog != null && instance.faqCategoryDialog != "") {
      ProtoWriter.WriteFieldHeader(165, WireType.String, dest);
      ProtoWriter.WriteString(instance.faqCategoryDialog, dest);
    }
    if (instance.redeemPromoCodeDialog != null && instance.redeemPromoCodeDialog != "") {
      ProtoWriter.WriteFieldHeader(166, WireType.String, dest);
      ProtoWriter.WriteString(instance.redeemPromoCodeDialog, dest);
    }
    if (instance.titanCollectionSingleTitanDialog != null && instance.titanCollectionSingleTitanDialog != "") {
      ProtoWriter.WriteFieldHeader(167, WireType.String, dest);
      ProtoWriter.WriteString(instance.titanCollectionSingleTitanDialog, dest);
    }
    if (instance.joinAllianceShowRequirement != null && instance.joinAllianceShowRequirement != "") {
      ProtoWriter.WriteFieldHeader(168, WireType.String, dest);
      ProtoWriter.WriteString(instance.joinAllianceShowRequirement, dest);
    }
    if (instance.obstacleOverlay != null && instance.obstacleOverlay != "") {
      ProtoWriter.WriteFieldHeader(169, WireType.String, dest);
      ProtoWriter.WriteString(instance.obstacleOverlay, dest);
    }
    if (instance.customJapanFont != null && instance.customJapanFont != "") {
      ProtoWriter.WriteFieldHeader(170, WireType.String, dest);
      ProtoWriter.WriteString(instance.customJapanFont, dest);
    }
    // Repeated string field 171 comes from defaultUIFonts. The list order is kept on the wire, so
    // a reader that appends in arrival order rebuilds the same sequence.
    List<string> defaultUiFonts = instance.defaultUIFonts?.ToList();
    if (defaultUiFonts != null) {
      foreach (string str in defaultUiFonts) {
        ProtoWriter.WriteFieldHeader(171, WireType.String, dest);
        ProtoWriter.WriteString(str, dest);
      }
    }
    if (instance.titanLevelsDialog != null && instance.titanLevelsDialog != "") {
      ProtoWriter.WriteFieldHeader(172, WireType.String, dest);
      ProtoWriter.WriteString(instance.titanLevelsDialog, dest);
    }
    if (instance.customKoreanFont != null && instance.customKoreanFont != "") {
      ProtoWriter.WriteFieldHeader(173, WireType.String, dest);
      ProtoWriter.WriteString(instance.customKoreanFont, dest);
    }
    if (instance.dailyRewardDialog != null && instance.dailyRewardDialog != "") {
      ProtoWriter.WriteFieldHeader(174, WireType.String, dest);
      ProtoWriter.WriteString(instance.dailyRewardDialog, dest);
    }
    if (instance.titanRewardDialog != null && instance.titanRewardDialog != "") {
      ProtoWriter.WriteFieldHeader(175, WireType.String, dest);
      ProtoWriter.WriteString(instance.titanRewardDialog, dest);
    }
    if (instance.battleWinFX != null && instance.battleWinFX != "") {
      ProtoWriter.WriteFieldHeader(176, WireType.String, dest);
      ProtoWriter.WriteString(instance.battleWinFX, dest);
    }
    if (instance.battleLoseFX != null && instance.battleLoseFX != "") {
      ProtoWriter.WriteFieldHeader(177, WireType.String, dest);
      ProtoWriter.WriteString(instance.battleLoseFX, dest);
    }
    if (instance.rewardSplashVFX != null && instance.rewardSplashVFX != "") {
      ProtoWriter.WriteFieldHeader(178, WireType.String, dest);
      ProtoWriter.WriteString(instance.rewardSplashVFX, dest);
    }
    // This is the last single string field. After it come only the extensions list and any stored
    // extra data.
    if (instance.boostChest != null && instance.boostChest != "") {
      ProtoWriter.WriteFieldHeader(179, WireType.String, dest);
      ProtoWriter.WriteString(instance.boostChest, dest);
    }
    // Field 200, the highest number used, carries the extensions as repeated key and value
    // sub-messages. Its tag (200 << 3) | 2 = 1602 takes two varint bytes.
    List<StringKeyStringValuePair> keyStringValuePairList = instance.extensions?.ToList();
    if (keyStringValuePairList != null) {
      foreach (StringKeyStringValuePair keyStringValuePair in keyStringValuePairList) {
        // Each pair gets its own header, so duplicate keys are written as separate entries in list
        // order. Nothing here merges them.
        ProtoWriter.WriteFieldHeader(200, WireType.String, dest);
        token = ProtoWriter.StartSubItem((object) keyStringValuePair, dest);
        Write(keyStringValuePair, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    // This runs last, after every known field. It appends any extension data stored on the
    // instance, viewed as IExtensible, so fields a reader kept but did not map are written back
    // after field 200 rather than lost.
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }
}
