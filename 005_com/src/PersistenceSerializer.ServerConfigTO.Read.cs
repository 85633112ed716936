using System.Collections.Generic;
using System.Reflection.Emit;
using ProtoBuf;
using ProtoBuf.Serializers;
using com.torvinex.wolf.serverconfig;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges one ServerConfigTO record from the reader into obj and returns it. obj may be null:
    /// an instance is created on the first field or, for an empty stream, just before returning, so
    /// the result is never null. When obj is passed in, fields absent from the stream keep their
    /// current values.
    /// </summary>
    private static global::com.torvinex.wolf.serverconfig.ServerConfigTO Read(global::com.torvinex.wolf.serverconfig.ServerConfigTO obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
        // sub-item, which ends the loop. Fields may arrive in any order, and a scalar field that
        // appears twice keeps its last value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    // The instance is created only once a field header has been read, and
                    // NoteObject registers it with the reader before any field is read into it.
                    // Every case repeats this guard because any field number can come first.
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxVillageVersions = source.ReadUInt32();
                    break;
                }
                case 2: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxBattleHistoryDays = source.ReadUInt32();
                    break;
                }
                case 3: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxBattleHistoryItems = source.ReadUInt32();
                    break;
                }
#if SERIALIZER_011_SHAPES // no piece reads or writes ValidationConfigTO
                case 4: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // StartSubItem bounds the reader to this length-delimited section. The nested
                    // Read stops at that boundary instead of running into the parent's fields.
                    // EndSubItem must be called with the same token before any further parent
                    // field is read.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current validationConfig is passed in, so a repeated field 4 merges into
                    // the same object instead of replacing it.
                    global::com.torvinex.wolf.serverconfig.ValidationConfigTO validationConfigValue = global::PersistenceSerializer.Read((obj).validationConfig, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result keeps the existing section rather than clearing it.
                    if (validationConfigValue != null)
                    {
                        (obj).validationConfig = validationConfigValue;
                    }
                    break;
                }
#endif
                case 5: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Sub-message read. It follows the same merge rule as validationConfig: the
                    // existing value is passed in, and a null result keeps it.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.MatchMakingConfigTO matchMakingConfigValue = global::PersistenceSerializer.Read((obj).matchMakingConfig, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (matchMakingConfigValue != null)
                    {
                        (obj).matchMakingConfig = matchMakingConfigValue;
                    }
                    break;
                }
                case 6: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxMembershipNotifications = source.ReadUInt32();
                    break;
                }
                case 7: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).lockContestTTLSecs = source.ReadUInt32();
                    break;
                }
                case 8: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).pollingOverlapSecs = source.ReadUInt32();
                    break;
                }
#if SERIALIZER_011_SHAPES // no piece reads or writes WarConfigTO
                case 9: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Bounded sub-message read that merges into the existing warConfig.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.WarConfigTO warConfigValue = global::PersistenceSerializer.Read((obj).warConfig, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (warConfigValue != null)
                    {
                        (obj).warConfig = warConfigValue;
                    }
                    break;
                }
