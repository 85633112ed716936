
    using ProtoBuf;
    using ProtoBuf.Meta;
    using com.torvinex.wolf.commands;

    #pragma warning disable CS1591, CS0612, CS3021


    public sealed partial class PersistenceSerializer : TypeModel {
        
        #region Private Methods

        /// <summary>
        /// Reads one WolfServiceResp from the current message scope and returns it. A null instance
        /// is created on the first field, or at the end if there are none. A non-null instance is
        /// merged into: fields missing from the stream keep their current values. The result is
        /// never null.
        /// </summary>
        private static WolfServiceResp Read(WolfServiceResp instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Fields may come in any order, and a repeated scalar field overwrites the
            // earlier value.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Every case creates the instance lazily, because the caller may pass null
                        // and the first field seen may be any of them.
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            // NoteObject registers the new object with the reader right after it
                            // is built, before its fields are read, so the reader can track
                            // references to it.
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.id = source.ReadInt32();
                        break;
                    case 2:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current value is the starting point. Every accepted number
                        // overwrites it and every other number throws, so it stays only until the
                        // assignment below.
                        var typeread = instance.type;
                        // The enum is read as a raw varint and then checked against an explicit
                        // list. It is never cast blindly. Numbers missing from the list, such as
                        // 6, 13, 20 and 21, go to ThrowEnumException.
                        var typelocalread = source.ReadInt32();
                        if(typelocalread == 0)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)0;
                        }
                        else if(typelocalread == 1)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)1;
                        }
                        else if(typelocalread == 2)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)2;
                        }
                        else if(typelocalread == 3)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)3;
                        }
                        else if(typelocalread == 4)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)4;
                        }
                        else if(typelocalread == 5)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)5;
                        }
                        else if(typelocalread == 7)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)7;
                        }
                        else if(typelocalread == 8)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)8;
                        }
                        else if(typelocalread == 9)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)9;
                        }
                        else if(typelocalread == 10)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)10;
                        }
                        else if(typelocalread == 11)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)11;
                        }
                        else if(typelocalread == 12)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)12;
                        }
                        else if(typelocalread == 14)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)14;
                        }
                        else if(typelocalread == 15)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)15;
                        }
                        else if(typelocalread == 16)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)16;
                        }
                        else if(typelocalread == 17)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)17;
                        }
                        else if(typelocalread == 18)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)18;
                        }
                        else if(typelocalread == 19)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)19;
                        }
                        else if(typelocalread == 22)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)22;
                        }
                        else if(typelocalread == 23)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)23;
                        }
                        else if(typelocalread == 24)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)24;
                        }
                        else if(typelocalread == 25)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)25;
                        }
                        else if(typelocalread == 26)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)26;
                        }
                        else if(typelocalread == 27)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)27;
                        }
                        else if(typelocalread == 29)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)29;
                        }
                        else if(typelocalread == 30)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)30;
                        }
                        else if(typelocalread == 31)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)31;
                        }
                        else if(typelocalread == 33)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)33;
                        }
                        else if(typelocalread == 34)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)34;
                        }
                        else if(typelocalread == 35)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)35;
                        }
                        else if(typelocalread == 36)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)36;
                        }
                        else if(typelocalread == 37)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)37;
                        }
                        else if(typelocalread == 38)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)38;
                        }
                        else if(typelocalread == 39)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)39;
                        }
                        else if(typelocalread == 40)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)40;
                        }
                        else if(typelocalread == 41)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)41;
                        }
                        else if(typelocalread == 43)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)43;
                        }
                        else if(typelocalread == 44)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)44;
                        }
                        else if(typelocalread == 45)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)45;
                        }
                        else if(typelocalread == 46)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)46;
                        }
                        else if(typelocalread == 47)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)47;
                        }
                        else if(typelocalread == 48)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)48;
                        }
                        else if(typelocalread == 49)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)49;
                        }
                        else if(typelocalread == 50)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)50;
                        }
                        else if(typelocalread == 51)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)51;
                        }
                        else if(typelocalread == 52)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)52;
                        }
                        else if(typelocalread == 53)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)53;
                        }
                        else if(typelocalread == 54)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)54;
                        }
                        else if(typelocalread == 55)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)55;
                        }
                        else if(typelocalread == 56)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)56;
                        }
                        else if(typelocalread == 57)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)57;
                        }
                        else if(typelocalread == 58)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)58;
                        }
                        else if(typelocalread == 59)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)59;
                        }
                        else if(typelocalread == 60)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)60;
                        }
                        else if(typelocalread == 61)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)61;
                        }
                        else if(typelocalread == 67)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)67;
                        }
                        else if(typelocalread == 68)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)68;
                        }
                        else if(typelocalread == 69)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)69;
                        }
                        else if(typelocalread == 70)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)70;
                        }
                        else if(typelocalread == 71)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)71;
                        }
                        else if(typelocalread == 72)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)72;
                        }
                        else if(typelocalread == 73)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)73;
                        }
                        else if(typelocalread == 74)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)74;
                        }
                        else if(typelocalread == 75)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)75;
                        }
                        else if(typelocalread == 76)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)76;
                        }
                        else if(typelocalread == 77)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)77;
                        }
                        else if(typelocalread == 78)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)78;
                        }
                        else if(typelocalread == 79)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)79;
                        }
                        else if(typelocalread == 80)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)80;
                        }
                        else if(typelocalread == 81)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)81;
                        }
                        else if(typelocalread == 82)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)82;
                        }
                        else if(typelocalread == 83)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)83;
                        }
                        else if(typelocalread == 84)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)84;
                        }
                        else if(typelocalread == 85)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)85;
                        }
                        else if(typelocalread == 86)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)86;
                        }
                        else if(typelocalread == 87)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)87;
                        }
                        else if(typelocalread == 88)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)88;
                        }
                        else if(typelocalread == 89)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)89;
                        }
                        else if(typelocalread == 90)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)90;
                        }
                        else if(typelocalread == 91)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)91;
                        }
                        else if(typelocalread == 92)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)92;
                        }
                        else if(typelocalread == 93)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)93;
                        }
                        else if(typelocalread == 94)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)94;
                        }
                        else if(typelocalread == 95)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)95;
                        }
                        else if(typelocalread == 96)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)96;
                        }
                        else if(typelocalread == 97)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)97;
                        }
                        else if(typelocalread == 98)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)98;
                        }
                        else if(typelocalread == 99)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)99;
                        }
                        else if(typelocalread == 100)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)100;
                        }
                        else if(typelocalread == 101)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)101;
                        }
                        else if(typelocalread == 102)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)102;
                        }
                        else if(typelocalread == 103)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)103;
                        }
                        else if(typelocalread == 104)
                        {
                            typeread = (global::com.torvinex.wolf.commands.ReqRepType)104;
                        }
                        else { source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.ReqRepType), typelocalread); }
                        // This assignment runs only after a listed value was matched, so
                        // instance.type never holds a value outside the accepted set.
                        instance.type = typeread;
                        break;
                    case 3:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var statusread = instance.status;
                        // Only 0, 200, 401, 409, 500 and 502 to 507 are accepted. Any other value,
                        // 404 for example, throws instead of being stored.
                        var statuslocalread = source.ReadInt32();
                        if(statuslocalread == 0)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)0;
                        }
                        else if(statuslocalread == 200)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)200;
                        }
                        else if(statuslocalread == 401)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)401;
                        }
                        else if(statuslocalread == 409)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)409;
                        }
                        else if(statuslocalread == 500)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)500;
                        }
                        else if(statuslocalread == 502)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)502;
                        }
                        else if(statuslocalread == 503)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)503;
                        }
                        else if(statuslocalread == 504)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)504;
                        }
                        else if(statuslocalread == 505)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)505;
                        }
                        else if(statuslocalread == 506)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)506;
                        }
                        else if(statuslocalread == 507)
                        {
                            statusread = (global::com.torvinex.wolf.commands.RespStatus)507;
                        }
                        else { source.ThrowEnumException(typeof(global::com.torvinex.wolf.commands.RespStatus), statuslocalread); }
                        instance.status = statusread;
                        break;
                    case 4:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The error code is stored as read, with no range check. Negative values
                        // pass through, since ReadInt32 handles the sign-extended varint.
                        instance.errorCode = source.ReadInt32();
                        break;
                    case 5:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // This field is a length-delimited string. An empty payload gives an empty
                        // string, and an empty string is still assigned.
                        var errorMessageread = source.ReadString();
                        // Only a non-null result overwrites errorMessage, so a null read leaves
                        // any earlier message in place.
                        if(errorMessageread != null)
                        {
                            instance.errorMessage = errorMessageread;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespGetCMS is a raksha item, not a protobuf-net type
                    case 50:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Each result field is a length-prefixed nested message. The existing
                        // sub-object is handed to the nested Read so a repeated field merges into
                        // it rather than replacing it.
                        var respGetCMSread = instance.respGetCMS;
                        // StartSubItem limits the reader to the nested message's length. The
                        // nested Read therefore stops at that boundary and does not consume the
                        // parent's remaining fields.
                        var subitemToken_respGetCMS = ProtoBuf.ProtoReader.StartSubItem(source);
                        // This calls the Read overload for the field's own type, picked by the
                        // argument type, and not this method recursively. Passing null asks the
                        // overload to create the object.
                        var respGetCMSreadunion = Read(respGetCMSread, source);
                        // EndSubItem must be given the token from the matching StartSubItem, and
                        // must be called before the next field header is read, or the reader's
                        // position and limits get out of step.
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_respGetCMS, source);
                        // A null result never clears an existing value. Only a non-null sub-object
                        // replaces the field.
                        if(respGetCMSreadunion != null)
                        {
                            instance.respGetCMS = respGetCMSreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 100:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Every case from here to 195 follows the same pattern: read into the
                        // existing value, bounded by StartSubItem and EndSubItem, and assign only
                        // when non-null. Field numbers have gaps, such as 109, 116, 117, 124, 128
                        // and 138, and these fall to the default branch.
                        var respSyncread = instance.respSync;
                        var subitemToken_respSync = ProtoBuf.ProtoReader.StartSubItem(source);
                        var respSyncreadunion = Read(respSyncread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_respSync, source);
                        if(respSyncreadunion != null)
                        {
                            instance.respSync = respSyncreadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespFindPlayerToAttack is a raksha item, not a protobuf-net type
                    case 101:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var findPlayerToAttackread = instance.findPlayerToAttack;
                        var subitemToken_findPlayerToAttack = ProtoBuf.ProtoReader.StartSubItem(source);
                        var findPlayerToAttackreadunion = Read(findPlayerToAttackread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_findPlayerToAttack, source);
                        if(findPlayerToAttackreadunion != null)
                        {
                            instance.findPlayerToAttack = findPlayerToAttackreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 102:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var editVillageread = instance.editVillage;
                        var subitemToken_editVillage = ProtoBuf.ProtoReader.StartSubItem(source);
                        var editVillagereadunion = Read(editVillageread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_editVillage, source);
                        if(editVillagereadunion != null)
                        {
                            instance.editVillage = editVillagereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 103:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var respSaveBattleread = instance.respSaveBattle;
                        var subitemToken_respSaveBattle = ProtoBuf.ProtoReader.StartSubItem(source);
                        var respSaveBattlereadunion = Read(respSaveBattleread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_respSaveBattle, source);
                        if(respSaveBattlereadunion != null)
                        {
                            instance.respSaveBattle = respSaveBattlereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 104:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var attackMeread = instance.attackMe;
                        var subitemToken_attackMe = ProtoBuf.ProtoReader.StartSubItem(source);
                        var attackMereadunion = Read(attackMeread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_attackMe, source);
                        if(attackMereadunion != null)
                        {
                            instance.attackMe = attackMereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 105:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var buyBuildingread = instance.buyBuilding;
                        var subitemToken_buyBuilding = ProtoBuf.ProtoReader.StartSubItem(source);
                        var buyBuildingreadunion = Read(buyBuildingread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_buyBuilding, source);
                        if(buyBuildingreadunion != null)
                        {
                            instance.buyBuilding = buyBuildingreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 106:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var upgradeBuildingread = instance.upgradeBuilding;
                        var subitemToken_upgradeBuilding = ProtoBuf.ProtoReader.StartSubItem(source);
                        var upgradeBuildingreadunion = Read(upgradeBuildingread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_upgradeBuilding, source);
                        if(upgradeBuildingreadunion != null)
                        {
                            instance.upgradeBuilding = upgradeBuildingreadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespFinishBuilding is a raksha item, not a protobuf-net type
                    case 107:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var finishBuildingread = instance.finishBuilding;
                        var subitemToken_finishBuilding = ProtoBuf.ProtoReader.StartSubItem(source);
                        var finishBuildingreadunion = Read(finishBuildingread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_finishBuilding, source);
                        if(finishBuildingreadunion != null)
                        {
                            instance.finishBuilding = finishBuildingreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
#if SERIALIZER_011_SHAPES // built WolfServiceResp has no updateProfileExtra
                    case 108:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updateProfileExtraread = instance.updateProfileExtra;
                        var subitemToken_updateProfileExtra = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updateProfileExtrareadunion = Read(updateProfileExtraread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updateProfileExtra, source);
                        if(updateProfileExtrareadunion != null)
                        {
                            instance.updateProfileExtra = updateProfileExtrareadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 110:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var payToSkipBuildingread = instance.payToSkipBuilding;
                        var subitemToken_payToSkipBuilding = ProtoBuf.ProtoReader.StartSubItem(source);
                        var payToSkipBuildingreadunion = Read(payToSkipBuildingread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_payToSkipBuilding, source);
                        if(payToSkipBuildingreadunion != null)
                        {
                            instance.payToSkipBuilding = payToSkipBuildingreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 111:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var buyResourceread = instance.buyResource;
                        var subitemToken_buyResource = ProtoBuf.ProtoReader.StartSubItem(source);
                        var buyResourcereadunion = Read(buyResourceread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_buyResource, source);
                        if(buyResourcereadunion != null)
                        {
                            instance.buyResource = buyResourcereadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespHarvestResource is a raksha item, not a protobuf-net type
                    case 112:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var harvestResourceread = instance.harvestResource;
                        var subitemToken_harvestResource = ProtoBuf.ProtoReader.StartSubItem(source);
                        var harvestResourcereadunion = Read(harvestResourceread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_harvestResource, source);
                        if(harvestResourcereadunion != null)
                        {
                            instance.harvestResource = harvestResourcereadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 113:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var sendChatread = instance.sendChat;
                        var subitemToken_sendChat = ProtoBuf.ProtoReader.StartSubItem(source);
                        var sendChatreadunion = Read(sendChatread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_sendChat, source);
                        if(sendChatreadunion != null)
                        {
                            instance.sendChat = sendChatreadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespGetChat is a raksha item, not a protobuf-net type
                    case 114:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var getChatread = instance.getChat;
                        var subitemToken_getChat = ProtoBuf.ProtoReader.StartSubItem(source);
                        var getChatreadunion = Read(getChatread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_getChat, source);
                        if(getChatreadunion != null)
                        {
                            instance.getChat = getChatreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 115:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var pollread = instance.poll;
                        var subitemToken_poll = ProtoBuf.ProtoReader.StartSubItem(source);
                        var pollreadunion = Read(pollread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_poll, source);
                        if(pollreadunion != null)
                        {
                            instance.poll = pollreadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespHarvestStones is a raksha item, not a protobuf-net type
                    case 118:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var harvestStonesread = instance.harvestStones;
                        var subitemToken_harvestStones = ProtoBuf.ProtoReader.StartSubItem(source);
                        var harvestStonesreadunion = Read(harvestStonesread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_harvestStones, source);
                        if(harvestStonesreadunion != null)
                        {
                            instance.harvestStones = harvestStonesreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 119:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var upgradeTitanread = instance.upgradeTitan;
                        var subitemToken_upgradeTitan = ProtoBuf.ProtoReader.StartSubItem(source);
                        var upgradeTitanreadunion = Read(upgradeTitanread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_upgradeTitan, source);
                        if(upgradeTitanreadunion != null)
                        {
                            instance.upgradeTitan = upgradeTitanreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 120:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var reconcileAttacksread = instance.reconcileAttacks;
                        var subitemToken_reconcileAttacks = ProtoBuf.ProtoReader.StartSubItem(source);
                        var reconcileAttacksreadunion = Read(reconcileAttacksread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_reconcileAttacks, source);
                        if(reconcileAttacksreadunion != null)
                        {
                            instance.reconcileAttacks = reconcileAttacksreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 121:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var fetchVillageLayoutread = instance.fetchVillageLayout;
                        var subitemToken_fetchVillageLayout = ProtoBuf.ProtoReader.StartSubItem(source);
                        var fetchVillageLayoutreadunion = Read(fetchVillageLayoutread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_fetchVillageLayout, source);
                        if(fetchVillageLayoutreadunion != null)
                        {
                            instance.fetchVillageLayout = fetchVillageLayoutreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 122:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var claimRewardread = instance.claimReward;
                        var subitemToken_claimReward = ProtoBuf.ProtoReader.StartSubItem(source);
                        var claimRewardreadunion = Read(claimRewardread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_claimReward, source);
                        if(claimRewardreadunion != null)
                        {
                            instance.claimReward = claimRewardreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 123:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var createAllianceread = instance.createAlliance;
                        var subitemToken_createAlliance = ProtoBuf.ProtoReader.StartSubItem(source);
                        var createAlliancereadunion = Read(createAllianceread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_createAlliance, source);
                        if(createAlliancereadunion != null)
                        {
                            instance.createAlliance = createAlliancereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 125:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var leaveAllianceread = instance.leaveAlliance;
                        var subitemToken_leaveAlliance = ProtoBuf.ProtoReader.StartSubItem(source);
                        var leaveAlliancereadunion = Read(leaveAllianceread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_leaveAlliance, source);
                        if(leaveAlliancereadunion != null)
                        {
                            instance.leaveAlliance = leaveAlliancereadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespGetAllianceMembers is a raksha item, not a protobuf-net type
                    case 126:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var getAllianceMembersread = instance.getAllianceMembers;
                        var subitemToken_getAllianceMembers = ProtoBuf.ProtoReader.StartSubItem(source);
                        var getAllianceMembersreadunion = Read(getAllianceMembersread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_getAllianceMembers, source);
                        if(getAllianceMembersreadunion != null)
                        {
                            instance.getAllianceMembers = getAllianceMembersreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 127:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var findAllianceread = instance.findAlliance;
                        var subitemToken_findAlliance = ProtoBuf.ProtoReader.StartSubItem(source);
                        var findAlliancereadunion = Read(findAllianceread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_findAlliance, source);
                        if(findAlliancereadunion != null)
                        {
                            instance.findAlliance = findAlliancereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 129:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var changeRoleread = instance.changeRole;
                        var subitemToken_changeRole = ProtoBuf.ProtoReader.StartSubItem(source);
                        var changeRolereadunion = Read(changeRoleread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_changeRole, source);
                        if(changeRolereadunion != null)
                        {
                            instance.changeRole = changeRolereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 130:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var kickMemberread = instance.kickMember;
                        var subitemToken_kickMember = ProtoBuf.ProtoReader.StartSubItem(source);
                        var kickMemberreadunion = Read(kickMemberread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_kickMember, source);
                        if(kickMemberreadunion != null)
                        {
                            instance.kickMember = kickMemberreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 131:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var syncAllianceMembershipread = instance.syncAllianceMembership;
                        var subitemToken_syncAllianceMembership = ProtoBuf.ProtoReader.StartSubItem(source);
                        var syncAllianceMembershipreadunion = Read(syncAllianceMembershipread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_syncAllianceMembership, source);
                        if(syncAllianceMembershipreadunion != null)
                        {
                            instance.syncAllianceMembership = syncAllianceMembershipreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 132:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var contributeToAllianceProjectread = instance.contributeToAllianceProject;
                        var subitemToken_contributeToAllianceProject = ProtoBuf.ProtoReader.StartSubItem(source);
                        var contributeToAllianceProjectreadunion = Read(contributeToAllianceProjectread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_contributeToAllianceProject, source);
                        if(contributeToAllianceProjectreadunion != null)
                        {
                            instance.contributeToAllianceProject = contributeToAllianceProjectreadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespGetAllianceProjects is a raksha item, not a protobuf-net type
                    case 133:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var getAllianceProjectsread = instance.getAllianceProjects;
                        var subitemToken_getAllianceProjects = ProtoBuf.ProtoReader.StartSubItem(source);
                        var getAllianceProjectsreadunion = Read(getAllianceProjectsread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_getAllianceProjects, source);
                        if(getAllianceProjectsreadunion != null)
                        {
                            instance.getAllianceProjects = getAllianceProjectsreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 134:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var startContestread = instance.startContest;
                        var subitemToken_startContest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var startContestreadunion = Read(startContestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_startContest, source);
                        if(startContestreadunion != null)
                        {
                            instance.startContest = startContestreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 135:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var nudgeContestread = instance.nudgeContest;
                        var subitemToken_nudgeContest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var nudgeContestreadunion = Read(nudgeContestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_nudgeContest, source);
                        if(nudgeContestreadunion != null)
                        {
                            instance.nudgeContest = nudgeContestreadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespGetWarProgress is a raksha item, not a protobuf-net type
                    case 136:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var getWarProgressread = instance.getWarProgress;
                        var subitemToken_getWarProgress = ProtoBuf.ProtoReader.StartSubItem(source);
                        var getWarProgressreadunion = Read(getWarProgressread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_getWarProgress, source);
                        if(getWarProgressreadunion != null)
                        {
                            instance.getWarProgress = getWarProgressreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 137:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var attackContestNoderead = instance.attackContestNode;
                        var subitemToken_attackContestNode = ProtoBuf.ProtoReader.StartSubItem(source);
                        var attackContestNodereadunion = Read(attackContestNoderead, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_attackContestNode, source);
                        if(attackContestNodereadunion != null)
                        {
                            instance.attackContestNode = attackContestNodereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 139:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var challengeToContestread = instance.challengeToContest;
                        var subitemToken_challengeToContest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var challengeToContestreadunion = Read(challengeToContestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_challengeToContest, source);
                        if(challengeToContestreadunion != null)
                        {
                            instance.challengeToContest = challengeToContestreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 140:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var claimChestread = instance.claimChest;
                        var subitemToken_claimChest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var claimChestreadunion = Read(claimChestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_claimChest, source);
                        if(claimChestreadunion != null)
                        {
                            instance.claimChest = claimChestreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 141:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var leaderboardDashboardread = instance.leaderboardDashboard;
                        var subitemToken_leaderboardDashboard = ProtoBuf.ProtoReader.StartSubItem(source);
                        var leaderboardDashboardreadunion = Read(leaderboardDashboardread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_leaderboardDashboard, source);
                        if(leaderboardDashboardreadunion != null)
                        {
                            instance.leaderboardDashboard = leaderboardDashboardreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 142:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var replayread = instance.replay;
                        var subitemToken_replay = ProtoBuf.ProtoReader.StartSubItem(source);
                        var replayreadunion = Read(replayread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_replay, source);
                        if(replayreadunion != null)
                        {
                            instance.replay = replayreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 143:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var leaderboardread = instance.leaderboard;
                        var subitemToken_leaderboard = ProtoBuf.ProtoReader.StartSubItem(source);
                        var leaderboardreadunion = Read(leaderboardread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_leaderboard, source);
                        if(leaderboardreadunion != null)
                        {
                            instance.leaderboard = leaderboardreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 144:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var setPersonalFlagread = instance.setPersonalFlag;
                        var subitemToken_setPersonalFlag = ProtoBuf.ProtoReader.StartSubItem(source);
                        var setPersonalFlagreadunion = Read(setPersonalFlagread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_setPersonalFlag, source);
                        if(setPersonalFlagreadunion != null)
                        {
                            instance.setPersonalFlag = setPersonalFlagreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 145:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var setAllianceFlagread = instance.setAllianceFlag;
                        var subitemToken_setAllianceFlag = ProtoBuf.ProtoReader.StartSubItem(source);
                        var setAllianceFlagreadunion = Read(setAllianceFlagread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_setAllianceFlag, source);
                        if(setAllianceFlagreadunion != null)
                        {
                            instance.setAllianceFlag = setAllianceFlagreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 146:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var visitPlayerread = instance.visitPlayer;
                        var subitemToken_visitPlayer = ProtoBuf.ProtoReader.StartSubItem(source);
                        var visitPlayerreadunion = Read(visitPlayerread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_visitPlayer, source);
                        if(visitPlayerreadunion != null)
                        {
                            instance.visitPlayer = visitPlayerreadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespGetAlllianceContestHistory is a raksha item, not a protobuf-net type
                    case 147:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var allianceContestHistoryread = instance.allianceContestHistory;
                        var subitemToken_allianceContestHistory = ProtoBuf.ProtoReader.StartSubItem(source);
                        var allianceContestHistoryreadunion = Read(allianceContestHistoryread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_allianceContestHistory, source);
                        if(allianceContestHistoryreadunion != null)
                        {
                            instance.allianceContestHistory = allianceContestHistoryreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 148:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var respNameVillageread = instance.respNameVillage;
                        var subitemToken_respNameVillage = ProtoBuf.ProtoReader.StartSubItem(source);
                        var respNameVillagereadunion = Read(respNameVillageread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_respNameVillage, source);
                        if(respNameVillagereadunion != null)
                        {
                            instance.respNameVillage = respNameVillagereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 149:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var payToSkipContestread = instance.payToSkipContest;
                        var subitemToken_payToSkipContest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var payToSkipContestreadunion = Read(payToSkipContestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_payToSkipContest, source);
                        if(payToSkipContestreadunion != null)
                        {
                            instance.payToSkipContest = payToSkipContestreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 150:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var selectAdvisorread = instance.selectAdvisor;
                        var subitemToken_selectAdvisor = ProtoBuf.ProtoReader.StartSubItem(source);
                        var selectAdvisorreadunion = Read(selectAdvisorread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_selectAdvisor, source);
                        if(selectAdvisorreadunion != null)
                        {
                            instance.selectAdvisor = selectAdvisorreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 151:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var onlineStatusread = instance.onlineStatus;
                        var subitemToken_onlineStatus = ProtoBuf.ProtoReader.StartSubItem(source);
                        var onlineStatusreadunion = Read(onlineStatusread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_onlineStatus, source);
                        if(onlineStatusreadunion != null)
                        {
                            instance.onlineStatus = onlineStatusreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 152:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var completeQuestread = instance.completeQuest;
                        var subitemToken_completeQuest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var completeQuestreadunion = Read(completeQuestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_completeQuest, source);
                        if(completeQuestreadunion != null)
                        {
                            instance.completeQuest = completeQuestreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 153:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var registerDeviceread = instance.registerDevice;
                        var subitemToken_registerDevice = ProtoBuf.ProtoReader.StartSubItem(source);
                        var registerDevicereadunion = Read(registerDeviceread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_registerDevice, source);
                        if(registerDevicereadunion != null)
                        {
                            instance.registerDevice = registerDevicereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 154:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updateAllianceSettingsread = instance.updateAllianceSettings;
                        var subitemToken_updateAllianceSettings = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updateAllianceSettingsreadunion = Read(updateAllianceSettingsread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updateAllianceSettings, source);
                        if(updateAllianceSettingsreadunion != null)
                        {
                            instance.updateAllianceSettings = updateAllianceSettingsreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 155:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var requestMembershipread = instance.requestMembership;
                        var subitemToken_requestMembership = ProtoBuf.ProtoReader.StartSubItem(source);
                        var requestMembershipreadunion = Read(requestMembershipread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_requestMembership, source);
                        if(requestMembershipreadunion != null)
                        {
                            instance.requestMembership = requestMembershipreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 156:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var claimMembershipread = instance.claimMembership;
                        var subitemToken_claimMembership = ProtoBuf.ProtoReader.StartSubItem(source);
                        var claimMembershipreadunion = Read(claimMembershipread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_claimMembership, source);
                        if(claimMembershipreadunion != null)
                        {
                            instance.claimMembership = claimMembershipreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 157:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var approveMembershipread = instance.approveMembership;
                        var subitemToken_approveMembership = ProtoBuf.ProtoReader.StartSubItem(source);
                        var approveMembershipreadunion = Read(approveMembershipread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_approveMembership, source);
                        if(approveMembershipreadunion != null)
                        {
                            instance.approveMembership = approveMembershipreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 158:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var buyChestread = instance.buyChest;
                        var subitemToken_buyChest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var buyChestreadunion = Read(buyChestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_buyChest, source);
                        if(buyChestreadunion != null)
                        {
                            instance.buyChest = buyChestreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 159:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var payForBattleread = instance.payForBattle;
                        var subitemToken_payForBattle = ProtoBuf.ProtoReader.StartSubItem(source);
                        var payForBattlereadunion = Read(payForBattleread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_payForBattle, source);
                        if(payForBattlereadunion != null)
                        {
                            instance.payForBattle = payForBattlereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 160:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var cancelWaitingContestread = instance.cancelWaitingContest;
                        var subitemToken_cancelWaitingContest = ProtoBuf.ProtoReader.StartSubItem(source);
                        var cancelWaitingContestreadunion = Read(cancelWaitingContestread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_cancelWaitingContest, source);
                        if(cancelWaitingContestreadunion != null)
                        {
                            instance.cancelWaitingContest = cancelWaitingContestreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 161:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var chargeBuildingread = instance.chargeBuilding;
                        var subitemToken_chargeBuilding = ProtoBuf.ProtoReader.StartSubItem(source);
                        var chargeBuildingreadunion = Read(chargeBuildingread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_chargeBuilding, source);
                        if(chargeBuildingreadunion != null)
                        {
                            instance.chargeBuilding = chargeBuildingreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 162:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var setAllianceNameread = instance.setAllianceName;
                        var subitemToken_setAllianceName = ProtoBuf.ProtoReader.StartSubItem(source);
                        var setAllianceNamereadunion = Read(setAllianceNameread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_setAllianceName, source);
                        if(setAllianceNamereadunion != null)
                        {
                            instance.setAllianceName = setAllianceNamereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 163:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var reconcileEliteStageread = instance.reconcileEliteStage;
                        var subitemToken_reconcileEliteStage = ProtoBuf.ProtoReader.StartSubItem(source);
                        var reconcileEliteStagereadunion = Read(reconcileEliteStageread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_reconcileEliteStage, source);
                        if(reconcileEliteStagereadunion != null)
                        {
                            instance.reconcileEliteStage = reconcileEliteStagereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 164:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var changeBuildingread = instance.changeBuilding;
                        var subitemToken_changeBuilding = ProtoBuf.ProtoReader.StartSubItem(source);
                        var changeBuildingreadunion = Read(changeBuildingread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_changeBuilding, source);
                        if(changeBuildingreadunion != null)
                        {
                            instance.changeBuilding = changeBuildingreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 165:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var upgradeTroopread = instance.upgradeTroop;
                        var subitemToken_upgradeTroop = ProtoBuf.ProtoReader.StartSubItem(source);
                        var upgradeTroopreadunion = Read(upgradeTroopread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_upgradeTroop, source);
                        if(upgradeTroopreadunion != null)
                        {
                            instance.upgradeTroop = upgradeTroopreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 166:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var startPurchaseread = instance.startPurchase;
                        var subitemToken_startPurchase = ProtoBuf.ProtoReader.StartSubItem(source);
                        var startPurchasereadunion = Read(startPurchaseread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_startPurchase, source);
                        if(startPurchasereadunion != null)
                        {
                            instance.startPurchase = startPurchasereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 167:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var consumePurchaseread = instance.consumePurchase;
                        var subitemToken_consumePurchase = ProtoBuf.ProtoReader.StartSubItem(source);
                        var consumePurchasereadunion = Read(consumePurchaseread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_consumePurchase, source);
                        if(consumePurchasereadunion != null)
                        {
                            instance.consumePurchase = consumePurchasereadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespFreeTopup is a raksha item, not a protobuf-net type
                    case 168:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var freeTopupread = instance.freeTopup;
                        var subitemToken_freeTopup = ProtoBuf.ProtoReader.StartSubItem(source);
                        var freeTopupreadunion = Read(freeTopupread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_freeTopup, source);
                        if(freeTopupreadunion != null)
                        {
                            instance.freeTopup = freeTopupreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
#if SERIALIZER_011_SHAPES // built RespFinishTroop is a raksha item, not a protobuf-net type
                    case 169:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var finishTroopread = instance.finishTroop;
                        var subitemToken_finishTroop = ProtoBuf.ProtoReader.StartSubItem(source);
                        var finishTroopreadunion = Read(finishTroopread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_finishTroop, source);
                        if(finishTroopreadunion != null)
                        {
                            instance.finishTroop = finishTroopreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 170:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var payToSkipTroopread = instance.payToSkipTroop;
                        var subitemToken_payToSkipTroop = ProtoBuf.ProtoReader.StartSubItem(source);
                        var payToSkipTroopreadunion = Read(payToSkipTroopread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_payToSkipTroop, source);
                        if(payToSkipTroopreadunion != null)
                        {
                            instance.payToSkipTroop = payToSkipTroopreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 171:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var startCampaignBattleread = instance.startCampaignBattle;
                        var subitemToken_startCampaignBattle = ProtoBuf.ProtoReader.StartSubItem(source);
                        var startCampaignBattlereadunion = Read(startCampaignBattleread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_startCampaignBattle, source);
                        if(startCampaignBattlereadunion != null)
                        {
                            instance.startCampaignBattle = startCampaignBattlereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 172:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var saveCampaignBattleread = instance.saveCampaignBattle;
                        var subitemToken_saveCampaignBattle = ProtoBuf.ProtoReader.StartSubItem(source);
                        var saveCampaignBattlereadunion = Read(saveCampaignBattleread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_saveCampaignBattle, source);
                        if(saveCampaignBattlereadunion != null)
                        {
                            instance.saveCampaignBattle = saveCampaignBattlereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 173:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var setInAppPurchaseTimelinesread = instance.setInAppPurchaseTimelines;
                        var subitemToken_setInAppPurchaseTimelines = ProtoBuf.ProtoReader.StartSubItem(source);
                        var setInAppPurchaseTimelinesreadunion = Read(setInAppPurchaseTimelinesread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_setInAppPurchaseTimelines, source);
                        if(setInAppPurchaseTimelinesreadunion != null)
                        {
                            instance.setInAppPurchaseTimelines = setInAppPurchaseTimelinesreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 174:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var stashRewardread = instance.stashReward;
                        var subitemToken_stashReward = ProtoBuf.ProtoReader.StartSubItem(source);
                        var stashRewardreadunion = Read(stashRewardread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_stashReward, source);
                        if(stashRewardreadunion != null)
                        {
                            instance.stashReward = stashRewardreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 175:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var consumeInventoryread = instance.consumeInventory;
                        var subitemToken_consumeInventory = ProtoBuf.ProtoReader.StartSubItem(source);
                        var consumeInventoryreadunion = Read(consumeInventoryread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_consumeInventory, source);
                        if(consumeInventoryreadunion != null)
                        {
                            instance.consumeInventory = consumeInventoryreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 176:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var payToSkipProjectDonationread = instance.payToSkipProjectDonation;
                        var subitemToken_payToSkipProjectDonation = ProtoBuf.ProtoReader.StartSubItem(source);
                        var payToSkipProjectDonationreadunion = Read(payToSkipProjectDonationread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_payToSkipProjectDonation, source);
                        if(payToSkipProjectDonationreadunion != null)
                        {
                            instance.payToSkipProjectDonation = payToSkipProjectDonationreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 177:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var enhanceTitanread = instance.enhanceTitan;
                        var subitemToken_enhanceTitan = ProtoBuf.ProtoReader.StartSubItem(source);
                        var enhanceTitanreadunion = Read(enhanceTitanread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_enhanceTitan, source);
                        if(enhanceTitanreadunion != null)
                        {
                            instance.enhanceTitan = enhanceTitanreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 178:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updateRoostersread = instance.updateRoosters;
                        var subitemToken_updateRoosters = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updateRoostersreadunion = Read(updateRoostersread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updateRoosters, source);
                        if(updateRoostersreadunion != null)
                        {
                            instance.updateRoosters = updateRoostersreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 179:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var reportOffenceread = instance.reportOffence;
                        var subitemToken_reportOffence = ProtoBuf.ProtoReader.StartSubItem(source);
                        var reportOffencereadunion = Read(reportOffenceread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_reportOffence, source);
                        if(reportOffencereadunion != null)
                        {
                            instance.reportOffence = reportOffencereadunion;
                        }
                        else
                        {
                        }
                        break;
#if SERIALIZER_011_SHAPES // built RespGetAllianceRecommendations is a raksha item, not a protobuf-net type
                    case 180:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var getAllianceRecommendationsread = instance.getAllianceRecommendations;
                        var subitemToken_getAllianceRecommendations = ProtoBuf.ProtoReader.StartSubItem(source);
                        var getAllianceRecommendationsreadunion = Read(getAllianceRecommendationsread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_getAllianceRecommendations, source);
                        if(getAllianceRecommendationsreadunion != null)
                        {
                            instance.getAllianceRecommendations = getAllianceRecommendationsreadunion;
                        }
                        else
                        {
                        }
                        break;
#endif
                    case 181:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var recordOngoingBattleStartread = instance.recordOngoingBattleStart;
                        var subitemToken_recordOngoingBattleStart = ProtoBuf.ProtoReader.StartSubItem(source);
                        var recordOngoingBattleStartreadunion = Read(recordOngoingBattleStartread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_recordOngoingBattleStart, source);
                        if(recordOngoingBattleStartreadunion != null)
                        {
                            instance.recordOngoingBattleStart = recordOngoingBattleStartreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 182:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var recordOngoingBattleInputread = instance.recordOngoingBattleInput;
                        var subitemToken_recordOngoingBattleInput = ProtoBuf.ProtoReader.StartSubItem(source);
                        var recordOngoingBattleInputreadunion = Read(recordOngoingBattleInputread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_recordOngoingBattleInput, source);
                        if(recordOngoingBattleInputreadunion != null)
                        {
                            instance.recordOngoingBattleInput = recordOngoingBattleInputreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 183:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var requestTroopDonationread = instance.requestTroopDonation;
                        var subitemToken_requestTroopDonation = ProtoBuf.ProtoReader.StartSubItem(source);
                        var requestTroopDonationreadunion = Read(requestTroopDonationread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_requestTroopDonation, source);
                        if(requestTroopDonationreadunion != null)
                        {
                            instance.requestTroopDonation = requestTroopDonationreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 184:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var donateTroopread = instance.donateTroop;
                        var subitemToken_donateTroop = ProtoBuf.ProtoReader.StartSubItem(source);
                        var donateTroopreadunion = Read(donateTroopread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_donateTroop, source);
                        if(donateTroopreadunion != null)
                        {
                            instance.donateTroop = donateTroopreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 185:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var redeemPromoCoderead = instance.redeemPromoCode;
                        var subitemToken_redeemPromoCode = ProtoBuf.ProtoReader.StartSubItem(source);
                        var redeemPromoCodereadunion = Read(redeemPromoCoderead, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_redeemPromoCode, source);
                        if(redeemPromoCodereadunion != null)
                        {
                            instance.redeemPromoCode = redeemPromoCodereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 186:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updateAdviserTitanread = instance.updateAdviserTitan;
                        var subitemToken_updateAdviserTitan = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updateAdviserTitanreadunion = Read(updateAdviserTitanread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updateAdviserTitan, source);
                        if(updateAdviserTitanreadunion != null)
                        {
                            instance.updateAdviserTitan = updateAdviserTitanreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 187:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updatePreviousBattleSetupread = instance.updatePreviousBattleSetup;
                        var subitemToken_updatePreviousBattleSetup = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updatePreviousBattleSetupreadunion = Read(updatePreviousBattleSetupread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updatePreviousBattleSetup, source);
                        if(updatePreviousBattleSetupreadunion != null)
                        {
                            instance.updatePreviousBattleSetup = updatePreviousBattleSetupreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 188:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updateDisabledNotificationsread = instance.updateDisabledNotifications;
                        var subitemToken_updateDisabledNotifications = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updateDisabledNotificationsreadunion = Read(updateDisabledNotificationsread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updateDisabledNotifications, source);
                        if(updateDisabledNotificationsreadunion != null)
                        {
                            instance.updateDisabledNotifications = updateDisabledNotificationsreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 189:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updateSwitchesread = instance.updateSwitches;
                        var subitemToken_updateSwitches = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updateSwitchesreadunion = Read(updateSwitchesread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updateSwitches, source);
                        if(updateSwitchesreadunion != null)
                        {
                            instance.updateSwitches = updateSwitchesreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 190:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updatePushNotificationTimesread = instance.updatePushNotificationTimes;
                        var subitemToken_updatePushNotificationTimes = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updatePushNotificationTimesreadunion = Read(updatePushNotificationTimesread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updatePushNotificationTimes, source);
                        if(updatePushNotificationTimesreadunion != null)
                        {
                            instance.updatePushNotificationTimes = updatePushNotificationTimesreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 191:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var updateRateGameread = instance.updateRateGame;
                        var subitemToken_updateRateGame = ProtoBuf.ProtoReader.StartSubItem(source);
                        var updateRateGamereadunion = Read(updateRateGameread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_updateRateGame, source);
                        if(updateRateGamereadunion != null)
                        {
                            instance.updateRateGame = updateRateGamereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 192:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var startKingdomLeagueread = instance.startKingdomLeague;
                        var subitemToken_startKingdomLeague = ProtoBuf.ProtoReader.StartSubItem(source);
                        var startKingdomLeaguereadunion = Read(startKingdomLeagueread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_startKingdomLeague, source);
                        if(startKingdomLeaguereadunion != null)
                        {
                            instance.startKingdomLeague = startKingdomLeaguereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 193:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var startPersonalTournamentread = instance.startPersonalTournament;
                        var subitemToken_startPersonalTournament = ProtoBuf.ProtoReader.StartSubItem(source);
                        var startPersonalTournamentreadunion = Read(startPersonalTournamentread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_startPersonalTournament, source);
                        if(startPersonalTournamentreadunion != null)
                        {
                            instance.startPersonalTournament = startPersonalTournamentreadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 194:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var startEliteModeread = instance.startEliteMode;
                        var subitemToken_startEliteMode = ProtoBuf.ProtoReader.StartSubItem(source);
                        var startEliteModereadunion = Read(startEliteModeread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_startEliteMode, source);
                        if(startEliteModereadunion != null)
                        {
                            instance.startEliteMode = startEliteModereadunion;
                        }
                        else
                        {
                        }
                        break;
                    case 195:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var claimLoginRewardread = instance.claimLoginReward;
                        var subitemToken_claimLoginReward = ProtoBuf.ProtoReader.StartSubItem(source);
                        var claimLoginRewardreadunion = Read(claimLoginRewardread, source);
                        ProtoBuf.ProtoReader.EndSubItem(subitemToken_claimLoginReward, source);
                        if(claimLoginRewardreadunion != null)
                        {
                            instance.claimLoginReward = claimLoginRewardreadunion;
                        }
                        else
                        {
                        }
                        break;
                    // Any field number not listed, including the gaps in the result range, is
                    // copied into the instance's extension data rather than skipped. This keeps
                    // unknown fields so they can be written back out. It needs the instance to
                    // exist, which is why it is created first.
                    default:
                        if(instance == null)
                        {
                            instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // AppendExtensionData consumes the whole field, whatever its wire type, so
                        // the loop resumes at the next field header.
                        source.SkipField();
                        break;
                }
            }

            // An empty message has no fields, so no case ever creates the instance. Creating it
            // here means an empty payload still gives a default WolfServiceResp, never null.
            if(instance == null)
            {
                instance = new global::com.torvinex.wolf.commands.WolfServiceResp();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion

    }
    #pragma warning restore CS1591, CS0612, CS3021

