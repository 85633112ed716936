using System.Linq;
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges the stream into the given instance, or creates one if it is null. Fields absent from
    /// the stream keep their current values.
    /// </summary>
    private static com.torvinex.wolf.commands.TroopDonationReqNotificationTO Read(com.torvinex.wolf.commands.TroopDonationReqNotificationTO instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is created only when the first field arrives. Each case repeats
                    // this check because fields can come in any order.
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
                        // Registers the new object with the reader before its fields are read, so
                        // reference tracking can resolve it while it is still being filled.
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.TroopDonationReqNotificationTO clideTarget = instance;
                    string clide = source.ReadString();
                    // A null read leaves the earlier value in place instead of clearing it. The
                    // same rule applies to the other string fields.
                    if (clide != null)
                    {
                        clideTarget.clide = clide;
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.TroopDonationReqNotificationTO nameTarget = instance;
                    string playerName = source.ReadString();
                    if (playerName != null)
                    {
                        nameTarget.playerName = playerName;
                    }
                    break;
                case 3:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // A repeated field overwrites the earlier value; the last occurrence wins.
                    instance.portalLevel = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.TroopDonationReqNotificationTO commentTarget = instance;
                    string comment = source.ReadString();
                    if (comment != null)
                    {
                        commentTarget.comment = comment;
                    }
                    break;
                case 5:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    List<com.torvinex.wolf.model.TroopDonationTO> donations = instance.donations?.ToList();
                    if (donations == null)
                    {
                        donations = new List<com.torvinex.wolf.model.TroopDonationTO>();
                    }
                    // Consecutive entries with this same field number are read in one pass. The
                    // loop stops at the first header with a different number, which the outer loop
                    // then handles.
                    int listField = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.model.TroopDonationTO> list = donations;
                        // Each donation is a length-prefixed sub-message. StartSubItem and
                        // EndSubItem limit the nested Read to that length, so it cannot consume
                        // the fields that follow.
                        global::ProtoBuf.SubItemToken donationToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a fresh donation for every
                        // entry, so entries never merge into one another.
                        com.torvinex.wolf.model.TroopDonationTO donation = Read((com.torvinex.wolf.model.TroopDonationTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(donationToken, source);
                        list.Add(donation);
                    }
                    while (source.TryReadFieldHeader(listField));
                    if (donations != null) instance.donations = donations.ToArray();
                    break;
#if SERIALIZER_011_SHAPES // built field holds PersonalFlag, a raksha item, not a protobuf-net type
                case 6:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    com.torvinex.wolf.commands.TroopDonationReqNotificationTO flagTarget = instance;
                    com.torvinex.wolf.config.PersonalFlagTO existingFlag = instance.playerFlag;
                    global::ProtoBuf.SubItemToken flagToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing flag is passed in so a flag arriving in the stream merges into
                    // it rather than replacing it. If the field appears twice, the second
                    // occurrence updates the first.
                    com.torvinex.wolf.config.PersonalFlagTO flag = Read(existingFlag, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(flagToken, source);
                    if (flag != null)
                    {
                        flagTarget.playerFlag = flag;
                    }
                    break;
#endif
                default:
                    if (instance == null)
                    {
                        com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Unknown field numbers are kept on the instance, so writing it out again does
                    // not drop data from newer message versions.
                    source.SkipField();
                    break;
            }
        }
        // An empty message, where the loop never runs, still yields a default instance rather than
        // null.
        if (instance == null)
        {
            com.torvinex.wolf.commands.TroopDonationReqNotificationTO created = new com.torvinex.wolf.commands.TroopDonationReqNotificationTO();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
}
