/*
 * Runs player-facing reward, inventory, shop, trial, daily-reward and crafting flows in an offline
 * game, reaching the game as a player would through dialogs, buttons and taps. Many tests shape
 * the start config through the OfflineGame.Start callback first. Each flow is checked on two
 * sides: the resources and profile held locally, and the commands left waiting in the network
 * queue, read through the MoreJobRecords Queued helpers. Most tests wait with Arrive until no
 * scene travel is under way, and pass Why as the assertion message so a failure shows the game's
 * last warnings and errors.
 */
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using Xunit;
using static Tests.Jobs.MoreJobRecords;

namespace Tests.Jobs
{
    /// <summary>
    /// Rewards claimed and stashed, inventory items used and sold, resources bought with premium, a real-money purchase
    /// that fails, a titan trial's reward claimed, daily rewards claimed offline, a recipe crafted, collected and skipped.
    /// </summary>
    [Collection("Engine")]
    public class InventoryJobsTests
    {
        /// <summary>
        /// Wraps a resource type and amount in a CurrencyReward, the reward shape this file uses
        /// for rewards, inventory items, trial rewards and recipe ingredients and results.
        /// </summary>
        private static CurrencyReward Currency(ResourceType type, int amount)
        {
            return new CurrencyReward { resource = new Resource { type = type, amount = amount } };
        }

        /// <summary>
        /// Enqueues the reward, then steps up to 30 frames until an active RewardDialog's
        /// collection contains this very reward object. It returns that dialog, or fails the
        /// assertion with the log tail. Matching on the reward itself means a dialog still showing
        /// an earlier reward is never picked.
        /// </summary>
        private static RewardDialog ShownReward(OfflineGame game, RewardTO reward)
        {
            RewardDialog.Enqueue(reward);
            RewardDialog dialog = null;
            // The assignment inside the predicate keeps the matched dialog, so the loop's last
            // successful test is the value returned.
            Assert.True(game.StepUntil(() => (dialog = UnityEngine.Object.FindObjectsOfType<RewardDialog>().FirstOrDefault(d => d.gameObject.activeInHierarchy
                && d.GetRewardCollection() != null && d.GetRewardCollection().rewardCounts.Any(c => c.rewards.Contains(reward)))) != null, 30), Why(game));
            return dialog;
        }

        [Fact]
        public void PremiumIsClaimedGoldStashedAndAClaimedRewardNotClaimedAgain()
        {
            // A premium reward is claimed and a gold reward is stashed. The same premium reward
            // shown a second time then changes nothing.
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.True(Arrive(game), Why(game));
                int premium = game.Resources.Get(ResourceType.Premium);
                RewardTO gems = new RewardTO { id = "r-1", rewardTemplate = Currency(ResourceType.Premium, 50) };
                // The same gems object is shown again further down, so the third dialog carries id
                // r-1 a second time.
                RewardDialog dialog = ShownReward(game, gems);
                Press(Field<ButtonSymbol>(dialog, "ctaButton"));
                Assert.Equal(premium + 50, game.Resources.Get(ResourceType.Premium));
                // Claiming adds the 50 at once and queues a ClaimRewardCommand naming the reward's
                // id.
                Assert.Equal("r-1", Queued<ClaimRewardCommand>().Req.claimReward.rewardId);

                int gold = game.Resources.Get(ResourceType.Gold);
                game.Step(2);
                dialog = ShownReward(game, new RewardTO { id = "r-2", rewardTemplate = Currency(ResourceType.Gold, 300) });
                Press(Field<ButtonSymbol>(dialog, "ctaButton"));
                // The gold reward's call to action stashes instead of claiming: gold stays as it
                // was, and the 300 becomes an inventory item.
                Assert.Equal(gold, game.Resources.Get(ResourceType.Gold));
                Assert.Equal("r-2", Queued<StashRewardCommand>().Req.stashReward.rewardId);
                Assert.Contains(game.Profile.Inventory.Items, i => i.reward is CurrencyReward && ((CurrencyReward)i.reward).resource.amount == 300);

                // Queue length before the repeat, so an equal length afterwards shows the second
                // press sent nothing.
                int sent = Queued().Count;
                game.Step(2);
                dialog = ShownReward(game, gems);
                Press(Field<ButtonSymbol>(dialog, "ctaButton"));
                Assert.Equal(sent, Queued().Count);
                // Premium is still the first claim's total (+50 once), so the repeat was not
                // granted.
                Assert.Equal(premium + 50, game.Resources.Get(ResourceType.Premium));
            }
        }

