/*
 * Runs a chest-opening dialog in three modes: a granted reward, a rewarded-video chest, or a shop
 * chest bought with a cost. The static Show methods build the dialog from a prefab, set isVideo,
 * and then call one of the two Setup overloads, which read that flag. Setup wires the buttons, the
 * title and the chest item's events. While the chest is idle, Update sends ChestContents objects
 * along contentPath, each showing the reward at the front of a rotating possibleRewards queue.
 * OpenStarted stops that cycle. OnOpened shows a RewardDialog and then ShowPostOpenButtons, which
 * offers to open or buy another chest or else closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Action = System.Action;

using UnityEngine;
using comms;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using Wolf;

public sealed class ChestDialog : BasicDialog
{
	[SerializeField]
	private UILabel title;
	[SerializeField]
	private UILabel subtitle;
	[SerializeField]
	private ChestItem chestItem;

	[SerializeField]
	private ButtonSymbol openButton;
	[SerializeField]
	private ButtonSymbol videoButton;
	[SerializeField]
	private ButtonSymbol openWithCostButton;
	[SerializeField]
	private ResourceAmountSymbol openWithCostButtonResource;
	[SerializeField]
	private ButtonSymbol repeatButton;
	[SerializeField]
	private ButtonSymbol repeatButtonWithCost;
	[SerializeField]
	private ButtonSymbol closeButton;
	[SerializeField]
	private ResourceAmountSymbol repeatCost;

	[SerializeField]
	private GameObject chestContentsPrefab;
	[SerializeField]
	private List<Transform> contentPath;
	[SerializeField]
	private float animationTime = 8f;
	[SerializeField]
	private float appearRate = .8f;
	[SerializeField]
	private float openVfxOffset = -1f;
	[SerializeField]
	private ButtonSymbolMessage skipCollider;

	[SerializeField]
	private UISprite customBackground;

	/// <summary>
	/// The reward shown when the chest opens. For video chests it starts as the preview list and is
	/// replaced by the ad result in OnVideoResult.
	/// </summary>
	private RewardTO reward;
	/// <summary>
	/// A working copy that AddNextPossibleReward uses as a rotating queue. It stays null in the
	/// shop-chest setup, so contents there get no reward.
	/// </summary>
	private List<BaseReward> possibleRewards;
	/// <summary>
	/// A pool of spawned contents, created on first use. StartNewChestContent reuses available
	/// entries before it instantiates new ones.
	/// </summary>
	private List<ChestContents> contents;
	/// <summary>
	/// Seconds gathered since the last content spawned. Update resets it once it reaches
	/// appearRate.
	/// </summary>
	private float appearTime;
	private bool firstUpdate = true;
	/// <summary>
	/// Set by OpenStarted. Once true, Update spawns no more contents.
	/// </summary>
	private bool openHasStarted;
	/// <summary>
	/// Worked out once in Setup(RewardTO). In the shop-chest setup it keeps its default of false,
	/// so OnSkipClicked does nothing.
	/// </summary>
	private bool canSkip = false;
	private bool setCustomBackground = false;
	private bool isVideo;
	private VideoAds.SourceTypes videoSource;

	public Action OnShowVideo;
	/// <summary>
	/// Called with the chest after its cost has been paid, just before the dialog closes.
	/// </summary>
	public Action<ShopChestItem> OnBuyChest;

	public static ChestDialog Show(RewardTO reward)
	{
		ChestDialog dialog = CreateDialog();

		// isVideo must be set before Setup, because Setup reads it to choose between processing
		// the possible rewards and using the video config.
		dialog.isVideo = false;
		dialog.Setup(reward);

		return dialog;
	}

	public static ChestDialog ShowVideoChest(VideoAds.SourceTypes source, string chestId)
	{
		ChestDialog dialog = CreateDialog();

		dialog.isVideo = true;
		dialog.videoSource = source;

		Analytics.TrackEvent("mobilead.select",
			new Dictionary<string, string> { { "ig_freetext", chestId } });

		// The video chest previews the possible rewards for chestId. The reward actually granted
		// arrives later in OnVideoResult.
		RewardTO possibleRewards = Session.Instance.VideoAds.GetPossibleRewards(chestId);

		dialog.Setup(possibleRewards);

		return dialog;
	}

	public static ChestDialog ShowChestCanBuy(ShopChestItem chest)
	{
		// A null chest returns null without creating any dialog.
		if (chest == null)
		{
			return null;
		}

		ChestDialog dialog = CreateDialog();

		dialog.isVideo = false;
		dialog.Setup(chest);
		return dialog;
	}

	/// <summary>
	/// Loads the prefab named in the UI config, adds it under RootUI and returns its ChestDialog
	/// component. The caller still has to set the mode and call Setup.
	/// </summary>
	private static ChestDialog CreateDialog()
	{
		GameObject chestDialogPrefab = (GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.chestDialog, false);
		GameObject dialog = RootUI.AddDialogPrefab(chestDialogPrefab);
		return dialog.GetComponent<ChestDialog>();
	}

	private void Setup(RewardTO rewardTo)
	{
		// The repeat and close buttons stay hidden until ShowPostOpenButtons or
		// SetButtonsBasedOnVideoType turns them on.
		HidePostOpenButtons();
		reward = rewardTo;

		// For video chests the chest config is found by the RewardTO id rather than by the
		// template's sourceId. This lookup wins in the fallback chain below.
		ClientChestTemplate replacedChestConfig = isVideo ? Config.Shared.GetClientChestById(rewardTo.id) : null;

		// Copying into a new list lets the queue be reordered and trimmed without touching
		// reward.possibleRewards.
		possibleRewards = new List<BaseReward>();
		if (reward != null && reward.possibleRewards != null)
		{
			possibleRewards.AddRange(reward.possibleRewards);
		}

		// Video lists are shown exactly as received. Only non-video lists are padded, deduplicated
		// and shuffled.
		if (!isVideo)
		{
			ProcessPossibleRewards();
		}

		// The loop sound plays until OpenStarted posts the matching stop event.
		Sound.PostEvent("chest_loop", gameObject);

		SetButtonsBasedOnVideoType();

		openButton.OnClick += (obj) => { chestItem.ForceOpen(); };
		videoButton.OnClick += (obj) => { ShowVideo(); };
		chestItem.Opened += OnOpened;
		chestItem.OpenStarted += OpenStarted;

		if (reward != null)
		{
			// Tries the video config first, then the shared config by sourceId, then the baked
			// config. A null result still works, because SetupChest falls back to a default title.
			ClientChestTemplate chestConfig = replacedChestConfig ?? Config.Shared.GetClientChestById(reward.rewardTemplate.sourceId) ?? Config.SharedBaked.GetClientChestById(reward.rewardTemplate.sourceId);
			SetupChest(chestConfig);
		}

		SetupSkipCollider();

		// The skip rule is checked once here, not again when the skip collider is clicked.
		canSkip = CanSkipOpening();
	}

	/// <summary>
	/// This overload does not subscribe to the chest item's open events. The dialog therefore
	/// leaves through the cost button, which buys and closes, or through the close button.
	/// </summary>
	private void Setup(ShopChestItem chest)
	{
		GameObjectUtils.SetActiveIfExists(videoButton, false);

		Resource cost = chest.cost;
		// Exactly one of the two open buttons is active: the cost button when the chest has a
		// cost, the plain button otherwise.
		GameObjectUtils.SetActiveIfExists(openWithCostButton, cost != null);
		GameObjectUtils.SetActiveIfExists(openButton, cost == null);
		if (cost != null && openWithCostButtonResource != null)
		{
			openWithCostButtonResource.SetCost(cost);
		}

		if (openWithCostButton != null)
		{
			openWithCostButton.OnClick += (obj) => { BuyChest(chest); };
		}

		GameObjectUtils.SetActiveIfExists(closeButton, true);

		ClientChestTemplate chestConfig = Config.Shared.GetClientChestById(chest.chestId);

		if (chestConfig != null)
		{
			SetupChest(chestConfig);

			if (subtitle != null)
			{
				// The subtitle joins the translated description with the chest's drop-rate text.
				subtitle.text = Lang.Tran(chestConfig.descr) + chestConfig.GetChestDropRateTranslation();
				subtitle.gameObject.SetActive(true);
			}
		}

		SetupSkipCollider();
	}

	private void SetupChest(ClientChestTemplate chestConfig)
	{
		if (chestConfig != null)
		{
			title.text = Lang.Tran(chestConfig.name);
		}
		else
		{
			title.text = Lang.Tran("chest-open-title", "Open your chest!");
		}

		// Passes the reward field, which is still null when this runs from the shop-chest setup.
		chestItem.Setup(reward, chestConfig);

		// The custom background loads at most once per dialog, and only when the global switch
		// allows it and the chest defines one.
		if (Config.Shared.globals.allowChestDialgoCustomBackground && customBackground != null && chestConfig != null && chestConfig.customChestDialogBackground != null && !setCustomBackground)
		{
			ResourceLoader.Instance.LoadInto(customBackground, chestConfig.customChestDialogBackground);
			setCustomBackground = true;
		}
	}

	/// <summary>
	/// Video chests show the video button instead of the open button and show the close button
	/// before opening. Non-video chests keep the close button hidden until after opening.
	/// </summary>
	private void SetButtonsBasedOnVideoType()
	{
		GameObjectUtils.SetActiveIfExists(openButton, !isVideo);
		GameObjectUtils.SetActiveIfExists(videoButton, isVideo);
		GameObjectUtils.SetActiveIfExists(openWithCostButton, false);
		GameObjectUtils.SetActiveIfExists(subtitle, false);
		if (isVideo)
		{
			GameObjectUtils.SetActiveIfExists(closeButton, true);
		}
	}

	private void SetupSkipCollider()
	{
		// The collider starts hidden. OpenStarted shows it for non-video chests, and OnVideoResult
		// shows it after a successful ad.
		GameObjectUtils.SetActiveIfExists(skipCollider, false);
		if (skipCollider != null)
		{
			skipCollider.OnClickAction += OnSkipClicked;
		}
	}

	/// <summary>
	/// Skipping needs both the feature flag and the configured requirement to pass. If no
	/// requirement is configured, skipping is off even when the flag is on.
	/// </summary>
	private bool CanSkipOpening()
	{
		bool globalFlag = FeatureFlags.CheckFlag("allowSkipOfChestOpening");

		bool requirementMet = false;
		RequirementTemplate skipRequirement = Config.Globals.canSkipChestOpeningRequirement;
		if (skipRequirement != null)
		{
			Requirements.EvalResult req = Requirements.Eval(BasePredicate.Create(skipRequirement), Session.Instance.RequirementContext);
			requirementMet = req.Passed;
		}

		return globalFlag && requirementMet;
	}

	private void ShowVideo()
	{
		// Hiding the video and close buttons means the ad can't be started again or the dialog
		// closed while it plays.
		GameObjectUtils.SetActiveIfExists(videoButton, false);
		GameObjectUtils.SetActiveIfExists(closeButton, false);

		Session.Instance.VideoAds.PlayAd(videoSource, reward.id, OnVideoResult);
		if (OnShowVideo != null) OnShowVideo();

		// The idle contents are stopped as soon as the ad is requested, without waiting for its
		// result.
		OpenStarted();
	}

	private void OnVideoResult(bool success, RewardTO rewardTO)
	{
		// On success the real reward replaces the preview, so the RewardDialog in OnOpened shows
		// what was granted. On failure the dialog closes without opening the chest.
		if (success)
		{
			reward = rewardTO;

			chestItem.ForceOpen();

			GameObjectUtils.SetActiveIfExists(skipCollider, true);
		}
		else
		{
			Close();
		}
	}

	private void BuyChest(ShopChestItem chest)
	{
		if (chest == null)
		{
			return;
		}

		// Requirements.Act handles the cost and reports back through the callback. If it fails,
		// the dialog stays open.
		Requirements.Act(chest.cost, result =>
		{
			if (result.Success)
			{   
				if (OnBuyChest != null) OnBuyChest(chest);

				Close();
			}
		});
	}

	private void ProcessPossibleRewards()
	{
		// A list with zero or one entry is padded with one material per element and with every
		// visible common titan, so the contents cycle through more than one item.
		if (possibleRewards.Count <= 1)
		{
			AddFakeRewards();
		}

		// Deduplicate Reward Items
		HashSet<ResourceType> resourceTypes = new HashSet<ResourceType>();

		// Looping backwards keeps indices valid while removing, and it keeps the last entry of
		// each currency type. For example, [Gold 10, Gem 5, Gold 20] keeps Gold 20 and Gem 5 and
		// drops Gold 10.
		for (int i = possibleRewards.Count - 1; i >= 0; i--)
		{
			BaseReward possibleReward = possibleRewards[i];
			if (possibleReward != null && possibleReward is CurrencyReward && ((CurrencyReward)possibleReward).resource != null)
			{
				ResourceType type = ((CurrencyReward)possibleReward).resource.type;
				// When the global switch is on, Astralite skips deduplication and every Astralite
				// entry stays.
				bool shouldShowAllAstralite = Config.Shared.globals.showAllAstraliteOnChests && type == ResourceType.Astralite;
				if (!resourceTypes.Contains(type) || shouldShowAllAstralite)
				{
					resourceTypes.Add(((CurrencyReward)possibleReward).resource.type);
				}
				else
				{
					possibleRewards.Remove(possibleReward);
				}
			}
		}

		// Deduplicate Titan Levels
		HashSet<string> titanIds = new HashSet<string>();

		for (int i = possibleRewards.Count - 1; i >= 0; i--)
		{
			BaseReward possibleReward = possibleRewards[i];
			if (possibleReward != null && possibleReward is TitanLevelReward)
			{
				if (titanIds.Contains(((TitanLevelReward)possibleReward).titan_id))
				{
					possibleRewards.Remove(possibleReward);
				}
				else
				{
					titanIds.Add(((TitanLevelReward)possibleReward).titan_id);
				}
			}
		}

		// Deduplicate Enhancement Mats
		HashSet<TitanElementType> materialElements = new HashSet<TitanElementType>();

		for (int i = possibleRewards.Count - 1; i >= 0; i--)
		{
			BaseReward possibleReward = possibleRewards[i];
			if (possibleReward != null && possibleReward is MaterialReward)
			{
				// Materials are deduplicated by element, not by id, so two materials of the same
				// element count as one. This assumes the material id exists in the config.
				EnhanceMaterialTemplate mat = Config.Shared.GetEnhanceMaterialById(((MaterialReward)possibleReward).material_id);
				if (materialElements.Contains(mat.materialElement))
				{
					possibleRewards.Remove(possibleReward);
				}
				else
				{
					materialElements.Add(mat.materialElement);
				}
			}
		}

		// Deduplicate Titan Gear
		HashSet<string> gearIds = new HashSet<string>();

		for (int i = possibleRewards.Count - 1; i >= 0; i--)
		{
			BaseReward possibleReward = possibleRewards[i];
			if (possibleReward != null && possibleReward is TitanGearReward)
			{
				if (gearIds.Contains(((TitanGearReward)possibleReward).gear_id))
				{
					possibleRewards.Remove(possibleReward);
				}
				else
				{
					gearIds.Add(((TitanGearReward)possibleReward).gear_id);
				}
			}
		}

		// Shuffle the list.
		for (int i = possibleRewards.Count - 1; i >= 0; i--)
		{
			// For each slot from the end, an entry is picked at random from the whole list,
			// removed, and reinserted at slot i. The count never changes.
			int rnd = UnityEngine.Random.Range(0, possibleRewards.Count);
			BaseReward value = possibleRewards[rnd];
			possibleRewards.Remove(value);
			possibleRewards.Insert(i, value);
		}
	}

	private void AddFakeRewards()
	{
		// Add Enhance Materials
		HashSet<TitanElementType> materialElements = new HashSet<TitanElementType>();
		// Adds one material per element, taking the first template of each element in config
		// order.
		foreach (EnhanceMaterialTemplate mat in Config.Shared.enhanceMaterials)
		{
			if (!materialElements.Contains(mat.materialElement))
			{
				MaterialReward reward = new MaterialReward(Config.GameHandle.Root);
				reward.material_id = mat.id;
				materialElements.Add(mat.materialElement);
				possibleRewards.Add(reward);
			}
		}

		// Add Level One Common Titans
		foreach (TitanTemplate titan in Config.Shared.titans)
		{
			bool hidden = TitanUtils.IsTitanHidden(titan);
			// Only common-rarity titans that are not hidden are added. Here reward is a new local
			// entry, not the dialog's reward field.
			if (titan.baseRarity.id == "common" && !hidden)
			{
				TitanLevelReward reward = new TitanLevelReward(Config.GameHandle.Root);
				reward.titan_id = titan.id;
				possibleRewards.Add(reward);
			}
		}
	}

	protected override void Update()
	{
		base.Update();
		if (!openHasStarted)
		{
			if (firstUpdate)
			{
				firstUpdate = false;
				// On the first frame the path is filled at once. With the defaults, 8 / 0.8 gives
				// about ten contents, fast-forwarded by 0, 0.8, 1.6 … seconds, so they start
				// already spread along the path.
				float repeats = animationTime / appearRate;
				for (int i = 0; i < repeats; i++)
				{
					ChestContents content = StartNewChestContent();
					if (content != null)
					{
						content.FastForward(i * appearRate);
					}
				}
			}
			else
			{
				appearTime += Time.deltaTime;
				if (appearTime >= appearRate)
				{
					// Resetting to zero drops any overshoot past appearRate instead of carrying it
					// into the next interval.
					appearTime = 0;
					StartNewChestContent();
				}
			}
		}
	}

	private ChestContents StartNewChestContent()
	{
		ChestContents nextContent = null;
		if (contents != null)
		{
			foreach (ChestContents content in contents)
			{
				if (content.IsAvailable())
				{
					nextContent = content;
					break;
				}
			}
		}

		// Falls back to a new instance when no pooled content is available. The result is null
		// when the prefab is missing or has no ChestContents.
		if (nextContent == null)
		{
			nextContent = CreateNewChestContent();
		}

		if (nextContent != null)
		{
			AddNextPossibleReward(nextContent);
		}

		return nextContent;
	}

	private ChestContents CreateNewChestContent()
	{
		if (contents == null)
		{
			contents = new List<ChestContents>();
		}

		if (chestContentsPrefab != null)
		{
			GameObject content = (GameObject)ResourceLoader.Instantiate(chestContentsPrefab);
			if (content != null)
			{
				// Assigning parent keeps the world transform, so the local scale is reset to one
				// afterwards. The content starts at the first path point.
				content.transform.parent = transform;
				content.transform.localScale = Vector3.one;
				if (contentPath != null && contentPath.Count > 0)
				{
					content.transform.position = contentPath[0].position;
				}

				ChestContents chestContent = content.GetComponent<ChestContents>();
				if (chestContent != null)
				{
					contents.Add(chestContent);
					return chestContent;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Runs from the chest item's OpenStarted event and also directly from ShowVideo. Each run
	/// hides the open button, stops the loop sound, stops spawning and makes existing contents
	/// disappear.
	/// </summary>
	private void OpenStarted()
	{
		GameObjectUtils.SetActiveIfExists(openButton, false);
		Sound.PostStopEvent("chest_loop", gameObject);

		openHasStarted = true;

		if (contents != null)
		{
			foreach (ChestContents content in contents)
			{
				content.Disappear();
			}
		}

		// Video chests turn the skip collider on in OnVideoResult instead of here.
		if (!isVideo)
		{
			GameObjectUtils.SetActiveIfExists(skipCollider, true);
		}
	}

	private void AddNextPossibleReward(ChestContents content)
	{
		bool addedContent = false;
		// Takes the front reward and offers it to the content. If SetContent returns true, the
		// reward moves to the back and the loop ends. If it returns false, the reward is dropped
		// for good and the next one is tried. For example, [A, B, C] with A accepted becomes [B,
		// C, A].
		while (possibleRewards != null && possibleRewards.Count > 0 && !addedContent)
		{
			// Quantities are shown for every video reward, and also for Astralite currency when
			// the global switch is on.
			bool showQuantity = isVideo;
			if (Config.Shared.globals.showQuantityOnAstraliteChests && possibleRewards[0] is CurrencyReward)
			{
				CurrencyReward astrality = (CurrencyReward)possibleRewards[0];
				if (astrality != null)
				{
					showQuantity = showQuantity || astrality.resource.type == ResourceType.Astralite;
				}
			}

			bool repeatContent = content.SetContent(possibleRewards[0], showQuantity);

			BaseReward possibleReward = possibleRewards[0];
			possibleRewards.Remove(possibleReward);

			if (repeatContent)
			{
				possibleRewards.Add(possibleReward);
				addedContent = true;
			}
		}

		// The content is only sent along the path if some reward was accepted. An emptied queue
		// leaves it idle.
		if (addedContent)
		{
			content.StartOnPath(contentPath, animationTime);
		}
	}

	private void OnOpened()
	{
		// The reward effect is offset along z by openVfxOffset, which is -1 by default.
		RewardDialog rewardDialog = RewardDialog.Show(reward, new Vector3(0f, 0f, openVfxOffset));
		rewardDialog.DontClaim = isVideo;

		ShowPostOpenButtons();
	}

	private void HidePostOpenButtons()
	{
		GameObjectUtils.SetAllActive(false, repeatButton, closeButton,
			repeatButtonWithCost);
	}

	private void ShowPostOpenButtons()
	{
		// If no repeat offer gets set up, the dialog closes right after the RewardDialog is shown.
		// That also happens when closeButton or repeatButton is missing.
		bool showButtons = false;

		if (chestItem != null)
		{
			chestItem.StopAllParticles();
		}

		GameObjectUtils.SetActiveIfExists(skipCollider, false);
		GameObjectUtils.SetActiveIfExists(openButton, false);

		if (closeButton != null)
		{
			GameObjectUtils.SetActiveIfExists(closeButton, true);

			if (repeatButton != null)
			{
				bool foundShop = false;

				if (FeatureFlags.CheckFlag("liveConfigChestsEnabled"))
				{
					// Looks for a shop entry for the chest's source id in the live config or the
					// static config, depending on the flag. An owned copy is offered for opening;
					// otherwise the chest is offered for purchase.
					ShopChestConfig chest = Config.LiveConfig.GetShopChestById(reward.rewardTemplate.sourceId);
					if (chest != null)
					{
						InventoryItemTO owned = Session.Instance.Profile.Inventory.FindOwnedChest(chest);
						if (owned != null)
						{
							SetupOpenAnother(owned);
							showButtons = true;
						}
						else
						{
							showButtons = SetUpBuyAnother(chest);
						}
						foundShop = true;
					}
				}
				else
				{
					ShopChestItem chest = Config.Shared.GetShopChestById(reward.rewardTemplate.sourceId);
					if (chest != null)
					{
						InventoryItemTO owned = Session.Instance.Profile.Inventory.FindOwnedChest(chest);
						if (owned != null)
						{
							SetupOpenAnother(owned);
							showButtons = true;
						}
						else
						{
							showButtons = SetUpBuyAnother(chest);
						}
						foundShop = true;
					}
				}

				// The client-chest template is tried only when no shop entry matched. Its shop id
				// narrows the live lookup in SetUpBuyAnother.
				if (!foundShop)
				{
					ClientChestTemplate chest = Config.Shared.GetClientChestById(reward.rewardTemplate.sourceId);
					if (chest != null)
					{
						InventoryItemTO owned = Session.Instance.Profile.Inventory.FindOwnedChest(chest);
						if (owned != null)
						{
							SetupOpenAnother(owned);
							showButtons = true;
						}
						else
						{
							showButtons = SetUpBuyAnother(chest, reward.rewardTemplate.sourceShopChestId_id);
						}
					}
				}
			}
		}

		if (!showButtons)
		{
			// Skipping normal button presence and just close out everything.
			Close();
		}
	}

	public override void MovedDialogToTop()
	{
		base.MovedDialogToTop();
		// Each time the dialog returns to the top, the chest's display requirement is checked
		// again, and the dialog closes if it no longer passes.
		if (reward != null && reward.rewardTemplate != null)
		{
			ClientChestTemplate chest = Config.Shared.GetClientChestById(reward.rewardTemplate.sourceId);
			if (chest != null && chest.displayRequirement != null && !Requirements.Eval(chest.displayRequirement))
			{
				Close();
			}
		}
	}

	private void SetupOpenAnother(InventoryItemTO owned)
	{
		GameObjectUtils.SetActiveIfExists(repeatButton, true);
		// ResetOnClick replaces any earlier handler, so each repeat button keeps a single action.
		repeatButton.ResetOnClick((Action<ButtonSymbol>)((button) => OpenAnother(owned)));
		repeatButton.SetText(Lang.Tran("chest_open_another", "Open Another"));
	}

	private bool SetUpBuyAnother(ClientChestTemplate chest, string shopChestId)
	{
		// Returns false, and offers nothing, unless both the repeat cost display and the repeat
		// button exist.
		if (repeatCost != null && repeatButton != null)
		{
			if (FeatureFlags.CheckFlag("liveConfigChestsEnabled"))
			{
				ShopChestConfig[] shopChestConfigs = Config.LiveConfig.shopChests;
				ulong timeStamp = (ulong)BasicServerTime.Instance.GetCurrentTimeLongMs();
				// A live entry matches when its chest id matches, its shop id matches if one was
				// given, and it is enabled at the current server time in milliseconds. Array.Find
				// returns the first such entry.
				ShopChestConfig resultChest = Array.Find(shopChestConfigs, (ShopChestConfig item) =>
				{
					if (item.chestId != chest.id)
					{
						return false;
					}
					else if (!string.IsNullOrEmpty(shopChestId) && shopChestId != item.id)
					{
						return false;
					}
					else if (!ResourceDropEventUtils.IsLiveChestEnabled(item, timeStamp, false))
					{
						return false;
					}

					return true;
				});

				if (resultChest != null)
				{
					return SetUpBuyAnother(resultChest);
				}
			}
			else
			{
				// The static path takes the first shop chest with the same chest id and ignores
				// shopChestId.
				foreach (ShopChestItem shopChest in Config.Shared.shopChests)
				{
					if (shopChest.chestId == chest.id)
					{
						return SetUpBuyAnother(shopChest);
					}
				}
			}
		}

		return false;
	}

	private bool SetUpBuyAnother(ShopChestItem chest)
	{
		GameObjectUtils.SetAllActive(true, repeatButtonWithCost);

		repeatCost.SetCost(chest.cost);
		// On click the cost is paid through Requirements.Act. Only on success does the dialog
		// close and the purchase coroutine start.
		repeatButtonWithCost.ResetOnClick((Action<ButtonSymbol>)((button) =>
		{
			Requirements.Act(chest.cost, result =>
			{
				if (result.Success)
				{
					Close();
					BuyChestCommand.StartCoroutine(chest, PurchaseContext.Self());
				}
			});
		}));
		repeatButtonWithCost.SetText(Lang.Tran("chest_buy_another", "Buy Another"));
		return true;
	}

	private bool SetUpBuyAnother(ShopChestConfig chest)
	{
		GameObjectUtils.SetAllActive(true, repeatButtonWithCost);

		// The live cost is worked out once, when the button is set up. The same value is used for
		// both the display and the payment.
		Resource chestCost = ResourceDropEventUtils.GetLiveChestCost(chest);
		repeatCost.SetCost(chestCost);
		repeatButtonWithCost.ResetOnClick((Action<ButtonSymbol>)((button) =>
		{
			Requirements.Act(chestCost, result =>
			{
				if (result.Success)
				{
					Close();
					BuyChestCommand.StartCoroutine(chest, PurchaseContext.Self());
				}
			});
		}));
		repeatButtonWithCost.SetText(Lang.Tran("chest_buy_another", "Buy Another"));
		return true;
	}

	private void OpenAnother(InventoryItemTO item)
	{
		// Closes the dialog, then consumes the owned inventory item's reward.
		Close();
		ConsumeInventoryCommand.CreateAndExecute(Session.Instance.Profile, item.reward);
	}

	private void OnSkipClicked()
	{
		if (chestItem != null && canSkip)
		{
			// The collider is hidden before the chest opens instantly, so further clicks on it do
			// nothing.
			GameObjectUtils.SetActiveIfExists(skipCollider, false);
			chestItem.InstantOpen();
		}
	}

	public override void Close()
	{
		base.Close();
		// After the base close, assets that are no longer referenced, such as a loaded custom
		// background, are unloaded.
		Resources.UnloadUnusedAssets();
	}
}
