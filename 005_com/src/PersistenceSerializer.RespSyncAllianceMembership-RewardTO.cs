using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;

public sealed partial class PersistenceSerializer : TypeModel {
    /// <summary>
    /// Writes a membership record. A string field is skipped only when it is null. An empty string
    /// is still written, as a field of length zero, so "" and null stay distinct after a round
    /// trip.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespSyncAllianceMembership instance, ProtoBuf.ProtoWriter dest) {
        // The check is for the exact type, not assignability. A subclass instance throws here
        // instead of being written with only the base fields, which would silently drop whatever
        // the subclass adds.
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespSyncAllianceMembership) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespSyncAllianceMembership), (instance).GetType());
        }
        {
            string val = instance.allianceId;
            if (((val) != (( (string) null )))) {
                // The header byte is (1 << 3) | 2 = 0x0A, meaning field 1, length-delimited.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = instance.role;
            if (((val) != (( (string) null )))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        // Unknown fields captured by an earlier read are written last, after the known fields, so
        // data from a newer schema survives a load and save.
    }
    /// <summary>
    /// When an instance is passed in, fields are merged into it. Otherwise an instance is created
    /// when the first field arrives. Either way the result is never null, and an empty message
    /// yields a record with no fields set.
    /// </summary>
    private static com.torvinex.wolf.commands.RespSyncAllianceMembership Read(com.torvinex.wolf.commands.RespSyncAllianceMembership instance, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
        // ends the loop. Fields may arrive in any order, and a field number seen twice overwrites
        // the earlier value.
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                case (int)(1): {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespSyncAllianceMembership();
                        // The new object is registered with the reader before any field is filled,
                        // so reference tracking can resolve later references to it.
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string val = source.ReadString();
                    // A null result leaves the existing value in place instead of clearing it.
                    if (val != null) {
                        instance.allianceId = val;
                    }
                    break;
                }
                case (int)(2): {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespSyncAllianceMembership();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string val = source.ReadString();
                    if (val != null) {
                        instance.role = val;
                    }
                    break;
                }
                // Any other field number is stored as extension data on the instance, and Write
                // emits it again, so it is not lost.
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespSyncAllianceMembership();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // This is reached when the message has no fields at all. An object is still returned, so
        // callers need no null check.
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespSyncAllianceMembership();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// This response has no known fields. Everything read lands in extension data and is written
    /// back verbatim. The other Resp pairs that follow with no field cases have the same shape.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespUpdateAdviserTitan instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdateAdviserTitan) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdateAdviserTitan), (instance).GetType());
        }
    }
    /// <summary>
    /// Every field number goes to the default case, so any content is preserved as extension data.
    /// </summary>
    private static com.torvinex.wolf.commands.RespUpdateAdviserTitan Read(com.torvinex.wolf.commands.RespUpdateAdviserTitan instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdateAdviserTitan();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdateAdviserTitan();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdateAllianceSettings instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdateAllianceSettings) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdateAllianceSettings), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpdateAllianceSettings Read(com.torvinex.wolf.commands.RespUpdateAllianceSettings instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdateAllianceSettings();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdateAllianceSettings();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdateDisabledNotifications instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdateDisabledNotifications) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdateDisabledNotifications), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpdateDisabledNotifications Read(com.torvinex.wolf.commands.RespUpdateDisabledNotifications instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdateDisabledNotifications();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdateDisabledNotifications();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup Read(com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdatePreviousBattleSetup();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdateProfileExtra instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdateProfileExtra) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdateProfileExtra), (instance).GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static com.torvinex.wolf.commands.RespUpdateProfileExtra Read(com.torvinex.wolf.commands.RespUpdateProfileExtra instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdateProfileExtra();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdateProfileExtra();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdatePushNotificationTimes instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdatePushNotificationTimes) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdatePushNotificationTimes), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpdatePushNotificationTimes Read(com.torvinex.wolf.commands.RespUpdatePushNotificationTimes instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdatePushNotificationTimes();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdatePushNotificationTimes();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdateRateGame instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdateRateGame) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdateRateGame), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpdateRateGame Read(com.torvinex.wolf.commands.RespUpdateRateGame instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdateRateGame();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdateRateGame();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdateRoosters instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdateRoosters) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdateRoosters), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpdateRoosters Read(com.torvinex.wolf.commands.RespUpdateRoosters instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdateRoosters();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdateRoosters();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpdateSwitches instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpdateSwitches) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpdateSwitches), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpdateSwitches Read(com.torvinex.wolf.commands.RespUpdateSwitches instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpdateSwitches();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpdateSwitches();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpgradeBuilding instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpgradeBuilding) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpgradeBuilding), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpgradeBuilding Read(com.torvinex.wolf.commands.RespUpgradeBuilding instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpgradeBuilding();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpgradeBuilding();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpgradeTitan instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpgradeTitan) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpgradeTitan), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpgradeTitan Read(com.torvinex.wolf.commands.RespUpgradeTitan instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpgradeTitan();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpgradeTitan();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(com.torvinex.wolf.commands.RespUpgradeTroop instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespUpgradeTroop) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespUpgradeTroop), (instance).GetType());
        }
    }
    private static com.torvinex.wolf.commands.RespUpgradeTroop Read(com.torvinex.wolf.commands.RespUpgradeTroop instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespUpgradeTroop();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespUpgradeTroop();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a visit response whose only known field is the visited player, nested as a
    /// sub-message.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RespVisitPlayer instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RespVisitPlayer) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RespVisitPlayer), (instance).GetType());
        }
        {
            com.torvinex.wolf.model.PlayerTO val = instance.player;
            if (((val) != (( (com.torvinex.wolf.model.PlayerTO) null )))) {
                // WireType.String marks a length-delimited field, and nested messages use this
                // form as well as strings.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                {
                    // The nested PlayerTO is framed as a length-prefixed block. The token from
                    // StartSubItem must go to the matching EndSubItem, so that the length lands in
                    // front of exactly these bytes.
                    SubItemToken sit = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(sit, dest);
                }
            }
        }
    }
    private static com.torvinex.wolf.commands.RespVisitPlayer Read(com.torvinex.wolf.commands.RespVisitPlayer instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                case (int)(1): {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespVisitPlayer();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Passing the current PlayerTO makes repeated occurrences of field 1 merge
                    // into one object instead of replacing it, as protobuf does for embedded
                    // messages.
                    com.torvinex.wolf.model.PlayerTO current = instance.player;
                    // The sub-item bounds the nested read, so the inner loop stops at the end of
                    // the player's bytes and not at the end of the whole message.
                    SubItemToken sit = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.torvinex.wolf.model.PlayerTO val = Read(current, source);
                    ProtoBuf.ProtoReader.EndSubItem(sit, source);
                    if (val != null) {
                        instance.player = val;
                    }
                    break;
                }
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RespVisitPlayer();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RespVisitPlayer();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Zero and null values are never written. When reading, an absent field leaves the target
    /// untouched, so a buildingId or startTime of 0 comes back as whatever the record already
    /// holds.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RewardClaimDataTO instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RewardClaimDataTO) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RewardClaimDataTO), (instance).GetType());
        }
        {
            uint val = instance.buildingId;
            if (((val) != (0))) {
                // Example: a buildingId of 300 is written as header 0x08 and then varint bytes
                // 0xAC 0x02. Values below 128 take one byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
            }
        }
