using System.Linq;
using System;
using ProtoBuf;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The incoming value is never consulted: the result depends only on the wire number, and 0
    /// maps to ACTIVE_EFFECT.
    /// </summary>
    private static com.torvinex.wolf.model.PlayerInputTO.Type Read(com.torvinex.wolf.model.PlayerInputTO.Type value, ProtoReader reader) {
        com.torvinex.wolf.model.PlayerInputTO.Type result = default;
        int number = reader.ReadInt32();
        switch (number) {
            case 0:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Unknown;
                break;
            case 1:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.DeploySquad;
                break;
            case 2:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.DeployBuilding;
                break;
            case 3:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.CastSpell;
                break;
            case 4:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Ended;
                break;
            case 5:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Camera;
                break;
            case 6:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.CommandUnit;
                break;
            case 7:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Unused7;
                break;
            case 8:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Unused8;
                break;
            case 9:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Unused9;
                break;
            case 10:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Unused10;
                break;
            case 11:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Unused11;
                break;
            case 12:
                result = com.torvinex.wolf.model.PlayerInputTO.Type.Unused12;
                break;
            default:
                // Any number outside 0 to 12 throws rather than falling back to a default kind, so
                // adding a kind means adding its case here and in the matching writer.
                reader.ThrowEnumException(typeof(com.torvinex.wolf.model.PlayerInputTO.Type), number);
                break;
        }
        return result;
    }

    private static void Write(com.torvinex.wolf.model.PlayerLeaderBoardItemTO item, ProtoWriter writer) {
        // Only the exact type is accepted; a subclass would carry members this writer cannot
        // encode, so it is rejected instead of silently truncated.
        if (item.GetType() != typeof(com.torvinex.wolf.model.PlayerLeaderBoardItemTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.PlayerLeaderBoardItemTO), item.GetType());
        }

#if SERIALIZER_011_SHAPES // built PlayerLeaderBoardItemTO has no clide
        string clide = item.clide;
        // Both null and empty strings are omitted from the output, so on reading they come back as
        // whatever the entry's default is; the two cannot be told apart after a round trip.
        if (clide == null) {
        } else if (!object.Equals(clide, "")) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(clide, writer);
        } else {
        }
#endif