#endif
                case 10: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // New entries are appended to whatever list obj already holds, so reading into
                    // an existing config extends the list rather than replacing it. The same holds
                    // when entries for this field are not contiguous and the case is entered
                    // again.
                    List<com.torvinex.wolf.serverconfig.ChestConfigTO> chestsList = (obj).chests;
                    // The null check lets the loop below run and consume every entry's bytes,
                    // whatever obj holds.
                    if (chestsList == null)
                    {
                        chestsList = new List<global::com.torvinex.wolf.serverconfig.ChestConfigTO>();
                    }
                    // Entries of a repeated field are encoded as separate records that share one
                    // field number. This captures that number so the loop below can consume
                    // consecutive entries in a single pass.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry is read with a null target so it becomes a new object rather
                        // than merging into an earlier entry.
                        global::com.torvinex.wolf.serverconfig.ChestConfigTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.ChestConfigTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        chestsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 11: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.RewardSetTO> rewardSetsList = (obj).rewardSets;
                    if (rewardSetsList == null)
                    {
                        rewardSetsList = new List<global::com.torvinex.wolf.serverconfig.RewardSetTO>();
                    }
                    // Consecutive field 11 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.RewardSetTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.RewardSetTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        rewardSetsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 12: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).onlineNotificationsTTLSecs = source.ReadUInt32();
                    break;
                }
                case 13: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).allianceChatTTLHours = source.ReadUInt32();
                    break;
                }
                case 15: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).contestInitialMorale = source.ReadUInt32();
                    break;
                }
                case 16: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).allianceContestHistoryTTLDays = source.ReadUInt32();
                    break;
                }
                case 17: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).contestChatTTLHours = source.ReadUInt32();
                    break;
                }
                case 19: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // A null result leaves the previous startVillage in place. An empty string is
                    // still assigned.
                    string startVillageValue = source.ReadString();
                    if (startVillageValue != null)
                    {
                        (obj).startVillage = startVillageValue;
                    }
                    break;
                }
                case 20: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.MatchMakingCampaignMatchTO> campaignMatchMatchingList = (obj).campaignMatchMatching;
                    if (campaignMatchMatchingList == null)
                    {
                        campaignMatchMatchingList = new List<global::com.torvinex.wolf.serverconfig.MatchMakingCampaignMatchTO>();
                    }
                    // Consecutive field 20 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.MatchMakingCampaignMatchTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.MatchMakingCampaignMatchTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        campaignMatchMatchingList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 21: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // A null result keeps the prior value, the same as startVillage.
                    string autoCreatedAllianceNamePartValue = source.ReadString();
                    if (autoCreatedAllianceNamePartValue != null)
                    {
                        (obj).autoCreatedAllianceNamePart = autoCreatedAllianceNamePartValue;
                    }
                    break;
                }
                case 22: {
                    // This field is read as a 64-bit unsigned value. A 32-bit read here would not
                    // match the field's encoding.
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).checkpointInterval = source.ReadUInt64();
                    break;
                }
                case 23: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Bounded sub-message read that merges into the existing features section.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.FeaturesTO featuresValue = global::PersistenceSerializer.Read((obj).features, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (featuresValue != null)
                    {
                        (obj).features = featuresValue;
                    }
                    break;
                }
                case 24: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).snsAttackIntervalHours = source.ReadUInt32();
                    break;
                }
                case 26: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).unclaimedRewardsTTLDays = source.ReadUInt32();
                    break;
                }
                case 27: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).statsTTLDays = source.ReadUInt32();
                    break;
                }
                case 28: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).titanXpProbabilityPerStar = source.ReadUInt32();
                    break;
                }
                case 29: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).titanXpPossibleGainPercentage = source.ReadUInt32();
                    break;
                }
                case 30: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).autoMutePlayerThresholdMinutes = source.ReadUInt32();
                    break;
                }
                case 31: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).autoMutePlayerMsgThreshold = source.ReadUInt32();
                    break;
                }
                case 32: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).autoMutePlayerDurationMinutes = source.ReadUInt32();
                    break;
                }
                case 33: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.BattleRewardChestTO> battleRewardChestList = (obj).battleRewardChest;
                    if (battleRewardChestList == null)
                    {
                        battleRewardChestList = new List<global::com.torvinex.wolf.serverconfig.BattleRewardChestTO>();
                    }
                    // Consecutive field 33 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.BattleRewardChestTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.BattleRewardChestTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        battleRewardChestList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 34: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).playerReportFrequencyPerPlayerDays = source.ReadUInt32();
                    break;
                }
                case 35: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).lapsedPlayerDays = source.ReadUInt32();
                    break;
                }
                case 36: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Bounded sub-message read that merges into the existing systemConfig.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.SystemConfigTO systemConfigValue = global::PersistenceSerializer.Read((obj).systemConfig, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (systemConfigValue != null)
                    {
                        (obj).systemConfig = systemConfigValue;
                    }
                    break;
                }
                case 37: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Bounded sub-message read that merges into the existing battleValidator.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.BattleValidatorConfigTO battleValidatorValue = global::PersistenceSerializer.Read((obj).battleValidator, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (battleValidatorValue != null)
                    {
                        (obj).battleValidator = battleValidatorValue;
                    }
                    break;
                }
                case 38: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Bounded sub-message read that merges into the existing
                    // allianceRecommendationConfig.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.AllianceRecommendationConfigTO allianceRecommendationConfigValue = global::PersistenceSerializer.Read((obj).allianceRecommendationConfig, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (allianceRecommendationConfigValue != null)
                    {
                        (obj).allianceRecommendationConfig = allianceRecommendationConfigValue;
                    }
                    break;
                }
                case 39: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.ShardConfigTO> shardConfigList = (obj).shardConfig;
                    if (shardConfigList == null)
                    {
                        shardConfigList = new List<global::com.torvinex.wolf.serverconfig.ShardConfigTO>();
                    }
                    // Consecutive field 39 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.ShardConfigTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.ShardConfigTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        shardConfigList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 40: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.MatchingLookupTO> matchingLookupsList = (obj).matchingLookups;
                    if (matchingLookupsList == null)
                    {
                        matchingLookupsList = new List<global::com.torvinex.wolf.serverconfig.MatchingLookupTO>();
                    }
                    // Consecutive field 40 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.MatchingLookupTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.MatchingLookupTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        matchingLookupsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 41: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.MatchingOffensiveSkillModifierLookupTO> matchingOffensiveSkillModifierLookupsList = (obj).matchingOffensiveSkillModifierLookups;
                    if (matchingOffensiveSkillModifierLookupsList == null)
                    {
                        matchingOffensiveSkillModifierLookupsList = new List<global::com.torvinex.wolf.serverconfig.MatchingOffensiveSkillModifierLookupTO>();
                    }
                    // Consecutive field 41 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.MatchingOffensiveSkillModifierLookupTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.MatchingOffensiveSkillModifierLookupTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        matchingOffensiveSkillModifierLookupsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 42: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO> matchingDefensiveSkillModifierLookupsList = (obj).matchingDefensiveSkillModifierLookups;
                    if (matchingDefensiveSkillModifierLookupsList == null)
                    {
                        matchingDefensiveSkillModifierLookupsList = new List<global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO>();
                    }
                    // Consecutive field 42 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.MatchingDefensiveSkillModifierLookupTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        matchingDefensiveSkillModifierLookupsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 43: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.MatchingSkillTransferKLookupTO> matchingSkillTransferKLookupsList = (obj).matchingSkillTransferKLookups;
                    if (matchingSkillTransferKLookupsList == null)
                    {
                        matchingSkillTransferKLookupsList = new List<global::com.torvinex.wolf.serverconfig.MatchingSkillTransferKLookupTO>();
                    }
                    // Consecutive field 43 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.MatchingSkillTransferKLookupTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.MatchingSkillTransferKLookupTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        matchingSkillTransferKLookupsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 44: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Bounded sub-message read that merges into the existing cacheConfig.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.CacheConfigTO cacheConfigValue = global::PersistenceSerializer.Read((obj).cacheConfig, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (cacheConfigValue != null)
                    {
                        (obj).cacheConfig = cacheConfigValue;
                    }
                    break;
                }
                case 45: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.HonourLookupTO> honourLookupsList = (obj).honourLookups;
                    if (honourLookupsList == null)
                    {
                        honourLookupsList = new List<global::com.torvinex.wolf.serverconfig.HonourLookupTO>();
                    }
                    // Consecutive field 45 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.HonourLookupTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.HonourLookupTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        honourLookupsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 46: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).activeBattleTTLMins = source.ReadUInt32();
                    break;
                }
                case 47: {
                    // Boolean flag. When field 47 is absent, the instance keeps its default value.
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).clearActiveBattleOnError = source.ReadBoolean();
                    break;
                }
                case 48: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).chatMaxHistory = source.ReadUInt32();
                    break;
                }
                case 49: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.PromoCodeRewardTO> promoCodeRewardsList = (obj).promoCodeRewards;
                    if (promoCodeRewardsList == null)
                    {
                        promoCodeRewardsList = new List<global::com.torvinex.wolf.serverconfig.PromoCodeRewardTO>();
                    }
                    // Consecutive field 49 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.PromoCodeRewardTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.PromoCodeRewardTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        promoCodeRewardsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 50: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).deleteAboveMaxPerFetchCount = source.ReadUInt32();
                    break;
                }
                case 51: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxAllianceProjectCompleteNotifications = source.ReadUInt32();
                    break;
                }
                case 52: {
                    // This field is a 64-bit value, like checkpointInterval.
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).claimedRewardsTTL = source.ReadUInt64();
                    break;
                }
                case 53: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxRewardFetch = source.ReadUInt32();
                    break;
                }
                case 54: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxAllianceContestHistory = source.ReadUInt32();
                    break;
                }
                case 55: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.BuildingMigrationTO> buildingMigrationsList = (obj).buildingMigrations;
                    if (buildingMigrationsList == null)
                    {
                        buildingMigrationsList = new List<global::com.torvinex.wolf.serverconfig.BuildingMigrationTO>();
                    }
                    // Consecutive field 55 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.BuildingMigrationTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.BuildingMigrationTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        buildingMigrationsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 56: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.TroopMigrationTO> troopMigrationsList = (obj).troopMigrations;
                    if (troopMigrationsList == null)
                    {
                        troopMigrationsList = new List<global::com.torvinex.wolf.serverconfig.TroopMigrationTO>();
                    }
                    // Consecutive field 56 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.TroopMigrationTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.TroopMigrationTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        troopMigrationsList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 58: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    List<com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO> crmGiftRestrictionList = (obj).crmGiftRestriction;
                    if (crmGiftRestrictionList == null)
                    {
                        crmGiftRestrictionList = new List<global::com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO>();
                    }
                    // Consecutive field 58 entries are gathered here, the same way as chests.
                    int repeatedFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO item = global::PersistenceSerializer.Read((global::com.torvinex.wolf.serverconfig.CrmGiftRestrictionTO)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        crmGiftRestrictionList.Add(item);
                    } while (source.TryReadFieldHeader(repeatedFieldNumber));
                    break;
                }
                case 59: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).playerContestHistoryTTLDays = source.ReadUInt32();
                    break;
                }
                case 60: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxSendChatRequestRate = source.ReadUInt32();
                    break;
                }
                case 61: {
                    // Millisecond window read as 64 bits. It pairs with maxSendChatRequestRate
                    // from field 60.
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxSendChatRequestRateTimeMs = source.ReadUInt64();
                    break;
                }
                case 62: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).maxPlayerContestHistory = source.ReadUInt32();
                    break;
                }
                case 63: {
                    // Millisecond interval read as 64 bits. It pairs with the honour threshold in
                    // field 64.
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).playerLeaderboardProtectUpdateIntervalMs = source.ReadUInt64();
                    break;
                }
                case 64: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).playerLeaderboardProtectHonourThreshold = source.ReadUInt32();
                    break;
                }
                case 65: {
                    // Millisecond interval read as 64 bits. It pairs with the honour threshold in
                    // field 66.
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).allianceLeaderboardProtectUpdateIntervalMs = source.ReadUInt64();
                    break;
                }
                case 66: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    (obj).allianceLeaderboardProtectHonourThreshold = source.ReadUInt32();
                    break;
                }
                case 67: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // Bounded sub-message read that merges into the existing crmConfig.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.torvinex.wolf.serverconfig.CrmConfigTO crmConfigValue = global::PersistenceSerializer.Read((obj).crmConfig, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (crmConfigValue != null)
                    {
                        (obj).crmConfig = crmConfigValue;
                    }
                    break;
                }
                case 100: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    // The version string uses field 100, which is well past the other numbers. The
                    // usual null-keeps-previous rule applies.
                    string versionValue = source.ReadString();
                    if (versionValue != null)
                    {
                        (obj).version = versionValue;
                    }
                    break;
                }
                // Field numbers with no case, including 14, 18, 25, 57 and anything newer, are
                // stored as extension data on obj rather than dropped. This lets the record be
                // written back out with those fields intact. obj must exist first because
                // AppendExtensionData attaches the data to it.
                default: {
                    if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty stream or sub-item skips the loop entirely, so this guarantees a non-null,
        // default-filled config. It is registered with NoteObject like the instances created
        // inside the loop.
        if(obj==null) {object __newObj = new com.torvinex.wolf.serverconfig.ServerConfigTO(); global::ProtoBuf.ProtoReader.NoteObject(__newObj, source); obj=(global::com.torvinex.wolf.serverconfig.ServerConfigTO)__newObj;}
        return obj;
    }
}
