/*
 * Lists the titans in a TitanBrowserSettings, either as columns grouped by element (compact view)
 * or as a flat grid of portrait panels. A click goes either to a follow-up dialog (enhance,
 * evolve, time-limited evolve or gear) or to a single-titan detail dialog, where a selection is
 * saved and reported. The static Show helpers build the settings and populate the titan list. They
 * open the dialog only when at least one titan results, and otherwise show a "no titans" message
 * and return null. Each purpose-specific helper sets one skipTo field on the returned dialog, and
 * OnTitanClicked checks those fields in a fixed order.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;
using System;
using System.Linq;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleSetupBrowseTitanPanel : BaseDialog
{
    public SAPooledUITable titanGrid;

    /// <summary>
    /// Show replaces this default with the caller's settings once the dialog instance exists. Start
    /// and OnEnable then refresh the list from it.
    /// </summary>
    public TitanBrowserSettings Settings = new TitanBrowserSettings();

    public PortraitPanelSymbol gridTitanPrefab;

    public TitanCollectionSingleTitanDialog titanSelectDialogPrefab;
    public TitanCollectionSingleTitanDialog titanSelectDialogRedesignPrefab;

    public TitanCollectionColumn ColumnPrefab;

    public GameObject SpacerPrefab;

    public Action<TitanTemplate> OnTitanSelected;

    /// <summary>
    /// The skipTo fields are set only by the static helpers after Show returns. A null field means
    /// that path is not taken.
    /// </summary>
    private MaterialReward skipToUpgrade = null;
    
    private EvolutionMaterialReward skipToEvolution = null;
    private InventoryItemTO skipToTimeLimitedEvolution = null;

    private TitanGearTO skipToTitanGear = null;

    protected override void Start()
    {
        base.Start();

        // The dialog's description label is overwritten only when the settings supply non-empty
        // text.
        if (!string.IsNullOrEmpty(Settings.BrowserDescText))
        {
            var descLabel = Dialog.DescLabel;
            if(descLabel != null)
            {
                descLabel.text = Settings.BrowserDescText;
            }
        }

        Refresh();
    }

    void OnTitanClicked(TitanTemplate titan)
    {
        if (skipToUpgrade != null)
        {
            // The enhance path leaves the browser open. The other follow-up paths close it after
            // opening their dialog.
            TitanEnhanceDialog.Show(titan, skipToUpgrade, true);
        }
        else if (skipToEvolution != null && FeatureFlags.CheckFlag("titanEvolve", false))
        {
            TitanEvolveDialog.Show(titan, skipToEvolution);
            Close();
        }
        else if (skipToTimeLimitedEvolution != null)
        {
            TitanEvolveDialog.ShowTimeLimited(titan, skipToTimeLimitedEvolution, ServerTime.NowMs);
            Close();
        }
        else if (skipToTitanGear != null)
        {
            TitanGearDialog.Show(titan.id, skipToTitanGear, TitanGearDialog.ShowAction.EQUIP, this.Settings.Titans);
            Close();
        }
        else
        {
            var prefabTemplate = titanSelectDialogPrefab;
            // The redesigned detail dialog is used only when the flag is on and that prefab is
            // assigned.
            if (FeatureFlags.CheckFlag("ancientPanelRedesign", false) &&
                titanSelectDialogRedesignPrefab != null)
            {
                prefabTemplate = titanSelectDialogRedesignPrefab;
            }

            GameObject singleTitanDialog = RootUI.AddDialogPrefab(prefabTemplate);

            if (singleTitanDialog != null)
            {
                var singleDialog = singleTitanDialog.GetComponent<TitanCollectionSingleTitanDialog>();
                if (singleDialog != null)
                {
                    singleDialog.Setup(Settings, titan, true);
                    // A titan chosen in the detail dialog goes to Select, which saves the choice
                    // and closes this browser.
                    singleDialog.OnTitanSelected += (TitanTemplate newTitan) => { Select(newTitan); };

                    if (!string.IsNullOrEmpty(Settings.OverWriteSelecButtonText))
                    {
                        singleDialog.SetButtonOverrideText(Settings.OverWriteSelecButtonText);
                    }


                    if(Settings.ShowTitanTroopStats)
                    {
                        singleDialog.ShowTitanTroopStats();
                    }
                }
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        Refresh();
    }

    protected override string GetTrackingAppFunnelPage()
    {
        return "canvas_browse_titan";
    }

    void Select(TitanTemplate titan)
    {
        // When auto-save is on, the titan's id is written into the profile's battle setup and
        // saved. A null titan clears the id.
        if (Settings.AutoSaveSelection)
        {
            var profile = Session.Instance.Profile;
            var setup = profile.Troops.BattleSetup;
            setup.titanId = titan != null ? titan.id : null;
            profile.Troops.SaveBattleSetup(setup);
        }
        // The callback runs before the browser closes.
        if (OnTitanSelected != null)
            { OnTitanSelected(titan); }
        Close();
    }

    // Shortcut function
    public static BattleSetupBrowseTitanPanel Show(bool autoSave)
    {
        return Show(new TitanBrowserSettings { AutoSaveSelection = autoSave });
    }

    /// <summary>
    /// Passing no settings browses with default settings.
    /// </summary>
    public static BattleSetupBrowseTitanPanel Show(TitanBrowserSettings settings = null)
    {
        if (settings == null)
        { settings = new TitanBrowserSettings(); }
        // Titans is filled here, before the count check decides between opening the browser and
        // showing the message.
        settings.PopulateTitans();
        if (settings.Titans.Count > 0)
        {
            UnityEngine.Object prefab = ResourceLoader.Instance.Load("UI/TitanBrowseDialog");
            var instance = RootUI.AddDialogPrefab<BattleSetupBrowseTitanPanel>(prefab);
            instance.Settings = settings;
            return instance;
        }
        else
        {
            var data = new BasicDialog.DialogData("title-headline-2")
            {
                Title = Lang.Tran("dialog-no-titans-title", "Titans"),
                Headline = Lang.Tran("dialog-no-titans-headline", "Sorry!"),
                Body = !string.IsNullOrEmpty(settings.NoTitansStringOverride) ? settings.NoTitansStringOverride : Lang.Tran("dialog-no-titans", "You haven't unlocked any Titans yet!")
            };
            BasicDialog.Show(data);
            // Callers get null when no titans are listed, so every helper checks the result before
            // setting its skipTo field.
            return null;
        }
    }

    void Refresh()
    {
        if (Settings.Titans != null)
        {
            // The column layout needs both the titanBrowseColumns flag and CompactView. Otherwise
            // the flat grid is used.
            if (FeatureFlags.CheckFlag("titanBrowseColumns", false) && Settings.CompactView)
            {
                this.titanGrid.PopulateSections(Settings.TitanColumnByElement, PopulateSectionHandle, PopulateSectionRowHandle);
            }
            else 
            {
                titanGrid.Populate(gridTitanPrefab, Settings.Titans, SetupPortraitPanelForTitan);
            }
        }
    }

    private GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        // Section 0 starts with a new, unpooled empty marker object. Each later section starts
        // with a pooled spacer.
        if(sectionIndex != 0)
        {
            GameObject spacer = table.GetPooledInstance(SpacerPrefab);
            return spacer.gameObject;
        }

        return new GameObject("StartOfTable");
    }

    private GameObject PopulateSectionRowHandle(SAPooledUITable table, TitanColumnDetail item, int sectionIndex, int cellIndex)
    {
        var column = table.GetPooledInstance<TitanCollectionColumn>(ColumnPrefab);
        // Each column sets up its own portraits with the same callback as the flat grid, so both
        // layouts mark titans the same way.
        column.SetupForTitanBrowser(item, SetupPortraitPanelForTitan);

        return column.gameObject;
    }

    void SetupPortraitPanelForTitan(PortraitPanelSymbol portraitPanel, TitanTemplate titan)
    {
        // Lock state is worked out in steps. A settings level of 0 or less makes the titan a
        // guest. A non-guest that is missing from UnlockedTitans becomes excluded. With
        // UseTitanOnce set, any non-guest that was already used becomes AlreadyUsedWin or
        // AlreadyUsedLost, which overrides excluded. For example, a level-5 titan that is not
        // unlocked and already won ends as AlreadyUsedWin.
        PortraitPanelSymbol.TitanLockedType lockedType = PortraitPanelSymbol.TitanLockedType.AsUnlocked;
        if (Settings.GetTitanLevel(titan.id) <= 0)
        {
            lockedType = PortraitPanelSymbol.TitanLockedType.AsGuest;
        }
        if (Settings.UnlockedTitans != null)
        {
            if (lockedType != PortraitPanelSymbol.TitanLockedType.AsGuest && !Settings.IsTitanUnlocked(titan.id))
            {
                lockedType = PortraitPanelSymbol.TitanLockedType.AsExcluded;
            }
        }
        if (lockedType != PortraitPanelSymbol.TitanLockedType.AsGuest)
        {
            if (Settings.UseTitanOnce)
            {
                if (Settings.UsedTitans != null && Settings.UsedTitans.ContainsKey(titan.id))
                {
                    lockedType = Settings.UsedTitans[titan.id].Won?PortraitPanelSymbol.TitanLockedType.AlreadyUsedWin : PortraitPanelSymbol.TitanLockedType.AlreadyUsedLost;
                }
            }
        }
        // The override text stays null unless the dictionary has an entry for this titan's id.
        string tempOverrideString = null;
        if (Settings.ExcludedStringOverride != null)
        {
                Settings.ExcludedStringOverride.TryGetValue(titan.id, out tempOverrideString);
        }
        portraitPanel.SetTemplate(titan, lockedType, false, Settings.SelectedTitanId, Settings.EnabledElement, Settings.ShowEventBonus, skipToEvolution != null, Settings.suppressedTitans, tempOverrideString);
        // The click handler captures this panel's titan.
        portraitPanel.Button.ResetOnClick((symbol) => { OnTitanClicked(titan); });
        var profile = Session.Instance.Profile;
        // This check uses the profile's titan level, not the settings level. A guest the profile
        // does not own shows GuestTitanLevel, and GuestTitanRarity when it is set.
        int level = profile.Titans.GetTitanLevel(titan);
        if (level <= 0 && lockedType == PortraitPanelSymbol.TitanLockedType.AsGuest)
        {
            if (portraitPanel.LevelLabel != null)
            {
                portraitPanel.LevelLabel.text = Lang.Tran("level-n", "Level", Settings.GuestTitanLevel.ToString(), "Level [Level]");
            }
            if (portraitPanel.ShortLevelLabel)
            {
                portraitPanel.ShortLevelLabel.text = StringUtils.AddCommasToNumber(Settings.GuestTitanLevel);
            }
            if (Settings.GuestTitanRarity != null && portraitPanel.RaritySprite != null)
            {
                ConfigUtils.SetRaritySpriteColour(portraitPanel.RaritySprite, Settings.GuestTitanRarity);
            }
        }

        // This is the same condition Refresh uses to pick the column layout, so portraits are made
        // compact only in that layout.
        if (FeatureFlags.CheckFlag("titanBrowseColumns", false) && Settings.CompactView)
        {
            portraitPanel.SetupCompactForSpellTower(Settings.PrioritiseSpecialAbility);
        }
    }

    public static void ShowForEvolutionMaterial(EvolutionMaterialReward evolutionMaterial)
    {
        if (evolutionMaterial != null)
        {
            // Only titans that match the material's filter and whose rarity the profile can
            // upgrade with it are listed.
            var settings = new TitanBrowserSettings
            {
                Filter = template => (ConfigUtils.TitansMatch(template, evolutionMaterial.evolutionMaterial.titansFilter) &&
                    Session.Instance.Profile.Titans.CanUpgradeTitanRarity(template, evolutionMaterial.evolutionMaterial)),
                UpgradeableOnly = false,
                CanPerformUpgrade = false,
                ShowPreviewTitans = true,
                NoTitansStringOverride = Lang.Tran("dialog-no-titans-for-primus", "You have no titans of this type to upgrade"),
                CompactView = false,
                BrowserDescText = Lang.Tran("titan-evolve-select-desc", "The ancient you select to ascend will be upgraded in rarity!")
            };

            var dialog = Show(settings);

            if (dialog != null)
            {
                dialog.skipToEvolution = evolutionMaterial;
            }
        }
    }

    public static void ShowForTimeLimitedEvolutionMaterial(InventoryItemTO item)
    {
        if(item != null)
        {
            // Only items whose reward is a time-limited evolution material open the browser.
            var evolutionMaterial = item.reward as TimeLimitedEvolutionMaterialReward;
            if (evolutionMaterial != null)
            {
                var settings = new TitanBrowserSettings
                {
                    Filter = template => (ConfigUtils.TitansMatch(template, evolutionMaterial.evolutionMaterial.titansFilter) &&
                        Session.Instance.Profile.Titans.CanUpgradeTitanRarity(template, evolutionMaterial.evolutionMaterial)),
                    UpgradeableOnly = false,
                    CanPerformUpgrade = false,
                    ShowPreviewTitans = true,
                    NoTitansStringOverride = Lang.Tran("dialog-no-titans-for-primus", "You have no titans of this type to upgrade"),
                    CompactView = false,
                    BrowserDescText = Lang.Tran("titan-evolve-select-desc", "The ancient you select to ascend will be upgraded in rarity!")
                };

                var dialog = Show(settings);

                if (dialog != null)
                {
                    dialog.skipToTimeLimitedEvolution = item;
                }
            }
        }
    }

    public static void ShowForMaterial(MaterialReward material)
    {
        // If the material id is not found in the config, nothing is shown.
        EnhanceMaterialTemplate mat = Config.Shared.GetEnhanceMaterialById(material.material_id);
        if (mat != null)
        {
            var settings = new TitanBrowserSettings
            {
                Filter = template => (template.allowedElementsForEnhance != null && template.allowedElementsForEnhance.Contains(mat.materialElement) 
                    && !Session.Instance.Profile.Titans.HasTempEvoActive(template.id)),
                ShowPreviewTitans = false,
                UpgradeableOnly = true,
                NoTitansStringOverride = Lang.Tran("dialog-no-titans-for-primus", "You have no titans of this type to upgrade"),
            };

            // A wildcard material sets no sort element, so its titans keep the default order.
            if (mat.materialElement != TitanElementType.TitanElementWildcard)
            {
                settings.SortElement = mat.materialElement;
            }

            var singleTitanPanel = Show(settings);

            if (singleTitanPanel != null)
            {
                singleTitanPanel.skipToUpgrade = material;
            }
        }
    }

    public static void ShowForTitanGear(List<TitanTemplate> titans, List<TitanTemplate> titansValid, Dictionary<string, string> invalidTitanStrings, TitanGearTO gear)
    {
        if (titans == null)
        {
            return;
        }

        // The caller supplies the titan list. Titans missing from titansValid show as excluded,
        // using their entry in invalidTitanStrings as text.
        var settings = new TitanBrowserSettings
        {
            Titans = titans,
            UnlockedTitans = titansValid,
            ExcludedStringOverride = invalidTitanStrings,
            SortByLastUsed = true,
            BrowserDescText = Lang.Tran("titan-gear-titan-browser-description", "Astral GearTemplate can be equipped with these Ancients"),
            NoTitansStringOverride = Lang.Tran("titan-gear-no-titans-to-equip", "You don't have any Ancients to equip this Astral GearTemplate to.")
        };

        var instance = Show(settings);
        if (instance != null)
        {
            instance.skipToTitanGear = gear;
        }
    }
}