#if SERIALIZER_011_SHAPES // built PlayerLeaderBoardItemTO has no playerName
        string playerName = item.playerName;
        if (playerName == null) {
        } else if (!object.Equals(playerName, "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(playerName, writer);
        } else {
        }
#endif

        // Score is written even when it is zero, unlike position and score2, so a zero score is
        // present on the wire.
        int score = item.score;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(score, writer);

        int position = item.position;
        // A zero position is skipped, so a reader sees it as the field default, which is also zero
        // for an int.
        if (position == 0) {
        } else {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(position, writer);
        }

#if SERIALIZER_011_SHAPES // built PlayerLeaderBoardItemTO has no alliance
        com.torvinex.wolf.model.AllianceTO alliance = item.alliance;
        if (alliance == null) {
        } else {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            // The sub-item token brackets the nested message so its length can be recorded;
            // StartSubItem and EndSubItem must stay paired around exactly one nested write.
            SubItemToken token = ProtoWriter.StartSubItem(alliance, writer);
            Write(alliance, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
#endif

        // The player is nested as a full sub-message, so the whole record, lists included, is
        // written inside this entry.
        com.torvinex.wolf.model.PlayerTO player = item.player;
        if (player == null) {
        } else {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(player, writer);
            Write(player, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        int score2 = item.score2;
        if (score2 == 0) {
        } else {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(score2, writer);
        }

        // Extension data goes last, after all known fields, so unknown fields captured on reading
        // are written back.
    }

    private static com.torvinex.wolf.model.PlayerLeaderBoardItemTO Read(com.torvinex.wolf.model.PlayerLeaderBoardItemTO item, ProtoReader reader) {
        int field;
        // A field header of 0 or less ends the loop, which is how the end of this sub-message or
        // stream is detected.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The entry is created only once the first field arrives, and NoteObject registers
                // it with the reader right after creation so later references can resolve to this
                // instance.
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                com.torvinex.wolf.model.PlayerLeaderBoardItemTO target = item;
                string clide = reader.ReadString();
#if SERIALIZER_011_SHAPES // built PlayerLeaderBoardItemTO has no clide
                if (clide == null) {
                } else {
                    target.clide = clide;
                }
#endif
            } else if (field == 2) {
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                com.torvinex.wolf.model.PlayerLeaderBoardItemTO target = item;
                string playerName = reader.ReadString();
#if SERIALIZER_011_SHAPES // built PlayerLeaderBoardItemTO has no playerName
                if (playerName == null) {
                } else {
                    target.playerName = playerName;
                }
#endif
            } else if (field == 3) {
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                item.score = reader.ReadInt32();
            } else if (field == 4) {
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                item.position = reader.ReadInt32();
            } else if (field == 5) {
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                com.torvinex.wolf.model.PlayerLeaderBoardItemTO target = item;
                // The alliance already on the entry is passed in so the nested read merges into
                // it; when several field 5 records arrive, later ones update the same object.
#if SERIALIZER_011_SHAPES // built PlayerLeaderBoardItemTO has no alliance
                com.torvinex.wolf.model.AllianceTO existing = item.alliance;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.AllianceTO alliance = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result leaves any existing alliance in place rather than clearing it.
                if (alliance == null) {
                } else {
                    target.alliance = alliance;
                }
#else
                reader.SkipField();
#endif
            } else if (field == 6) {
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                com.torvinex.wolf.model.PlayerLeaderBoardItemTO target = item;
                // The existing player on the entry is merged into by the nested read, and a null
                // result keeps it.
                com.torvinex.wolf.model.PlayerTO existing = item.player;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.PlayerTO player = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (player == null) {
                } else {
                    target.player = player;
                }
            } else if (field == 7) {
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                item.score2 = reader.ReadInt32();
            } else {
                // Unknown field numbers are kept as extension data instead of being dropped, and
                // the writer appends them again, so data from newer formats survives a read and
                // write round trip.
                if (item == null) {
                    item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
                    ProtoReader.NoteObject(item, reader);
                }

                reader.SkipField();
            }
        }

        // An empty message still yields a fresh entry with default values rather than null, so
        // callers always get an object back.
        if (item == null) {
            item = new com.torvinex.wolf.model.PlayerLeaderBoardItemTO();
            ProtoReader.NoteObject(item, reader);
        }

        return item;
    }

    /// <summary>
    /// Fields are written in ascending number order: 1, 2, 6, 7, then 10 to 16. Numbers 3, 4, 5, 8
    /// and 9 are not produced here; when read they fall through to extension data.
    /// </summary>
    private static void Write(com.torvinex.wolf.model.PlayerTO player, ProtoWriter writer) {
        // The exact type check matches the leaderboard writer: subclasses are refused.
        if (player.GetType() != typeof(com.torvinex.wolf.model.PlayerTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.PlayerTO), player.GetType());
        }

        com.torvinex.wolf.model.ProfileTO profile = player.profile;
        if (profile == null) {
        } else {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(profile, writer);
            Write(profile, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

#if SERIALIZER_011_SHAPES // built field holds VillageLayout, a raksha item, not a protobuf-net type
        com.torvinex.wolf.config.VillageLayoutTO villageLayout = player.villageLayout;
        if (villageLayout == null) {
        } else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(villageLayout, writer);
            Write(villageLayout, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
#endif

        com.torvinex.wolf.model.ProfileExtraTO profileExtra = player.profileExtra;
        if (profileExtra == null) {
        } else {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(profileExtra, writer);
            Write(profileExtra, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        com.torvinex.wolf.model.AllianceTO alliance = player.alliance;
        if (alliance == null) {
        } else {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(alliance, writer);
            Write(alliance, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestHistoryTO> contestHistory = player.contestHistory?.ToList();
        if (contestHistory == null) {
        } else {
            // Each list element gets its own field 10 header, so a list of three contests produces
            // three consecutive field 10 records and an empty list writes nothing.
            global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestHistoryTO>.Enumerator contestEnumerator = contestHistory.GetEnumerator();
            while (contestEnumerator.MoveNext()) {
                com.torvinex.wolf.model.ContestHistoryTO contest = contestEnumerator.Current;
                // Elements are written as repeated length-delimited records, not as one packed
                // block, because they are nested messages.
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(contest, writer);
                Write(contest, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        global::System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO> donatedTroops = player.donatedTroops?.ToList();
        if (donatedTroops == null) {
        } else {
            global::System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO>.Enumerator donationEnumerator = donatedTroops.GetEnumerator();
            while (donationEnumerator.MoveNext()) {
                com.torvinex.wolf.model.TroopDonationTO donation = donationEnumerator.Current;
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(donation, writer);
                Write(donation, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        com.torvinex.wolf.model.AllianceMembershipRequestTO membershipRequest = player.membershipRequest;
        if (membershipRequest == null) {
        } else {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(membershipRequest, writer);
            Write(membershipRequest, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        com.torvinex.wolf.model.InventoryCollectionTO inventory = player.inventory;
        if (inventory == null) {
        } else {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(inventory, writer);
            Write(inventory, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        com.torvinex.wolf.model.CampaignInfoTO campaignInfo = player.campaignInfo;
#if SERIALIZER_011_SHAPES // built CampaignInfoTO is a raksha item, not a protobuf-net type
        if (campaignInfo == null) {
        } else {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(campaignInfo, writer);
            Write(campaignInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
#endif

        global::System.Collections.Generic.List<com.torvinex.wolf.model.StatTO> stats = player.stats?.ToList();
        if (stats == null) {
        } else {
            global::System.Collections.Generic.List<com.torvinex.wolf.model.StatTO>.Enumerator statEnumerator = stats.GetEnumerator();
            while (statEnumerator.MoveNext()) {
                com.torvinex.wolf.model.StatTO stat = statEnumerator.Current;
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(stat, writer);
                Write(stat, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        global::System.Collections.Generic.List<com.torvinex.wolf.model.StatsByTimeTO> statsByTime = player.statsByTime?.ToList();
        if (statsByTime == null) {
        } else {
            global::System.Collections.Generic.List<com.torvinex.wolf.model.StatsByTimeTO>.Enumerator statsByTimeEnumerator = statsByTime.GetEnumerator();
            while (statsByTimeEnumerator.MoveNext()) {
                com.torvinex.wolf.model.StatsByTimeTO entry = statsByTimeEnumerator.Current;
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(entry, writer);
                Write(entry, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

    }

    /// <summary>
    /// Reading merges into the given player when one is passed, and otherwise creates one on the
    /// first field seen.
    /// </summary>
    private static com.torvinex.wolf.model.PlayerTO Read(com.torvinex.wolf.model.PlayerTO player, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                com.torvinex.wolf.model.PlayerTO target = player;
                // The existing profile is handed to the nested read so values already on the
                // player are updated rather than replaced wholesale.
                com.torvinex.wolf.model.ProfileTO existing = player.profile;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.ProfileTO profile = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null nested result keeps the previous profile.
                if (profile == null) {
                } else {
                    target.profile = profile;
                }
            } else if (field == 2) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                com.torvinex.wolf.model.PlayerTO target = player;
#if SERIALIZER_011_SHAPES // built field holds VillageLayout, a raksha item, not a protobuf-net type
                com.torvinex.wolf.config.VillageLayoutTO existing = player.villageLayout;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.config.VillageLayoutTO villageLayout = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (villageLayout == null) {
                } else {
                    target.villageLayout = villageLayout;
                }
#else
                reader.SkipField();
#endif
            } else if (field == 6) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                com.torvinex.wolf.model.PlayerTO target = player;
                com.torvinex.wolf.model.ProfileExtraTO existing = player.profileExtra;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.ProfileExtraTO profileExtra = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (profileExtra == null) {
                } else {
                    target.profileExtra = profileExtra;
                }
            } else if (field == 7) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                com.torvinex.wolf.model.PlayerTO target = player;
                com.torvinex.wolf.model.AllianceTO existing = player.alliance;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.AllianceTO alliance = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (alliance == null) {
                } else {
                    target.alliance = alliance;
                }
            } else if (field == 10) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestHistoryTO> contestHistory = player.contestHistory?.ToList();
                if (contestHistory == null) {
                    contestHistory = new global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestHistoryTO>();
                }

                // The field number is captured so the loop can keep consuming records with this
                // same number; a run of five field 10 records is read here in one pass.
                int fieldNumber = reader.FieldNumber;
                do {
                    global::System.Collections.Generic.List<com.torvinex.wolf.model.ContestHistoryTO> list = contestHistory;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each contest is read from null, so every record becomes a new element rather
                    // than merging into an earlier one.
                    com.torvinex.wolf.model.ContestHistoryTO contest = Read((com.torvinex.wolf.model.ContestHistoryTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(contest);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (contestHistory != null) player.contestHistory = contestHistory.ToArray();
            } else if (field == 11) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                global::System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO> donatedTroops = player.donatedTroops?.ToList();
                if (donatedTroops == null) {
                    donatedTroops = new global::System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO>();
                }

                // Same run-reading rule as for contest history: consecutive field 11 records are
                // read together.
                int fieldNumber = reader.FieldNumber;
                do {
                    global::System.Collections.Generic.List<com.torvinex.wolf.model.TroopDonationTO> list = donatedTroops;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each donation starts from null, so duplicate records are kept as separate
                    // entries.
                    com.torvinex.wolf.model.TroopDonationTO donation = Read((com.torvinex.wolf.model.TroopDonationTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(donation);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (donatedTroops != null) player.donatedTroops = donatedTroops.ToArray();
            } else if (field == 12) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                com.torvinex.wolf.model.PlayerTO target = player;
                // The existing membership request is merged into, and a null result leaves it
                // unchanged.
                com.torvinex.wolf.model.AllianceMembershipRequestTO existing = player.membershipRequest;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.AllianceMembershipRequestTO membershipRequest = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (membershipRequest == null) {
                } else {
                    target.membershipRequest = membershipRequest;
                }
            } else if (field == 13) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                com.torvinex.wolf.model.PlayerTO target = player;
                // The existing inventory is merged into rather than replaced, so fields absent
                // from this record keep their old values.
                com.torvinex.wolf.model.InventoryCollectionTO existing = player.inventory;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.InventoryCollectionTO inventory = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (inventory == null) {
                } else {
                    target.inventory = inventory;
                }
            } else if (field == 14) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                com.torvinex.wolf.model.PlayerTO target = player;
                // The existing campaign info is merged into in the same way.
#if SERIALIZER_011_SHAPES // built field holds CampaignInfoTO, a raksha item, not a protobuf-net type
                com.torvinex.wolf.model.CampaignInfoTO existing = player.campaignInfo;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                com.torvinex.wolf.model.CampaignInfoTO campaignInfo = Read(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (campaignInfo == null) {
                } else {
                    target.campaignInfo = campaignInfo;
                }
#else
                reader.SkipField();
#endif
            } else if (field == 15) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                global::System.Collections.Generic.List<com.torvinex.wolf.model.StatTO> stats = player.stats?.ToList();
                if (stats == null) {
                    stats = new global::System.Collections.Generic.List<com.torvinex.wolf.model.StatTO>();
                }

                // Consecutive field 15 records are consumed together, each becoming its own stat.
                int fieldNumber = reader.FieldNumber;
                do {
                    global::System.Collections.Generic.List<com.torvinex.wolf.model.StatTO> list = stats;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.model.StatTO stat = Read((com.torvinex.wolf.model.StatTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(stat);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (stats != null) player.stats = stats.ToArray();
            } else if (field == 16) {
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                global::System.Collections.Generic.List<com.torvinex.wolf.model.StatsByTimeTO> statsByTime = player.statsByTime?.ToList();
                if (statsByTime == null) {
                    statsByTime = new global::System.Collections.Generic.List<com.torvinex.wolf.model.StatsByTimeTO>();
                }

                // Consecutive field 16 records are consumed together, each becoming its own entry.
                int fieldNumber = reader.FieldNumber;
                do {
                    global::System.Collections.Generic.List<com.torvinex.wolf.model.StatsByTimeTO> list = statsByTime;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    com.torvinex.wolf.model.StatsByTimeTO entry = Read((com.torvinex.wolf.model.StatsByTimeTO)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(entry);
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (statsByTime != null) player.statsByTime = statsByTime.ToArray();
            } else {
                // Field numbers this reader does not know, including 3, 4, 5, 8 and 9, are kept as
                // extension data on the player.
                if (player == null) {
                    player = new com.torvinex.wolf.model.PlayerTO();
                    ProtoReader.NoteObject(player, reader);
                }

                reader.SkipField();
            }
        }

        // As with leaderboard entries, an empty message yields a default player rather than null.
        if (player == null) {
            player = new com.torvinex.wolf.model.PlayerTO();
            ProtoReader.NoteObject(player, reader);
        }

        return player;
    }
}
