/*
 * Exposes a block of UI settings held in a transfer object, turning raw values and id references
 * into game objects through the shared GameConfig root. Construction takes two steps: CreateStub
 * stores the root and the transfer object, and Populate later builds the array fields and the two
 * nested configs. Scalar properties read the current transfer object on every access. Most
 * reference properties call a root lookup on every access instead of caching, while the array
 * fields and nested configs are resolved once inside Populate. Callers must run Populate before
 * reading the array fields or the two nested config properties, which hold null until then.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Keeps no copy of the transfer data, so every scalar and id-based property goes through
	/// uIConfigTO, and replacing that field changes what all of them return.
	/// </summary>
	public class UIConfig
	{
		#region Construction

		/// <summary>
		/// Shared lookup source for every id resolution here; it is also passed to each nested
		/// config and action so they resolve against the same root.
		/// </summary>
		protected GameConfig root;

		/// <summary>
		/// Public and reassigned by Populate; the TO-backed properties dereference it without a
		/// null check, so reading any of them while it is null throws NullReferenceException.
		/// </summary>
		public UIConfigTO uIConfigTO;
		
		/// <summary>
		/// Returns an unpopulated instance: the transfer object is stored but nothing is resolved,
		/// so the array fields, canvasHudConfig and chestContents stay null until Populate runs.
		/// </summary>
		public static UIConfig CreateStub(GameConfig root, UIConfigTO uIConfigTO)
		{
			return new UIConfig(root, uIConfigTO);
		}

		/// <summary>
		/// Protected, so outside code builds instances only through CreateStub; neither argument is
		/// checked for null.
		/// </summary>
		protected UIConfig(GameConfig root, UIConfigTO uIConfigTO)
		{
			this.root = root;
			this.uIConfigTO = uIConfigTO;
		}
		
		/// <summary>
		/// Replaces the stored transfer object and rebuilds derived state from it. An array is
		/// rebuilt only when its transfer array is non-null; when that array is null, the field
		/// keeps its previous value, which is null on a first call. A zero-length transfer array
		/// yields a zero-length field, not null.
		/// </summary>
		public void Populate(UIConfigTO uIConfigTO)
		{
			this.uIConfigTO = uIConfigTO;
			
			// Only the stub is created here; its Populate call waits until the action, stat-range,
			// reward-dialog and element-sprite arrays are built. Each call that carries canvas HUD
			// data replaces any earlier stub with a new one.
			if(uIConfigTO.canvasHudConfig != null) _canvasHudConfig = CanvasHudConfig.CreateStub(root, uIConfigTO.canvasHudConfig);
			
				
			// Each action is created and populated from its own transfer entry, so transfer order
			// is kept: with three entries, resumeBattleActions[0..2] come from transfer entries
			// 0..2.
			if(uIConfigTO.resumeBattleActions != null)
			{
				int count4 = uIConfigTO.resumeBattleActions.Length;
				resumeBattleActions = new BaseAction[count4];
				for(int i = 0; i < count4; i++)
				{
					resumeBattleActions[i] = BaseAction.CreateAndPopulate(root, uIConfigTO.resumeBattleActions[i]);
				}
			}
			
			// Builds one StatRangeName per transfer entry through CreateAndPopulate, passing root
			// so each entry can resolve its own references.
			if(uIConfigTO.statRangeNames != null)
			{
				int count5 = uIConfigTO.statRangeNames.Length;
				statRangeNames = new StatRangeName[count5];
				for(int i = 0; i < count5; i++)
				{
					statRangeNames[i] = StatRangeName.CreateAndPopulate(root, uIConfigTO.statRangeNames[i]);
				}
			}
			
			// Same per-entry build for reward dialogs; index i of the field always corresponds to
			// index i of the transfer array.
			if(uIConfigTO.rewardDialogsByType != null)
			{
				int count6 = uIConfigTO.rewardDialogsByType.Length;
				rewardDialogsByType = new RewardDialogByType[count6];
				for(int i = 0; i < count6; i++)
				{
					rewardDialogsByType[i] = RewardDialogByType.CreateAndPopulate(root, uIConfigTO.rewardDialogsByType[i]);
				}
			}
			
			// Element sprite entries follow the same pattern; an empty transfer array gives an
			// empty field rather than null.
			if(uIConfigTO.elementSpritesByType != null)
			{
				int count7 = uIConfigTO.elementSpritesByType.Length;
				elementSpritesByType = new ElementSpriteByType[count7];
				for(int i = 0; i < count7; i++)
				{
					elementSpritesByType[i] = ElementSpriteByType.CreateAndPopulate(root, uIConfigTO.elementSpritesByType[i]);
				}
			}
			
			// The chest contents stub is created here but populated only near the end of this
			// method, the same two-step sequence as the canvas HUD.
			if(uIConfigTO.chestContents != null) _chestContents = ChestContentConfig.CreateStub(root, uIConfigTO.chestContents);
			
			// Fills the canvas HUD stub created above; the null guard skips this when no stub has
			// ever been created.
			if(_canvasHudConfig != null) _canvasHudConfig.Populate(uIConfigTO.canvasHudConfig);
			
			// Unlike the arrays above, these entries are ids resolved through root lookups, not
			// objects built from transfer data. The stored result is whatever root returns while
			// Populate runs, and it is not refreshed later. For example, ids [a, b] produce a
			// two-element array holding GetAllianceRoleConfigById(a) and
			// GetAllianceRoleConfigById(b), in that order.
			if(uIConfigTO.guildHallRoles != null)
			{
				int count15 = uIConfigTO.guildHallRoles.Length;
				guildHallRoles = new AllianceRole[count15];
				for(int i = 0; i < count15; i++)
				{
					guildHallRoles[i] = root.GetAllianceRoleConfigById(uIConfigTO.guildHallRoles[i]);
				}
			}
			
			// Resolved the same way as guildHallRoles, into an array the length of the transfer
			// array.
			if(uIConfigTO.throneRoomRoles != null)
			{
				int count16 = uIConfigTO.throneRoomRoles.Length;
				throneRoomRoles = new AllianceRole[count16];
				for(int i = 0; i < count16; i++)
				{
					throneRoomRoles[i] = root.GetAllianceRoleConfigById(uIConfigTO.throneRoomRoles[i]);
				}
			}
			
			// League icons are looked up once here by asset id, unlike the single-asset properties
			// below, which look up again on every read.
			if(uIConfigTO.kingdomLeagueIcons != null)
			{
				int count17 = uIConfigTO.kingdomLeagueIcons.Length;
				kingdomLeagueIcons = new UnityAsset[count17];
				for(int i = 0; i < count17; i++)
				{
					kingdomLeagueIcons[i] = root.GetUnityAssetById(uIConfigTO.kingdomLeagueIcons[i]);
				}
			}
			
			// Chest contents are populated after the role and icon lookups above; it is guarded
			// like the canvas HUD, so it runs only when a stub exists.
			if(_chestContents != null) _chestContents.Populate(uIConfigTO.chestContents);
			
			// Font assets are resolved by id in transfer order, once per Populate call.
			if(uIConfigTO.defaultUIFonts != null)
			{
				int count19 = uIConfigTO.defaultUIFonts.Length;
				defaultUIFonts = new UnityAsset[count19];
				for(int i = 0; i < count19; i++)
				{
					defaultUIFonts[i] = root.GetUnityAssetById(uIConfigTO.defaultUIFonts[i]);
				}
			}
			
			// Titan templates are resolved through root.GetTitanById; this is the last derived
			// field Populate fills.
			if(uIConfigTO.previewTitans != null)
			{
				int count20 = uIConfigTO.previewTitans.Length;
				previewTitans = new TitanTemplate[count20];
				for(int i = 0; i < count20; i++)
				{
					previewTitans[i] = root.GetTitanById(uIConfigTO.previewTitans[i]);
				}
			}
			
		}
		#endregion

		#region TO properties

		/// <summary>
		/// Scalar settings are read straight from the current transfer object on every access, with
		/// no conversion or range check, so they return new values as soon as Populate installs a
		/// new transfer object.
		/// </summary>
		public float resourceAnimation
		{ 
			get	{ return uIConfigTO.resourceAnimation; }
		}

		public string goldBarColor
		{ 
			get	{ return uIConfigTO.goldBarColor; }
		}

		public bool hideKeyboardInputPreview
		{ 
			get	{ return uIConfigTO.hideKeyboardInputPreview; }
		}

		public float hideKeyboardInputAboveScreenRatio
		{ 
			get	{ return uIConfigTO.hideKeyboardInputAboveScreenRatio; }
		}

		/// <summary>
		/// This count and maximumSuggestedQuests are independent integers; nothing here enforces
		/// any relation between them.
		/// </summary>
		public int suggestedQuestsPerCategory
		{ 
			get	{ return uIConfigTO.suggestedQuestsPerCategory; }
		}

		public int maximumSuggestedQuests
		{ 
			get	{ return uIConfigTO.maximumSuggestedQuests; }
		}

		public float questNotificationDelay
		{ 
			get	{ return uIConfigTO.questNotificationDelay; }
		}
		
		public float newsFeedButtonRotateTime
		{ 
			get	{ return uIConfigTO.newsFeedButtonRotateTime; }
		}
		
		public float chatRotatorRotateTime
		{ 
			get	{ return uIConfigTO.chatRotatorRotateTime; }
		}

		public int chatRotatorMinLevelForRotate
		{ 
			get	{ return uIConfigTO.chatRotatorMinLevelForRotate; }
		}
		
		public int timeLimitedBundleHUDRefreshTime
		{ 
			get	{ return uIConfigTO.timeLimitedBundleHUDRefreshTime; }
		}


		/// <summary>
		/// Each id-backed property checks the transfer id for null and then returns null without
		/// calling root. Otherwise it calls GetUnityAssetById on every read, with no caching, so
		/// the result follows root's current contents.
		/// </summary>
		public UnityAsset goldIcon
		{
			get	{ return (uIConfigTO.goldIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.goldIcon)); }
		}
		public UnityAsset platinumIcon
		{
			get	{ return (uIConfigTO.platinumIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.platinumIcon)); }
		}
		public UnityAsset premiumIcon
		{
			get	{ return (uIConfigTO.premiumIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.premiumIcon)); }
		}
		public UnityAsset honorIcon
		{
			get	{ return (uIConfigTO.honorIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.honorIcon)); }
		}
		public UnityAsset honorGuardianIcon
		{
			get	{ return (uIConfigTO.honorGuardianIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.honorGuardianIcon)); }
		}
		public UnityAsset stonesIcon
		{
			get	{ return (uIConfigTO.stonesIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.stonesIcon)); }
		}
		public UnityAsset moraleIcon
		{
			get	{ return (uIConfigTO.moraleIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.moraleIcon)); }
		}
		public UnityAsset verifiedAllianceIcon
		{
			get	{ return (uIConfigTO.verifiedAllianceIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.verifiedAllianceIcon)); }
		}
		
		/// <summary>
		/// Returns the nested config built by Populate, not a lookup; it is null before Populate
		/// and stays null while no transfer object has carried canvas HUD data.
		/// </summary>
		public CanvasHudConfig canvasHudConfig
		{
			get	{ return _canvasHudConfig; }
		}
		
		public UnityAsset floatingTooltipOverlay
		{
			get	{ return (uIConfigTO.floatingTooltipOverlay == null ?  null : root.GetUnityAssetById(uIConfigTO.floatingTooltipOverlay)); }
		}
		public UnityAsset harvestOverlayUI
		{
			get	{ return (uIConfigTO.harvestOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.harvestOverlayUI)); }
		}
		public UnityAsset harvestManaOverlayUI
		{
			get	{ return (uIConfigTO.harvestManaOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.harvestManaOverlayUI)); }
		}
		public UnityAsset underconstructionOverlayUI
		{
			get	{ return (uIConfigTO.underconstructionOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.underconstructionOverlayUI)); }
		}
		public UnityAsset onyxIcon
		{
			get	{ return (uIConfigTO.onyxIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.onyxIcon)); }
		}
		public UnityAsset allianceMapPrefab
		{
			get	{ return (uIConfigTO.allianceMapPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.allianceMapPrefab)); }
		}
		public UnityAsset warMapPrefab
		{
			get	{ return (uIConfigTO.warMapPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.warMapPrefab)); }
		}
		public UnityAsset leaderboardDialog
		{
			get	{ return (uIConfigTO.leaderboardDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.leaderboardDialog)); }
		}
		public UnityAsset singleLeaderboardDialog
		{
			get	{ return (uIConfigTO.singleLeaderboardDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.singleLeaderboardDialog)); }
		}
		public UnityAsset flagSelectorUI
		{
			get	{ return (uIConfigTO.flagSelectorUI == null ?  null : root.GetUnityAssetById(uIConfigTO.flagSelectorUI)); }
		}
		public UnityAsset allianceInfoDialog
		{
			get	{ return (uIConfigTO.allianceInfoDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.allianceInfoDialog)); }
		}
		public UnityAsset highlightArrow
		{
			get	{ return (uIConfigTO.highlightArrow == null ?  null : root.GetUnityAssetById(uIConfigTO.highlightArrow)); }
		}
		public UnityAsset warLeaderboard
		{
			get	{ return (uIConfigTO.warLeaderboard == null ?  null : root.GetUnityAssetById(uIConfigTO.warLeaderboard)); }
		}
		public UnityAsset messengerPanel
		{
			get	{ return (uIConfigTO.messengerPanel == null ?  null : root.GetUnityAssetById(uIConfigTO.messengerPanel)); }
		}
		public UnityAsset contestFinishedDialog
		{
			get	{ return (uIConfigTO.contestFinishedDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.contestFinishedDialog)); }
		}
		public UnityAsset kingdomLeagueLeaderboard
		{
			get	{ return (uIConfigTO.kingdomLeagueLeaderboard == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomLeagueLeaderboard)); }
		}
		public UnityAsset leagueChangedDialog
		{
			get	{ return (uIConfigTO.leagueChangedDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.leagueChangedDialog)); }
		}
		public UnityAsset searchAllianceDialog
		{
			get	{ return (uIConfigTO.searchAllianceDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.searchAllianceDialog)); }
		}
		public UnityAsset contestPointsIcon
		{
			get	{ return (uIConfigTO.contestPointsIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.contestPointsIcon)); }
		}
		public UnityAsset chargeBuildingOverlayUI
		{
			get	{ return (uIConfigTO.chargeBuildingOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.chargeBuildingOverlayUI)); }
		}
		public UnityAsset battleStoneUsedDialog
		{
			get	{ return (uIConfigTO.battleStoneUsedDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.battleStoneUsedDialog)); }
		}
		public UnityAsset campaignMapPrefab
		{
			get	{ return (uIConfigTO.campaignMapPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.campaignMapPrefab)); }
		}
		public UnityAsset blacksmithOverlay
		{
			get	{ return (uIConfigTO.blacksmithOverlay == null ?  null : root.GetUnityAssetById(uIConfigTO.blacksmithOverlay)); }
		}
		public UnityAsset troopUpgradesDialog
		{
			get	{ return (uIConfigTO.troopUpgradesDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.troopUpgradesDialog)); }
		}
		public UnityAsset changeNameDialog
		{
			get	{ return (uIConfigTO.changeNameDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.changeNameDialog)); }
		}
		public UnityAsset inventoryDialog
		{
			get	{ return (uIConfigTO.inventoryDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.inventoryDialog)); }
		}
		public UnityAsset troopUpgradedDialog
		{
			get	{ return (uIConfigTO.troopUpgradedDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.troopUpgradedDialog)); }
		}
		public UnityAsset blacksmithUpgradingContextImg
		{
			get	{ return (uIConfigTO.blacksmithUpgradingContextImg == null ?  null : root.GetUnityAssetById(uIConfigTO.blacksmithUpgradingContextImg)); }
		}
		public UnityAsset reportOffenceDialog
		{
			get	{ return (uIConfigTO.reportOffenceDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.reportOffenceDialog)); }
		}
		public UnityAsset kingdomLeagueInactiveDialog
		{
			get	{ return (uIConfigTO.kingdomLeagueInactiveDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomLeagueInactiveDialog)); }
		}
		public UnityAsset kingdomLeagueWaitingDialog
		{
			get	{ return (uIConfigTO.kingdomLeagueWaitingDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomLeagueWaitingDialog)); }
		}
		public UnityAsset kingdomLeagueInprogressDialog
		{
			get	{ return (uIConfigTO.kingdomLeagueInprogressDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomLeagueInprogressDialog)); }
		}
		public UnityAsset kingdomLeaguePostDialog
		{
			get	{ return (uIConfigTO.kingdomLeaguePostDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomLeaguePostDialog)); }
		}
		public UnityAsset resumeBattleDialog
		{
			get	{ return (uIConfigTO.resumeBattleDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.resumeBattleDialog)); }
		}
		public UnityAsset diamondConfirmDialog
		{
			get	{ return (uIConfigTO.diamondConfirmDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.diamondConfirmDialog)); }
		}
		public UnityAsset alliancePortalDialog
		{
			get	{ return (uIConfigTO.alliancePortalDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.alliancePortalDialog)); }
		}
		public UnityAsset donateTroopDialog
		{
			get	{ return (uIConfigTO.donateTroopDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.donateTroopDialog)); }
		}
		public UnityAsset chatTroopRequest
		{
			get	{ return (uIConfigTO.chatTroopRequest == null ?  null : root.GetUnityAssetById(uIConfigTO.chatTroopRequest)); }
		}
		public UnityAsset chatMessageButtonUI
		{
			get	{ return (uIConfigTO.chatMessageButtonUI == null ?  null : root.GetUnityAssetById(uIConfigTO.chatMessageButtonUI)); }
		}
		public UnityAsset chatMessageUI
		{
			get	{ return (uIConfigTO.chatMessageUI == null ?  null : root.GetUnityAssetById(uIConfigTO.chatMessageUI)); }
		}
		public UnityAsset overlaySprite
		{
			get	{ return (uIConfigTO.overlaySprite == null ?  null : root.GetUnityAssetById(uIConfigTO.overlaySprite)); }
		}
		public UnityAsset newsFeedPrefab
		{
			get	{ return (uIConfigTO.newsFeedPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.newsFeedPrefab)); }
		}
		public UnityAsset questDialog
		{
			get	{ return (uIConfigTO.questDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.questDialog)); }
		}
		public UnityAsset questAvailableItem
		{
			get	{ return (uIConfigTO.questAvailableItem == null ?  null : root.GetUnityAssetById(uIConfigTO.questAvailableItem)); }
		}
		public UnityAsset questCompleteItem
		{
			get	{ return (uIConfigTO.questCompleteItem == null ?  null : root.GetUnityAssetById(uIConfigTO.questCompleteItem)); }
		}
		public UnityAsset boostSelectorDialog
		{
			get	{ return (uIConfigTO.boostSelectorDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.boostSelectorDialog)); }
		}
		public UnityAsset worldMapPrefab
		{
			get	{ return (uIConfigTO.worldMapPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.worldMapPrefab)); }
		}
		public UnityAsset chatRequestJoinUI
		{
			get	{ return (uIConfigTO.chatRequestJoinUI == null ?  null : root.GetUnityAssetById(uIConfigTO.chatRequestJoinUI)); }
		}
		public UnityAsset tooltipOverlayPrefab
		{
			get	{ return (uIConfigTO.tooltipOverlayPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.tooltipOverlayPrefab)); }
		}
		public UnityAsset defaultTooltipPrefab
		{
			get	{ return (uIConfigTO.defaultTooltipPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.defaultTooltipPrefab)); }
		}
		public UnityAsset troopDetailDialogPrefab
		{
			get	{ return (uIConfigTO.troopDetailDialogPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.troopDetailDialogPrefab)); }
		}
		/// <summary>
		/// Requirement references resolve through GetRequirementById instead of the asset lookup,
		/// with the same null short-circuit and the same lookup on every read.
		/// </summary>
		public RequirementTemplate allianceButtonRequirement
		{
			get	{ return (uIConfigTO.allianceButtonRequirement == null ?  null : root.GetRequirementById(uIConfigTO.allianceButtonRequirement)); }
		}
		public RequirementTemplate showQuestRequirement
		{
			get	{ return (uIConfigTO.showQuestRequirement == null ?  null : root.GetRequirementById(uIConfigTO.showQuestRequirement)); }
		}
		public UnityAsset demonstrateDragPrefab
		{
			get	{ return (uIConfigTO.demonstrateDragPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.demonstrateDragPrefab)); }
		}
		public UnityAsset profileConflictDialog
		{
			get	{ return (uIConfigTO.profileConflictDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.profileConflictDialog)); }
		}
		public UnityAsset hubDialog
		{
			get	{ return (uIConfigTO.hubDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.hubDialog)); }
		}
		public UnityAsset settingsDialog
		{
			get	{ return (uIConfigTO.settingsDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.settingsDialog)); }
		}
		public UnityAsset profileConflictConfirmDialog
		{
			get	{ return (uIConfigTO.profileConflictConfirmDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.profileConflictConfirmDialog)); }
		}
		public UnityAsset chestDialog
		{
			get	{ return (uIConfigTO.chestDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.chestDialog)); }
		}
		public UnityAsset rewardDialog
		{
			get	{ return (uIConfigTO.rewardDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.rewardDialog)); }
		}
		public UnityAsset troopUpgradeDialogPrefab
		{
			get	{ return (uIConfigTO.troopUpgradeDialogPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.troopUpgradeDialogPrefab)); }
		}
		public UnityAsset defaultResourceRequirementDialog
		{
			get	{ return (uIConfigTO.defaultResourceRequirementDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.defaultResourceRequirementDialog)); }
		}
		public UnityAsset battleStoneRequirementDialog
		{
			get	{ return (uIConfigTO.battleStoneRequirementDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.battleStoneRequirementDialog)); }
		}
		public UnityAsset imageResourceRequirementDialog
		{
			get	{ return (uIConfigTO.imageResourceRequirementDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.imageResourceRequirementDialog)); }
		}
		/// <summary>
		/// Portrait properties resolve through GetScalingSpriteById and return ScalingSprite
		/// instead of UnityAsset, with the same null check and per-read lookup.
		/// </summary>
		public ScalingSprite goldPortrait
		{
			get	{ return (uIConfigTO.goldPortrait == null ?  null : root.GetScalingSpriteById(uIConfigTO.goldPortrait)); }
		}
		public ScalingSprite platinumPortrait
		{
			get	{ return (uIConfigTO.platinumPortrait == null ?  null : root.GetScalingSpriteById(uIConfigTO.platinumPortrait)); }
		}
		public ScalingSprite premiumPortrait
		{
			get	{ return (uIConfigTO.premiumPortrait == null ?  null : root.GetScalingSpriteById(uIConfigTO.premiumPortrait)); }
		}
		public ScalingSprite stonesPortrait
		{
			get	{ return (uIConfigTO.stonesPortrait == null ?  null : root.GetScalingSpriteById(uIConfigTO.stonesPortrait)); }
		}
		public ScalingSprite loyaltyPortrait
		{
			get	{ return (uIConfigTO.loyaltyPortrait == null ?  null : root.GetScalingSpriteById(uIConfigTO.loyaltyPortrait)); }
		}
		public UnityAsset kingdomLockedDialog
		{
			get	{ return (uIConfigTO.kingdomLockedDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomLockedDialog)); }
		}
		public UnityAsset enhanceTitanDialog
		{
			get	{ return (uIConfigTO.enhanceTitanDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.enhanceTitanDialog)); }
		}
		public UnityAsset titanLevelsDialog
		{
			get	{ return (uIConfigTO.titanLevelsDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.titanLevelsDialog)); }
		}
		public UnityAsset allianceHubMenu
		{
			get	{ return (uIConfigTO.allianceHubMenu == null ?  null : root.GetUnityAssetById(uIConfigTO.allianceHubMenu)); }
		}
		public UnityAsset manaTargetOverlayUI
		{
			get	{ return (uIConfigTO.manaTargetOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.manaTargetOverlayUI)); }
		}
		public UnityAsset titanEnhanceLevelUpDialog
		{
			get	{ return (uIConfigTO.titanEnhanceLevelUpDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.titanEnhanceLevelUpDialog)); }
		}
		public UnityAsset notificationsDialog
		{
			get	{ return (uIConfigTO.notificationsDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.notificationsDialog)); }
		}
		public UnityAsset allianceProjectCompleteDialog
		{
			get	{ return (uIConfigTO.allianceProjectCompleteDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.allianceProjectCompleteDialog)); }
		}
		public UnityAsset upgradeOverlayUI
		{
			get	{ return (uIConfigTO.upgradeOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.upgradeOverlayUI)); }
		}
		public UnityAsset titanShrineOverlayUI
		{
			get	{ return (uIConfigTO.titanShrineOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.titanShrineOverlayUI)); }
		}
		public UnityAsset titanCollectionDialog
		{
			get	{ return (uIConfigTO.titanCollectionDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.titanCollectionDialog)); }
		}
		public UnityAsset spellTooltip
		{
			get	{ return (uIConfigTO.spellTooltip == null ?  null : root.GetUnityAssetById(uIConfigTO.spellTooltip)); }
		}
		public UnityAsset titanManaSprite
		{
			get	{ return (uIConfigTO.titanManaSprite == null ?  null : root.GetUnityAssetById(uIConfigTO.titanManaSprite)); }
		}
		public UnityAsset kingdomMapPrefab
		{
			get	{ return (uIConfigTO.kingdomMapPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomMapPrefab)); }
		}
		public UnityAsset statTooltipPrefab
		{
			get	{ return (uIConfigTO.statTooltipPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.statTooltipPrefab)); }
		}
		public UnityAsset kingdomRaidPrefab
		{
			get	{ return (uIConfigTO.kingdomRaidPrefab == null ?  null : root.GetUnityAssetById(uIConfigTO.kingdomRaidPrefab)); }
		}
		/// <summary>
		/// Backed by the field filled in Populate, so unlike the properties around it, it does no
		/// lookup on read.
		/// </summary>
		public ChestContentConfig chestContents
		{
			get	{ return _chestContents; }
		}
		public UnityAsset materialRewardDialog
		{
			get	{ return (uIConfigTO.materialRewardDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.materialRewardDialog)); }
		}
		public UnityAsset deployManaOverlayUI
		{
			get	{ return (uIConfigTO.deployManaOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.deployManaOverlayUI)); }
		}
		public UnityAsset findAllianceDialog
		{
			get	{ return (uIConfigTO.findAllianceDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.findAllianceDialog)); }
		}
		public UnityAsset selectAvatarDialog
		{
			get	{ return (uIConfigTO.selectAvatarDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.selectAvatarDialog)); }
		}
		public UnityAsset repairingOverlayUI
		{
			get	{ return (uIConfigTO.repairingOverlayUI == null ?  null : root.GetUnityAssetById(uIConfigTO.repairingOverlayUI)); }
		}
		public UnityAsset defenceResultDialog
		{
			get	{ return (uIConfigTO.defenceResultDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.defenceResultDialog)); }
		}
		public UnityAsset alliancePortalOverlay
		{
			get	{ return (uIConfigTO.alliancePortalOverlay == null ?  null : root.GetUnityAssetById(uIConfigTO.alliancePortalOverlay)); }
		}
		public ScalingSprite donatedTroopsPortrait
		{
			get	{ return (uIConfigTO.donatedTroopsPortrait == null ?  null : root.GetScalingSpriteById(uIConfigTO.donatedTroopsPortrait)); }
		}
		public UnityAsset faqCategoriesDialog
		{
			get	{ return (uIConfigTO.faqCategoriesDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.faqCategoriesDialog)); }
		}
		public UnityAsset faqCategoryDialog
		{
			get	{ return (uIConfigTO.faqCategoryDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.faqCategoryDialog)); }
		}
		public UnityAsset redeemPromoCodeDialog
		{
			get	{ return (uIConfigTO.redeemPromoCodeDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.redeemPromoCodeDialog)); }
		}
		/// <summary>
		/// Another requirement reference, resolved on every read like allianceButtonRequirement.
		/// </summary>
		public RequirementTemplate joinAllianceShowRequirement
		{
			get	{ return (uIConfigTO.joinAllianceShowRequirement == null ?  null : root.GetRequirementById(uIConfigTO.joinAllianceShowRequirement)); }
		}
		public UnityAsset obstacleOverlay
		{
			get	{ return (uIConfigTO.obstacleOverlay == null ?  null : root.GetUnityAssetById(uIConfigTO.obstacleOverlay)); }
		}
		/// <summary>
		/// Single font assets are resolved on every read, while the defaultUIFonts array is
		/// resolved once in Populate.
		/// </summary>
		public UnityAsset customJapanFont
		{
			get	{ return (uIConfigTO.customJapanFont == null ?  null : root.GetUnityAssetById(uIConfigTO.customJapanFont)); }
		}
		public UnityAsset customKoreanFont
		{
			get	{ return (uIConfigTO.customKoreanFont == null ?  null : root.GetUnityAssetById(uIConfigTO.customKoreanFont)); }
		}
		public UnityAsset dailyRewardDialog
		{
			get	{ return (uIConfigTO.dailyRewardDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.dailyRewardDialog)); }
		}
		public UnityAsset titanRewardDialog
		{
			get	{ return (uIConfigTO.titanRewardDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.titanRewardDialog)); }
		}
		public UnityAsset battleWinFX
		{
			get	{ return (uIConfigTO.battleWinFX == null ?  null : root.GetUnityAssetById(uIConfigTO.battleWinFX)); }
		}
		public UnityAsset battleLoseFX
		{
			get	{ return (uIConfigTO.battleLoseFX == null ?  null : root.GetUnityAssetById(uIConfigTO.battleLoseFX)); }
		}
		public UnityAsset rewardSplashVFX
		{
			get	{ return (uIConfigTO.rewardSplashVFX == null ?  null : root.GetUnityAssetById(uIConfigTO.rewardSplashVFX)); }
		}
		/// <summary>
		/// Resolves a shop chest entry through GetShopChestById; the next property resolves its own
		/// client chest id through GetClientChestById, so the two ids are looked up independently.
		/// </summary>
		public ShopChestItem boostChest
		{
			get	{ return (uIConfigTO.boostChest == null ?  null : root.GetShopChestById(uIConfigTO.boostChest)); }
		}
		public ClientChestTemplate boostClientChest
		{
			get	{ return (uIConfigTO.boostClientChest == null ?  null : root.GetClientChestById(uIConfigTO.boostClientChest)); }
		}
		public UnityAsset dailyCampaignDialog
		{
			get	{ return (uIConfigTO.dailyCampaignDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.dailyCampaignDialog)); }
		}
		public UnityAsset boostRewardFrame
		{
			get	{ return (uIConfigTO.boostRewardFrame == null ?  null : root.GetUnityAssetById(uIConfigTO.boostRewardFrame)); }
		}
		public UnityAsset timeLimitedBundleShopItem
		{
			get	{ return (uIConfigTO.timeLimitedBundleShopItem == null ?  null : root.GetUnityAssetById(uIConfigTO.timeLimitedBundleShopItem)); }
		}
		public ScalingSprite timeLimitedBundleShopDefaultSprite
		{
			get	{ return (uIConfigTO.timeLimitedBundleShopDefaultSprite == null ?  null : root.GetScalingSpriteById(uIConfigTO.timeLimitedBundleShopDefaultSprite)); }
		}
		public UnityAsset timeLimitedBundleDialog
		{
			get	{ return (uIConfigTO.timeLimitedBundleDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.timeLimitedBundleDialog)); }
		}
		public UnityAsset allianceProjectLevelsDialog
		{
			get	{ return (uIConfigTO.allianceProjectLevelsDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.allianceProjectLevelsDialog)); }
		}
		public UnityAsset tavernCollectDialog
		{
			get	{ return (uIConfigTO.tavernCollectDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.tavernCollectDialog)); }
		}
		public UnityAsset tavernConnectDialog
		{
			get	{ return (uIConfigTO.tavernConnectDialog == null ?  null : root.GetUnityAssetById(uIConfigTO.tavernConnectDialog)); }
		}
		public ScalingSprite timeLimitedLargeSpriteDefault
		{
			get	{ return (uIConfigTO.timeLimitedLargeSpriteDefault == null ?  null : root.GetScalingSpriteById(uIConfigTO.timeLimitedLargeSpriteDefault)); }
		}
		public UnityAsset boostResourceIcon
		{
			get	{ return (uIConfigTO.boostResourceIcon == null ?  null : root.GetUnityAssetById(uIConfigTO.boostResourceIcon)); }
		}
		#endregion

		#region 1:M Properties

		/// <summary>
		/// Array fields are public and writable. Populate replaces each one only when the matching
		/// transfer array is non-null, so a value assigned by outside code stays until then.
		/// </summary>
		public AllianceRole[] guildHallRoles;
		
		public AllianceRole[] throneRoomRoles;
		
		public UnityAsset[] kingdomLeagueIcons;
		
		public BaseAction[] resumeBattleActions;
		
		/// <summary>
		/// Private backing field for canvasHudConfig; only Populate sets it, first as a stub and
		/// then filled in place.
		/// </summary>
		private CanvasHudConfig _canvasHudConfig;
		
		public StatRangeName[] statRangeNames;
		public RewardDialogByType[] rewardDialogsByType;
		public ElementSpriteByType[] elementSpritesByType;
		
		/// <summary>
		/// Backing field for chestContents, filled by the same stub-then-populate sequence in
		/// Populate.
		/// </summary>
		private ChestContentConfig _chestContents;
		
		public UnityAsset[] defaultUIFonts;
		/// <summary>
		/// Filled last in Populate; each element is whatever root.GetTitanById returned for the id
		/// at the same index.
		/// </summary>
		public TitanTemplate[] previewTitans;
		#endregion

	}
}
