/*
 * Base class for game-service commands. A static registry maps each request type to a single
 * command class and back, so a command can stamp its own type when it builds a request, and a
 * stored request can be turned back into a command. Subclasses fill the payload in the abstract
 * Execute, and BuildReq wraps that call with resource snapshots taken before and after it. Callers
 * either Queue a command with no callbacks, which makes it an audit, or Execute it with callbacks,
 * which makes it an RPC. The response or offline handlers then forward to whichever delegates were
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.commands;

namespace comms
{
    public abstract class WolfServiceCommand
    {
        /// <summary>
        /// The two dictionaries are mirror images of each other; Register writes both so they stay
        /// in step.
        /// </summary>
        private static Dictionary<ReqRepType, Type> typeCommands = new Dictionary<ReqRepType, Type>();
        private static Dictionary<Type, ReqRepType> commandTypes = new Dictionary<Type, ReqRepType>();
        /// <summary>
        /// Null until BuildReq creates a request or Reload attaches an existing one.
        /// </summary>
        private WolfServiceReq req;

        protected Action<WolfServiceResp> onResponseDelegate { get; private set; }
        protected Action onOfflineDelegate { get; private set; }

        // is this command expecting a response from the server
        internal virtual bool isRPC
        {
            // True only after Execute(onResponse, onOffline) has stored a non-null response
            // delegate. A queued or recreated command has none. Passing a null onResponse also
            // makes the command count as an audit.
            get { return onResponseDelegate != null; }
        }

        internal bool isAudit
        {
            // Always the opposite of isRPC, so a subclass that overrides isRPC changes this as
            // well.
            get { return !isRPC; }
        }

        internal WolfServiceReq Req
        {
            get { return req; }
        }

        /// <summary>
        /// Called from BuildReq after the request type has been set, so subclasses only add their
        /// own payload.
        /// </summary>
        protected abstract void Execute(WolfServiceReq req);

        /// <summary>
        /// Attaches an already built request without calling Execute, so no new resource snapshots
        /// are taken. It is virtual so a subclass can restore its own fields from the request.
        /// </summary>
        internal virtual void Reload(WolfServiceReq req)
        {
            this.req = req;
        }

        /// <summary>
        /// Runs once, before the type is first used. Every command class that calls BuildReq must
        /// be registered here, otherwise the commandTypes lookup throws KeyNotFoundException. An
        /// unregistered request type also makes Recreate return null.
        /// </summary>
        static WolfServiceCommand()
        {
            Register<SyncCommand>(ReqRepType.Sync);
            Register<EditVillageCommand>(ReqRepType.EditVillage);
            Register<FindPlayerToAttackPvPCommand>(ReqRepType.FindPlayerToAttack);
            Register<NamePlayerCommand>(ReqRepType.NameVillage);
            Register<SaveBattleCommand>(ReqRepType.SaveBattle);
            Register<AttackMeCommand>(ReqRepType.AttackMe);
            Register<StartBuildingCommand>(ReqRepType.BuyBuilding);
            Register<StartUpgradeBuildingCommand>(ReqRepType.UpgradeBuilding);
            
            Register<FinishBuildingWorkCommand>(ReqRepType.FinishBuilding);
            Register<StartUpgradeTroopCommand>(ReqRepType.UpgradeTroop);
            Register<FinishUpgradeTroopCommand>(ReqRepType.FinishTroop);
            Register<PayToSkipUpgradeTroopCommand>(ReqRepType.PayToSkipTroop);
            Register<BuyResourceCommand>(ReqRepType.BuyResource);
            Register<BuyChestCommand>(ReqRepType.BuyChest);
            Register<UpdateAdvisorTitanCommand>(ReqRepType.UpdateAdviserTitan);
#pragma warning disable 0618
            Register<UpdatePreviousBattleSetupCommand>(ReqRepType.UpdatePreviousBattleSetup);
#pragma warning restore 0618
            Register<UpdateDisabledNotificationsCommand>(ReqRepType.UpdateDisabledNotifications);
            Register<UpdateChatSettingsCommand>(ReqRepType.UpdateChatSettings);
            Register<UpdateSwitchesCommand>(ReqRepType.UpdateSwitches);
            Register<UpdateRateGameCommand>(ReqRepType.UpdateRateGame);
            Register<UpdatePushNotificationTimesCommand>(ReqRepType.UpdatePushNotificationTimes);


            Register<PayToSkipBuildingWorkCommand>(ReqRepType.PayToSkipBuilding);
            Register<HarvestResourceCommand>(ReqRepType.HarvestResource);

            Register<SendChatCommand>(ReqRepType.SendChat);
			Register<GetChatCommand>(ReqRepType.GetChat);

			Register<PollCommand>(ReqRepType.Poll);

            Register<HarvestStonesCommand>(ReqRepType.HarvestStones);

            Register<UpgradeTitanCommand>(ReqRepType.UpgradeTitan);
            Register<ReconcileAttacksCommand>(ReqRepType.ReconcileAttacks);
            Register<FetchVillageLayoutCommand>(ReqRepType.FetchVillageLayout);

            Register<ClaimRewardCommand>(ReqRepType.ClaimReward);

            // Alliance command mappings
            Register<CreateAllianceCommand>(ReqRepType.CreateAlliance);
            Register<RequestJoinAllianceCommand>(ReqRepType.RequestMembership);
            Register<LeaveAllianceCommand>(ReqRepType.LeaveAlliance);
            Register<GetAllianceMembersCommand>(ReqRepType.GetAllianceMembers);
            Register<GetOnlineStatusCommand>(ReqRepType.OnlineStatus);
            Register<ChangeAllianceRoleCommand>(ReqRepType.ChangeRole);
            Register<KickAllianceMemberCommand>(ReqRepType.KickMember);
            Register<GetAllianceProjectsCommand>(ReqRepType.GetAllianceProjects);

            Register<ContributeToAllianceProjectCommand>(ReqRepType.ContributeToAllianceProject);

            Register<StartKingdomLeagueCommand>(ReqRepType.StartKingdomLeague);
            Register<StartPersonalTournamentCommand>(ReqRepType.StartPersonalTournament);
            Register<NudgeContestCommand>(ReqRepType.NudgeContest);
            Register<GetWarProgressCommand>(ReqRepType.GetWarProgress);
            Register<AttackWarNodeCommand>(ReqRepType.AttackContestNode);
            Register<ChallengeToContestCommand>(ReqRepType.ChallengeToContest);
            Register<ClaimChestCommand>(ReqRepType.ClaimChest);
            Register<ReplayAttackCommand>(ReqRepType.Replay);

            //NOTE: Leaderboard Registrations
            Register<GetLeaderboardDashboardCommand>(ReqRepType.LeaderboardDashboard);
            Register<GetLeaderboardCommand>(ReqRepType.Leaderboard);
            Register<GetLeaderboardEventRewardDataCommand>(ReqRepType.LeaderboardEventRewards);
            Register<SetPersonalFlagCommand>(ReqRepType.SetPersonalFlag);
            Register<SetAllianceFlagCommand>(ReqRepType.SetAllianceFlag);

            Register<GetPlayerCommand>(ReqRepType.VisitPlayer);

            Register<PayToSkipContestCommand>(ReqRepType.PayToSkipContest);
            Register<ChooseAdviserCommand>(ReqRepType.SelectAdvisor);
            Register<CompleteQuestCommand>(ReqRepType.CompleteQuest);
            Register<RegisterDeviceCommand>(ReqRepType.RegisterDevice);

            Register<SearchAllianceCommand>(ReqRepType.FindAlliance);
            Register<SearchPlayerCommand>(ReqRepType.FindPlayer);

            Register<UpdateAllianceSettingsCommand>(ReqRepType.UpdateAllianceSettings);

            Register<ApproveMembershipCommand>(ReqRepType.ApproveMembership);
            Register<ClaimMembershipCommand>(ReqRepType.ClaimMembership);

            Register<SyncMembershipRoleCommand>(ReqRepType.SyncAllianceMembership);

            Register<PayForBattleCommand>(ReqRepType.PayForBattle);

            Register<ChargeBuildingCommand>(ReqRepType.ChargeBuilding);
            Register<ChangeBuildingCommand>(ReqRepType.ChangeBuilding);

            Register<StartPurchaseCommand>(ReqRepType.StartPurchase);
            Register<ConsumePurchaseCommand>(ReqRepType.ConsumePurchase);
            Register<FreeTopupCommand>(ReqRepType.FreeTopup);
            Register<SetInAppPurchaseTimelinesCommand>(ReqRepType.SetInAppPurchaseTimelines);

            Register<StartCampaignCommand>(ReqRepType.StartCampaignBattle);
            Register<SaveCampaignCommand>(ReqRepType.SaveCampaignBattle);

            Register<ConsumeInventoryCommand>(ReqRepType.ConsumeInventory);
            Register<ActivateInventoryItemCommand>(ReqRepType.ActivateInventoryItem);
            Register<ExpireInventoryItemCommand>(ReqRepType.ExpireInventoryItem);
            Register<StashRewardCommand>(ReqRepType.StashReward);

            Register<EnhanceTitanCommand>(ReqRepType.EnhanceTitan);

            Register<EvolveTitanCommand>(ReqRepType.EvolveTitan);

            Register<PayToSkipAllianceProjectCooldownCommand>(ReqRepType.PayToSkipProjectDonation);

            Register<UpdateRoostersCommand>(ReqRepType.UpdateRoosters);

            Register<ReportOffenceCommand>(ReqRepType.ReportOffence);
            Register<GetAllianceRecommendationsCommand>(ReqRepType.GetAllianceRecommendations);

            Register<RequestTroopDonationCommand>(ReqRepType.RequestTroopDonation);
            Register<DonationTroopCommand>(ReqRepType.DonateTroop);

            Register<RecordOngoingBattleStart>(ReqRepType.RecordOngoingBattleStart);
            Register<RecordOngoingBattleInput>(ReqRepType.RecordOngoingBattleInput);

            Register<RedeemPromoCode>(ReqRepType.RedeemPromoCode);

            Register<ClaimLoginRewardCommand>(ReqRepType.ClaimLoginReward);

            Register<PayForCampaignBattleCommand>(ReqRepType.PayForCampaignBattle);
            Register<PayForDailyCampaignBattleCommand>(ReqRepType.PayForDailyCampaignBattle);

            Register<StartDailyCampaignBattleCommand>(ReqRepType.StartDailyCampaignBattle);
            Register<SaveDailyCampaignCommand>(ReqRepType.SaveDailyCampaignBattle);

            Register<StartGuardianModeCommand>(ReqRepType.StartGuardianMode);
            Register<FindGuardianPlayersToAttackCommand>(ReqRepType.FindGuardianModePlayersToAttack);
            Register<PayForGuardianBattleCommand>(ReqRepType.PayForGuardianModeBattle);

            Register<ReqUpdateFriendsCommand>(ReqRepType.UpdateFriends);

            Register<HarvestTavernCommand>(ReqRepType.HarvestTavern);

            Register<GetLeaderboardItemDetailCommand>(ReqRepType.LeaderboardItemDetail);

            Register<VideoWatchedCommand>(ReqRepType.VideoWatched);
            Register<ReportLatencyCommand>(ReqRepType.LatencyReport);
            Register<GetPossibleRewardsCommand>(ReqRepType.PossibleRewards);

            Register<SellBuildingCommand>(ReqRepType.SellBuilding);
            Register<ClaimTitanTrialCommand>(ReqRepType.ClaimTitanTrial);

            Register<SetBuildingMithrilCommand>(ReqRepType.SetBuildingMithril);
            Register<ClearBuildingMithrilCommand>(ReqRepType.ClearBuildingMithril);
            Register<GetCMSCommand>(ReqRepType.GetCMS);

            Register<GetAllRelicWarsStateCommand>(ReqRepType.GetAllRelicWarsState);
            Register<ReqStartRelicDonationsCommand>(ReqRepType.StartRelicDonations);
            Register<GetRelicWarStateCommand>(ReqRepType.GetRelicWarState);

            Register<StartCraftingCommand>(ReqRepType.StartCrafting);
            Register<FinishCraftingCommand>(ReqRepType.CompleteCrafting);
            Register<PayToSkipCraftingCommand>(ReqRepType.PayToSkipCrafting);
            Register<SpecialConsumePurchaseCommand>(ReqRepType.SpecialConsumePurchase);
            Register<SendRecruitmentCommand>(ReqRepType.SendRecruitmentMessage);
            Register<SendRecruitmentResponseCommand>(ReqRepType.ReplyToRecruitmentMessage);
            Register<RecordBattleRestartCommand>(ReqRepType.BattleRestart);
            Register<StartSurvivalBattleCommand>(ReqRepType.FindSurvivalModePlayerToAttack);
            Register<ResetStreakCommand>(ReqRepType.ResetStreak);

            // Titan Prestige and Rebirth
            Register<ReqStartTitanPrestigeCommand>(ReqRepType.StartTitanPrestige);
            Register<ReqFinishTitanPrestigeCommand>(ReqRepType.FinishTitanPrestige);
            Register<ReqPayToSkipTitanPrestigeCommand>(ReqRepType.PayToSkipTitanPrestige);
            Register<ReqResetTitanPrestigeCommand>(ReqRepType.ResetTitanPrestige);
            Register<ReqSelectDuplicateTitanRewardCommand>(ReqRepType.SelectDuplicateTitanReward);

            Register<SellInventoryItemCommand>(ReqRepType.SellInventoryItem);
            Register<ClaimSubscriptionRewardCommand>(ReqRepType.ConsumeSubscriptionReward);

            Register<TitanGearEquipCommand>(ReqRepType.TitanGearEquip);
            Register<TitanGearUnEquipCommand>(ReqRepType.TitanGearUnEquip);
            Register<TitanGearSellCommand>(ReqRepType.TitanGearSell);
            Register<TimeLockedChestBuyCommand>(ReqRepType.TimeLockedChestBuy);
            Register<FetchRewardsCommand>(ReqRepType.FetchRewards);
            Register<StartEliteModeCommand>(ReqRepType.StartEliteMode);
            Register<ReconcileEliteStageCommand>(ReqRepType.ReconcileEliteStage);
        }

        /// <summary>
        /// Uses the indexer, so registering the same key again overwrites the earlier entry instead
        /// of throwing. If two request types name the same class, commandTypes keeps only the later
        /// type, and that class then builds its requests with it.
        /// </summary>
        internal static void Register<CommandType>(ReqRepType type) where CommandType : WolfServiceCommand
        {
            typeCommands[type] = typeof(CommandType);
            commandTypes[typeof(CommandType)] = type;
        }

        /// <summary>
        /// Creates the command through Activator.CreateInstance, which needs a public parameterless
        /// constructor, then attaches the request with Reload. No delegates are set, so the command
        /// counts as an audit unless a subclass overrides isRPC. An unregistered type is logged and
        /// null is returned, so callers must handle null.
        /// </summary>
        public static WolfServiceCommand Recreate(WolfServiceReq req)
        {
            Type cmdType = null;
            WolfServiceCommand cmd = null;
            if (typeCommands.TryGetValue(req.type, out cmdType))
            {
                cmd = (WolfServiceCommand)Activator.CreateInstance(cmdType);
                cmd.Reload(req);
            }
            else
            {
                Logger.WarnCh("commQ", "Failed to find class for ", req.type);
            }
            return cmd;
        }

        internal void BuildReq()
        {
            // Each call starts a new request, so building twice discards the first one and its
            // snapshots.
            req = new WolfServiceReq();
            req.type = commandTypes[GetType()];

            // Session.Instance must be non-null here. A null Profile just skips both snapshots.
            UserProfile up = Session.Instance.Profile;
            if(up != null)
            {
                // The profile's resources are captured on either side of the subclass's Execute,
                // so any change made during it shows up as a difference between preResources and
                // postResources.
                ArrayUtils.AddToArray(ref req.preResources, up.Resources.CreateTos().ToArray());
            }

            Execute(req);

            if (up != null)
            {
                ArrayUtils.AddToArray(ref req.postResources, up.Resources.CreateTos().ToArray());
            }
        }

        /**
			Queue this command. The response is not needed immediately.
		*/
        public void Queue()
        {
            // Builds the request and enqueues it without setting delegates, so HandleResponse and
            // HandleOffline forward nothing for this command.
            BuildReq();
            Session.Instance.Network.Enqueue(this);

            AddLog();
        }

        /**
			Execute this command. We're waiting for the results.
		*/
        public void Execute(Action<WolfServiceResp> onResponse, Action onOffline)
        {
            // The delegates are stored after the request is built but before the network is asked
            // to run it. They are therefore already in place even if a reply comes back during the
            // Network.Execute call.
            BuildReq();
            onResponseDelegate = onResponse;
            onOfflineDelegate = onOffline;

            Session.Instance.Network.Execute(this);
            AddLog();
        }

        private void AddLog()
        {
        }

        /// <summary>
        /// Coroutine wrapper around the callback form of Execute. Either callback sets Finished,
        /// and each pass of the loop yields null until then. If neither callback ever fires, the
        /// coroutine never ends. The caller reads Response, or checks Offline, on the shared result
        /// object afterwards.
        /// </summary>
        public System.Collections.IEnumerator Execute(WolfServiceResult result)
        {
            Execute(resp => 
            {
                result.Response = resp;
                result.Finished = true;
            }, () => 
            {
                result.Offline = true;
                result.Finished = true;
            });

            while (!result.Finished)
            {
                yield return null;
            }
        }

        /// <summary>
        /// Virtual so a subclass can act on the response. The base version only forwards it to the
        /// stored delegate and does nothing when there is none.
        /// </summary>
        internal virtual void HandleResponse(WolfServiceResp resp)
        {
            if (onResponseDelegate != null)
            {
                onResponseDelegate(resp);
            }
        }

        /// <summary>
        /// Mirrors HandleResponse for the offline case: the offline delegate runs only if Execute
        /// was given one.
        /// </summary>
        internal virtual void HandleOffline()
        {
            if (onOfflineDelegate != null)
            {
                onOfflineDelegate();
            }
        }


    }
}