        [Fact]
        public void AStatueRewardClaimedByAPlayerWithNoStatuesYetIsKept()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // The new path is appended to the configured ones rather than replacing them; the
                // statue refers to it by id.
                config.upgradePaths = config.upgradePaths.Concat(new[] { new UpgradePath { id = "statue-path" } }).ToArray();
                config.statues = new[] { new Statue { id = "statue-1", level = 1, upgradePath_id = "statue-path" } };
            }))
            {
                Assert.True(Arrive(game), Why(game));
                // The profile has no statue levels before this claim.
                game.Profile.Statues.ClaimReward(new StatueReward { statue_id = "statue-1" }, game.Profile.Inventory);
                // Single requires exactly one level entry afterwards, and it must be the claimed
                // statue's.
                Assert.Equal("statue-1", game.Profile.Statues.GetStatueLevels().levels.Single().statueId);
            }
        }

        [Fact]
        public void AStashedItemIsUsedAnotherSoldAndUseOverTheCapAsksFirst()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // Points the inventory config at a core asset; Link later gives that asset a
                // prefab carrying InventoryDialogNew, which InventoryDialogNew.Show needs in order
                // to open.
                config.inventoryConfig = new InventoryConfig { inventoryDialog_id = Asset(config, "inventory_dialog").id };
                // Iron sells for 40 gold, so a sale takes 1300 to 1340 further down.
                config.craftingResources = new[] { new CraftingResourceTemplate { id = "iron", sellPrice = new Resource { type = ResourceType.Gold, amount = 40 } } };
                // Adds the titan "ember" that the time-limited titan item refers to.
                Titans(config);
            }))
            {
                // Link must run after the start, as its contract requires.
                Link<InventoryDialogNew>("inventory_dialog");
                game.Resources.Set(ResourceType.Gold, 1000);
                game.Profile.Inventory.Add(Currency(ResourceType.Gold, 300));
                game.Profile.Inventory.Add(Currency(ResourceType.Gold, 4900));
                game.Profile.Inventory.Add(new CraftingResourceReward(global::Config.GameHandle.Root) { craftingResource_id = "iron", quantity = 1 });
                // The test takes the snapshot in the order added: 300 gold, 4900 gold, iron.
                InventoryItemTO[] items = game.Profile.Inventory.Items;

                // The classic inventory lists both gold packs in its currency section; the second, over the cap, is brought
                // into its list by a drag as NGUI delivers it (press, drag, release on the list), tapped and used: it asks first.
                InventoryDialog inventory = InventoryDialog.Show();
                game.Step();
                // Finds the displayed cell whose item wraps the given record, by reference;
                // SingleOrDefault gives null while the item has no cell in view.
                System.Func<InventoryItemTO, InventoryCell> cell = item => inventory.GetComponentsInChildren<InventoryCell>().SingleOrDefault(c => c.item != null && ((InventoryItem)c.item).ItemTO == item);
                // Before the drag, the 4900 pack has no cell in the list.
                Assert.Null(cell(items[1]));
                UnityEngine.GameObject list = Field<SAPooledUITable>(inventory, "table").gameObject;
                UICamera.currentTouch = new UICamera.MouseOrTouch { delta = new UnityEngine.Vector2(0, 150) };
                list.SendMessage("OnPress", true);
                list.SendMessage("OnDrag", UICamera.currentTouch.delta);
                list.SendMessage("OnPress", false);
                game.Step();
                Press(cell(items[1]));
                OfflineGame.Press(inventory, "UseItem");
                // Using the over-cap pack queues no consume command before the prompt is answered.
                Assert.Null(Queued<ConsumeInventoryCommand>());
                Assert.True(TopBasicDialog() != null, Why(game));
                // Answers the prompt with its first button.
                Press(TopBasicDialog().Buttons[0]);

                game.Step();
                Press(cell(items[0]));
                OfflineGame.Press(inventory, "UseItem");
                // 1000 held plus the 300 pack gives 1300, so the 4900 pack was not granted.
                Assert.Equal(1300, game.Resources.Get(ResourceType.Gold));
                Assert.NotNull(Queued<ConsumeInventoryCommand>().Req.consumeInventory);
                // The used item leaves the inventory.
                Assert.DoesNotContain(items[0], game.Profile.Inventory.Items);

                InventoryDialogNew dialog = InventoryDialogNew.Show();
                game.Step();
                // Selects the iron item directly on the new dialog instead of through a cell.
                dialog.OnSelectItem(new InventoryItem(game.Profile, items[2], 0, 0, 0), true);
                dialog.SellItem();
                // Selling asks first; its second button goes ahead with the sale.
                Press(TopBasicDialog().Buttons[1]);
                Assert.Equal(1340, game.Resources.Get(ResourceType.Gold));
                Assert.NotNull(Queued<SellInventoryItemCommand>());
                // No crafting-resource item remains once the only iron is sold.
                Assert.DoesNotContain(game.Profile.Inventory.Items, i => i.reward is CraftingResourceReward);

                // A time-limited titan used by a player who never had one gives it to them for its time.
                game.Profile.Inventory.Add(new TimeLimitedAncientReward(global::Config.GameHandle.Root) { ancient_id = "ember", titanLevel = 2, durationSeconds = 600 });
                // Exactly one time-limited titan item must be in the inventory.
                InventoryItemTO titan = game.Profile.Inventory.Items.Single(i => i.reward is TimeLimitedAncientReward);
                dialog.OnSelectItem(new InventoryItem(game.Profile, titan, 0, 0, 0), true);
                dialog.UseItem();
                TemporaryTitanLevelTO lent = game.Profile.profileExtraTo.temporaryTitanLevels.levels.Single();
                Assert.Equal("ember", lent.titan.titanId);
                // The expiry is the item's activation time plus 600 seconds in milliseconds:
                // activation + 600000.
                Assert.Equal(titan.activationTime + 600 * 1000, lent.expiryTime);
            }
        }

        [Fact]
        public void GoldIsBoughtWithPremiumButNotWithPremiumThePlayerLacks()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // Its image a live one whose url names only a version: the whole image is shown, uncropped.
                config.scalingSprites = new[] { new ScalingSprite { id = "http://127.0.0.1:8080/cms/gold.png?,v=3" } };
                // One pack: 500 gold for 20 premium. With 25 premium and 100 gold, a purchase
                // leaves 5 and 600.
                config.resourceBundles = new[] { new ResourceBundle { id = "gold-pack", type = ResourceType.Gold, absoluteAmount = 500, cost = new Resource { type = ResourceType.Premium, amount = 20 },
                    uiImage_id = "http://127.0.0.1:8080/cms/gold.png?,v=3" } };
            }))
            {
                // Opens a placeholder tile under the UI root; Setup gets no parent and a shop item
                // naming the bundle.
                ShopCategoryDialogItem tile = Open<ShopCategoryDialogItem>("ShopCategoryDialogItem");
                tile.Setup(null, new ShopCategoryItem(global::Config.GameHandle.Root) { resourceBundle_id = "gold-pack" });
                Assert.Equal(new UnityEngine.Rect(0f, 0f, 1f, 1f), tile.Portrait.ScalingSprite.Center);
                game.Resources.Set(ResourceType.Gold, 100);

                game.Resources.Set(ResourceType.Premium, 25);
                Press(tile.Portrait.Button);
                // The purchase goes ahead only after the premium confirmation and then the first
                // button of the dialog that follows.
                OfflineGame.ConfirmPremium();
                Assert.True(TopBasicDialog() != null, Why(game));
                Press(TopBasicDialog().Buttons[0]);
                Assert.Equal(5, game.Resources.Get(ResourceType.Premium));
                Assert.Equal(600, game.Resources.Get(ResourceType.Gold));
                // The queued request carries the bundle's 500 gold.
                Assert.Equal(500, Queued<BuyResourceCommand>().Req.buyResource.purchaseResource.amount);

                // With 5 premium left, below the cost of 20, a second press must queue nothing and
                // leave gold at 600.
                int sent = Queued().Count;
                Press(tile.Portrait.Button);
                game.Step();
                Assert.Equal(sent, Queued().Count);
                Assert.Equal(600, game.Resources.Get(ResourceType.Gold));
            }
        }

        [Fact]
        public void AVideoChestIsNoLongerOfferedOnceItsVideosForTheDayAreWatched()
        {
            // A chest of two videos a period, its period left to the default (a day).
            using (OfflineGame game = OfflineGame.Start(config => config.videoConfig = new VideoConfig { abTestMode = "supplemental",
                videoChests = new[] { new VideoChestConfig { chestId_id = "chest", limitPerPeriod = 2 } } },
                new com.torvinex.wolf.liveconfig.LiveConfig { featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig() }))
            {
                Assert.True(Arrive(game), Why(game));
                VideoAds ads = Session.Instance.VideoAds;
                // One video for the chest, watched a minute ago, uses one of the two allowed this
                // period.
                ads.LogVideoWatched("chest", ServerTime.NowMs - 60000);
                // One of the two is left, so the chest is still offered.
                Assert.Single(ads.GetAvailableVideoChests());
                // A second watch now reaches the limit of 2 inside the same period.
                ads.LogVideoWatched("chest", ServerTime.NowMs);
                Assert.Empty(ads.GetAvailableVideoChests());
            }
        }

        [Fact]
        public void ARealMoneyPurchaseStopsOfflineBeforeBillingAndGrantsNothing()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                config.inAppPurchaseSkus = new[] { new InAppPurchaseSku { id = "gems-1", googlePlaySku = new[] { new EnvironmentString { value = "store.gems1" } } } };
                config.inAppPurchaseBundles = new[] { new InAppPurchaseBundle { id = "gems-bundle", sku_id = "gems-1" } };
            }))
            {
                Assert.True(Arrive(game), Why(game));
                DeviceSettings.DebugIap = true; // billing logs what it is asked
                WolfIAP.Initialise(); // as the online login does after its sync
                ShopCategoryDialogItem tile = Open<ShopCategoryDialogItem>("ShopCategoryDialogItem");
                // The tile is set up with a real-money bundle and a purchase context, unlike the
                // premium tile in the gold test.
                tile.Setup(null, new ShopCategoryItem(global::Config.GameHandle.Root) { inAppPurchaseBundle_id = "gems-bundle" }, PurchaseContext.Self());
                int premium = game.Resources.Get(ResourceType.Premium);

                Press(tile.Portrait.Button);
                // The press starts a scene transition before anything reaches billing.
                Assert.True(Session.Instance.Scenes.TravellingOrTransitioning);
                // Offline the start-purchase request ends at once in its offline callback: the game stops there, takes
                // its transition down and never asks billing to charge.
                Assert.True(Arrive(game, 60), Why(game));
                // The log must show the offline stop, and must never show the billing call that
                // charges.
                Assert.Contains("Not continuing with purchase", game.Log.ToString());
                Assert.DoesNotContain("OpenIAB: purchaseProduct", game.Log.ToString());
                // Nothing is granted and no purchase is left to consume.
                Assert.Equal(premium, game.Resources.Get(ResourceType.Premium));
                Assert.Null(Queued<ConsumePurchaseCommand>());
            }
        }

        [Fact]
        public void ATitanTrialRewardIsClaimedOnceItsThresholdIsReached()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                Titans(config);
                config.titanTrials = new[]
                {
                    new TitanTrial
                    {
                        // The trial counts ember's level toward an amount of 3; a threshold of 1
                        // pays its reward of 40 premium.
                        id = "trial-1", trialType = TitanTrialType.TTTLevel, amount = 3, titans_id = new[] { "ember" },
                        rewardThresholds = new[] { new TitanTrialReward { threshold = 1f, reward = Currency(ResourceType.Premium, 40) } },
                    },
                };
            }))
            {
                // The trials feature is switched on in the live config before the game arrives.
                global::Config.LiveConfig.featureConfig = new com.torvinex.wolf.liveconfig.FeatureConfig { titanTrials = true };
                Assert.True(Arrive(game), Why(game));
                TitanTrial trial = global::Config.Shared.titanTrials[0];
                int premium = game.Resources.Get(ResourceType.Premium);
                // Level 2 is below the trial's 3.
                game.Profile.Titans.SetTitanLevel("ember", 2);

                TitanTrialsDetailDialog trialDialog = TitanTrialsDetailDialog.Show(trial);
                game.Step();
                OfflineGame.Press(trialDialog, "ClaimReward");
                game.Step(2);
                // A claim below the threshold opens no reward dialog.
                Assert.Null(UnityEngine.Object.FindObjectsOfType<RewardDialog>().FirstOrDefault(d => d.gameObject.activeInHierarchy));

                // At the trial's level its dialog, opened again, offers the reward.
                game.Profile.Titans.SetTitanLevel("ember", 3);
                trialDialog = TitanTrialsDetailDialog.Show(trial);
                game.Step();
                OfflineGame.Press(trialDialog, "ClaimReward");
                RewardDialog dialog = null;
                // Waits up to 30 frames for any active reward dialog, since only the trial's
                // reward is expected.
                Assert.True(game.StepUntil(() => (dialog = UnityEngine.Object.FindObjectsOfType<RewardDialog>().FirstOrDefault(d => d.gameObject.activeInHierarchy)) != null, 30), Why(game));
                Press(Field<ButtonSymbol>(dialog, "ctaButton"));
                Assert.Equal(premium + 40, game.Resources.Get(ResourceType.Premium));
                Assert.Equal("trial-1", Queued<ClaimTitanTrialCommand>().Req.claimTitanTrial.trialId);
                // Once claimed, the trial has no claimable reward left.
                Assert.Null(trial.GetClaimableReward(game.Profile));
            }
        }

        [Fact]
        public void OfflineADailyRewardClaimGrantsTheClaimedDayThenTheNextDay()
        {
            using (OfflineGame game = OfflineGame.Start())
            {
                Assert.True(Arrive(game), Why(game));
                int premium = game.Resources.Get(ResourceType.Premium);
                // The cast further down needs every day of the default schedule to be a
                // CurrencyReward, and the running sum assumes each pays premium.
                BaseReward[] days = global::Config.Shared.GetDailyRewardScheduleById("default").rewards;
                OfflineGame.Press((CanvasHud)WorldView.Current.HudUi, "OpenHub");
                HubDialog hub = (HubDialog)RootUI.Instance.GetCurrentDialog();
                foreach (BaseReward day in days)
                {
                    // One reward period passes before each claim.
                    game.PassTime(global::Config.Shared.globals.dailyRewardPeriod);
                    OfflineGame.Press(hub, "DailyRewardClicked");
                    OfflineGame.Press((DailyRewardDialog)RootUI.Instance.GetCurrentDialog(), "OnClaimClicked");
                    RewardDialog dialog = null;
                    // Waits for the dialog showing this day's reward template. A dialog left from
                    // an earlier day is not taken for this one.
                    Assert.True(game.StepUntil(() => (dialog = UnityEngine.Object.FindObjectsOfType<RewardDialog>().FirstOrDefault(d => d.gameObject.activeInHierarchy
                        && d.GetRewardCollection() != null && d.GetRewardCollection().rewardCounts.Any(c => c.rewards.Any(r => r.rewardTemplate == day)))) != null, 30), Why(game));
                    Press(Field<ButtonSymbol>(dialog, "ctaButton"));
                    // The expected premium grows by each day's amount in schedule order.
                    premium += ((CurrencyReward)day).resource.amount;
                    Assert.Equal(premium, game.Resources.Get(ResourceType.Premium));
                }
            }
        }

        /// <summary>
        /// Builds a 60-second recipe in the "potions" folder. Its one ingredient costs the given
        /// gold and its result is 5 premium. Potion costs 100 and elixir 300.
        /// </summary>
        private static CraftingRecipeTemplate Recipe(string id, int gold)
        {
            return new CraftingRecipeTemplate
            {
                id = id, name = id, folder_id = "potions", craftingTimeSecs = 60, result = new BaseReward[] { Currency(ResourceType.Premium, 5) },
                ingredients = new[] { new CraftingRecipeIngredientTemplate { amount = 1, ingredientOptions = new[] { new CraftingRecipeOptionalIngredientTemplate { ingredientOptions = Currency(ResourceType.Gold, gold) } } } },
            };
        }

        [Fact]
        public void ARecipeIsCraftedForItsIngredientsAndCollectedAnotherSkippedByTheCraftingDialogsButtons()
        {
            using (OfflineGame game = OfflineGame.Start(config =>
            {
                // Premium is seeded at 50 for the later skip.
                config.globals.seededPremium = 50;
                config.globals.timeSkipMin = 1;
                config.buildings = config.buildings.Concat(new[]
                {
                    new BuildingTemplate { id = "alchemy", name = "alchemy", type = BuildingType.AlchemyHut, width = 3, height = 3, hp = 300, level = 1 },
                }).ToArray();
                VillageLayout home = config.campaignLevels[0].layout;
                // Places the hut in the first campaign level's layout, so game.Find can locate it
                // by its template id.
                home.entities = home.entities.Concat(new[] { new LayoutEntity { type = LayoutEntityType.Building, entityId = "alchemy", x = 26, y = 14, owner = 0, id = 3 } }).ToArray();
                config.craftingFolders = new[] { new CraftingFolderTemplate { id = "potions", name = "potions", available = true } };
                config.craftingRecipes = new[] { Recipe("potion", 100), Recipe("elixir", 300) };
            }))
            {
                game.Resources.Set(ResourceType.Gold, 1000);
                // The workshop's recipes button opens the crafting dialog, whose folder lists both recipes; a tapped recipe
                // shows its craft button.
                System.Func<Crafting.RecipeElement[]> open = delegate
                {
                    // Taps the hut, presses its recipes button, then the folder, stepping frames
                    // after each press so the next dialog is up.
                    OfflineGame.Press(game.Tap<CanvasContextAlchemyHut>(game.Find("alchemy")), "ShowCraftingRecipesClicked");
                    game.Step(5);
                    OfflineGame.Press(RootUI.Instance.GetCurrentDialog().GetComponentInChildren<RecipeFolderUI>(), "FolderClicked");
                    game.Step(5);
                    return RootUI.Instance.GetCurrentDialog().GetComponentsInChildren<Crafting.RecipeElement>();
                };
                System.Func<Crafting.RecipeElement[], string, Crafting.CraftButton> select = delegate(Crafting.RecipeElement[] rows, string recipe)
                {
                    // Picks the row by the recipe template held in its private MyRecipe field,
                    // presses it and returns the craft button the dialog then shows.
                    OfflineGame.Press(rows.Single(r => Field<Crafting.Recipe>(r, "MyRecipe").Template.id == recipe), "OnRecipeClicked");
                    game.Step(2);
                    return RootUI.Instance.GetCurrentDialog().GetComponentInChildren<Crafting.CraftButton>();
                };

                Crafting.RecipeElement[] recipes = open();
                // Both recipes of the folder are listed.
                Assert.Equal(2, recipes.Length);
                Crafting.CraftButton button = select(recipes, "potion");
                OfflineGame.Press(button, "OnCraftButton");
                game.PressDialogButton("yes");
                // Crafting takes the ingredient's gold at once: 1000 − 100 = 900.
                Assert.Equal(900, game.Resources.Get(ResourceType.Gold));
                Assert.Equal("potion", Queued<StartCraftingCommand>().Req.startCrafting.recipeId);

                // The potion's minute passes while a dialog is over the crafting dialog; when it closes, the potion's row
                // shows it complete.
                game.Step(2);
                // The row found before is kept, so the same instance is checked before and after
                // the time passes.
                Crafting.RecipeElement potion = recipes.Single(r => Field<Crafting.Recipe>(r, "MyRecipe").Template.id == "potion");
                // The potion is not complete before its minute passes.
                Assert.False(Field<UnityEngine.GameObject>(potion, "CompleteState").activeSelf);
                BasicDialog.Show(new BasicDialog.DialogData("title-headline-1") { Title = "notice", Buttons = new System.Collections.Generic.Dictionary<string, System.Action> { { "ok", () => { } } } });
                game.Step(2);
                // The potion's full 60 seconds pass while the notice is open.
                game.PassTime(60);
                game.PressDialogButton("ok");
                game.Step(2);
                Assert.True(Field<UnityEngine.GameObject>(potion, "CompleteState").activeSelf);

                // Closed (its close button goes back to the folders, then closes), the workshop let go by a tap on the ground
                // and tapped again once the potion's time has passed, the dialog offers to collect the potion.
                game.Step(5);
                // The frame is read once and its close button clicked twice: first back to the
                // folders, then closed.
                DialogSymbol frame = RootUI.Instance.GetCurrentDialog().Dialog;
                OfflineGame.Click(frame.CloseButton);
                game.Step(2);
                OfflineGame.Click(frame.CloseButton);
                game.Step(5);
                // Deselects the workshop, as a tap on the ground would, so the next tap opens it
                // afresh.
                game.World.Editor.Select((TileEntity)null);
                game.PassTime(60);
                recipes = open();
                OfflineGame.Press(select(recipes, "potion"), "OnCollectButton");
                // Collecting queues a finish request naming the potion.
                Assert.Equal("potion", Queued<FinishCraftingCommand>().Req.completeCrafting.recipeId);

                // The elixir is crafted and its minute skipped for a gem, which the confirmation confirms.
                button = select(recipes, "elixir");
                OfflineGame.Press(button, "OnCraftButton");
                game.PressDialogButton("yes");
                game.Step(2);
                // The elixir's 300 gold comes off: 900 − 300 = 600.
                Assert.Equal(600, game.Resources.Get(ResourceType.Gold));
                OfflineGame.Press(button, "OnSkipButton");
                // The skip goes ahead only after the premium confirmation.
                OfflineGame.ConfirmPremium();
                Assert.Equal(49, game.Resources.Get(ResourceType.Premium));
                // The skip request names the elixir.
                Assert.Equal("elixir", Queued<PayToSkipCraftingCommand>().Req.payToSkipCrafting.recipeId);
            }
        }
    }
}
