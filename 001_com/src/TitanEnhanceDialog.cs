/*
 * Runs the dialog where materials are fed to a titan to raise its XP and level, then plays a merge
 * animation and opens the level-up dialog. Show loads the prefab and calls the private SetTitan,
 * which fills the labels and sets up TitanEnhanceMaterialSelect. Each selection change comes back
 * through OnMaterialChanged, which recomputes the cost, the XP bar and the session context flag.
 * Pressing upgrade pays through Requirements.Act, records startLevel and queues DoEffects for
 * Update. EnhanceComplete fills endLevel, which lets DoEffects finish.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

[RequireComponent(typeof(LabelSymbol))]
[RequireComponent(typeof(TitanEnhanceMaterialSelect))]
public class TitanEnhanceDialog : BaseDialog
{
    [SerializeField]
    private TitanLevelInfo titanLevelInfo;
    
    public ResourceAmountSymbol CurrencyBalance;
    public ButtonSymbol UpgradeButton;
    public UILabel CurrentLevelLabel;
    public UILabel NextLevelLabel;
    public ResourceAmountSymbol UpgradeCostSymbol;
    public BarSymbol ExperienceBar;
    public UILabel XpProgressLabel; 
    public UILabel XpToNextLevelLabel;
    public UILabel ExperienceSummaryLabel;
    
    [SerializeField]
    private GameObject inProgressContainer;
    [SerializeField]
    private UIWidget inProgressFadeWidget;
    [SerializeField]
    private GameObject screenFlashPrefab;
    [SerializeField]
    private GameObject[] glowPrefabs;
    [SerializeField]
    private UIWidget glowRenderModifierTarget;
    [SerializeField]
    private GameObject inputBlocker;
    [SerializeField]
    private GameObject infoTooltip;
    [SerializeField]
    private Collider spellTreeCollider;

    /// <summary>
    /// The titan being shown. SetTitan sets it, and every later cost, XP and requirement lookup
    /// reads it.
    /// </summary>
    private TitanTemplate titanTemplate;
    private LabelSymbol labels;
    /// <summary>
    /// The target level of the enhance. The dialog shows one less than this as the current level.
    /// </summary>
    private int upgradeLevel;
    private TitanEnhanceMaterialSelect materialSelect;
    /// <summary>
    /// Cost from the last CalcUpgradeCost call. It is recomputed on every material change and after
    /// each enhance, and UpgradeButtonClicked charges it.
    /// </summary>
    private Resource upgradeCost;
    private GameObject background;
    /// <summary>
    /// The latest list sent by the material selector. A null or empty list keeps the upgrade button
    /// disabled and blocks UpgradeButtonClicked.
    /// </summary>
    private List<MaterialReward> selectedMaterials;
    /// <summary>
    /// Start pushes this onto the session context stack and OnDestroy removes it. Its
    /// canClickEnhance flag tracks whether any material is selected.
    /// </summary>
    private EnhanceTitanContext context;
        
    void Awake()
    {
        // InitMaterialSelect only subscribes while materialSelect is still null, so the second
        // call from SetTitan does not add the handler twice.
        InitMaterialSelect();

        labels = GetComponent<LabelSymbol>();
        // The blocker stays hidden until DoEffects shows it for the length of the animation.
        inputBlocker.gameObject.SetActive(false);

        Dialog.CloseClicked = Close;
        if (null != UpgradeButton)
        {
            UpgradeButton.OnClick += UpgradeButtonClicked;
        }
    }
    protected override void Start()
    {
        base.Start();
        context = new EnhanceTitanContext(Config.GameHandle.Root);
        // Starts as False because nothing is selected yet. OnMaterialChanged switches the flag as
        // materials are added or removed.
        context.canClickEnhance = BooleanOrDontCare.False;

        if (Session.Exists)
        {
            Session.Instance.Context.PushContext(context);
        }
    }
    
    void OnDestroy()
    {
        // Also clears any full-screen background that SetTitan created under the shared background
        // holder, because that object lives outside this dialog.
        RemoveBackground();
        if (Session.Exists)
        {
            Session.Instance.Context.RemoveContext(context);
        }
    }
    
    protected override string GetTrackingAppFunnelPage()
    {
        return "battle_titan_enhance";
    }

    private void UpgradeButtonClicked(ButtonSymbol button)
    {
        // Needs at least one selected material. CanUpgrade(true) also has to pass, and it shows
        // its own dialog when a level limit blocks the upgrade.
        if (selectedMaterials != null && selectedMaterials.Count > 0 && CanUpgrade(true))
        {
            // A gold cost above the absolute maximum gold cap is not charged; a message dialog is
            // shown instead.
            if (upgradeCost.type == ResourceType.Gold && upgradeCost.amount > ConfigUtils.CalcAbsoluteMaxGoldCap())
            {
                BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
                {
                    Title = Lang.Tran("upgrade-maxgoldres"),
                    Headline = Lang.Tran("dialog-no-titans-headline"),
                    Body = Lang.Tran("titan-enhance-cap-exceeded")
                });
            }
            else
            {
                Requirements.Act(upgradeCost, (result) =>
                {
                    // This runs only after a successful payment. The titan's level, XP and cap are
                    // saved into startLevel before the enhance, so the level-up dialog can compare
                    // them with endLevel.
                    if (result.Success)
                    {
                        var titanEntry = Session.Instance.Profile.Titans;
                        startLevel.Level = titanEntry.GetTitanLevel(titanTemplate);
                        startLevel.XP = titanEntry.GetTitanXp(titanTemplate);
                        startLevel.Cap = titanEntry.GetTitanXpCap(titanTemplate);

                        SetupInProgress();

                        // With mocked comms the enhance finishes immediately. Otherwise
                        // EnhanceComplete runs as the callback of the queued enhance command.
                        if (DeviceSettings.MockedComms)
                        {
                            EnhanceComplete();
                        }
                        else
                        {
                            comms.EnhanceTitanCommand.TryCreateAndEnqueue(titanTemplate, selectedMaterials, EnhanceComplete);
                        }
                    }
                });
            }
        }
    }
    
    /// <summary>
    /// Reads the titan's new level, XP and cap into endLevel. Once endLevel.Level holds a real
    /// value instead of -1, the waiting loop in DoEffects can end. The dialog is then refreshed for
    /// the new next level. UpdateButton(null) prices zero materials and disables the button until
    /// the selector reports a new choice.
    /// </summary>
    void EnhanceComplete()
    {
        if (materialSelect != null)
        {
            materialSelect.OnEnhanceComplete();
        }

        var titanEntry = Session.Instance.Profile.Titans;
        endLevel.XP = titanEntry.GetTitanXp(titanTemplate);
        endLevel.Cap = titanEntry.GetTitanXpCap(titanTemplate);
        endLevel.Level = titanEntry.GetTitanLevel(titanTemplate);

        upgradeLevel = TitanUtils.GetNextLevel(titanTemplate);
        SetTitan(titanTemplate, upgradeLevel);
        UpdateButton(null);
    }
    
    /// <summary>
    /// Shows nextLevel - 1 as the current level against the titan's max level. For example,
    /// nextLevel 5 on a titan with max level 20 shows 4 and /20.
    /// </summary>
    public void SetTitan(TitanTemplate titan, int nextLevel, bool addBackground = false)
    {
        // When the ancientPanelRedesign flag is on, the info tooltip is hidden and the spell tree
        // collider is disabled.
        GameObjectUtils.SetActiveIfExists(infoTooltip, !FeatureFlags.CheckFlag("ancientPanelRedesign", false));
        
        if(null != spellTreeCollider)
        {
            spellTreeCollider.enabled = !FeatureFlags.CheckFlag("ancientPanelRedesign", false);
        }

        int maxLevel = TitanUtils.GetMaxLevelNumber(titan);

        titanTemplate = titan;
        upgradeLevel = nextLevel;
        int displayedLevel = nextLevel - 1;
        string titanName = Lang.Tran(titan.name);
        CurrentLevelLabel.text = Lang.Tran("enhanceTitanLevelNum", new Dictionary<string, string>() { { "level", displayedLevel.ToString() } }, "[level]");
        NextLevelLabel.text = Lang.Tran("enhanceTitanTopLevelNum", new Dictionary<string, string>() { { "level", maxLevel.ToString() } }, "/[level]");

        labels.SetText(titanName, (int)(TitleLabel.LabelType.Header));
        labels.SetText(Lang.Tran("titan-upgrade-desc", new Dictionary<string, string> { { "titan", titanName }, { "level", nextLevel.ToString() } }), (int)(TitleLabel.LabelType.Description));

        titanLevelInfo.UpdateInfo(titanTemplate, nextLevel);

        if (CurrencyBalance != null)
        {
            // Pricing zero materials here only serves to pick which currency the balance display
            // shows.
            var currencyCost = TitanUtils.CalculateUpgradeCost(0, titan);
            if(currencyCost != null)
            {
                CurrencyBalance.SetType(currencyCost.type);
            }
        }

        if (addBackground && titanTemplate != null)
        {
            // The older background is destroyed first, so the dialog holds at most one full-screen
            // background at a time.
            RemoveBackground();
            background = TitanUtils.CreateFullScreenBackground(RootUI.Instance.CustomBackgroundHolder, titan, Session.Instance.Profile.Titans.GetTitanRarity(titan));
        }
    }
    
    void RemoveBackground()
    {
        if (background != null)
        {
            Destroy(background);
            background = null;
        }
    }

    void InitMaterialSelect()
    {
        if (materialSelect == null)
        {
            materialSelect = GetComponent<TitanEnhanceMaterialSelect>();
            if (materialSelect != null)
            {
                materialSelect.OnMaterialChanged += OnMaterialChanged;
            }
        }
    }
    
    /// <summary>
    /// Stores the selection and refreshes the cost and the XP bar. The session context is
    /// invalidated only when canClickEnhance actually flips between True and False, not on every
    /// change.
    /// </summary>
    void OnMaterialChanged(List<MaterialReward> materials)
    {
        selectedMaterials = materials;

        UpdateButton(materials);
        UpdateExpBar(materials);

        if (context != null)
        {
            var laststate = context.canClickEnhance;
            if (selectedMaterials != null && selectedMaterials.Count > 0)
            {
                context.canClickEnhance = BooleanOrDontCare.True;
            }
            else
            {
                context.canClickEnhance = BooleanOrDontCare.False;
            }
            
            if(laststate != context.canClickEnhance)
            {
                Session.Instance.Context.InvalidateContext();
            }
        }
    }

    private void UpdateExpBar(List<MaterialReward> materials)
    {
        if (ExperienceBar != null)
        {
            UserProfile profile = Session.Instance.Profile;

            int currentTitanLevel = profile.Titans.GetTitanLevel(titanTemplate);
            // The XP labels stay filled only while the titan is below the lower of the shrine's
            // level cap and the titan's own max level. At that limit they are cleared.
            int maxCurrentTitanLevel = Mathf.Min(profile.Titans.TitanLevelCap, TitanUtils.GetMaxLevelNumber(titanTemplate));

            int xp = profile.Titans.GetTitanXp(titanTemplate);
            int maxTitanXp = profile.Titans.GetTitanXpCap(titanTemplate);

            if (currentTitanLevel < maxCurrentTitanLevel)
            {
                XpProgressLabel.text = Lang.Tran("TitanCategoryMastery", new Dictionary<string, string> { { "current", StringUtils.AddCommasToNumber(xp) }, { "max", StringUtils.AddCommasToNumber(maxTitanXp) } });
                XpToNextLevelLabel.text = Lang.Tran("TitanExperienceBar", new Dictionary<string, string> { { "next", StringUtils.AddCommasToNumber(maxTitanXp - xp) } });
            }
            else
            {
                XpProgressLabel.text = string.Empty;
                XpToNextLevelLabel.text = string.Empty;
            }

            // The three layers share maxTitanXp as their scale: current XP, then XP after the
            // materials' base amounts, then that plus their bonus. For example, xp 100, materials
            // giving 50 with 20 bonus, and cap 400 put the layers at 100, 150 and 170.
            ExperienceBar.SetValue(xp, maxTitanXp);
            if (materials != null && materials.Count > 0)
            {
                int bonusAmount = 0;
                int totalAmount = 0;
                foreach (MaterialReward addedMaterials in materials)
                {
                    int loopBonusAmount;
                    // The element-based bonus comes back through the out parameter and is summed
                    // separately from the returned amount.
                    int loopAmount = addedMaterials.GetExperienceAmountWithBonus(out loopBonusAmount, titanTemplate.elementType);
                    bonusAmount += loopBonusAmount;
                    totalAmount += loopAmount;
                }

                var projectedXp = xp + totalAmount;
                int secondaryValue = projectedXp;
                int tertiaryValue = projectedXp + bonusAmount;

                ExperienceBar.SetSecondaryValue(secondaryValue, maxTitanXp);
                ExperienceBar.SetTertiaryValue(tertiaryValue, maxTitanXp);

                string summary = Lang.Tran("titan-enhance-xp-summary", "Amount", StringUtils.AddCommasToNumber(totalAmount));
                // The bonus line is added under the amount line only when the materials give a
                // positive bonus.
                if (bonusAmount > 0)
                {
                    summary += "\n" + Lang.Tran("titan-enhance-xp-summary-bonus", "Bonus", StringUtils.AddCommasToNumber(bonusAmount));
                }
                
                PopulateUtil.Populate(ExperienceSummaryLabel, summary);
            }
            else
            {
                // With no materials, the secondary layer sits on the current XP and the tertiary
                // layer is set to zero.
                ExperienceBar.SetSecondaryValue(xp, maxTitanXp);
                ExperienceBar.SetTertiaryValue(0, maxTitanXp);
                PopulateUtil.Populate(ExperienceSummaryLabel, string.Empty);
            }
        }
    }
    
    /// <summary>
    /// The cost symbol is always refreshed. The button is enabled only for a non-empty material
    /// list.
    /// </summary>
    void UpdateButton(List<MaterialReward> materials)
    {
        CalcUpgradeCost(materials);

        if (UpgradeCostSymbol != null)
        {
            UpgradeCostSymbol.SetCost(upgradeCost);
        }

        if (UpgradeButton != null)
        {
            UpgradeButton.Enabled = (materials != null && materials.Count > 0);
        }
    }
    
    void CalcUpgradeCost(List<MaterialReward> materials)
    {
        // The cost depends on the count that TitanUtils.GetMaterialCount returns for the list,
        // priced for the current titan.
        int materialCount = TitanUtils.GetMaterialCount(materials);
        upgradeCost = TitanUtils.CalculateUpgradeCost(materialCount, titanTemplate);
    }

    public void ShowLevels()
    {
        TitanLevelsDialog.Show(titanTemplate.id);
    }

    /// <summary>
    /// Returns null when the template, the configured asset, the loaded resource or the added
    /// dialog is missing. The call SetTitan(template, addBackground) resolves to the private
    /// two-argument overload, which works out the next level itself.
    /// </summary>
    public static TitanEnhanceDialog Show(TitanTemplate template, MaterialReward selectedMaterial = null, bool addBackground = false)
    {
        if (template != null)
        {
            UnityAsset asset = Config.Shared.uiConfig.enhanceTitanDialog;
            if (asset != null)
            {
                Object resource = ResourceLoader.Instance.Load(asset);
                if (resource != null)
                {
                    TitanEnhanceDialog dialog = RootUI.AddDialogPrefab<TitanEnhanceDialog>(resource);
                    if (dialog != null)
                    {
                        dialog.SetTitan(template, addBackground);

                        if (selectedMaterial != null)
                        {
                            dialog.SetFirstSelectedMaterial(selectedMaterial);
                        }

                        return dialog;
                    }
                }
            }
        }

        return null;
    }
    
    void SetFirstSelectedMaterial(MaterialReward selectedMaterial)
    {
        if (materialSelect != null)
        {
            materialSelect.SelectMaterial(selectedMaterial);
        }
    }

    void SetTitan(TitanTemplate template, bool addBackground = false)
    {
        // The next level comes from the player's profile. After the labels are filled, the
        // selector is limited to the titan's element type and its allowed enhance elements.
        int nextLevel = TitanUtils.GetNextLevel(template);
        SetTitan(template, nextLevel, addBackground);
        InitMaterialSelect();

        if (materialSelect != null)
        {
            materialSelect.SetUp(titanTemplate.elementType, titanTemplate.allowedElementsForEnhance);
        }
    }

    bool CanUpgrade(bool showDialog)
    {
        // Checks against the next level from the profile. If that next level is 1 or below, the
        // check fails without showing any dialog.
        int currentTitanLevel = TitanUtils.GetNextLevel(Session.Instance.Profile.Titans, titanTemplate);

        if (currentTitanLevel > 1 &&
            CheckRequirementsForLevel(titanTemplate, currentTitanLevel, showDialog))
        {
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Two limits are checked in order: first the rarity's maxTitanLevelRange.max, then the
    /// shrine's TitanLevelCap. The first limit below level fails the check and, with showDialog,
    /// explains why. For example, rarity max 10 and level 11 gives the max-level dialog even if the
    /// shrine cap is 15.
    /// </summary>
    bool CheckRequirementsForLevel(TitanTemplate titan, int level, bool showDialog)
    {
        bool canUpgrade = true;
        UserProfile profile = Session.Instance.Profile;

        Rarity titanRarity = TitanUtils.GetRarity(titan);
        if (titan != null && titanRarity != null && titanRarity.maxTitanLevelRange != null && titanRarity.maxTitanLevelRange.max < level)
        {
            if (showDialog)
            {
                var data = new RequirementDialogData();

                // Both messages fill their Level parameter with TitanShrineLevel + 1, the shrine
                // level after the current one.
                string shrineLevelNumber = (profile.Titans.TitanShrineLevel + 1).ToString();
                data.Title = Lang.Tran("titan-max-level-reached", new Dictionary<string, string>()
                {
                    {"TitanName", Lang.Tran(titan.name)}
                }, "Max Level Reached");
                		
                data.Desc = Lang.Tran("titan-max-level-reached-desc", new Dictionary<string, string>()
                {
                    {"Level", shrineLevelNumber},
                    {"TitanName", Lang.Tran(titan.name)}
                }, "[TitanName] has reached the maximum level");

                data.CTA = Lang.Tran("button-ok");

                RequirementDialog.Show(data);
            }

            canUpgrade = false;
        }
        else
        {
            int titanShrineLevelCap = profile.Titans.TitanLevelCap;
            if (titanShrineLevelCap < level)
            {
                if (showDialog)
                {
                    var data = new RequirementDialogData();

                    string titanShrineLevelNeeded = (profile.Titans.TitanShrineLevel + 1).ToString();
                    data.Title = Lang.Tran("level-n-shrine-required", new Dictionary<string, string>()
				{
					{"Level", titanShrineLevelNeeded}
				}, "Level [Level] Titan Shrine required");
					
				data.Desc = Lang.Tran("you-need-to-upgrade-your-shrine-to-level-n-to-upgrade", new Dictionary<string, string>()
				{
					{"Level", titanShrineLevelNeeded},
				    {"TitanName", Lang.Tran(titan.name)}
				}, "You need to upgrade your Titan Shrine to level [Level] to upgrade [TitanName].");
                    data.CTA = Lang.Tran("button-ok");

                    RequirementDialog.Show(data);
                }

                canUpgrade = false;
            }

        }

        return canUpgrade;
    }

    /// <summary>
    /// Level snapshots from before and after the enhance, handed to TitanEnhanceLevelUpDialog.Show.
    /// While endLevel.Level is -1, the enhance is still pending.
    /// </summary>
    TitanEnhanceLevelUpDialog.LevelProgress startLevel;
    TitanEnhanceLevelUpDialog.LevelProgress endLevel;
    Vector3[] startPositions;
    Vector3[] endPositions;
    GameObject glowObject;
    /// <summary>
    /// SetupInProgress sets this flag and Update consumes it, so the coroutine starts from the next
    /// Update instead of inside the payment callback.
    /// </summary>
    bool doEffectsQueued = false;

    void SetupInProgress()
    {
        //making it -1 so that when the coroutine starts the only case where it progresses is when endLevel changes after enhance complete
        endLevel.Level = -1;

        // The sprites must exist before DoEffects runs, because it reads their count and positions
        // from inProgressContainer.
        CreateMaterialObjects(materialSelect);

        doEffectsQueued = true;
    }

    protected override void Update()
    {
        if (doEffectsQueued)
        {
            doEffectsQueued = false;
            StartCoroutine(DoEffects());
        }

        base.Update();
    }

    /// <summary>
    /// For each holder that has a material, spawns that material element's sprite under
    /// inProgressContainer. The sprite is placed at the holder's world position, turned 180 degrees
    /// on Y, set to s_StartScale and put on the dialog's layer. A holder whose element has no
    /// matching asset adds no child.
    /// </summary>
    void CreateMaterialObjects(TitanEnhanceMaterialSelect materialSelect)
    {
        if (inProgressContainer != null)
        {
            ElementSpriteByType[] assets = Config.Shared.uiConfig.chestContents.EnhanceElementAssets;
            List<EnhanceDialogMaterialHolder> holders = materialSelect.GetHolders();

            foreach (EnhanceDialogMaterialHolder holder in holders)
            {
                MaterialReward loopMaterial = holder.Material;
                if (loopMaterial != null)
                {
                    ElementSpriteByType matchType = System.Array.Find(assets, x => x.type == loopMaterial.material.materialElement);
                    if (matchType != null)
                    {
                        GameObject loopMaterialGO = ResourceLoader.Instance.LoadInto(inProgressContainer.transform, matchType.uiSprite, Vector3.zero);
                        if (loopMaterialGO != null)
                        {
                            loopMaterialGO.transform.position = holder.transform.position;
                            loopMaterialGO.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
                            loopMaterialGO.transform.localScale = Vector3.one * s_StartScale;
                            loopMaterialGO.layer = gameObject.layer;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// During the spread phase, PositionObjects scales every sprite from 280 up to 600.
    /// </summary>
    const float s_StartScale = 280f;
    const float s_EndScale = 600f;
    /// <summary>
    /// Plays in four phases. First it spreads the sprites into a row while they grow and the
    /// in-progress widget fades. Then it jitters them until the enhance completes and at least 1.5
    /// seconds have passed. Next it pulls them to the centre with a screen flash. Last it cleans up
    /// and opens the level-up dialog.
    /// </summary>
    IEnumerator DoEffects()
    {
        inputBlocker.gameObject.SetActive(true);

        int materialCount = inProgressContainer.transform.childCount;
        startPositions = new Vector3[materialCount];
        endPositions = new Vector3[materialCount];

        // The row uses 180 spacing centred on zero. With 3 sprites, basePosition x is -180, so the
        // end x values are -180, 0 and 180.
        Vector3 basePosition = new Vector3(-180 * (materialCount - 1) * 0.5f, 0f, 0f);
        for (int i = 0; i < materialCount; ++i)
        {
            Transform loopChild = inProgressContainer.transform.GetChild(i);
            startPositions[i] = loopChild.localPosition;
            endPositions[i] = basePosition + new Vector3(180 * i, 0f, 0f);
        }

        // The glow prefab is chosen by sprite count: index 0 for one material, index 1 for two,
        // and so on.
        glowObject = GameObject.Instantiate(glowPrefabs[materialCount-1]);
        glowObject.transform.parent = this.transform;
        glowObject.transform.localPosition = new Vector3(0, 0, -20f);
        if (glowRenderModifierTarget != null)
        {
            RenderQueueModifier[] modifiers = glowObject.GetComponentsInChildren<RenderQueueModifier>();
            foreach (RenderQueueModifier loopModifier in modifiers)
            {
                loopModifier.m_target = glowRenderModifierTarget;
            }
        }
        const float initialDelay = 0.2f;
        float timer = 0;
        // Over 0.2 seconds, the position follows the square root of progress, so the movement
        // starts fast. The fade reaches 0 halfway through; for example, param 0.25 gives alpha
        // 0.5.
        while (timer < initialDelay)
        {
            timer += Time.deltaTime;
            float param = Mathf.Min(timer / initialDelay, 1f);
            PositionObjects(Mathf.Sqrt(param), true);
            inProgressFadeWidget.alpha = Mathf.Max(1f - param * 2f, 0f);
            yield return null;
        }

        Sound.PostEvent("primus_fusion", null);

        const float duration = 1.5f;
        // The timer carries over from the first phase, so the 1.5 seconds include the first 0.2.
        // The loop also keeps running while endLevel.Level is still -1. The jitter range grows
        // from 1.8 to 14.4 units.
        while (endLevel.Level < 0 || timer < duration)
        {
            float param = timer / duration;
            float offsetDistance = 180f * Mathf.Lerp(0.01f, 0.08f, Mathf.Min(param, 1f));
            for (int i = 0; i < materialCount; ++i)
            {
                Transform loopChild = inProgressContainer.transform.GetChild(i);
                loopChild.localPosition = endPositions[i] + new Vector3(Random.Range(-offsetDistance, offsetDistance), Random.Range(-offsetDistance, offsetDistance), 0f);
            }

            timer += Time.deltaTime;
            yield return null;
        }

        // The row becomes the new start, and every target is zero, the container's origin.
        startPositions = endPositions;

        endPositions = new Vector3[materialCount];
        for (int i = 0; i < materialCount; ++i)
        {
            endPositions[i] = Vector3.zero;
        }

        bool screenFlashSpawned = false;
        
        timer = 0f;
        // Runs for at least 0.1 seconds and until the flash has spawned. The squared param makes
        // the pull speed up. The flash appears on the first frame where param passes 0.5, about
        // 0.05 seconds in.
        while (timer < 0.1f || screenFlashSpawned == false)
        {
            float param = (timer / 0.1f);
            PositionObjects(param * param, false);

            timer += Time.deltaTime;
            
            if (!screenFlashSpawned && param > 0.5f)
            {
                GameObject screenFlash = RootUI.Instance.Add(screenFlashPrefab);
                screenFlash.layer = gameObject.layer;
                screenFlashSpawned = true;
            }

            yield return null;
        }

        yield return new WaitForSeconds(0.05f);

        inProgressFadeWidget.alpha = 1f;

        // Unity's Destroy takes effect at the end of the frame, so GetChild(i) still finds each
        // child during this loop.
        for (int i = 0; i < materialCount; ++i)
        {
            Transform loopChild = inProgressContainer.transform.GetChild(i);
            Destroy(loopChild.gameObject);
        }

        Destroy(glowObject);
        inputBlocker.gameObject.SetActive(false);

        // Opening the level-up dialog here shows the result only after the animation has finished.
        TitanEnhanceLevelUpDialog.Show(titanTemplate, startLevel, endLevel);
    }

    /// <summary>
    /// Needs startPositions and endPositions to hold one entry per child of inProgressContainer, as
    /// DoEffects sets them up.
    /// </summary>
    void PositionObjects(float param, bool doScale)
    {
        int count = inProgressContainer.transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform child = inProgressContainer.transform.GetChild(i);
            child.localPosition = Vector3.Lerp(startPositions[i], endPositions[i], param);
            if (doScale)
            {
                child.localScale = Vector3.one * Mathf.Lerp(s_StartScale, s_EndScale, param);
            }
        }
    }
}