#if SERIALIZER_011_SHAPES // built field holds Position, a raksha item, not a protobuf-net type
        {
            com.torvinex.wolf.config.PositionTO val = instance.buildingPosition;
            if (((val) != (( (com.torvinex.wolf.config.PositionTO) null )))) {
                // The header byte is (2 << 3) | 2 = 0x12, meaning field 2, length-delimited.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                {
                    SubItemToken sit = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(sit, dest);
                }
            }
        }
#endif
        {
            long val = instance.startTime;
            if (((val) != ((long)(0)))) {
                // A plain varint is used with no zigzag step. A negative startTime therefore
                // always costs ten bytes, while small positive values stay short.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
    }
    private static com.torvinex.wolf.commands.RewardClaimDataTO Read(com.torvinex.wolf.commands.RewardClaimDataTO instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((((num = source.ReadFieldHeader()) > 0))) {
            switch (num) {
                case (int)(1): {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RewardClaimDataTO();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // A present field is assigned even when its wire value is 0, so an explicit
                    // zero overwrites a value in a merged instance.
                    instance.buildingId = source.ReadUInt32();
                    break;
                }
#if SERIALIZER_011_SHAPES // built field holds Position, a raksha item, not a protobuf-net type
                case (int)(2): {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RewardClaimDataTO();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    com.torvinex.wolf.config.PositionTO current = instance.buildingPosition;
                    SubItemToken sit = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing the current position merges into it, so a field 2 that appears twice
                    // combines both instead of keeping only the last.
                    com.torvinex.wolf.config.PositionTO val = Read(current, source);
                    ProtoBuf.ProtoReader.EndSubItem(sit, source);
                    if (val != null) {
                        instance.buildingPosition = val;
                    }
                    break;
                }
#endif
                case (int)(3): {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RewardClaimDataTO();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.startTime = source.ReadInt64();
                    break;
                }
                default: {
                    if (instance == null) {
                        instance = new com.torvinex.wolf.commands.RewardClaimDataTO();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (instance == null) {
            instance = new com.torvinex.wolf.commands.RewardClaimDataTO();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a reward record in field order 1 to 6. Defaults are skipped: null or empty strings, a
    /// timestamp of 0, and claimed == false.
    /// </summary>
    private static void Write(com.torvinex.wolf.commands.RewardTO instance, ProtoBuf.ProtoWriter dest) {
        if (( (object)( (instance).GetType() ) != (object)( typeof (com.torvinex.wolf.commands.RewardTO) ) )) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.torvinex.wolf.commands.RewardTO), (instance).GetType());
        }
        {
            string val = instance.id;
            if (((object)( val ) != (object)( (string) null ))) {
                // Unlike the membership record, an empty id is skipped exactly like null. As a
                // result "" does not survive a round trip, because the reader sees the field as
                // absent.
                if (!(( val == "" ))) {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(val, dest);
                    }
                }
            }
        }
        {
            long val = instance.timestamp;
            if (((val) != ((long)(0)))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            bool val = instance.claimed;
            // Only true is written. False is represented by the field's absence.
            if (((val) != (default (bool)))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
#if SERIALIZER_011_SHAPES // built field holds BaseReward, a raksha item, not a protobuf-net type
        {
            com.torvinex.wolf.config.BaseRewardTO val = instance.rewardTemplate;
            if (((val) != (( (com.torvinex.wolf.config.BaseRewardTO) null )))) {
                // The header byte is (4 << 3) | 2 = 0x22, meaning field 4, length-delimited.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                {
                    SubItemToken sit = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(sit, dest);
                }
            }
        }
#endif
        {
            string val = instance.pvpMapLocation;
            if (((object)( val ) != (object)( (string) null ))) {
                // The same empty-equals-absent rule as for id applies here.
                if (!(( val == "" ))) {
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(val, dest);
                    }
                }
            }
        }
#if SERIALIZER_011_SHAPES // built field holds BaseReward, a raksha item, not a protobuf-net type
        {
            System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO> val = instance.possibleRewards;
            if (((object)( val ) != (object)( (System.Collections.Generic.List<com.torvinex.wolf.config.BaseRewardTO>) null ))) {
                // Each element gets its own field-6 header, because embedded messages cannot be
                // packed. For example, three rewards give three 0x32-tagged blocks. An empty list
                // and a null list both produce no bytes, so the two cannot be told apart after
                // reading. Elements must be non-null, since Write calls GetType on each one.
                foreach (com.torvinex.wolf.config.BaseRewardTO reward in val) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    {
                        SubItemToken sit = ProtoBuf.ProtoWriter.StartSubItem(reward, dest);
                        Write(reward, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(sit, dest);
                    }
                }
            }
        }
#endif
        // This comes after all known fields, matching the order used by the other Write methods.
    }
}
