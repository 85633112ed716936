/*
 * Converts several config transfer objects to and from the protobuf wire format, as members of a
 * serializer built on protobuf-net's TypeModel. Each Read overload reads field headers until
 * ReadFieldHeader returns zero or less. It creates the target object when the first field arrives,
 * or at the end if there were none, and registers it with the reader through NoteObject. It then
 * stores each known field by number and keeps unknown numbers as extension data. The BaseRewardTO
 * reader passes each nested reward message to the Read overload for its type, bracketed by
 * StartSubItem and EndSubItem; one of those overloads is the BattleBoosterRewardTO reader shown
 * here. Each Write overload rejects any runtime type other than its exact declared type, writes
 * only non-empty strings, and appends the stored extension data last, so fields it does not know
 * about survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using ProtoBuf.Meta;
using com.torvinex.wolf.persistence.building;
using com.torvinex.wolf.persistence.massive.building;
using com.torvinex.wolf.persistence.massive.map;
using com.torvinex.wolf.persistence.massive.planet;
public sealed partial class PersistenceSerializer : TypeModel {
    #pragma warning disable 1591, 0612, 3021
    /// <summary>
    /// Merges fields from the reader into the given BaseRewardTO, or into a new one when null is
    /// passed, and returns that instance. Field numbers map as follows: 1 weight, 2 message, 3
    /// minRank, 4–6, 8–10 and 12, 14–16 nested reward messages, 7 maxRank, 11 sourceType, 13
    /// sourceId, 17 imageSmall, 18 imageLarge. A field missing from the stream leaves the object's
    /// current value untouched.
    /// </summary>
    private static com.torvinex.wolf.config.BaseRewardTO Read(com.torvinex.wolf.config.BaseRewardTO baseRewardTO, ProtoReader request) {
        // Scratch value for field 11. It is copied into sourceType only inside case 11, so when
        // field 11 is absent the object's existing sourceType stays as it was.
        com.torvinex.wolf.config.RewardSourceType rewardSourceType = default(com.torvinex.wolf.config.RewardSourceType);
        int num;
        // ReadFieldHeader yields the next field number and returns zero at the end of the current
        // message or sub-item, which ends the loop. Each case must consume its field's whole
        // payload, or the next header would be read from the middle of a value.
        while ((num = request.ReadFieldHeader()) > 0) {
            switch (num) {
                // Any field number not listed below goes into the object's extension data instead
                // of being skipped. The object is created first because the extension data is
                // stored on the instance.
                default:
                    // This create-if-null step is repeated in every case, so the object exists
                    // before its first field is stored, whichever field comes first. NoteObject
                    // registers the new instance with the reader as soon as it is made, before any
                    // of its content is read.
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO2 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO2, request);
                        baseRewardTO = baseRewardTO2;
                    }
                    request.AppendExtensionData(baseRewardTO);
                    break;
                case 1:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO3 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO3, request);
                        baseRewardTO = baseRewardTO3;
                    }
                    // ReadSingle decodes the payload as a 32-bit float, so weight is kept at
                    // single precision.
                    baseRewardTO.weight = request.ReadSingle();
                    break;
                case 2:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO4 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO4, request);
                        baseRewardTO = baseRewardTO4;
                    }
                    com.torvinex.wolf.config.BaseRewardTO obj = baseRewardTO;
                    string text = request.ReadString();
                    // The value is stored only when ReadString gives a non-null string, so a null
                    // result cannot clear a message already on the object.
                    if (text != null) {
                        obj.message = text;
                    }
                    break;
                case 3:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO5 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO5, request);
                        baseRewardTO = baseRewardTO5;
                    }
                    com.torvinex.wolf.config.BaseRewardTO obj2 = baseRewardTO;
                    // The SignedVariant hint makes the next ReadInt32 undo zigzag encoding: raw 0
                    // gives 0, raw 1 gives -1, raw 2 gives 1, raw 3 gives -2. Negative ranks
                    // therefore stay short on the wire, and the writer must use the same encoding.
                    request.Hint(WireType.SignedVariant);
                    obj2.minRank = request.ReadInt32();
                    break;
                case 4:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO6 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO6, request);
                        baseRewardTO = baseRewardTO6;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO7 = baseRewardTO;
                    // The nested object already on the parent is passed in so that the incoming
                    // fields merge into it. A new instance is made only when the property is still
                    // null.
                    com.torvinex.wolf.config.TitanLevelRewardTO arg = baseRewardTO.TitanLevelReward;
                    // StartSubItem limits the reader to this length-prefixed nested message, so
                    // the inner Read loop stops at its end. The token must go back to EndSubItem
                    // after the inner Read to restore the outer message's limits before the next
                    // outer field.
                    SubItemToken token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.TitanLevelRewardTO titanLevelRewardTO = Read(arg, request);
                    ProtoReader.EndSubItem(token, request);
                    // The property is assigned only for a non-null result, so an existing nested
                    // object is never replaced with null.
                    if (titanLevelRewardTO != null) {
                        baseRewardTO7.TitanLevelReward = titanLevelRewardTO;
                    }
                    break;
                case 5:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO8 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO8, request);
                        baseRewardTO = baseRewardTO8;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO9 = baseRewardTO;
                    com.torvinex.wolf.config.CurrencyRewardTO arg2 = baseRewardTO.CurrencyReward;
                    token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.CurrencyRewardTO currencyRewardTO = Read(arg2, request);
                    ProtoReader.EndSubItem(token, request);
                    if (currencyRewardTO != null) {
                        baseRewardTO9.CurrencyReward = currencyRewardTO;
                    }
                    break;
                case 6:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO10 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO10, request);
                        baseRewardTO = baseRewardTO10;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO11 = baseRewardTO;
                    com.torvinex.wolf.config.BattleBoosterRewardTO arg3 = baseRewardTO.BattleBoosterReward;
                    token = ProtoReader.StartSubItem(request);
                    // This uses the BattleBoosterRewardTO reader defined further down, which
                    // stores field 1 into boost.
                    com.torvinex.wolf.config.BattleBoosterRewardTO battleBoosterRewardTO = Read(arg3, request);
                    ProtoReader.EndSubItem(token, request);
                    if (battleBoosterRewardTO != null) {
                        baseRewardTO11.BattleBoosterReward = battleBoosterRewardTO;
                    }
                    break;
                case 7:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO12 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO12, request);
                        baseRewardTO = baseRewardTO12;
                    }
                    com.torvinex.wolf.config.BaseRewardTO obj3 = baseRewardTO;
                    // maxRank uses the same zigzag encoding as minRank in field 3.
                    request.Hint(WireType.SignedVariant);
                    obj3.maxRank = request.ReadInt32();
                    break;
                case 8:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO13 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO13, request);
                        baseRewardTO = baseRewardTO13;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO14 = baseRewardTO;
                    com.torvinex.wolf.config.AllianceRoleRewardTO arg4 = baseRewardTO.AllianceRoleReward;
                    token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.AllianceRoleRewardTO allianceRoleRewardTO = Read(arg4, request);
                    ProtoReader.EndSubItem(token, request);
                    if (allianceRoleRewardTO != null) {
                        baseRewardTO14.AllianceRoleReward = allianceRoleRewardTO;
                    }
                    break;
                case 9:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO15 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO15, request);
                        baseRewardTO = baseRewardTO15;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO16 = baseRewardTO;
                    com.torvinex.wolf.config.LeagueLevelRewardTO arg5 = baseRewardTO.LeagueLevelReward;
                    token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.LeagueLevelRewardTO leagueLevelRewardTO = Read(arg5, request);
                    ProtoReader.EndSubItem(token, request);
                    if (leagueLevelRewardTO != null) {
                        baseRewardTO16.LeagueLevelReward = leagueLevelRewardTO;
                    }
                    break;
                case 10:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO17 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO17, request);
                        baseRewardTO = baseRewardTO17;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO18 = baseRewardTO;
                    com.torvinex.wolf.config.ChestRewardTO arg6 = baseRewardTO.ChestReward;
                    token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.ChestRewardTO chestRewardTO = Read(arg6, request);
                    ProtoReader.EndSubItem(token, request);
                    if (chestRewardTO != null) {
                        baseRewardTO18.ChestReward = chestRewardTO;
                    }
                    break;
                case 11:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO19 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO19, request);
                        baseRewardTO = baseRewardTO19;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO20 = baseRewardTO;
                    // With no hint given, the enum is read as a plain varint. For example, a raw
                    // value of 5 becomes PersonalTournamentReward and a raw value of 16 becomes
                    // LiveTotaliserEvent.
                    int sourceTypeValue = request.ReadInt32();
                    // Only the raw values 0 to 16 are accepted, each mapped to a named member. Any
                    // other value, including a negative one, goes to the default branch.
                    switch (sourceTypeValue) {
                        case 0:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.UnknownRewardSourceType;
                            break;
                        case 1:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.Chest;
                            break;
                        case 2:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.IAP;
                            break;
                        case 3:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.Admin;
                            break;
                        case 4:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.AllianceWarReward;
                            break;
                        case 5:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.PersonalTournamentReward;
                            break;
                        case 6:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.KingdomLeagueReward;
                            break;
                        case 7:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.EliteModeReward;
                            break;
                        case 8:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.CampaignReward;
                            break;
                        case 9:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.Quest;
                            break;
                        case 10:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.AllianceProjectDonation;
                            break;
                        case 11:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.TroopDonation;
                            break;
                        case 12:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.PromoCode;
                            break;
                        case 13:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.DailyReward;
                            break;
                        case 14:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.DailyCampaign;
                            break;
                        case 15:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.LiveLeaderboardEvent;
                            break;
                        case 16:
                            rewardSourceType = com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent;
                            break;
                        default:
                            // Reports the enum type together with the raw value that has no
                            // matching member, so a stream holding an unlisted source value fails
                            // here instead of storing an unknown enum value.
                            request.ThrowEnumException(typeof(com.torvinex.wolf.config.RewardSourceType), sourceTypeValue);
                            break;
                    }
                    // The decoded value is copied onto the object only after the switch has picked
                    // a member.
                    baseRewardTO20.sourceType = rewardSourceType;
                    break;
                case 12:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO21 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO21, request);
                        baseRewardTO = baseRewardTO21;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO22 = baseRewardTO;
                    com.torvinex.wolf.config.PlayerNameChangeRewardTO arg7 = baseRewardTO.PlayerNameChangeReward;
                    token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.PlayerNameChangeRewardTO playerNameChangeRewardTO = Read(arg7, request);
                    ProtoReader.EndSubItem(token, request);
                    if (playerNameChangeRewardTO != null) {
                        baseRewardTO22.PlayerNameChangeReward = playerNameChangeRewardTO;
                    }
                    break;
                case 13:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO23 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO23, request);
                        baseRewardTO = baseRewardTO23;
                    }
                    com.torvinex.wolf.config.BaseRewardTO obj4 = baseRewardTO;
                    string text2 = request.ReadString();
                    if (text2 != null) {
                        // Same null guard as message; sourceId is stored only for a non-null
                        // string.
                        obj4.sourceId = text2;
                    }
                    break;
                case 14:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO24 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO24, request);
                        baseRewardTO = baseRewardTO24;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO25 = baseRewardTO;
                    com.torvinex.wolf.config.BuildingRewardTO arg8 = baseRewardTO.BuildingReward;
                    token = ProtoReader.StartSubItem(request);
                    // Like the other nested cases, this merges into the existing BuildingReward,
                    // using this message's own sub-item bounds.
                    com.torvinex.wolf.config.BuildingRewardTO buildingRewardTO = Read(arg8, request);
                    ProtoReader.EndSubItem(token, request);
                    if (buildingRewardTO != null) {
                        baseRewardTO25.BuildingReward = buildingRewardTO;
                    }
                    break;
                case 15:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO26 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO26, request);
                        baseRewardTO = baseRewardTO26;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO27 = baseRewardTO;
                    com.torvinex.wolf.config.MaterialRewardTO arg9 = baseRewardTO.MaterialReward;
                    token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.MaterialRewardTO materialRewardTO = Read(arg9, request);
                    ProtoReader.EndSubItem(token, request);
                    if (materialRewardTO != null) {
                        baseRewardTO27.MaterialReward = materialRewardTO;
                    }
                    break;
                case 16:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO28 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO28, request);
                        baseRewardTO = baseRewardTO28;
                    }
                    com.torvinex.wolf.config.BaseRewardTO baseRewardTO29 = baseRewardTO;
                    com.torvinex.wolf.config.SwitchRewardTO arg10 = baseRewardTO.SwitchReward;
                    token = ProtoReader.StartSubItem(request);
                    com.torvinex.wolf.config.SwitchRewardTO switchRewardTO = Read(arg10, request);
                    ProtoReader.EndSubItem(token, request);
                    if (switchRewardTO != null) {
                        baseRewardTO29.SwitchReward = switchRewardTO;
                    }
                    break;
                case 17:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO30 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO30, request);
                        baseRewardTO = baseRewardTO30;
                    }
                    com.torvinex.wolf.config.BaseRewardTO obj5 = baseRewardTO;
                    string text3 = request.ReadString();
                    if (text3 != null) {
                        // The small and large image strings in fields 17 and 18 use the same null
                        // guard as the other string fields.
                        obj5.imageSmall = text3;
                    }
                    break;
                case 18:
                    if (baseRewardTO == null) {
                        com.torvinex.wolf.config.BaseRewardTO baseRewardTO31 = new com.torvinex.wolf.config.BaseRewardTO();
                        ProtoReader.NoteObject(baseRewardTO31, request);
                        baseRewardTO = baseRewardTO31;
                    }
                    com.torvinex.wolf.config.BaseRewardTO obj6 = baseRewardTO;
                    string text4 = request.ReadString();
                    if (text4 != null) {
                        obj6.imageLarge = text4;
                    }
                    break;
            }
        }
        // When the stream held no fields at all and null was passed in, an empty BaseRewardTO is
        // made and registered here, so the method returns an object rather than null.
        if (baseRewardTO == null) {
            com.torvinex.wolf.config.BaseRewardTO baseRewardTO32 = new com.torvinex.wolf.config.BaseRewardTO();
            ProtoReader.NoteObject(baseRewardTO32, request);
            baseRewardTO = baseRewardTO32;
        }
        return baseRewardTO;
    }
    /// <summary>
    /// Writes a BattleBoosterRewardTO as one string field plus its extension data. The exact-type
    /// check rejects any subclass through ThrowUnexpectedSubtype, because only this type's fields
    /// are written.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BattleBoosterRewardTO baseReward, ProtoWriter dest) {
        if (((object)baseReward).GetType() != typeof(com.torvinex.wolf.config.BattleBoosterRewardTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BattleBoosterRewardTO), ((object)baseReward).GetType());
        }
        string boost = baseReward.boost;
        // A null or empty boost is not written. When read back, field 1 is then absent and boost
        // keeps whatever value the target object already had.
        if (boost != null && boost != "") {
            // Field 1 uses the length-delimited String wire type, which matches the ReadString
            // call in the matching reader's case 1.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(boost, dest);
        }
        // Extension data kept by an earlier Read goes out after the known fields, so field numbers
        // this code does not handle are written back instead of lost.
        ProtoWriter.AppendExtensionData(baseReward, dest);
    }
    /// <summary>
    /// Reverses the Write above. Field 1 becomes boost, and any other field number goes to
    /// extension data. If there were no fields and null was passed in, a new empty instance is
    /// returned.
    /// </summary>
    private static com.torvinex.wolf.config.BattleBoosterRewardTO Read(com.torvinex.wolf.config.BattleBoosterRewardTO baseReward, ProtoReader request) {
        int num;
        while ((num = request.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (baseReward == null) {
                        com.torvinex.wolf.config.BattleBoosterRewardTO battleBoosterRewardTO = new com.torvinex.wolf.config.BattleBoosterRewardTO();
                        ProtoReader.NoteObject(battleBoosterRewardTO, request);
                        baseReward = battleBoosterRewardTO;
                    }
                    request.AppendExtensionData(baseReward);
                    break;
                case 1:
                    if (baseReward == null) {
                        com.torvinex.wolf.config.BattleBoosterRewardTO battleBoosterRewardTO2 = new com.torvinex.wolf.config.BattleBoosterRewardTO();
                        ProtoReader.NoteObject(battleBoosterRewardTO2, request);
                        baseReward = battleBoosterRewardTO2;
                    }
                    com.torvinex.wolf.config.BattleBoosterRewardTO obj = baseReward;
                    // A null string leaves the current boost unchanged, just as an empty boost is
                    // never written.
                    string text = request.ReadString();
                    if (text != null) {
                        obj.boost = text;
                    }
                    break;
            }
        }
        if (baseReward == null) {
            com.torvinex.wolf.config.BattleBoosterRewardTO battleBoosterRewardTO3 = new com.torvinex.wolf.config.BattleBoosterRewardTO();
            ProtoReader.NoteObject(battleBoosterRewardTO3, request);
            baseReward = battleBoosterRewardTO3;
        }
        return baseReward;
    }
    /// <summary>
    /// BattleBoostRequirementTO has no known fields here, so after the exact-type check only its
    /// extension data is written.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BattleBoostRequirementTO baseReward, ProtoWriter dest) {
        if (((object)baseReward).GetType() != typeof(com.torvinex.wolf.config.BattleBoostRequirementTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BattleBoostRequirementTO), ((object)baseReward).GetType());
        }
        ProtoWriter.AppendExtensionData(baseReward, dest);
    }
    /// <summary>
    /// No field number is known for this type, so every field header goes straight into extension
    /// data with no switch. The object is still created and registered before the first field is
    /// stored.
    /// </summary>
    private static com.torvinex.wolf.config.BattleBoostRequirementTO Read(com.torvinex.wolf.config.BattleBoostRequirementTO config, ProtoReader request) {
        int num;
        while ((num = request.ReadFieldHeader()) > 0) {
            if (config == null) {
                com.torvinex.wolf.config.BattleBoostRequirementTO battleBoostRequirementTO = new com.torvinex.wolf.config.BattleBoostRequirementTO();
                ProtoReader.NoteObject(battleBoostRequirementTO, request);
                config = battleBoostRequirementTO;
            }
            request.AppendExtensionData(config);
        }
        // This ensures a non-null result when the message was empty and null was passed in.
        if (config == null) {
            com.torvinex.wolf.config.BattleBoostRequirementTO battleBoostRequirementTO2 = new com.torvinex.wolf.config.BattleBoostRequirementTO();
            ProtoReader.NoteObject(battleBoostRequirementTO2, request);
            config = battleBoostRequirementTO2;
        }
        return config;
    }
    /// <summary>
    /// Writes BattleBoostTO's effect as field 1 with the String wire type, then appends its
    /// extension data. A null or empty effect is left out, and any runtime subclass is rejected.
    /// </summary>
    private static void Write(com.torvinex.wolf.config.BattleBoostTO battleProperty, ProtoWriter dest) {
        if (((object)battleProperty).GetType() != typeof(com.torvinex.wolf.config.BattleBoostTO)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.config.BattleBoostTO), ((object)battleProperty).GetType());
        }
        string effect = battleProperty.effect;
        if (effect != null && effect != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(effect, dest);
        }
        ProtoWriter.AppendExtensionData(battleProperty, dest);
    }
    /// <summary>
    /// Mirrors the BattleBoosterRewardTO reader, but stores field 1 into effect. Other field
    /// numbers are kept as extension data for the writer above to emit again.
    /// </summary>
    private static com.torvinex.wolf.config.BattleBoostTO Read(com.torvinex.wolf.config.BattleBoostTO battleProperty, ProtoReader request) {
        int num;
        while ((num = request.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (battleProperty == null) {
                        com.torvinex.wolf.config.BattleBoostTO battleBoostTO = new com.torvinex.wolf.config.BattleBoostTO();
                        ProtoReader.NoteObject(battleBoostTO, request);
                        battleProperty = battleBoostTO;
                    }
                    request.AppendExtensionData(battleProperty);
                    break;
                case 1:
                    if (battleProperty == null) {
                        com.torvinex.wolf.config.BattleBoostTO battleBoostTO2 = new com.torvinex.wolf.config.BattleBoostTO();
                        ProtoReader.NoteObject(battleBoostTO2, request);
                        battleProperty = battleBoostTO2;
                    }
                    com.torvinex.wolf.config.BattleBoostTO obj = battleProperty;
                    string text = request.ReadString();
                    // The value is stored only when the string is non-null, so reading cannot
                    // erase an effect already set on a passed-in object.
                    if (text != null) {
                        obj.effect = text;
                    }
                    break;
            }
        }
        // This covers a message with no fields when null was passed in: a new BattleBoostTO is
        // registered and returned instead of null.
        if (battleProperty == null) {
            com.torvinex.wolf.config.BattleBoostTO battleBoostTO3 = new com.torvinex.wolf.config.BattleBoostTO();
            ProtoReader.NoteObject(battleBoostTO3, request);
            battleProperty = battleBoostTO3;
        }
        return battleProperty;
    }
}
