/*
 * Rebuilds a UIConfigTO from a protobuf stream. It can fill an object passed in by the caller, or
 * create a new one when the first field arrives. Read loops over field headers until the reader
 * reports 0, and hands each field number to a case that sets one member. The members are strings,
 * floats, a bool, zigzag-encoded ints, arrays of strings, and nested messages; nested messages go
 * to other Read overloads of this partial class, bracketed by StartSubItem and EndSubItem.
 * Repeated fields append to any array the object already holds, while single-valued fields are
 * overwritten by the last value read. Unknown field numbers are kept on the object as extension
 * data, and an empty message still yields a fresh instance.
 */
using System.Linq;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Takes the object to fill, or null, and a reader positioned at the start of a message or
    /// sub-message. It returns the filled object: the same reference when one was passed in,
    /// otherwise a new UIConfigTO. Members whose fields are absent from the stream keep their
    /// current values, so a second message can be layered over the first by passing the result back
    /// in.
    /// </summary>
    private static global::com.torvinex.wolf.config.UIConfigTO Read(global::com.torvinex.wolf.config.UIConfigTO instance, global::ProtoBuf.ProtoReader source)
        #region Body UIConfigTO
    {
        // num holds the field number of the header that was just consumed. Inside each case, only
        // the payload remains to be read, because the header is already gone.
        int num;
        // ReadFieldHeader returns 0 at the end of the data, or at the limit set by an enclosing
        // StartSubItem, and that is what ends the loop. The wire type of each header is remembered
        // by the reader and checked by the Read call inside the case.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Fields may arrive in any order and any number of times. Each case handles one
            // occurrence, and the loop comes back here for the next header.
            switch (num)
            {
                // Field 1 has no case, so a field numbered 1 goes to default and is kept as
                // extension data. Field 2 shows the common string shape used by most cases below.
                case 2:
                // Every case begins with this lazy creation, so a null instance is replaced only
                // once real data shows up. NoteObject lets the reader track the object it has just
                // created. It runs at most once per call, because every later case sees a non-null
                // instance.
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    // __this7 is only a second name for instance, not a copy, so writing through
                    // it changes the object that will be returned.
                    global::com.torvinex.wolf.config.UIConfigTO __this7 = instance;
                    // ReadString expects a length-delimited field. A zero-length payload gives an
                    // empty string, which is assigned like any other value.
                    string __val7 = source.ReadString();
                    // The null test means a null from the reader leaves the old goldIcon in place
                    // instead of clearing it. If field 2 appears twice, the second value wins.
                    if (__val7 != null) __this7.goldIcon = __val7;
                    // This break leaves the switch, not the while loop, so reading continues with
                    // the next field header.
                    break;
                }

                // Fields 3 through 7 repeat the field 2 pattern for other string members; only the
                // target member differs.
                case 3:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this8 = instance;
                    string __val8 = source.ReadString();
                    // As with field 2, an existing platinumIcon survives unless a non-null string
                    // is read.
                    if (__val8 != null) __this8.platinumIcon = __val8;
                    break;
                }

                case 4:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this9 = instance;
                    string __val9 = source.ReadString();
                    if (__val9 != null) __this9.premiumIcon = __val9;
                    break;
                }

                // Case 5 follows the same read, null check and assign sequence as the icon fields
                // before it.
                case 5:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.honorIcon = __val10;
                    break;
                }

                case 6:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.stonesIcon = __val11;
                    break;
                }

                // Field 7 is the last of the consecutive string fields; field numbers 8 and 9 have
                // no case and are routed to default.
                case 7:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.moraleIcon = __val12;
                    break;
                }

                // resourceAnimation is read with ReadSingle as a 32-bit float.
                case 10:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                // A float cannot be null, so there is no guard: every occurrence of field 10,
                // including a value of 0, replaces the earlier value.
                instance.resourceAnimation = source.ReadSingle();
                break;

                // Field 11 returns to the plain string pattern, for goldBarColor.
                case 11:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.goldBarColor = __val14;
                    break;
                }

                // Field 12 fills verifiedAllianceIcon in the same null-guarded way as the other
                // string fields.
                case 12:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.verifiedAllianceIcon = __val15;
                    break;
                }

                // Field 13 holds a whole nested message rather than a scalar, so it is read
                // through a sub-item bracket.
                case 13:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this19 = instance;
                    // The current canvasHudConfig, which may be null, is passed on, so the nested
                    // Read can fill the existing object instead of having it replaced. This is the
                    // merge path for nested messages.
                    global::com.torvinex.wolf.config.CanvasHudConfigTO __val19 = instance.canvasHudConfig;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. The nested Read's own header loop then stops at the end of the
                    // sub-message instead of consuming fields that belong to UIConfigTO. For
                    // example, a prefix of 12 means the next 12 bytes are the CanvasHudConfigTO.
                    SubItemToken subToken4 = ProtoReader.StartSubItem(source);
                    // The static type of __val19 selects the CanvasHudConfigTO overload of Read in
                    // this partial class.
                    global::com.torvinex.wolf.config.CanvasHudConfigTO __r18 = Read(__val19, source);
                    // EndSubItem must receive the token from the matching StartSubItem; it
                    // restores the outer limit. Without it, the reader would stay capped at the
                    // sub-message end, and the outer loop would stop early.
                    ProtoReader.EndSubItem(subToken4, source);
                    // Only a non-null result replaces the member, so a null from the nested Read
                    // leaves the previous canvasHudConfig untouched.
                    if (__r18 != null) __this19.canvasHudConfig = __r18;
                    break;
                }

                // Field 14 is a repeated string. Each element is a separate length-delimited entry
                // carrying the same field number.
                case 14:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    // Existing guildHallRoles are copied into a list first, so new elements are
                    // appended after them rather than replacing them. For example, an instance
                    // holding ["a"] that reads 14:"b" and then 14:"c" ends with ["a","b","c"].
                    var __tmp25 = instance.guildHallRoles?.ToList();
                    // With no existing array, the list starts empty, and the member ends up with
                    // exactly the elements found in the stream.
                    if (__tmp25 == null) __tmp25 = new List<string>();
                    // The field number is captured before the loop because TryReadFieldHeader
                    // needs it to recognise the next element of the same field.
                    int fieldNumber4 = source.FieldNumber;
                    // This is a do-while because the first element's header was already consumed
                    // by the outer loop, so at least one value is always read. TryReadFieldHeader
                    // consumes the next header only when it carries the same field number; any
                    // other header stays in place for the outer ReadFieldHeader. Elements of field
                    // 14 that reappear after other fields re-enter this case and append again.
                    do
                    {
                        // Each pass reads exactly one string element. Elements are added in stream
                        // order, and duplicate values are kept.
                        __tmp25.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber4)); if (__tmp25 != null) instance.guildHallRoles = __tmp25.ToArray();
                }
                // The break sits outside the inner block here, unlike the string cases, but the
                // effect is the same: control returns to the header loop.
                break;

                // Field 15 uses the same append-then-convert steps as field 14, for
                // throneRoomRoles.
                case 15:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    // ToArray later builds a new array, so any other reference to the old
                    // throneRoomRoles array will not see the new elements.
                    var __tmp26 = instance.throneRoomRoles?.ToList();
                    if (__tmp26 == null) __tmp26 = new List<string>();
                    // The captured number is 15 in this case, so a following header for field 16
                    // ends the inner loop and is left for the outer switch.
                    int fieldNumber5 = source.FieldNumber;
                    do
                    {
                        __tmp26.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber5)); if (__tmp26 != null) instance.throneRoomRoles = __tmp26.ToArray();
                }
                break;

                // Field 16 is the only bool field in this message.
                case 16:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                // ReadBoolean reads a varint, where 0 gives false and 1 gives true. Like the
                // floats, the result is assigned without any null guard.
                instance.hideKeyboardInputPreview = source.ReadBoolean();
                break;

                // Field 17 is another float, read and assigned unconditionally.
                case 17:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                // A later occurrence of field 17 overwrites this value. Nothing here checks the
                // range of the ratio, so any float from the stream, negative or not, is stored.
                instance.hideKeyboardInputAboveScreenRatio = source.ReadSingle();
                break;

                // Field numbers 18 through 48 have no case and go to default. Field 49 resumes the
                // string pattern.
                case 49:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.floatingTooltipOverlay = __val17;
                    break;
                }

                // Fields 50 to 52 are more overlay strings, each handled with the same
                // null-guarded assignment.
                case 50:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.harvestOverlayUI = __val18;
                    break;
                }

                // __this20 and __val20 are declared in several cases. Each case body is its own
                // block, so these locals do not clash.
                case 51:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.harvestManaOverlayUI = __val20;
                    break;
                }

                // Field 52 reuses the local names __this10 and __val10 from field 5; they are
                // separate variables in separate blocks.
                case 52:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.underconstructionOverlayUI = __val10;
                    break;
                }

                // Field numbers 53 through 56 have no case and go to default. Fields 57 through 83
                // are all single strings.
                case 57:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.onyxIcon = __val16;
                    break;
                }

                // allianceMapPrefab is a string like the icon fields; the same guard applies if a
                // null comes back.
                case 58:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.allianceMapPrefab = __val17;
                    break;
                }

                case 59:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.warMapPrefab = __val18;
                    break;
                }

                // Field 60 follows the same string handling; only the member name changes.
                case 60:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this19 = instance;
                    string __val19 = source.ReadString();
                    if (__val19 != null) __this19.dailyPlatinumResultDialog = __val19;
                    break;
                }

                case 61:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.leaderboardDialog = __val20;
                    break;
                }

                // Field 62 fills singleLeaderboardDialog. A repeated occurrence replaces the
                // earlier string, so only the last one read is kept.
                case 62:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this21 = instance;
                    string __val21 = source.ReadString();
                    if (__val21 != null) __this21.singleLeaderboardDialog = __val21;
                    break;
                }

                case 63:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.flagSelectorUI = __val11;
                    break;
                }

                // Field 64 is another single string member filled with the null-guarded
                // assignment.
                case 64:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.allianceInfoDialog = __val20;
                    break;
                }

                case 65:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this21 = instance;
                    string __val21 = source.ReadString();
                    if (__val21 != null) __this21.highlightArrow = __val21;
                    break;
                }

                // Field 66 fills warLeaderboard; the local names here are shared with other cases
                // but scoped to this block.
                case 66:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.warLeaderboard = __val10;
                    break;
                }

                case 67:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.messengerPanel = __val15;
                    break;
                }

                // Fields 67 and 68 both declare __this15 and __val15; being in different blocks,
                // they are separate variables.
                case 68:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.contestFinishedDialog = __val15;
                    break;
                }

                case 69:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.kingdomLeagueLeaderboard = __val17;
                    break;
                }

                // Field 70 follows the same pattern, with the guard against a null result.
                case 70:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.leagueChangedDialog = __val12;
                    break;
                }

                case 71:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.searchAllianceDialog = __val14;
                    break;
                }

                // Field 72 fills contestPointsIcon, which is read as a plain string.
                case 72:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.contestPointsIcon = __val17;
                    break;
                }

                case 73:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this19 = instance;
                    string __val19 = source.ReadString();
                    if (__val19 != null) __this19.chargeBuildingOverlayUI = __val19;
                    break;
                }

                // Field 74 fills battleStoneUsedDialog with the usual null-guarded assignment.
                case 74:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.battleStoneUsedDialog = __val20;
                    break;
                }

                case 75:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this13 = instance;
                    string __val13 = source.ReadString();
                    if (__val13 != null) __this13.campaignMapPrefab = __val13;
                    break;
                }

                // Fields 75 through 83 continue the run of single strings.
                case 76:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.blacksmithOverlay = __val15;
                    break;
                }

                case 77:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.troopUpgradesDialog = __val17;
                    break;
                }

                case 78:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.changeNameDialog = __val11;
                    break;
                }

                // Field 79 fills inventoryDialog in the same way.
                case 79:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.inventoryDialog = __val12;
                    break;
                }

                case 80:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.troopUpgradedDialog = __val14;
                    break;
                }

                case 81:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this13 = instance;
                    string __val13 = source.ReadString();
                    if (__val13 != null) __this13.blacksmithUpgradingContextImg = __val13;
                    break;
                }

                // Field 82 fills reportOffenceDialog; a null from the reader keeps the old value.
                case 82:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.reportOffenceDialog = __val16;
                    break;
                }

                // Field 83 is the last of this run of single strings before the repeated field 84.
                case 83:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.removingOverlayUI = __val10;
                    break;
                }

                // Field 84 is a repeated string, read with the same append-to-existing steps as
                // field 14.
                case 84:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    // Any icons already on the instance stay at the front of the rebuilt array.
                    var __tmp64 = instance.kingdomLeagueIcons?.ToList();
                    if (__tmp64 == null) __tmp64 = new List<string>();
                    // The local name fieldNumber16 appears in several cases. It holds the number
                    // of the current field, 84 here, not the value 16.
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        __tmp64.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber16)); if (__tmp64 != null) instance.kingdomLeagueIcons = __tmp64.ToArray();
                }
                break;

                // Fields 85 through 91 are single strings again.
                case 85:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this22 = instance;
                    string __val22 = source.ReadString();
                    if (__val22 != null) __this22.kingdomLeagueInactiveDialog = __val22;
                    break;
                }

                case 86:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this23 = instance;
                    string __val23 = source.ReadString();
                    if (__val23 != null) __this23.kingdomLeagueWaitingDialog = __val23;
                    break;
                }

                case 87:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.kingdomLeagueStartedDialog = __val11;
                    break;
                }

                // Field 88 fills kingdomLeagueInprogressDialog with the null-guarded assignment.
                case 88:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.kingdomLeagueInprogressDialog = __val12;
                    break;
                }

                case 89:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this13 = instance;
                    string __val13 = source.ReadString();
                    if (__val13 != null) __this13.kingdomLeagueEndedDialog = __val13;
                    break;
                }

                case 90:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.kingdomLeaguePostDialog = __val14;
                    break;
                }

                // Field 91 fills resumeBattleDialog, the last single string before the repeated
                // message field 92.
                case 91:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.resumeBattleDialog = __val16;
                    break;
                }

                // Field 92 is a repeated nested message: each element is its own length-delimited
                // BaseActionTO.
                case 92:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    // Existing resumeBattleActions are carried over, so new actions are appended
                    // after the ones already held.
                    var __tmp72 = instance.resumeBattleActions?.ToList();
                    if (__tmp72 == null) __tmp72 = new List<global::com.torvinex.wolf.config.BaseActionTO>();
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        // __r73 is just another name for the same list; adding through it adds to
                        // __tmp72.
                        var __r73 = __tmp72;
                        // Each element gets its own StartSubItem and EndSubItem pair. The reader's
                        // limit is therefore set and restored once per element, and the nested
                        // Read cannot run past that element.
                        SubItemToken subToken74 = ProtoReader.StartSubItem(source);
                        // The cast on null selects the BaseActionTO overload; a bare null would
                        // match several Read overloads. Passing null means each element is built
                        // fresh by that overload instead of being merged into an existing element.
                        global::com.torvinex.wolf.config.BaseActionTO __r71 = Read((global::com.torvinex.wolf.config.BaseActionTO)null, source);
                        ProtoReader.EndSubItem(subToken74, source);
                        // The element is added whatever the nested Read returned, and elements
                        // keep their stream order.
                        __r73.Add(__r71);
                    } while (source.TryReadFieldHeader(fieldNumber16));
                    // Unlike the string arrays, this assignment has no null check; __tmp72 is
                    // never null at this point, so the member always gets an array.
                    instance.resumeBattleActions = __tmp72.ToArray();
                }
                break;

                // Field 93 has no case and goes to default. Fields 94 through 97 are single
                // strings.
                case 94:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.diamondConfirmDialog = __val16;
                    break;
                }

                case 95:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.alliancePortalDialog = __val18;
                    break;
                }

                case 96:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.donateTroopDialog = __val12;
                    break;
                }

                case 97:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.chatTroopRequest = __val14;
                    break;
                }

                // Field 98 has no case. Fields 99 through 105 are single strings.
                case 99:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.chatMessageButtonUI = __val15;
                    break;
                }

                case 100:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this21 = instance;
                    string __val21 = source.ReadString();
                    if (__val21 != null) __this21.chatMessageUI = __val21;
                    break;
                }

                case 101:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this22 = instance;
                    string __val22 = source.ReadString();
                    if (__val22 != null) __this22.overlaySprite = __val22;
                    break;
                }

                // Field 102 fills newsFeedPrefab with the usual string handling.
                case 102:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.newsFeedPrefab = __val10;
                    break;
                }

                case 103:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this19 = instance;
                    string __val19 = source.ReadString();
                    if (__val19 != null) __this19.questDialog = __val19;
                    break;
                }

                case 104:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.questAvailableItem = __val11;
                    break;
                }

                // Field 105 fills questCompleteItem; the next case switches to an integer.
                case 105:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this13 = instance;
                    string __val13 = source.ReadString();
                    if (__val13 != null) __this13.questCompleteItem = __val13;
                    break;
                }

                // Field 106 is a signed 32-bit integer.
                case 106:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    // Hint switches a plain varint wire type to zigzag decoding, so a stored
                    // number n becomes (n >> 1) ^ -(n & 1). For example, 5 decodes to -3 and 6
                    // decodes to 3. Without the hint, the same bytes would be read as an ordinary
                    // varint.
                    source.Hint(WireType.SignedVariant);
                    // An int cannot be null, so the value is assigned directly: a zero on the wire
                    // still overwrites the previous count.
                    __this11.suggestedQuestsPerCategory = source.ReadInt32();
                    break;
                }

                case 107:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.boostSelectorDialog = __val17;
                    break;
                }

                // Fields 107 through 110 are single strings handled in the usual way.
                case 108:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.worldMapPrefab = __val18;
                    break;
                }

                case 109:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.chatRequestJoinUI = __val20;
                    break;
                }

                case 110:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this22 = instance;
                    string __val22 = source.ReadString();
                    if (__val22 != null) __this22.tooltipOverlayPrefab = __val22;
                    break;
                }

                // Field 111 uses the same zigzag reading as field 106.
                case 111:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    // A writer that stored a plain varint would be misread here. For example, a
                    // plain 4 decodes to 2.
                    source.Hint(WireType.SignedVariant);
                    __this11.maximumSuggestedQuests = source.ReadInt32();
                    break;
                }

                // Field 112 is a float delay, read with ReadSingle.
                case 112:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                // The float is stored as read, with no range check, and a later field 112 replaces
                // it.
                instance.questNotificationDelay = source.ReadSingle();
                break;

                // Fields 113 and 114 are single strings.
                case 113:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.defaultTooltipPrefab = __val20;
                    break;
                }

                case 114:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this22 = instance;
                    string __val22 = source.ReadString();
                    if (__val22 != null) __this22.troopDetailDialogPrefab = __val22;
                    break;
                }

                // Field 115 is a repeated StatRangeNameTO message, read element by element like
                // field 92.
                case 115:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    // Existing statRangeNames are kept at the front of the list, and new ones are
                    // appended in stream order.
                    var __tmp96 = instance.statRangeNames?.ToList();
                    if (__tmp96 == null) __tmp96 = new List<global::com.torvinex.wolf.config.StatRangeNameTO>();
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        var __r97 = __tmp96;
                        // This bracket confines the nested Read to the bytes of one
                        // StatRangeNameTO.
                        SubItemToken subToken98 = ProtoReader.StartSubItem(source);
                        // The null cast picks the StatRangeNameTO overload and asks it for a new
                        // element rather than merging into one.
                        global::com.torvinex.wolf.config.StatRangeNameTO __r95 = Read((global::com.torvinex.wolf.config.StatRangeNameTO)null, source);
                        ProtoReader.EndSubItem(subToken98, source);
                        __r97.Add(__r95);
                    } while (source.TryReadFieldHeader(fieldNumber16));
                    // A new array replaces the old one on every pass through this case, even when
                    // the stream brought only one element.
                    instance.statRangeNames = __tmp96.ToArray();
                }
                break;

                // Fields 116 through 131 are single strings.
                case 116:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this21 = instance;
                    string __val21 = source.ReadString();
                    if (__val21 != null) __this21.allianceButtonRequirement = __val21;
                    break;
                }

                case 117:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.showQuestRequirement = __val16;
                    break;
                }

                case 118:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.demonstrateDragPrefab = __val18;
                    break;
                }

                case 119:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this23 = instance;
                    string __val23 = source.ReadString();
                    if (__val23 != null) __this23.profileConflictDialog = __val23;
                    break;
                }

                // Field 120 fills hubDialog in the same null-guarded way.
                case 120:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.hubDialog = __val12;
                    break;
                }

                case 121:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.settingsDialog = __val14;
                    break;
                }

                case 122:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.profileConflictConfirmDialog = __val16;
                    break;
                }

                case 123:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.chestDialog = __val18;
                    break;
                }

                // Field 124 fills rewardDialog; compare field 140, which holds a separate array of
                // typed reward dialogs.
                case 124:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.rewardDialog = __val10;
                    break;
                }

                case 125:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this13 = instance;
                    string __val13 = source.ReadString();
                    if (__val13 != null) __this13.troopUpgradeDialogPrefab = __val13;
                    break;
                }

                case 126:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.defaultResourceRequirementDialog = __val15;
                    break;
                }

                case 127:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.battleStoneRequirementDialog = __val17;
                    break;
                }

                case 128:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.imageResourceRequirementDialog = __val18;
                    break;
                }

                // Fields 129 to 131 are portrait strings; field 132 has no case and goes to
                // default.
                case 129:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.goldPortrait = __val10;
                    break;
                }

                case 130:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.platinumPortrait = __val14;
                    break;
                }

                case 131:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.premiumPortrait = __val16;
                    break;
                }

                // Field 133 resumes after the gap at 132; fields 133 through 139 are single
                // strings.
                case 133:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.stonesPortrait = __val17;
                    break;
                }

                case 134:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.loyaltyPortrait = __val20;
                    break;
                }

                case 135:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.kingdomLockedDialog = __val11;
                    break;
                }

                // titleScreenTexture is stored as a string like the other members; nothing here
                // loads or checks it.
                case 136:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.titleScreenTexture = __val15;
                    break;
                }

                case 137:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.enhanceTitanDialog = __val17;
                    break;
                }

                case 138:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.allianceProjectContextMenu = __val12;
                    break;
                }

                case 139:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.allianceHubMenu = __val14;
                    break;
                }

                // Field 140 is a repeated RewardDialogByTypeTO message, appended to any existing
                // entries.
                case 140:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    var __tmp44 = instance.rewardDialogsByType?.ToList();
                    // With no existing rewardDialogsByType, the list starts empty, so the result
                    // holds only the streamed entries.
                    if (__tmp44 == null) __tmp44 = new List<global::com.torvinex.wolf.config.RewardDialogByTypeTO>();
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        var __r45 = __tmp44;
                        SubItemToken subToken46 = ProtoReader.StartSubItem(source);
                        // The null cast selects the RewardDialogByTypeTO overload, which builds
                        // each element fresh.
                        global::com.torvinex.wolf.config.RewardDialogByTypeTO __r43 = Read((global::com.torvinex.wolf.config.RewardDialogByTypeTO)null, source);
                        ProtoReader.EndSubItem(subToken46, source);
                        __r45.Add(__r43);
                    } while (source.TryReadFieldHeader(fieldNumber16));
                    // Any outside reference to the previous array keeps the old contents, because
                    // the member now points at a new array.
                    instance.rewardDialogsByType = __tmp44.ToArray();
                }
                break;

                // Fields 141 through 145 are single strings.
                case 141:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this24 = instance;
                    string __val24 = source.ReadString();
                    if (__val24 != null) __this24.manaTargetOverlayUI = __val24;
                    break;
                }

                case 142:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this34 = instance;
                    string __val34 = source.ReadString();
                    if (__val34 != null) __this34.titanEnhanceLevelUpDialog = __val34;
                    break;
                }

                case 143:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this36 = instance;
                    string __val36 = source.ReadString();
                    if (__val36 != null) __this36.notificationsDialog = __val36;
                    break;
                }

                case 144:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this26 = instance;
                    string __val26 = source.ReadString();
                    if (__val26 != null) __this26.allianceProjectCompleteDialog = __val26;
                    break;
                }

                // Field 145 fills duplicateTitanDialog with the null-guarded assignment.
                case 145:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this36 = instance;
                    string __val36 = source.ReadString();
                    if (__val36 != null) __this36.duplicateTitanDialog = __val36;
                    break;
                }

                // Field 146 is a repeated ElementSpriteByTypeTO message, read like fields 92, 115
                // and 140.
                case 146:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    var __tmp34 = instance.elementSpritesByType?.ToList();
                    if (__tmp34 == null) __tmp34 = new List<global::com.torvinex.wolf.config.ElementSpriteByTypeTO>();
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        var __r35 = __tmp34;
                        // One sub-item bracket per element keeps each nested Read within its own
                        // length prefix.
                        SubItemToken subToken36 = ProtoReader.StartSubItem(source);
                        // The null cast selects the ElementSpriteByTypeTO overload.
                        global::com.torvinex.wolf.config.ElementSpriteByTypeTO __r33 = Read((global::com.torvinex.wolf.config.ElementSpriteByTypeTO)null, source);
                        ProtoReader.EndSubItem(subToken36, source);
                        __r35.Add(__r33);
                    } while (source.TryReadFieldHeader(fieldNumber16));
                    // The member is always set to a non-null array here, even if it was null
                    // before.
                    instance.elementSpritesByType = __tmp34.ToArray();
                }
                break;

                // Fields 147 through 154 are single strings.
                case 147:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this26 = instance;
                    string __val26 = source.ReadString();
                    if (__val26 != null) __this26.upgradeOverlayUI = __val26;
                    break;
                }

                case 148:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this28 = instance;
                    string __val28 = source.ReadString();
                    if (__val28 != null) __this28.titanShrineOverlayUI = __val28;
                    break;
                }

                case 149:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.titanCollectionDialog = __val18;
                    break;
                }

                case 150:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this30 = instance;
                    string __val30 = source.ReadString();
                    if (__val30 != null) __this30.spellTooltip = __val30;
                    break;
                }

                // titanManaSprite is another string member, guarded against a null from the
                // reader.
                case 151:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.titanManaSprite = __val12;
                    break;
                }

                case 152:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.kingdomMapPrefab = __val14;
                    break;
                }

                case 153:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.statTooltipPrefab = __val16;
                    break;
                }

                // Field 154 is the last single string before the nested message in field 155.
                case 154:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.kingdomRaidPrefab = __val18;
                    break;
                }

                // Field 155 is a single nested ChestContentConfigTO, merged into the existing
                // chestContents like field 13.
                case 155:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this21 = instance;
                    // Passing the current chestContents lets the nested Read update it in place;
                    // if it is null, the result comes from that overload alone.
                    global::com.torvinex.wolf.config.ChestContentConfigTO __val21 = instance.chestContents;
                    SubItemToken subToken22 = ProtoReader.StartSubItem(source);
                    // The reader is limited to the sub-message bytes between StartSubItem and
                    // EndSubItem, so only ChestContentConfigTO fields are consumed here.
                    global::com.torvinex.wolf.config.ChestContentConfigTO __r20 = Read(__val21, source);
                    ProtoReader.EndSubItem(subToken22, source);
                    // A null result keeps the old chestContents reference.
                    if (__r20 != null) __this21.chestContents = __r20;
                    break;
                }

                // Fields 156 through 170 are single strings.
                case 156:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.materialRewardDialog = __val20;
                    break;
                }

                case 157:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this22 = instance;
                    string __val22 = source.ReadString();
                    if (__val22 != null) __this22.deployManaOverlayUI = __val22;
                    break;
                }

                case 158:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.findAllianceDialog = __val11;
                    break;
                }

                case 159:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this13 = instance;
                    string __val13 = source.ReadString();
                    if (__val13 != null) __this13.selectAvatarDialog = __val13;
                    break;
                }

                case 160:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this15 = instance;
                    string __val15 = source.ReadString();
                    if (__val15 != null) __this15.repairingOverlayUI = __val15;
                    break;
                }

                // Field 161 fills defenceResultDialog in the same way.
                case 161:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this17 = instance;
                    string __val17 = source.ReadString();
                    if (__val17 != null) __this17.defenceResultDialog = __val17;
                    break;
                }

                case 162:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.alliancePortalOverlay = __val18;
                    break;
                }

                case 163:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this20 = instance;
                    string __val20 = source.ReadString();
                    if (__val20 != null) __this20.donatedTroopsPortrait = __val20;
                    break;
                }

                case 164:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this21 = instance;
                    string __val21 = source.ReadString();
                    if (__val21 != null) __this21.faqCategoriesDialog = __val21;
                    break;
                }

                // Fields 164 and 165 both hold FAQ dialog strings as separate members.
                case 165:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this22 = instance;
                    string __val22 = source.ReadString();
                    if (__val22 != null) __this22.faqCategoryDialog = __val22;
                    break;
                }

                case 166:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.redeemPromoCodeDialog = __val10;
                    break;
                }

                case 167:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.titanCollectionSingleTitanDialog = __val12;
                    break;
                }

                case 168:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.joinAllianceShowRequirement = __val14;
                    break;
                }

                case 169:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.obstacleOverlay = __val16;
                    break;
                }

                // customJapanFont is a single string; the list of default fonts arrives separately
                // in field 171.
                case 170:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.customJapanFont = __val18;
                    break;
                }

                // Field 171 is a repeated string that appends to any existing defaultUIFonts, as
                // in field 14.
                case 171:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    // Fonts already on the instance stay first, and fonts from the stream follow
                    // in order.
                    var __tmp110 = instance.defaultUIFonts?.ToList();
                    if (__tmp110 == null) __tmp110 = new List<string>();
                    // Only consecutive field 171 headers are consumed in the inner loop; anything
                    // else returns to the outer switch.
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        __tmp110.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNumber16)); if (__tmp110 != null) instance.defaultUIFonts = __tmp110.ToArray();
                }
                break;

                // Fields 172 through 179 are single strings.
                case 172:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.titanLevelsDialog = __val12;
                    break;
                }

                case 173:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this14 = instance;
                    string __val14 = source.ReadString();
                    if (__val14 != null) __this14.customKoreanFont = __val14;
                    break;
                }

                case 174:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this16 = instance;
                    string __val16 = source.ReadString();
                    if (__val16 != null) __this16.dailyRewardDialog = __val16;
                    break;
                }

                case 175:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this18 = instance;
                    string __val18 = source.ReadString();
                    if (__val18 != null) __this18.titanRewardDialog = __val18;
                    break;
                }

                // Fields 176 to 178 are effect names stored as strings; nothing here checks their
                // content.
                case 176:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this10 = instance;
                    string __val10 = source.ReadString();
                    if (__val10 != null) __this10.battleWinFX = __val10;
                    break;
                }

                case 177:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this11 = instance;
                    string __val11 = source.ReadString();
                    if (__val11 != null) __this11.battleLoseFX = __val11;
                    break;
                }

                case 178:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this12 = instance;
                    string __val12 = source.ReadString();
                    if (__val12 != null) __this12.rewardSplashVFX = __val12;
                    break;
                }

                // Field 179 is the last single string. Field numbers 180 through 199 have no case
                // and go to default.
                case 179:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    global::com.torvinex.wolf.config.UIConfigTO __this13 = instance;
                    string __val13 = source.ReadString();
                    if (__val13 != null) __this13.boostChest = __val13;
                    break;
                }

                // Field 200 is a repeated StringKeyStringValuePair message, appended to any
                // existing extensions.
                case 200:
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                {
                    var __tmp152 = instance.extensions?.ToList();
                    // Existing pairs are kept. Duplicate keys are not merged, so a key already
                    // present is added again as another pair.
                    if (__tmp152 == null) __tmp152 = new List<global::com.torvinex.wolf.config.StringKeyStringValuePair>();
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        var __r153 = __tmp152;
                        SubItemToken subToken154 = ProtoReader.StartSubItem(source);
                        // The null cast selects the StringKeyStringValuePair overload, which
                        // builds each pair fresh.
                        global::com.torvinex.wolf.config.StringKeyStringValuePair __r151 = Read((global::com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                        ProtoReader.EndSubItem(subToken154, source);
                        __r153.Add(__r151);
                    } while (source.TryReadFieldHeader(fieldNumber16));
                    // The rebuilt array always replaces the member, so extensions is non-null
                    // after this case runs.
                    instance.extensions = __tmp152.ToArray();
                }
                break;

                // Any field number without a case, such as 1, 8, 93 or 132, ends up here.
                default:
                // Even an unknown field forces creation of the instance, because the extension
                // data needs an object to live on.
                if (instance == null) { instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source); };
                // AppendExtensionData stores the raw field on the instance instead of dropping it,
                // so unrecognised fields survive the read. This relies on UIConfigTO accepting
                // extension data.
                source.AppendExtensionData(instance);
                break;
            }
        }
        // A message with no fields at all never enters any case. This block then supplies the
        // instance: for example, a zero-length sub-message returns a new UIConfigTO rather than
        // null.
        if (instance == null)
        {
            instance = new global::com.torvinex.wolf.config.UIConfigTO(); ProtoReader.NoteObject(instance, source);
        }
        // The returned reference is non-null in every path, and callers can rely on it being the
        // passed-in object whenever that object was not null.
        return instance;
    }
    #endregion
}
