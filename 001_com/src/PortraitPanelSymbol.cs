/*
 * Fills one portrait panel (title, description, level, sprites, costs, quantity, rarity, stars,
 * markers and buttons) from many different kinds of config and reward objects. Each public
 * SetTemplate overload stores its source object in `template`, maps the object's fields into a
 * TemplateData value and passes it to SetTemplateData, which writes the shared widgets and then
 * raises OnSetup. The titan, live bundle, IAP bundle, chest config and boost overloads also change
 * widgets before or after that call. The typed properties read `template` back with `as`. Building
 * portraits load later: SetTemplate(BuildingTemplate) hides the sprite and queues the load for
 * Update, which throttles it with ResourceLoader's shared per-tick counter, and any later
 * SetTemplateData call cancels a load that is still queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using com.torvinex.wolf.liveconfig;
using Holoville.HOTween;

[RequireComponent(typeof(LabelSymbol))]
public class PortraitPanelSymbol : MonoBehaviour, Symbolic
{
    public event Action OnSetup;
    public UIScalingSprite ScalingSprite;
    public UIScalingSprite SecondaryScalingSprite;
    public UITexture FullscreenTexture;
    public ResourceAmountSymbol Cost;
    public ResourceAmountSymbol Cost2;
    public UILabel NonResourceCost;
    public UIGrid SpellsGrid;
    public UIScalingSprite SpellsPrefab;
    /// <summary>
    /// Read only by SetSpells: when true, each spell cell widens or heightens the grid by one cell.
    /// </summary>
    public bool SpellsGridResize; //This makes the available spells act like add grid, rather than a true fixed grid.
    /// <summary>
    /// When set together with SpellsGridResize, SetSpells also resizes the grid's own UIWidget to
    /// the accumulated size, never smaller than one cell.
    /// </summary>
    public bool UpdateSpellsGridWidgetSize;
    public UILabel LevelLabel;
    public UILabel ShortLevelLabel;
    /// <summary>
    /// SetTemplateData sets each star's fillAmount to 1, 0.5 or 0 from the titan's mastery stars;
    /// SetupCompactForSpellTower hides or shows them all.
    /// </summary>
    public UISprite[] Stars;
    /// <summary>
    /// Opened by a click on StarsCollider for an unlocked titan, and closed by Update or by every
    /// SetTemplateData call.
    /// </summary>
    public TitanMasteryContext StarsContextMenu;
    public Collider StarsCollider;
    public UILabel StarsProgressLabel;
    public bool StarsProgressCaps;
    public UILabel XQuantity;
    public bool AddXInQuantity;
    public UISprite RaritySprite;
    public UILabel RarityName;
    public bool RarityTextCaps;
    public UILabel SpecialAbility;
    public ButtonSymbol InfoButton;
    public ButtonSymbol UseButton;
    public GameObject SelectedMarker;
    public GameObject BonusMarker;
    public UILabel BonusAmountLabel;
    public GameObject DisabledNode;
    public UILabel DisabledLabel;
    public UISprite DisabledBackground;
    /// <summary>
    /// Tint applied to DisabledBackground only when a titan is shown as AlreadyUsedWin; every titan
    /// setup first restores the original colour.
    /// </summary>
    public Color DisabledBackgroundVictorious = Color.red;
    public UILabel CollectLabel;
    public GameObject CollectLabelConflict;
    public GameObject SaleBadge;
    public GameObject EvolveRoot;
    public UILabel EvolveLabel;
    public Countdown TempEvoCountdown;
    public GameObject SupressedRoot;
    public GameObject BonusEventMarker;
    public UISprite BonusEventSprite;
    public UILabel BonusEventLabel;
    /// <summary>
    /// Slots are filled in order by SetTemplate(TitanTemplate): the daily campaign mana boost
    /// first, then the event drop bonus. Unused slots stay inactive.
    /// </summary>
    public ResourceAmountSymbol[] BonusResources;
    public UIScalingSprite BuildingBackground;
    /// <summary>
    /// All of these are activated together when the shown titan has a temporary evolution active,
    /// and deactivated otherwise.
    /// </summary>
    public GameObject[] TimeLimitedEvoActive;
    /// <summary>
    /// Cells created from SpellsPrefab, kept across calls so ContentFiller can reuse them.
    /// SetSpells compares its count before and after a fill to decide whether to reposition the
    /// grid.
    /// </summary>
    private List<UIScalingSprite> spellsList = new List<UIScalingSprite>();
    /// <summary>
    /// The object passed to the most recent SetTemplate overload that assigns it. The typed
    /// properties, the stars click handler and EnableRooster all read it.
    /// </summary>
    private object template;
    public RoosterSymbol Rooster;
    /// <summary>
    /// Titan data set through SetTitans. While it is null, GetTitans falls back to the session
    /// profile.
    /// </summary>
    private PlayerTitans titans;
    /// <summary>
    /// Set by SetTemplate(TitanTemplate). The stars click handler checks it so that locked or used
    /// titans cannot open the mastery menu.
    /// </summary>
    private bool titanIsLocked = false;
    /// <summary>
    /// Captured in Awake and changed only by SetScalingSpriteMode. SetSprite(ScalingSprite)
    /// restores it because SetSprite(UnityAsset) forces ScaleToFit on the same widget.
    /// </summary>
    private UIScalingSprite.ScalingMode originalScaleMode;
    private UIScalingSprite.ScalingMode originalSecondaryScaleMode;
    /// <summary>
    /// Restored at the start of each titan's disabled-state handling, so a Victorious tint from an
    /// earlier titan does not carry over.
    /// </summary>
    private Color originalDisabledBackgroundColour;
    public GameObject MythicIndicator;
    /// <summary>
    /// Compared with the rarity id to switch MythicIndicator.
    /// </summary>
    private readonly string MythicID = "mythic";
    public GameObject PrestigingIndicator;
    public GameObject TitanGearIndicator;

    /// <summary>
    /// Each typed view returns null unless `template` currently holds that exact type (or a
    /// subtype).
    /// </summary>
    public TroopTemplate TroopTemplate { get { return template as TroopTemplate; } }

    public TitanTemplate TitanTemplate { get { return template as TitanTemplate; } }

    public BannerTemplate BannerTemplate { get { return template as BannerTemplate; } }

    public SpellTemplate SpellTemplate { get { return template as SpellTemplate; } }

    public InAppPurchaseBundle InAppPurchaseBundle { get { return template as InAppPurchaseBundle; } }

    public AllianceProjectTemplate AllianceProjectTemplate { get { return template as AllianceProjectTemplate; } }

    /// <summary>
    /// Looked up on every access. Returns null when the object has no ButtonSymbol.
    /// </summary>
    public ButtonSymbol Button { get { return GetComponent<ButtonSymbol>(); } }

    /// <summary>
    /// RequireComponent guarantees this component. Slot 0 holds the title and slot 1 the
    /// description; SetText2 and SetText3 write the further slots used by bundles and titan
    /// backstories.
    /// </summary>
    private LabelSymbol labels { get { return GetComponent<LabelSymbol>(); } }

    /// <summary>
    /// A queued building portrait. Update loads it when the shared budget allows, and
    /// SetTemplateData clears it so a stale building never overwrites newer content.
    /// </summary>
    private BuildingTemplate buildingPortraitToLoad;

    /// <summary>
    /// Records the designer-set scale modes and background colour before any SetTemplate call can
    /// change them, and wires the stars click once for the panel's lifetime.
    /// </summary>
    void Awake()
    {
        if(ScalingSprite != null)
        {
            originalScaleMode = ScalingSprite.Mode;
        }
        if (SecondaryScalingSprite != null)
        {
            originalSecondaryScaleMode = SecondaryScalingSprite.Mode;
        }
        if (StarsContextMenu != null)
        {
            StarsContextMenu.gameObject.SetActive(false);
            if (StarsCollider != null)
            {
                // The template is read at click time, so the menu opens for whichever titan the
                // panel shows at that moment.
                UIEventListener.Get(StarsCollider.gameObject).onClick += delegate(GameObject button) {
                    if(TitanTemplate != null && !titanIsLocked)
                    {
                        StarsContextMenu.gameObject.SetActive(true);
                        StarsContextMenu.Setup(TitanTemplate);
                    }
                };
            }
        }
        if(DisabledBackground != null)
        {
            originalDisabledBackgroundColour = DisabledBackground.color;
        }
        else
        {
            // With no DisabledBackground there is nothing to restore, so red is only a
            // placeholder.
            originalDisabledBackgroundColour = Color.red;
        }
    }

    /// <summary>
    /// Closes the mastery menu when a left-button release hits a UI collider other than
    /// StarsCollider. A release that hits no UI collider leaves the menu open.
    /// </summary>
    void Update()
    {
        if (StarsContextMenu != null)
        {
            if(Input.GetMouseButtonUp(0))
            {
                if(UICamera.Raycast(Input.mousePosition))
                {
                    if(UICamera.lastHit.collider != StarsCollider)
                    {
                        StarsContextMenu.gameObject.SetActive(false);
                    }
                }
            }
        }

        // Loads at most one queued building portrait while ResourceLoader's shared counter is
        // below one. Incrementing the counter makes other panels that check it defer their loads
        // until it drops again.
        if (buildingPortraitToLoad != null && ScalingSprite && ResourceLoader.Instance.ImageLoadsThisTick < 1)
        {
            BuildingPortraitMaker.LoadInto(ScalingSprite, buildingPortraitToLoad);
            ResourceLoader.Instance.ImageLoadsThisTick++;
            // Fades the sprite in from the zero alpha set by SetTemplate(BuildingTemplate) to
            // fully opaque over half a second.
            HOTween.To(this.ScalingSprite, 0.5f, "alpha", 1f);

            // Clearing the field makes the load run once; Update checks it again every frame.
            buildingPortraitToLoad = null;
        }
    }


    

    /// <summary>
    /// Both properties read and write through the LabelSymbol slots and return null when that
    /// component is absent.
    /// </summary>
    public string Title { get { return labels ? labels.GetText(0) : null; } set { if (labels) labels.SetText(value, 0); } }
    public string Desc { get { return labels ? labels.GetText(1) : null; } set { if (labels) labels.SetText(value, 1); } }

    /// <summary>
    /// Also updates the remembered mode, so the choice survives later SetSprite(ScalingSprite)
    /// calls, which reapply that mode. SetTemplate(CraftingResourceReward) relies on this for large
    /// rewards.
    /// </summary>
    public void SetScalingSpriteMode(UIScalingSprite.ScalingMode mode)
    {
        if(ScalingSprite != null)
        {
            ScalingSprite.Mode = mode;
            this.originalScaleMode = mode;
        }
    }

    /// <summary>
    /// A null sprite clears the sprite name, so a panel reused for an item without art does not
    /// keep the previous image.
    /// </summary>
    public void SetSprite(ScalingSprite scaleSprite)
    {
        if (ScalingSprite)
        {
            if (scaleSprite != null)
            {
                ScalingSprite.Mode = originalScaleMode;
                ResourceLoader.Instance.LoadInto(ScalingSprite, scaleSprite, true);
            }
            else
            {
                ScalingSprite.spriteName = null;
            }
        }
    }

    public void SetSecondaryScalingSpriteMode(UIScalingSprite.ScalingMode mode)
    {
        if (SecondaryScalingSprite != null)
        {
            SecondaryScalingSprite.Mode = mode;
            this.originalSecondaryScaleMode = mode;
        }
    }

    public void SetSecondarySprite(ScalingSprite secondarySprite)
    {
        if (SecondaryScalingSprite)
        {
            if (secondarySprite != null)
            {
                SecondaryScalingSprite.Mode = originalSecondaryScaleMode;
                ResourceLoader.Instance.LoadInto(SecondaryScalingSprite, secondarySprite, true);
            }
            else
            {
                SecondaryScalingSprite.spriteName = null;
            }
        }
    }

    /// <summary>
    /// Forces ScaleToFit for plain asset images without updating originalScaleMode, so the next
    /// ScalingSprite load returns to the remembered mode.
    /// </summary>
    public void SetSprite(UnityAsset scaleSprite)
    {
        if (ScalingSprite)
        {
            if (scaleSprite != null)
            {
                ScalingSprite.Mode = UIScalingSprite.ScalingMode.ScaleToFit;
                ResourceLoader.Instance.LoadInto(ScalingSprite, scaleSprite, true);
            }
            else
            {
                ScalingSprite.spriteName = null;
            }
        }
    }

    /// <summary>
    /// Loads the texture through ResourceLoader and casts it to Texture2D. A null asset disables
    /// the widget instead of leaving an old texture visible.
    /// </summary>
    public void SetFullscreenTexture(UnityAsset texture)
    {
        if (FullscreenTexture)
        {
            if (texture != null)
            {
                FullscreenTexture.enabled = true;
                FullscreenTexture.mainTexture = (Texture2D)ResourceLoader.Instance.Load(texture, false);
            }
            else
            {
                FullscreenTexture.enabled = false;
            }
        }
    }

    /// <summary>
    /// Convenience form for callers that hold translation keys. The key parameters map onto nameId
    /// and descriptionId, and every field not listed keeps its default value.
    /// </summary>
    void SetTemplateData(string id, string nameTran, string descriptionTran, int level, ScalingSprite scalingSprite, Resource cost = null, UnityAsset fullscreenTexture = null, Resource cost2 = null, ScalingSprite secondarySprite = null, string descPostfixTranslated = null)
    {
        SetTemplateData(new TemplateData
        {
            id = id,
            nameId = nameTran,
            descriptionId = descriptionTran,
            descriptionPostfixTranslated = descPostfixTranslated,
            level = level,
            scalingSprite = scalingSprite,
            secondaryScalingSprite = secondarySprite,
            costTo = cost,
            costTo2 = cost2,
            fullscreenTexture = fullscreenTexture
        });
    }


    /// <summary>
    /// Neutral description of one panel, built by the SetTemplate overloads. Because it is a
    /// struct, unset fields are null or zero. A level of 0 still passes the level-label checks, so
    /// overloads that want no level shown set level to -1.
    /// </summary>
    internal struct TemplateData
    {
        internal string id;
        internal string nameId;
        /// <summary>
        /// Used as the title only when `name` is null and nameId has no translation.
        /// </summary>
        internal string nameFallback;
        internal string descriptionId;
        /// <summary>
        /// Becomes the backstory text (label slot 3) for a titan with no mastery stars.
        /// SetTemplate(TitanTemplate) also fills it with the locked text.
        /// </summary>
        internal string descriptionLong;
        internal string descriptionPostfixTranslated;

        /// <summary>
        /// Already-translated title. It wins over nameId and nameFallback.
        /// </summary>
        internal string name;
        /// <summary>
        /// Already-translated description. It wins over descriptionId and disables the "_desc"
        /// lookup.
        /// </summary>
        internal string description;
        internal int level;
        internal Rarity rarity;
        /// <summary>
        /// Replaces the "Level N" text when set, e.g. the guest label for a guest titan.
        /// </summary>
        internal string levelText;
        /// <summary>
        /// Shown as-is when not null, instead of the number in `quantity`.
        /// </summary>
        internal string quantityStr;
        internal int quantity;
        /// <summary>
        /// Plain image asset. When set, SetTemplateData uses it instead of scalingSprite and forces
        /// ScaleToFit.
        /// </summary>
        public UnityAsset sprite;
        internal ScalingSprite scalingSprite;
        internal ScalingSprite secondaryScalingSprite;
        internal Resource costTo;
        internal Resource costTo2;
        internal UnityAsset fullscreenTexture;
    }

    /// <summary>
    /// Central writer used by every overload. It cancels any queued building load, sets title,
    /// description, level, images, costs and quantity, then the titan-only widgets or the generic
    /// rarity, hides the building background and raises OnSetup. Overloads that run after it can
    /// still override individual widgets.
    /// </summary>
    void SetTemplateData(TemplateData data)
    {
        // Stops the fade tween and restores full alpha, so a panel reused before its building
        // loaded is not left invisible.
        if(buildingPortraitToLoad != null)
        {
            buildingPortraitToLoad = null;
            if(ScalingSprite)
            {
                HOTween.Kill(ScalingSprite);
                ScalingSprite.alpha = 1f;
            }
        }

        // Sets the GameObject's name to the id; an empty id keeps the current name.
        if (!string.IsNullOrEmpty(data.id)) name = data.id;
        // Title precedence: a translated name, then nameId if it has a translation, then
        // nameFallback. For the spell tower, nameId "dlg-titan-assign-title" without a translation
        // yields "Assign Ancient".
        string title = (data.name ?? (Lang.HasTran(data.nameId, true) ? Lang.Tran(data.nameId) : data.nameFallback));
        if (title != null) Title = title;
        else Title = string.Empty;
        // When neither description nor descriptionId is given, the description falls back to the
        // nameId + "_desc" translation, or to an empty string if that key is missing.
        if (string.IsNullOrEmpty(data.description ?? data.descriptionId) && !string.IsNullOrEmpty(data.nameId))
        {
            if (Lang.HasTran(data.nameId + "_desc"))
            {
                this.Desc = Lang.TranDesc(data.nameId);
            }
            else
            {
                this.Desc = string.Empty;
            }
        }
        else
        {
            Desc = data.description ?? Lang.Tran(data.descriptionId);
            // The postfix is appended only on this branch, so a description taken from the "_desc"
            // fallback gets no drop-rate postfix.
            if (!string.IsNullOrEmpty(data.descriptionPostfixTranslated)) Desc += data.descriptionPostfixTranslated;
        }
        // A level below zero leaves both level labels untouched; that is how non-levelled items
        // keep their labels unchanged.
        if (LevelLabel && data.level >= 0)
        {
            if (!string.IsNullOrEmpty(data.levelText))
            {
                LevelLabel.text = data.levelText;
            }
            else
            {
                // For example, level 12 with no translation gives "Level 12" from the fallback
                // template.
                LevelLabel.text = Lang.Tran("level-n", "Level", data.level.ToString(), "Level [Level]");
            }

        }
        if (ShortLevelLabel && data.level >= 0)
        {
            ShortLevelLabel.text = StringUtils.AddCommasToNumber(data.level);
        }
        // The plain asset wins over the scaling sprite. When both are null,
        // SetSprite(ScalingSprite) clears the image.
        if (data.sprite != null)
        {
            SetSprite(data.sprite);
        }
        else
        {
            SetSprite(data.scalingSprite);
        }
        // Called with no null check, so a missing secondary sprite or texture clears whatever a
        // previous template showed.
        SetSecondarySprite(data.secondaryScalingSprite);
        SetFullscreenTexture(data.fullscreenTexture);
        // Each cost widget is visible only while its Resource is present, e.g. chest configs put
        // the sale price in costTo2.
        if (Cost != null)
        {
            if (data.costTo != null)
            {
                Cost.gameObject.SetActive(true);
                Cost.SetCost(data.costTo);
            }
            else
            {
                Cost.gameObject.SetActive(false);
            }
        }

        if (Cost2 != null)
        {
            if (data.costTo2 != null)
            {
                Cost2.gameObject.SetActive(true);
                Cost2.SetCost(data.costTo2);
            }
            else
            {
                Cost2.gameObject.SetActive(false);
            }
        }

        // Any reconfiguration closes an open mastery menu so it cannot describe the previous
        // titan.
        if (StarsContextMenu != null)
        {
            StarsContextMenu.gameObject.SetActive(false);
        }

        if(AddXInQuantity) { }

        // An explicit string wins. Otherwise a quantity above 1 is shown with commas, e.g. 1500
        // becomes "1,500", or "x 1,500" when AddXInQuantity is set. A quantity of 1 or less passes
        // null instead of a count.
        if (data.quantityStr != null)
        {
            PopulateUtil.Activate(XQuantity, data.quantityStr);

        }
        else if (data.quantity > 1)
        {
            string quantityStr = StringUtils.AddCommasToNumber(data.quantity);
            PopulateUtil.Activate(XQuantity, AddXInQuantity? Lang.Tran("x-number", "Number", quantityStr, "x [Number]") : quantityStr );
        }
        else
        {
            PopulateUtil.Activate(XQuantity, null);
        }
		    
		
        // TitanTemplate reads the field `template`, which SetTemplate(TitanTemplate) assigns
        // before calling here. Other overloads either replace it or, where they leave it
        // unchanged, may still see an earlier titan.
        if (TitanTemplate != null)
        {
            
            PlayerTitans titans = GetTitans();
            
            // With 5 stars, 3 earned and progress 0.6 toward the next one: stars 0–2 are full,
            // star 3 is half filled (progress is at least 0.5) and star 4 is empty.
            if(this.Stars.Length > 0)
            {
                
                int titanStars = titans.GetTitanStars(data.id);
                for(int i = 0; i < this.Stars.Length; i++)
                {
                    var star = this.Stars[i];
                    if(!star) continue;
                    float fillAmount = 0.0f;
                    if(i < titanStars)
                    {
                        fillAmount = 1.0f;
                    }
                    else if(i == titanStars)
                    {
                        fillAmount = TitanUtils.GetProgressToNextStar(TitanTemplate) < 0.5f ? 0.0f : 0.5f;
                    }
                    else
                    {
                        fillAmount = 0.0f;
                    }
                    this.Stars[i].fillAmount = fillAmount;
                }


                // With 2 earned stars, 4 backstory entries and 5 star widgets, entries 0 and 1 are
                // appended, each followed by a blank line. Because 2 is less than min(5, 4), a
                // bold mastery hint follows. Titans without a backstory array use keys such as
                // titan-backstory-<id>-1.
                string titanBackstory = String.Empty;
                if(titanStars > 0)
                {
                    if(TitanTemplate.backstory != null && TitanTemplate.backstory.Length > 0)
                    {
                        for(int i = 0; i < Math.Min(titanStars, TitanTemplate.backstory.Length); i++)
                        {
                            titanBackstory += Lang.Tran(TitanTemplate.backstory[i]) + "\n\n";
                        }
                        if(titanStars < Math.Min(Stars.Length, TitanTemplate.backstory.Length))
                        {
                            titanBackstory += "[b]" + Lang.Tran("titan-backstory-mastery") + "[/b]";
                        }
                    }
                    else
                    {
                        for(int i = 0; i < titanStars; i++)
                        {
                            titanBackstory += Lang.Tran("titan-backstory-" + TitanTemplate.id + "-" + (i + 1)) + "\n\n";
                        }
                        if(titanStars < Stars.Length)
                        {
                            titanBackstory += "[b]" + Lang.Tran("titan-backstory-mastery") + "[/b]";
                        }
                    }
                }
                else
                {
                    // With no stars, the long description (or the locked text) stands in for the
                    // backstory.
                    titanBackstory = data.descriptionLong;
                }

                labels.SetText3(titanBackstory);

                // Shown only for titans with a mastery path. It reports offence wins through the
                // "[wins] wins" template.
                if(this.StarsProgressLabel != null && TitanTemplate.masteryPath != null)
                {
                    int titanWins = TitanUtils.GetOffenceWon(this.TitanTemplate);
                    this.StarsProgressLabel.text = Lang.Tran("titan-mastery-wins", new Dictionary<string,string>(){
                        {"wins",titanWins.ToString()},
                    }, "[wins] wins");

                    if(this.StarsProgressCaps)
                    {
                        this.StarsProgressLabel.text = this.StarsProgressLabel.text.ToUpper();
                    }
                }
            }

            // Rarity comes from TitanUtils here, not from data.rarity.
            Rarity rarity = TitanUtils.GetRarity(this.TitanTemplate);
            if(rarity != null)
            {
                if(this.RaritySprite != null)
                {
                    ConfigUtils.SetRaritySpriteColour(this.RaritySprite, rarity);
                }
                // Debug-only titans show a DEBUG label instead of their rarity name; the rarity
                // colour is still applied.
                if(this.TitanTemplate.visibility == TitanVisibilityType.DebugOnly)
                {
                    if(RarityName != null)
                    {
                        RarityName.text = Lang.Tran("debug", "DEBUG!");
                    }
                }
                else
                {
                    if(RarityName != null)
                    {
                        RarityName.text = Lang.Tran(rarity.name);
                        if(this.RarityTextCaps)
                        {
                            RarityName.text = RarityName.text.ToUpper();
                        }
                    }
                }
            }

            // Prefers the defensive ability title, then the battle troop's name, and shows empty
            // text when the titan has neither.
            if(SpecialAbility)
            {
                if(TitanTemplate.defensiveAbility != null)
                {
                    SpecialAbility.text = Lang.Tran(TitanTemplate.defensiveAbility.title);
                }
                else if(TitanTemplate.battleTroop != null)
                {
                    SpecialAbility.text = EntityConfigUtils.GetName(TitanTemplate.battleTroop);
                }
                else
                {
                    SpecialAbility.text = string.Empty;
                }
            }
            if(ShortLevelLabel && data.level >= 0)
            {
                // Overrides the comma-formatted level written earlier: level 7 becomes "07".
                ShortLevelLabel.text = data.level.ToString("D2");
            }
        }
        else if(data.rarity != null)
        {
            if(this.RaritySprite != null)
            {
                ConfigUtils.SetRaritySpriteColour(this.RaritySprite, data.rarity);
            }
            if(RarityName != null)
            {
                RarityName.text = Lang.Tran(data.rarity.name);
            }
        }


        // Hidden on every setup. SetTemplate(BuildingTemplate) turns it back on after this call.
        GameObjectUtils.SetActiveIfExists(BuildingBackground, false);

        // Raised last, so listeners see the fully populated panel.
        if (OnSetup != null)
        {
            OnSetup();
        }
    }

    /// <summary>
    /// An explicitly injected PlayerTitans, e.g. another player's, takes priority over the
    /// signed-in profile.
    /// </summary>
    private PlayerTitans GetTitans()
    {
        if(titans != null)
        {
            return titans;
        }
        else
        {
            return Session.Instance.Profile.Titans;
        }
    }

    /// <summary>
    /// Takes effect only for later SetTemplate calls, and stays in force until replaced. Passing
    /// null restores the profile fallback.
    /// </summary>
    public void SetTitans(PlayerTitans titans)
    {
        this.titans = titans;
    }

    /// <summary>
    /// Builds a ScalingSprite over the whole image (min 0,0, size 1,1) unless other bounds are
    /// given. An empty spriteId passes null, which clears the image.
    /// </summary>
    void SetTemplateData(string id, string nameTran, string descriptionTran, int level, string spriteId, Resource cost = null, Vector2f min = null, Vector2f size = null)
    {
        min = min ?? ConfigUtils.CreateVector2f(0f, 0f);
        size = size ?? ConfigUtils.CreateVector2f(1f, 1f);

        com.torvinex.wolf.config.Bounds bounds = ConfigUtils.CreateBounds(min, size);

        ScalingSprite scalingSprite = new ScalingSprite(Config.GameHandle.Root)
        {
            id = spriteId,
            bounds = bounds,
            sprite_id = spriteId,
        };
        SetTemplateData(new TemplateData
        {
            id = id,
            nameId = nameTran,
            descriptionId = descriptionTran,
            level = level,
            scalingSprite = !string.IsNullOrEmpty(spriteId) ? scalingSprite : null,
            costTo = cost
        });
    }

    /// <summary>
    /// Fills SpellsGrid with one cell per spell, highest mana first, e.g. mana 5, 2, 8 is laid out
    /// as 8, 5, 2. A level of 0 or less empties the caller's list first, so a locked titan shows no
    /// spells.
    /// </summary>
    private void SetSpells(List<Spell> spells, int currentLevel)
    {
        if(this.SpellsGrid != null)
        {
            if(currentLevel <= 0)
            {
                spells.Clear();
            }

            int oldSpellCount = (spellsList != null) ? (spellsList.Count) : (0);

            // The copy lets the sort reorder only this method's list, not the caller's.
            spells = new List<Spell>(spells);
            spells.Sort(delegate (Spell a, Spell b){
                return b.Template.mana - a.Template.mana;
            });

            Vector2 gridSize = Vector2.zero;
            int index = 0;

            UIWidget gridWidget = SpellsGrid.gameObject.GetComponent<UIWidget>();

            // The callback runs once per spell cell. Any PortraitPanelSymbol on the prefab is
            // configured recursively through SetTemplate(SpellTemplate).
            ContentFiller.ContentFill<UIScalingSprite, Spell>(SpellsGrid.gameObject, SpellsPrefab, spellsList, spells, delegate(UIScalingSprite spellUi, Spell spell)
            {
                SpellTooltipAnchor spellTooltip = spellUi.GetComponent<SpellTooltipAnchor>();
                if(spellTooltip != null)
                {
                    spellTooltip.ConstrainWithinViewport = true;
                    spellTooltip.SetSpell(spell);
                }

                PortraitPanelSymbol spellPortrait = spellUi.GetComponent<PortraitPanelSymbol>();
                if(spellPortrait != null)
                {
                    spellPortrait.SetTemplate(spell.Template);
                    if (spellPortrait.InfoButton != null)
                    {
                        // The info button is shown only when the spell summons something.
                        if (spellTooltip.GetSpellSummon(true) != null)
                        {
                            spellPortrait.InfoButton.gameObject.SetActive(true);
                        }
                        else
                        {
                            spellPortrait.InfoButton.gameObject.SetActive(false);
                        }
                    }
                }

                spell.Template.LoadUiImageInto(spellUi);

                // Names each cell with the custom "###" format: index 12 gives "12" and index 0
                // gives an empty string.
                spellUi.gameObject.name = index.ToString("###");
                ++index;

                // Horizontal grids grow in width and vertical grids in height, e.g. 3 spells with
                // a cellWidth of 80 make the width 240, while the height stays at one cellHeight
                // through the Max clamp.
                if(SpellsGridResize)
                {
                    if(SpellsGrid.arrangement == UIGrid.Arrangement.Horizontal)
                    {
                        gridSize.x += SpellsGrid.cellWidth;
                    }
                    else if(SpellsGrid.arrangement == UIGrid.Arrangement.Vertical)
                    {
                        gridSize.y += SpellsGrid.cellHeight;
                    }

                    if (UpdateSpellsGridWidgetSize && gridWidget != null)
                    {
                        gridWidget.width = Mathf.Max((int)gridSize.x, (int)SpellsGrid.cellWidth);
                        gridWidget.height = Mathf.Max((int)gridSize.y, (int)SpellsGrid.cellHeight);
                    }

                    SpellsGrid.repositionNow = true;
                }
            });

            int newSpellCount = (spellsList != null) ? (spellsList.Count) : (0);

            // Repositions only when the cell count changed; reused cells keep their slots.
            if(oldSpellCount != newSpellCount)
            {
                SpellsGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// How a titan panel should look. AsLocked and AsGuest change text only when the titan's level
    /// is 0 or less. The two AlreadyUsed values grey the panel with a Defeated or Victorious label,
    /// and AsExcluded shows the forbidden text.
    /// </summary>
    public enum TitanLockedType {
		AsLocked,
		AsGuest,
		AsUnlocked,
		AlreadyUsedWin,
		AlreadyUsedLost,
        AsExcluded,
	}

    /// <summary>
    /// Builds the titan panel in three stages. It maps titan data into TemplateData and fills the
    /// spells, toggles titan-only markers and event bonuses, and calls SetTemplateData. It then
    /// applies the locked, grey, element and evolve states on top, because SetTemplateData would
    /// overwrite titles and labels set earlier.
    /// </summary>
    public void SetTemplate(TitanTemplate template, TitanLockedType lockedInfo = TitanLockedType.AsUnlocked, bool spellTower = false, string selectedTitanId = null, TitanElementType enabledElement = TitanElementType.TitanElementWildcard, bool showEventBonus = true, bool evolving = false, List<string> suppressedTitanIds = null, string excludedStringOverride = null)
    {
        this.template = template;

        TemplateData data = new TemplateData();
        if (template != null)
        {
            data.id = template.id;
            data.nameId = template.name;
            data.level = GetTitans().GetTitanLevel(template);
            data.rarity = GetTitans().GetTitanRarity(template);

            // Locked text precedence: the translated obtain location, then the <id>-locked key,
            // then the generic relic chest text. The same string becomes the description, the
            // backstory and, further down, the collect label.
            if (lockedInfo == TitanLockedType.AsLocked && data.level <= 0)
            {
                string lockedStr;
                if (!string.IsNullOrEmpty(template.obtainLocation) && Lang.HasTran(template.obtainLocation))
                {
                    data.descriptionLong = lockedStr = Lang.Tran(template.obtainLocation);
                    data.description = lockedStr;
                }
                else if (Lang.HasTran(template.id + "-locked"))
                {
                    data.descriptionLong = lockedStr = Lang.Tran(template.id + "-locked");
                    data.description = lockedStr;
                }
                else
                {
                    data.descriptionLong = lockedStr = Lang.Tran("titan-locked-generic", "Found in Relic Chests and Ancient Chests");
                    data.description = lockedStr;
                }
            }
            else
            {
                data.descriptionId = template.description;
            }
			
			// An unowned guest titan replaces its level text with the per-titan guest key, or with
			// the generic "GUEST ANCIENT".
			if (lockedInfo == TitanLockedType.AsGuest && data.level <= 0)
			{
                if(Lang.HasTran(template.id + "-guest"))
                {
                    data.levelText = Lang.Tran(template.id + "-guest");
                }
                else
                {
                    data.levelText = Lang.Tran("titan-guest-generic", "GUEST ANCIENT");
                }
			}

            data.scalingSprite = template.GetPortraitScalingSprite();
            // A quantity of 1 keeps the count label empty for titans.
            data.quantity = 1;
            if (string.IsNullOrEmpty(data.descriptionLong))
            {
                data.descriptionLong = Lang.Tran(template.descriptionLong);
            }

            // Spells are computed for at least level 1, but SetSpells receives the real level and
            // clears them when that level is 0 or less.
            List<Spell> spells = TitanUtils.GetSpells(template, Math.Max(data.level, 1), data.rarity, false);

            SetSpells(spells, data.level);

            // Only the title key changes for the spell tower; the description stays the titan's.
            if (spellTower)
            {
                data.nameId = "dlg-titan-assign-title";
                data.nameFallback = "Assign Ancient";
            }

            if (MythicIndicator != null && data.rarity != null)
            {

                bool mythicStatus = String.Equals(data.rarity.id, MythicID);
                MythicIndicator.SetActive(mythicStatus);
            }

            GameObjectUtils.SetActiveIfExists(PrestigingIndicator, GetTitans().IsPrestiging(template.id));
        }

        // For example, level 0 with AsLocked gives true, while AsGuest or AsUnlocked at level 0
        // gives false. A positive level never locks here; AlreadyUsed values lock the titan later.
        titanIsLocked = (data.level == 0 && lockedInfo != TitanLockedType.AsGuest && lockedInfo != TitanLockedType.AsUnlocked);

        if(this.SelectedMarker != null)
        {
            bool selected = !string.IsNullOrEmpty(selectedTitanId) && template.id == selectedTitanId;
            this.SelectedMarker.SetActive(selected);
        }

        // The end time is in milliseconds. The countdown appears only while that time is still in
        // the future.
        if (TempEvoCountdown != null)
        {
            var titans = GetTitans();
            long tempEvoEndTime = titans.GetTempEvoEndTime(template.id);
            long now = ServerTime.NowMs;

            if (tempEvoEndTime > 0 && now < tempEvoEndTime)
            {
                TempEvoCountdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime(tempEvoEndTime));
                GameObjectUtils.SetActiveIfExists(TempEvoCountdown, true);
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(TempEvoCountdown, false);
            }
        }

        if (SupressedRoot != null)
        {
            bool supressed = false;
            if (suppressedTitanIds != null)
            {
                for (int i = 0; i < suppressedTitanIds.Count; i++)
                {
                    if (suppressedTitanIds[i] == template.id)
                    {
                        supressed = true;
                        break;
                    }
                }
            }

            GameObjectUtils.SetActiveIfExists(SupressedRoot, supressed);
        }

        // Reset before the bonus checks, so a panel reused with showEventBonus false shows no
        // stale bonus.
        GameObjectUtils.SetActiveIfExists(BonusMarker, false);
        GameObjectUtils.SetActiveIfExists(BonusEventMarker, false);
        GameObjectUtils.SetAllActive(false, BonusResources);

        if (showEventBonus)
        {
            // Next free slot in BonusResources. Each bonus that fits advances it, and bonuses
            // beyond the array length are dropped.
            int nextResourceIndex = 0;

            // daily campaign mana bonus
            int titanManaBoost = DailyCampaignUtils.GetTitanManaBoost(template.elementType);
            if (titanManaBoost > 0)
            {
                if (BonusMarker != null)
                {
                    BonusMarker.SetActive(true);
                    if (BonusAmountLabel != null)
                    {
                        BonusAmountLabel.text = Lang.Tran("daily-campaign-boost-amount", "amount", titanManaBoost.ToString(), "+[amount]");
                    }
                }

                if (nextResourceIndex < BonusResources.Length)
                {
                    var resSymbol = BonusResources[nextResourceIndex];
                    GameObjectUtils.SetActiveIfExists(resSymbol, true);
                    resSymbol.SetCustomIcon(Config.Shared.uiConfig.titanManaSprite);
                    resSymbol.SetCustomText(Lang.Tran("daily-campaign-boost-amount", "amount", StringUtils.AddCommasToNumber(titanManaBoost)), ResourceType.Custom);
                    nextResourceIndex++;
                }
            }

            // titan resource drop bonuses
            PointsEvent titanResourceDropEvent = null;
            int titanBonus = 0;
            PointsEvent titanPointsEvent = ResourceDropEventUtils.GetTitanPointsEvent(TileWorld.Primary, template);
            if (titanPointsEvent != null)
            {
                titanResourceDropEvent = titanPointsEvent;
                ResourceVisual titanResourceVisual = Config.Shared.GetResourceVisualById(titanPointsEvent.customResourceVisual);
                if (BonusEventMarker != null && titanResourceVisual != null)
                {
                    BonusEventMarker.gameObject.SetActive(true);
                    if (BonusEventSprite != null && titanResourceVisual != null)
                    {
                        ResourceLoader.Instance.LoadInto(BonusEventSprite, titanResourceVisual.icon, true);
                        BonusEventSprite.gameObject.SetActive(true);
                    }
                }
                titanBonus = ResourceDropEventUtils.GetTitanPointsEventPoints(titanPointsEvent, template, data.rarity);
            }

            // titan gear resource drop bonuses (gear equipped on titan)
            int equippedGearBonus = 0;
            List<TitanGearTO> equippedGear = Session.Instance.Profile.TitanGear.GetGearEquippedToTitan(template.id);
            for (int i = 0, length = equippedGear.Count; i < length; i++)
            {
                TitanGearTO gear = equippedGear[i];
                TitanGearTemplate gearTemplate = Config.Shared.GetTitanGearById(gear.titanGearId);
                PointsEvent gearEvent = ResourceDropEventUtils.GetTitanGearPointsEvent(TileWorld.Primary, gearTemplate);
                if (gearEvent != null)
                {
                    equippedGearBonus += ResourceDropEventUtils.GetTitanGearPointsEventPoints(gearEvent, gearTemplate);
                    if (titanResourceDropEvent == null)
                    {
                        titanResourceDropEvent = gearEvent;
                    }
                }
            }

            // A bonus slot is used only when an event exists, the combined points are positive and
            // a slot is free.
            if (titanResourceDropEvent != null && titanBonus + equippedGearBonus > 0 && nextResourceIndex < BonusResources.Length)
            {
                ResourceAmountSymbol resSymbol = BonusResources[nextResourceIndex];
                GameObjectUtils.SetActiveIfExists(resSymbol, true);
                resSymbol.SetType(titanResourceDropEvent.resourceType);
                string points = GetTitanEventPointsString(titanBonus, equippedGearBonus);
                resSymbol.SetCustomText(points, ResourceType.Custom);
                nextResourceIndex++;
            }

            // The label is populated even when both bonuses are 0; GetTitanEventPointsString then
            // formats the titan amount of 0.
            PopulateUtil.Populate(BonusEventLabel, GetTitanEventPointsString(titanBonus, equippedGearBonus));
        }

        // The gear indicator appears only when a session with a profile exists, the gear feature
        // flag is on and the titan has at least one item equipped.
        if (Session.HasInstance && Session.HasProfile && TitanGear.IsFeatureFlagEnabled() && template != null)
        {
            List<TitanGearTO> equippedGear = Session.Instance.Profile.TitanGear.GetGearEquippedToTitan(template.id);
            GameObjectUtils.SetActiveIfExists(TitanGearIndicator, equippedGear != null && equippedGear.Count > 0);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(TitanGearIndicator, false);
        }

        // Runs after the markers but before the locked states below, which must override what it
        // writes.
        SetTemplateData(data);

        bool setGrey = false;
		if(lockedInfo == TitanLockedType.AlreadyUsedLost || lockedInfo == TitanLockedType.AlreadyUsedWin) {
            Debug.Log("<color=lime>Titan " + template.id + " is "+lockedInfo.ToString()+"</color>");
			titanIsLocked = true;
			setGrey = true;
		}


        // The titan passes the element filter if it matches the enabled element or that element's
        // griffin counterpart. A wildcard filter never disables anything.
        TitanElementType griffinElement = GetGriffinElement(enabledElement);
        bool titanEnabledElementMismatches = enabledElement != TitanElementType.TitanElementWildcard &&
            !(TitanUtils.DoesElementMatch(template.elementType, enabledElement) || TitanUtils.DoesElementMatch(template.elementType, griffinElement));
        bool titanLocked = titanEnabledElementMismatches || titanIsLocked || lockedInfo == TitanLockedType.AsExcluded;

        // Cleared first, then one message is chosen in priority order: element mismatch, then
        // AlreadyUsed, then excluded.
        GameObjectUtils.SetActiveIfExists(DisabledNode, false);
        if (DisabledBackground != null)
        {
            DisabledBackground.color = originalDisabledBackgroundColour;
        }
        if (titanEnabledElementMismatches && DisabledNode != null)
        {
            DisabledNode.SetActive(true);
            if (DisabledLabel != null)
            {
                DisabledLabel.text = Lang.Tran("daily-campaign-titan-disabled", "element", TitanUtils.GetElementNameCaps(enabledElement), "[element] ONLY");
            }
        }
        else if(setGrey && DisabledNode != null)
        {
			DisabledNode.SetActive(true);
			if(DisabledLabel != null)
            {
                if(lockedInfo == TitanLockedType.AlreadyUsedLost)
                {
					DisabledLabel.text = Lang.Tran("relic-war-ancient-lost", "Defeated");
				}
				else
                {
					DisabledLabel.text = Lang.Tran("relic-war-ancient-won", "Victorious");
				}
			}
            // Only the Victorious case is tinted; Defeated keeps the original background colour.
            if(DisabledBackground != null && lockedInfo != TitanLockedType.AlreadyUsedLost)
            {
                DisabledBackground.color = DisabledBackgroundVictorious;
            }
        }
        else if (lockedInfo == TitanLockedType.AsExcluded && DisabledNode != null)
        {
            DisabledNode.SetActive(true);
            PopulateUtil.Populate(DisabledLabel, excludedStringOverride != null ? excludedStringOverride : Lang.Tran("forbidden"));
        }

        // data.description is set only in the locked-and-unowned branch above, so for an owned
        // titan shown AsLocked this writes null.
        if (lockedInfo == TitanLockedType.AsLocked && CollectLabel != null)
		{
			CollectLabel.gameObject.SetActive(true);
			CollectLabel.text = data.description;
			if(CollectLabelConflict != null)
			{
				CollectLabelConflict.gameObject.SetActive(setGrey);
			}
		}

        bool hasTempEvo = GetTitans().HasTempEvoActive(template.id);
        GameObjectUtils.SetAllActive(hasTempEvo, TimeLimitedEvoActive);

        // An evolving panel hides the collect labels and shows the rarity transition. At maximum
        // rarity it shows the "cannot be evolved further" text instead.
        if (evolving)
        {
            GameObjectUtils.SetActiveIfExists(CollectLabel, false);
            GameObjectUtils.SetActiveIfExists(CollectLabelConflict, false);
            GameObjectUtils.SetActiveIfExists(EvolveRoot, true);

            var oldRarity = TitanUtils.GetRarity(template);
            var nextRarity = TitanUtils.GetNextRarity(template);
            if (oldRarity != null && nextRarity != null)
            {
                Dictionary<string, string> replacements = new Dictionary<string, string>();
                replacements.Add("fromrarity", TitanUtils.GetRarityNameColoured(oldRarity));
                replacements.Add("torarity", TitanUtils.GetRarityNameColoured(nextRarity));
                EvolveLabel.text = Lang.Tran("titan-evolve-description", replacements, "Ascend this ancient from [fromrarity] to [torarity]");
            }
            else if (oldRarity != null)
            {
                EvolveLabel.text = Lang.Tran("titan-evolve-max-description", "rarity", TitanUtils.GetRarityNameColoured(oldRarity), "Ancient cannot be evolved further as it is already [rarity]");
            }
            else
            {
                EvolveLabel.text = string.Empty;
            }
        }

        // A locked panel greys the portrait, disables the button and refreshes the rooster with 0.
        // An unlocked one undoes the grey, enables the button and restores the titan's rooster.
        if (titanLocked)
        {
            if (this.ScalingSprite != null)
            {
                UIUtils.Grayscale(this.ScalingSprite);
            }

            ButtonSymbol button = GetComponent<ButtonSymbol>();
            if (button != null)
            {
                button.Disable();
            }

            if (Rooster != null)
            {
                Rooster.Refresh(0);
            }
        }
        else
        {
            if (this.ScalingSprite != null)
            {
                UIUtils.UnsetGrayscale(this.ScalingSprite);
            }

            ButtonSymbol button = GetComponent<ButtonSymbol>();
            if (button != null)
            {
                button.Enable();
            }

            this.EnableRooster();
        }
    }

    /// <summary>
    /// Both positive, e.g. 50 and 20, uses the two-amount key. Gear alone shows the gear amount;
    /// otherwise the titan amount is shown, including when both are 0.
    /// </summary>
    private string GetTitanEventPointsString(int titanBonus, int gearBonus)
    {
        if (gearBonus > 0 && titanBonus > 0)
        {
            Dictionary<string, string> replacements = new Dictionary<string, string> { { "amount", StringUtils.AddCommasToNumber(titanBonus) }, { "amount2", StringUtils.AddCommasToNumber(gearBonus) } };
            return Lang.Tran("event-currency-bonus-amount-double", replacements);
        }
        else if (gearBonus > 0)
        {
            return Lang.Tran("event-currency-bonus-amount", "amount", StringUtils.AddCommasToNumber(gearBonus));
        }
        else
        {
            return Lang.Tran("event-currency-bonus-amount", "amount", StringUtils.AddCommasToNumber(titanBonus));
        }
    }

    /// <summary>
    /// Maps each titan element to its griffin core element. Any other value maps to Unused.
    /// </summary>
    private TitanElementType GetGriffinElement(TitanElementType elementType)
    {
        switch (elementType)
        {
            case TitanElementType.TitanElementFire:
                return TitanElementType.GriffinCoreFire;
            case TitanElementType.TitanElementIce:
                return TitanElementType.GriffinCoreIce;
            case TitanElementType.TitanElementLightning:
                return TitanElementType.GriffinCoreLightning;
            case TitanElementType.TitanElementNature:
                return TitanElementType.GriffinCoreNature;
            case TitanElementType.TitanElementDeath:
                return TitanElementType.GriffinCoreDeath;
            case TitanElementType.TitanElementWildcard:
                return TitanElementType.GriffinCoreWildcard;
            case TitanElementType.TitanElementChaos:
                return TitanElementType.GriffinCoreChaos;
            default:
                return TitanElementType.Unused;
        }
    }

    /// <summary>
    /// true hides every star and shows the special ability label; false does the reverse.
    /// </summary>
    public void SetupCompactForSpellTower(bool spellTower)
    {
        if (spellTower)
        {
            foreach (UISprite star in Stars)
            {
                GameObjectUtils.SetActiveIfExists(star, false);
    
            }
            GameObjectUtils.SetActiveIfExists(SpecialAbility, true);
        }
        else
        {
            foreach (UISprite star in Stars)
            {
                GameObjectUtils.SetActiveIfExists(star, true);
            }
            GameObjectUtils.SetActiveIfExists(SpecialAbility, false);
        }
    }

    /// <summary>
    /// Statues show a composed "rarity + statue" title and the shared statue icon. Level -1 leaves
    /// the level labels unchanged. This overload does not assign `template`.
    /// </summary>
    public void SetTemplate(Statue statue)
    {
        TemplateData data = new TemplateData();
        if (statue != null)
        {
            data.id = statue.id;

            data.name = Lang.Tran("statue-with-rarity", new Dictionary<string, string>
            {
                { "rarity", Lang.Tran(PlayerStatues.GetStatueRarityKey(statue.level))} ,
                { "statue", Lang.Tran(statue.upgradePath.name) }
            });

            data.sprite = Config.Shared.uiConfig.statueIcon;
        }
        data.level = -1;
        SetTemplateData(data);
    }

    /// <summary>
    /// SetTemplateData clears any queued building load, so the new building is queued only after
    /// that call. The sprite starts transparent with a centre rect inset by 0.1 on each side;
    /// Update loads it and fades it in.
    /// </summary>
    public void SetTemplate(BuildingTemplate template, int quantity = 1, bool force3d = false)
    {
        this.template = template;
        TemplateData data = new TemplateData();
        if (template != null)
        {
            data.id = template.id;
            data.nameId = DecideName(template.name, template.upgradePath);
            data.descriptionId = string.IsNullOrEmpty(template.description) && template.upgradePath != null ? template.upgradePath.description : template.description;
            data.level = template.level;
            data.costTo = template.cost != null ? template.cost : null;
            data.costTo2 = template.extraCost != null ? template.extraCost : null;
        }
        else
        {
            data.level = -1;
        }
        data.quantity = quantity;
        SetTemplateData(data);


        if (ScalingSprite)
        {
            buildingPortraitToLoad = template;
            ScalingSprite.Center = new Rect(0.1f, 0.1f, 0.8f, 0.8f);
            ScalingSprite.alpha = 0.0f;
        }

        GameObjectUtils.SetActiveIfExists(BuildingBackground, true);
    }

    /// <summary>
    /// Troop level precedence: an explicit override, then the companion titan's level from the
    /// profile with a floor of 1, then the troop's own level. The companion's roost sprite is shown
    /// second only when it is a different object from the portrait.
    /// </summary>
    public void SetTemplate(TroopTemplate template, TitanTemplate companion, int overrideLevel = -1)
    {
        this.template = template;
        ScalingSprite portrait = template != null ? template.portrait : null;
        ScalingSprite roostScalingSprite = companion != null ? companion.GetRoostScalingSprite() : null;

        string nameId = null;
        if (template != null)
        {
            if (!string.IsNullOrEmpty(template.troopName))
            {
                nameId = template.troopName;
            }
            else
            {
                nameId = DecideName(template.name, template.upgradePath);
            }
        }

        int level = 1;
        if (overrideLevel >= 0)
        {
            level = overrideLevel;
        }
        else if (Session.HasProfile)
        {
            level = Mathf.Max(1, Session.Instance.Profile.Titans.GetTitanLevel(companion));
        }
        else
        {
            level = template.level;
        }

        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: nameId,
            descriptionTran: template != null ? (string.IsNullOrEmpty(template.description) && template.upgradePath != null ? template.upgradePath.description : template.description) : null,
            level: level,
            scalingSprite: portrait,
            cost: template != null ? template.cost : null,
            fullscreenTexture: null,
            cost2: template != null ? template.extraCost : null,
            secondarySprite: roostScalingSprite != portrait? roostScalingSprite : null
        );

        // The rarity colour follows the companion titan, not the troop.
        var rarity = TitanUtils.GetRarity(companion);
        if (rarity != null && RaritySprite != null)
        {
            ConfigUtils.SetRaritySpriteColour(RaritySprite, rarity);
        }
    }

    /// <summary>
    /// Without an override, the troop's own level is used, or -1 when there is no troop.
    /// </summary>
    public void SetTemplate(TroopTemplate template, int overrideLevel = -1)
    {
        this.template = template;
        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: template != null ? DecideName(template.name, template.upgradePath) : null,
            descriptionTran: template != null ? (string.IsNullOrEmpty(template.description) && template.upgradePath != null ? template.upgradePath.description : template.description) : null,
            level: overrideLevel >= 0 ? overrideLevel : (template != null ? template.level : -1),
            scalingSprite: template != null ? template.portrait : null,
            cost: template != null ? template.cost : null,
            fullscreenTexture: null,
            cost2: template != null ? template.extraCost : null
        );
    }

    /// <summary>
    /// Banners pass an image id, so the sprite-id form of SetTemplateData builds a full-bounds
    /// ScalingSprite for it.
    /// </summary>
    public void SetTemplate(BannerTemplate template)
    {
        this.template = template;
        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: template != null ? DecideName(template.name, template.upgradePath) : null,
            descriptionTran: template != null ? (string.IsNullOrEmpty(template.description) && template.upgradePath != null ? template.upgradePath.description : template.description) : null,
            level: template != null ? template.level : -1,
            spriteId: template != null ? template.uiImage_id : null,
            cost: template != null ? template.cost : null
        );
    }

    /// <summary>
    /// Prefers the streaming image id over the bundled one. Level -1 keeps spell cells free of
    /// level text.
    /// </summary>
    public void SetTemplate(SpellTemplate template)
    {
        this.template = template;
        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: template != null ? template.name : null,
            descriptionTran: null,
            level: -1,
            spriteId: template != null ? (!string.IsNullOrEmpty(template.streamingUiImage_id) ? template.streamingUiImage_id : template.uiImage_id) : null
        );
    }

    public void SetTemplate(ShopCategory template)
    {
        this.template = template;
        ScalingSprite scalingSprite = template != null ? template.uiImage : null;

        SetTemplateData(
            id: template != null ? template.id : null, 
            nameTran: template != null ? template.name : null, 
            descriptionTran: null,
            level: -1,
            scalingSprite: scalingSprite);
    }

    /// <summary>
    /// The bundle's spend resource fills the first cost widget.
    /// </summary>
    public void SetTemplate(ResourceBundle template)
    {
        this.template = template;
        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: template != null ? template.name : null,
            descriptionTran: null,
            level: -1,
            scalingSprite: template != null ? template.uiImage : null,
            cost: template != null ? template.GetSpendResource() : null
        );
    }

    /// <summary>
    /// Returns the reward of the first item that is a CurrencyReward, or null when there is none.
    /// </summary>
    private CurrencyReward GetCurrencyReward(InAppPurchaseBundle template)
    {
        var currencyReward = Array.Find(template.items, (InAppPurchaseBundleItem i) => i.reward is CurrencyReward);
        return currencyReward != null ? (CurrencyReward)currencyReward.reward : null;
    }

    /// <summary>
    /// Starts from the shared default shop sprite and switches to the bundle's own image only when
    /// that id resolves. The price comes from the store SKU, shown in NonResourceCost, and both
    /// resource cost widgets are hidden.
    /// </summary>
    public void SetTemplate(LiveTimeLimitedBundle liveOpsBundle)
    {
        template = liveOpsBundle;

        string name = null;
        string descr = null;

        ScalingSprite shopPortraitSprite = Config.Shared.uiConfig.timeLimitedBundleShopDefaultSprite;

        if(liveOpsBundle != null)
        {
            name = liveOpsBundle.name;
            descr = liveOpsBundle.shortDescription;
        
            if(!string.IsNullOrEmpty(liveOpsBundle.shopImage))
            {
                ScalingSprite customShopImage = ResourceLoader.Instance.GetScalingSpriteByID(liveOpsBundle.shopImage);
                if(customShopImage != null)
                {
                    shopPortraitSprite = customShopImage;
                }
            }
        }

		SetTemplateData(
			id         : liveOpsBundle != null ? liveOpsBundle.id : null,
			nameTran   : name,
			descriptionTran: null,
			level      : -1,
			scalingSprite   : shopPortraitSprite    
		);

        // `template` was just set to the bundle, so this writes the translated short description
        // into label slot 2 only when a bundle was given.
        if (template != null)
        {
            labels.SetText2(Lang.Tran(descr));
        }

        if (Cost != null) Cost.gameObject.SetActive(false);
        if (Cost2 != null) Cost2.gameObject.SetActive(false);
        if (liveOpsBundle != null)
        {
            InAppPurchaseSku iapSku = Config.Shared.GetInAppPurchaseSkuById(liveOpsBundle.sku);
            if (NonResourceCost != null && iapSku != null)
            {
                NonResourceCost.gameObject.SetActive(true);
                NonResourceCost.text = WolfIAP.GetPriceStr(iapSku);
            }
        }
    }

    /// <summary>
    /// The bundle name is used only when it has a translation; otherwise the SKU's name is used.
    /// The long description goes to label slot 3 and the store price replaces the resource costs.
    /// </summary>
    public void SetTemplate(InAppPurchaseBundle template)
    {
        this.template = template;

        string name = null;
        if (template != null && !string.IsNullOrEmpty(template.bundleName) && Lang.HasTran(template.bundleName))
        {
            name = template.bundleName;
        }
        else if (template != null && template.sku != null)
        {
            name = template.sku.name;
        }

        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: name,
            descriptionTran: template != null ? template.infoDescription : null,
            level: -1,
            scalingSprite: template != null ? template.uiImage : null
        );

        if (template != null)
        {
            labels.SetText3(Lang.Tran(template.description));
        }

        if (Cost != null) Cost.gameObject.SetActive(false);
        if (Cost2 != null) Cost2.gameObject.SetActive(false);
        if (NonResourceCost != null)
        {
            NonResourceCost.gameObject.SetActive(true);
            NonResourceCost.text = WolfIAP.GetPriceStr(template.sku);
        }
    }

    /// <summary>
    /// Chest items are bought with resources, so the store price label is hidden.
    /// </summary>
    public void SetTemplate(ShopChestItem template)
    {
        this.template = template;
        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: template != null ? template.name : null,
            descriptionTran: null,
            level: -1,
            scalingSprite: template != null ? template.uiImage : null,
            cost: template != null ? template.cost : null
        );

        if(this.NonResourceCost != null)
        {
            this.NonResourceCost.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A null config returns early and leaves every widget as it was. A sale puts saleCost in the
    /// second cost widget and shows SaleBadge. Names, images and descriptions fall back to the
    /// referenced chest when the config leaves them empty.
    /// </summary>
    public void SetTemplate(ShopChestConfig template)
    {
        this.template = template;
        if (template == null)
        {
            return;
        }

        // Get resources from template
        ClientChestTemplate chest = Config.Shared.GetClientChestById(template.chestId);
        Resource regularCost = template.cost;
        Resource saleCost = template.sale ? template.saleCost : null;

        // Get sprite from template
        ScalingSprite spriteFromConfig = !string.IsNullOrEmpty(template.uiImage) ? ResourceLoader.Instance.GetScalingSpriteByID(template.uiImage) : (chest != null ? chest.uiImage : null);

        // Get description from template
        string descriptionTran = null;
        string descPostfixTranslated = null;
        if (!string.IsNullOrEmpty(template.description))
        {
            descriptionTran = template.description;
        }
        else if (chest != null)
        {
            descriptionTran = chest.descr;
            descPostfixTranslated = chest.GetChestDropRateTranslation();
        }

        SetTemplateData(
            id: template.id,
            nameTran: !string.IsNullOrEmpty(template.name) ? template.name : (chest != null ? chest.name : null),
            descriptionTran: descriptionTran,
            level: -1,
            scalingSprite: spriteFromConfig,
            cost: regularCost,
            fullscreenTexture: null,
            cost2: saleCost,
            secondarySprite: null,
            descPostfixTranslated: descPostfixTranslated
        );

        if (SaleBadge != null)
        {
            SaleBadge.SetActive(template.sale);
        }
    }

    /// <summary>
    /// favourUpgradePathName makes DecideName prefer the upgrade path name even on panels without
    /// level labels.
    /// </summary>
    public void SetTemplate(AllianceProjectTemplate template, bool favourUpgradePathName = false)
    {
        this.template = template;
        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: template != null ? DecideName(template.name, template.upgradePath, favourUpgradePathName) : null,
            descriptionTran: template != null ? DecideDescription(template.description, template.upgradePath) : null,
            level: template != null ? template.level : -1,
            scalingSprite: template != null ? template.uiImage : null,
            cost: template != null ? template.resourceRequired : null
        );
    }

    /// <summary>
    /// The count shown is the experience the material gives.
    /// </summary>
    public void SetTemplate(EnhanceMaterialTemplate template, int quantity = 1)
    {
        this.template = template;
        TemplateData data = new TemplateData();

        if (template != null)
        {
            data.id = template.id;
            data.nameId = template.name;
            data.sprite = template.uiImage;
            data.quantity = (int)template.experienceGiven;
        }

        SetTemplateData(data);
    }

    /// <summary>
    /// Dispatches on the runtime reward type. Stackable rewards multiply their own quantity by the
    /// caller's: a ChestReward of 2 with quantity 3 shows 6. A type not listed leaves the panel
    /// unchanged.
    /// </summary>
    public void SetTemplate(BaseReward template, int quantity = 1, bool largeReward = false)
    {

        if (template is TitanLevelReward)
        {
            SetTemplate((TitanLevelReward)template);
        }
        else if (template is CurrencyReward)
        {
            SetTemplate((CurrencyReward)template, quantity);
        }
        else if (template is BattleBoosterReward)
        {
            var item = (BattleBoosterReward)template;
            SetTemplate(item, item.quantity * quantity, largeReward);
        }
        else if (template is AllianceRoleReward)
        {
            SetTemplate((AllianceRoleReward)template);
        }
        else if (template is ChestReward)
        {
            var item = (ChestReward)template;
            SetTemplate(item, item.quantity * quantity);
        }
        else if (template is BuildingReward)
        {
            SetTemplate((BuildingReward)template, quantity);
        }
        else if (template is MaterialReward)
        {
            var item = (MaterialReward)template;
            SetTemplate(item, item.quantity * quantity, largeReward);
        }
        else if (template is EvolutionMaterialReward)
        {
            var item = (EvolutionMaterialReward)template;
            SetTemplate(item, item.quantity * quantity, largeReward);
        }
        else if (template is CraftingResourceReward)
        {
            var item = (CraftingResourceReward)template;
            SetTemplate(item, item.quantity * quantity, largeReward);
        }
        else if (template is SwitchReward)
        {
            SetTemplate((SwitchReward)template);
        }
        else if (template is StatueReward)
        {
            SetTemplate((StatueReward)template);
        }
        else if (template is PlayerNameChangeReward)
        {
            SetTemplate((PlayerNameChangeReward)template);
        }
        else if (template is KingdomNameColorReward)
        {
            SetTemplate((KingdomNameColorReward)template);
        }
        else if (template is TimeLimitedPerkReward)
        {
            SetTemplate((TimeLimitedPerkReward)template, largeReward);
        }
        else if (template is TimeLimitedEvolutionMaterialReward)
        {
            SetTemplate((TimeLimitedEvolutionMaterialReward)template, quantity, largeReward);
        }
        else if (template is TimeLimitedAncientReward)
        {
            SetTemplate((TimeLimitedAncientReward)template);
        }
        else if (template is CraftingRecipeReward)
        {
            SetTemplate((CraftingRecipeReward)template);
        }
        else if (template is RewardSubscriptionReward)
        {
            SetTemplate((RewardSubscriptionReward)template);
        }
        else if (template is TitanGearReward)
        {
            SetTemplate((TitanGearReward)template, largeReward);
        }
        else if (template is TimeLimitedCurrencyReward)
        {
            SetTemplate((TimeLimitedCurrencyReward)template, quantity);
        }
        else if (template is TimeLimitedGriffinReward)
        {
            SetTemplate((TimeLimitedGriffinReward)template, quantity);
        }
    }

    public void SetTemplate(BuildingReward template, int quantity)
    {
        SetTemplate(template.building, quantity);
    }

    /// <summary>
    /// Shows the titan as unlocked, with no selection, no element filter and event bonuses enabled.
    /// </summary>
    public void SetTemplate(TitanLevelReward template)
    {
        SetTemplate(template.titan, PortraitPanelSymbol.TitanLockedType.AsUnlocked, false, null, TitanElementType.TitanElementWildcard, true);
    }

    /// <summary>
    /// Prefers the time-limited portrait. Level keeps its default 0.
    /// </summary>
    public void SetTemplate(TimeLimitedAncientReward timeLimitedAncientReward)
    {
        this.template = timeLimitedAncientReward;
        TemplateData data = new TemplateData();
        if (timeLimitedAncientReward != null)
        {
            data.name = Lang.Tran(timeLimitedAncientReward.ancient.name);
            data.scalingSprite = timeLimitedAncientReward.ancient.timeLimitedPortrait != null ? timeLimitedAncientReward.ancient.timeLimitedPortrait : timeLimitedAncientReward.ancient.GetPortraitScalingSprite();
        }
        SetTemplateData(data);
    }

    public void SetTemplate(CurrencyReward template, int quantity)
    {
        SetTemplate(template.resource, quantity);
    }

    public void SetTemplate(TimeLimitedCurrencyReward template, int quantity)
    {
        SetTemplate(template.resource, quantity);
    }

    /// <summary>
    /// Fills the panel only when the griffin troop id resolves; otherwise an empty TemplateData
    /// clears the title and image.
    /// </summary>
    public void SetTemplate(TimeLimitedGriffinReward template, int quantity)
    {
        this.template = template;
        TemplateData data = new TemplateData();
        if(template != null)
        {
            TroopTemplate troopTemplate = Config.Shared.GetTroopById(template.griffin_id);
            if(troopTemplate != null)
            {
                data.nameId = ConfigUtils.GetTimeLimitedPerkNameId(template);
                data.descriptionId = ConfigUtils.GetTimeLimitedPerkDescriptionId(template);
                data.scalingSprite = troopTemplate.portrait;
            }
        }
        SetTemplateData(data);
    }

    /// <summary>
    /// The title combines the material name and its experience amount, e.g. "[name] 1,000". Large
    /// rewards use the scaling sprite when one exists, otherwise the plain image.
    /// </summary>
    public void SetTemplate(MaterialReward matTemplate, int quantity, bool largeReward)
    {
        this.template = matTemplate;
        TemplateData data = new TemplateData();
        if (matTemplate != null)
        {
            data.name = Lang.Tran("primus-plus-quantity", new Dictionary<string, string>
            {
                { "name", matTemplate.GetName() },
                { "quant", StringUtils.AddCommasToNumber(matTemplate.GetExperienceAmount()) } 
            }, "[name] [quant]");

            if (largeReward && matTemplate.GetScalingSprite() != null)
            {
                data.scalingSprite = matTemplate.GetScalingSprite();
            }
            else
            {
                data.sprite = matTemplate.GetUiImage();
            }

            data.quantity = quantity;
        }

        SetTemplateData(data);
    }

    /// <summary>
    /// Image precedence: the portrait for large rewards, then the icon, then the resource's plain
    /// image.
    /// </summary>
    public void SetTemplate(CraftingResourceReward craftingResourceReward, int quantity = 1, bool largeReward = false)
    {
        this.template = craftingResourceReward;
        TemplateData data = new TemplateData();
        if (craftingResourceReward != null)
        {
            data.description = Lang.Tran(craftingResourceReward.craftingResource.description);

            ScalingSprite portrait = craftingResourceReward.GetPortraitScalingSprite();
            ScalingSprite icon = craftingResourceReward.GetIconScalingSprite();

            if (largeReward && portrait != null)
            {
                data.scalingSprite = portrait;
            }
            else if(icon != null)
            {
                data.scalingSprite = icon;
            }
            else
            {
                data.sprite = craftingResourceReward.craftingResource.uiImage;
            }

            data.name = craftingResourceReward.GetName();

            data.quantity = quantity;
        }

        SetTemplateData(data);
        // Runs after SetTemplateData, so it changes the mode of the image just loaded and, through
        // originalScaleMode, of later ScalingSprite loads on this panel.
        if (largeReward)
        {
            SetScalingSpriteMode(UIScalingSprite.ScalingMode.ScaleToFillAuto);
        }
    }

    public void SetTemplate(PlayerNameChangeReward template)
    {
        TemplateData data = new TemplateData();
        if (template != null)
        {
            data.nameId = "reward-name-change";
            data.sprite = Config.Shared.uiConfig.nameChangeImage;
            data.quantity = template.changes;
        }

        SetTemplateData(data);
    }

    public void SetTemplate(KingdomNameColorReward template)
    {
        TemplateData data = new TemplateData();
        if (template != null)
        {
            data.name = ConfigUtils.GetKingdomColorChangeString(template, UserProfile.Current);
            data.sprite = ConfigUtils.GetKingdomColorChangeImage();
            // A quantity of 0 leaves the count label empty.
            data.quantity = 0;
        }

        SetTemplateData(data);
    }

    /// <summary>
    /// An amount above 1 builds the title, e.g. 2500 gold gives "2,500 &lt;gold name&gt;"; an
    /// amount of 1 uses the resource's name key. Known types map to dedicated portraits. Other
    /// types use an event resource visual when one exists, otherwise the generic resource icon.
    /// This overload does not assign `template`.
    /// </summary>
    public void SetTemplate(Resource template, int quantity)
    {
        TemplateData data = new TemplateData();
        if (template != null)
        {
            data.id = template.type.ToString();
            if (template.amount > 1)
            {
                data.name = Lang.Tran("number-of-resource", new Dictionary<string,string>{{"Number", StringUtils.AddCommasToNumber(template.amount) }, { "Resource", WolfLang.GetName(template.type) } }, "[Number] [Resource]");
            }
            else
            {
                data.nameId = WolfLang.GetNameId(template.type, true);
            }
            data.descriptionId = WolfLang.GetDescId(template.type);

            switch (template.type)
            {
                case ResourceType.Platinum:
                    data.scalingSprite = Config.Shared.uiConfig.platinumPortrait;
                    break;
                case ResourceType.Premium:
                    data.scalingSprite = Config.Shared.uiConfig.premiumPortrait;
                    break;
                case ResourceType.Stones:
                    data.scalingSprite = Config.Shared.uiConfig.stonesPortrait;
                    break;
                case ResourceType.Gold:
                    data.scalingSprite = Config.Shared.uiConfig.goldPortrait;
                    break;
                case ResourceType.Onyx:
                    data.scalingSprite = Config.Shared.uiConfig.loyaltyPortrait;
                    break;
                case ResourceType.Honour:
                    data.scalingSprite = Config.Shared.uiConfig.honourPortrait;
                    break;
                case ResourceType.Mithril:
                    data.scalingSprite = Config.Shared.uiConfig.mithrilPortrait;
                    break;
                case ResourceType.MithrilResetToken:
                    data.scalingSprite = Config.Shared.uiConfig.mithrilResetTokenPortrait;
                    break;
                case ResourceType.PrestigeReset:
                    data.scalingSprite = Config.Shared.uiConfig.prestigeResetPortait;
                    break;
                case ResourceType.Astralite:
                    data.scalingSprite = Config.Shared.uiConfig.astralitePortait;
                    break;

                default:
                    ResourceVisual visual = ResourceDropEventUtils.GetResourceVisual(template.type);
                    if(visual != null)
                    {
                        data.sprite = visual.image;
                    }
                    else
                    {
                        data.sprite = ResourceAmountSymbol.GetIconAsset(template.type);
                    }
                    break;
            }
        }
        data.level = -1;
        data.quantity = quantity;
        SetTemplateData(data);
    }

    public void SetTemplate(BattleBoosterReward template, int quantity, bool largeReward)
    {
        SetTemplate(template.boost, quantity, largeReward);
    }

    public void SetTemplate(AllianceRoleReward template)
    {
        SetTemplate(template.role);
    }

    /// <summary>
    /// Role name and description keys depend on the profile's gender setting.
    /// </summary>
    public void SetTemplate(AllianceRole template)
    {
        bool isFemale = Session.Instance.Profile.IsFemale;
        SetTemplateData(
            id: template != null ? template.id : null,
            nameTran: template != null ? AllianceUtils.GetNameIdSingular(template, isFemale) : null,
            descriptionTran: template != null ? AllianceUtils.GetDescId(template, isFemale) : null,
            level: -1,
            spriteId: template != null ? template.icon_id : null
        );
    }

    /// <summary>
    /// A missing subscription is logged, and the panel then shows only the reward's sprite with
    /// empty text.
    /// </summary>
    public void SetTemplate(RewardSubscriptionReward reward)
    {
        RewardSubscriptionTemplate subscription = Config.Shared.GetRewardSubscriptionById(reward.rewardSubscription_id);
        if (subscription == null)
        {
            Logger.InfoCh("Trying to show a RewardSubscription that doesn't exist - " + reward.rewardSubscription_id);
        }

        SetTemplateData(
            id: subscription != null ? subscription.id : null,
            nameTran: subscription != null ? subscription.name : null,
            descriptionTran: subscription != null ? subscription.description : null,
            level: -1,
            scalingSprite: reward != null ? reward.GetScalingSprite() : null
        );
    }

    /// <summary>
    /// Forwards the gear template with the reward's quantity. A reward without gear sets only
    /// `template`.
    /// </summary>
    public void SetTemplate(TitanGearReward template, bool largeReward = false)
    {
        this.template = template;

        if (template != null && template.gear != null)
        {
            this.SetTemplate(template.gear, largeReward, template.quantity);
        }
    }

    /// <summary>
    /// The uses left on the owned gear replace the quantity of 1 built by CreateGearTemplate.
    /// </summary>
    public void SetTemplate(TitanGearTO gear, bool largeReward = false)
    {
        if (gear != null && gear.GearTemplate() != null)
        {
            TemplateData data = CreateGearTemplate(gear.GearTemplate(), largeReward, 1);
            data.quantity = gear.usesLeft;
            SetTemplateData(data);
        }
        else
        {
            Logger.InfoCh("Populating PortraitPanelSymbol with a null TitanGearTO.", gear);
        }
    }

    public void SetTemplate(TitanGearTemplate template, bool largeReward = false, int quantity = 1)
    {
        this.template = template;

        if (template != null)
        {
            SetTemplateData(CreateGearTemplate(template, largeReward, quantity));
        }
        else
        {
            Logger.InfoCh("Populating PortraitPanelSymbol with a null TitanGearTemplate.", template);
        }
    }

    /// <summary>
    /// Gear panels carry the gear rarity, so SetTemplateData shows its colour and name. Large
    /// rewards use the big sprite, others the icon.
    /// </summary>
    private TemplateData CreateGearTemplate(TitanGearTemplate template, bool largeReward = false, int quantity = 1)
    {
        if (template == null) return new TemplateData();

        return new TemplateData
        {
            nameId = template.name,
            description = TitanGear.CreateDescription(template),
            level = -1,
            rarity = template.rarity,
            scalingSprite = largeReward ? template.GetScalingSprite() : template.GetIconScalingSprite(),
            quantity = quantity
        };
    }

    /// <summary>
    /// Every recipe reward shows the shared recipe image. A missing recipe is logged and leaves the
    /// title empty.
    /// </summary>
    public void SetTemplate(CraftingRecipeReward reward)
    {
        CraftingRecipeTemplate craftingRecipe = Config.Shared.GetCraftingRecipeById(reward.craftingRecipe_id);
        if (craftingRecipe == null)
        {
            Logger.InfoCh("Trying to show a crafting recipe that doesn't exist - " + reward.craftingRecipe_id);
        }
        BaseReward rewardData = craftingRecipe != null && craftingRecipe.result != null && craftingRecipe.result.Length > 0 ? craftingRecipe.result[0] : null;

        SetTemplateData(
            id: craftingRecipe != null ? craftingRecipe.id : null,
            nameTran: craftingRecipe != null ? craftingRecipe.name : null,
            descriptionTran: null,
            level: -1,
            spriteId: Config.Shared.uiConfig.recipeRewardImage_id
        );
    }

    public void SetTemplate(StatueReward statueReward)
    {
        SetTemplate(Config.Shared.GetStatueById(statueReward.statue_id));
    }

    /// <summary>
    /// The perk's portrait is used for large rewards when it exists, otherwise its plain image.
    /// Without a resolved perk, a configured fallback sprite is used.
    /// </summary>
    public void SetTemplate(TimeLimitedPerkReward perkReward, bool largeReward)
    {
        TemplateData data = new TemplateData();
        data.id = perkReward.perk_id;
        data.nameId = ConfigUtils.GetTimeLimitedPerkNameId(perkReward);
        data.descriptionId = ConfigUtils.GetTimeLimitedPerkDescriptionId(perkReward);

        PerkTemplate perk = perkReward.perk;
        if (perk != null)
        {
            if (largeReward && perk.portrait != null)
            {
                data.scalingSprite = perk.portrait;
            }
            else
            {
                data.sprite = perk.uiImage;
            }
        }
        else
        {
            data.sprite = ConfigUtils.GetTimeLimitedPerkSprite(perkReward);
        }

        SetTemplateData(data);
    }

    /// <summary>
    /// Image-only panel: title and description are cleared, and level keeps its default 0.
    /// </summary>
    public void SetTemplate(ScalingSprite scalingSprite)
    {
        this.template = scalingSprite;

        TemplateData data = new TemplateData();

        if (scalingSprite != null)
        {
            data.scalingSprite = scalingSprite;
        }

        this.SetTemplateData(data);
    }

    public void SetTemplate(EvolutionMaterialReward evoMatTemplate, int quantity = 1, bool largeReward = false)
    {
        this.template = evoMatTemplate;
        TemplateData data = new TemplateData();

        if(evoMatTemplate != null)
        {
            data = SetEvolutionMaterial(evoMatTemplate.evolutionMaterial, evoMatTemplate.GetName(), quantity, largeReward);
        }

        SetTemplateData(data);
    }

    public void SetTemplate(TimeLimitedEvolutionMaterialReward evoMatTemplate, int quantity, bool largeReward)
    {
        this.template = evoMatTemplate;
        TemplateData data = new TemplateData();

        if (evoMatTemplate != null)
        {
            data = SetEvolutionMaterial(evoMatTemplate.evolutionMaterial, evoMatTemplate.GetName(), quantity, largeReward);
        }

        SetTemplateData(data);
    }

    /// <summary>
    /// Name and quantity are set even when the material is null. Without a usable sprite,
    /// SetTemplateData clears the image.
    /// </summary>
    private TemplateData SetEvolutionMaterial(EvolutionMaterialTemplate evolutionMaterial, string name, int quantity, bool largeReward)
    {
        TemplateData data = new TemplateData();

        if (evolutionMaterial != null)
        {
            ScalingSprite scalingSpr = evolutionMaterial.GetScalingSprite();
            ScalingSprite iconSprite = evolutionMaterial.GetIconScalingSprite();

            if (largeReward && scalingSpr != null)
            {
                data.scalingSprite = scalingSpr;
            }
            else if (iconSprite != null)
            {
                data.scalingSprite = iconSprite;
            }

            data.description = Lang.Tran(evolutionMaterial.description, TitanUtils.GetEvoReplacements(evolutionMaterial));
        }
        data.name = name;
        data.quantity = quantity;

        return data;
    }

    /// <summary>
    /// The chest's drop rates are appended to its translated description.
    /// </summary>
    public void SetTemplate(ChestReward template, int quantity)
    {
        TemplateData data = new TemplateData();
        if (template != null)
        {
            data.id = template.chestId_id;

            if (template.chestId != null)
            {
                data.nameId = template.chestId.name;
                data.descriptionId = template.chestId.descr;
                data.descriptionPostfixTranslated = template.chestId.GetChestDropRateTranslation();
                data.scalingSprite = template.chestId.uiImage;
            }
        }
        data.quantity = quantity;
        data.level = -1;
        SetTemplateData(data);
    }

    /// <summary>
    /// Rarity and the info button are set directly before SetTemplateData. SetTemplateData leaves
    /// rarity alone here because data.rarity stays null. A null boost only sets `template` and
    /// changes no widget.
    /// </summary>
    public void SetTemplate(BaseBoost boost, int quantity = 1, bool largeImage = false)
    {
        this.template = boost;

        TemplateData data = new TemplateData();

        if (boost != null)
        {
            data.id = boost.id;
            data.nameId = boost.name;
            data.descriptionId = boost.description;

            if (largeImage && !string.IsNullOrEmpty(boost.uiImage_id))
            {
                data.scalingSprite = boost.GetScalingSprite();
            }
            else
            {
                ScalingSprite icon = boost.GetScalingSprite();
                if (icon != null)
                {
                    data.scalingSprite = icon;
                }
            }

            data.quantity = quantity;

            if (boost.baseRarity != null)
            {
                if (RaritySprite != null)
                {
                    ConfigUtils.SetRaritySpriteColour(this.RaritySprite, boost.baseRarity);
                }
                if (RarityName != null)
                {
                    RarityName.text = Lang.Tran(boost.baseRarity.name);
                }
            }
            if (InfoButton != null)
            {

                // The info button is shown only when the boost brings an extra squad.
                if (String.IsNullOrEmpty(((BattleSetupBoost)boost).extraSquad_id))
                {

                    InfoButton.gameObject.SetActive(false);
                }
                else
                {
                    InfoButton.gameObject.SetActive(true);
                }
            }
            SetTemplateData(data);
        }
    }

     /// <summary>
     /// Shows the first quest whose showSwitch equals the reward's switch. When none matches,
     /// SetTemplate(QuestTemplate) receives null and clears the panel.
     /// </summary>
     public void SetTemplate(SwitchReward template)
    {
        SetTemplate(Config.Shared.quests.FirstOrDefault((QuestTemplate q) => q.showSwitch == template.playerSwitch));
    }

    public void SetTemplate(QuestTemplate template)
    {
        this.template = template;
        TemplateData data = new TemplateData();
        if (template != null)
        {
            data.id = template.id;
            data.nameId = template.name;
            data.descriptionId = template.desc;
            data.sprite = template.icon;
        }
        SetTemplateData(data);
    }

    /// <summary>
    /// With both a name and an upgrade path, the path name is chosen only if it has a translation
    /// and the caller asks for it or the panel has a level label. Otherwise the item name is kept.
    /// An empty name falls back to the path name, and null results when neither exists.
    /// </summary>
    string DecideName(string name, UpgradePath upgradePath, bool favourUpgradePathName = false)
    {
        if (!string.IsNullOrEmpty(name))
        {
            if (upgradePath != null)
            {
                if (favourUpgradePathName || ShortLevelLabel != null || LevelLabel != null)
                {
                    if (Lang.HasTran(upgradePath.name)) return upgradePath.name;
                }
                return name;
            }
            else
            {
                return name;
            }
        }
        else if (upgradePath != null)
        {
            return upgradePath.name;
        }
        return null;
    }

    /// <summary>
    /// An empty description falls back to the upgrade path's description, and null results when
    /// neither exists.
    /// </summary>
    string DecideDescription(string description, UpgradePath upgradePath)
    {
        if (!string.IsNullOrEmpty(description))
        {
            return description;
        }
        else if (upgradePath != null)
        {
            return upgradePath.description;
        }
        return null;
    }

    /// <summary>
    /// Only titan panels that have a Rooster get one set up; every other template leaves the
    /// rooster untouched.
    /// </summary>
    private void EnableRooster()
    {
        if (template is TitanTemplate)
        {
            TitanTemplate titan = template as TitanTemplate;

            if (this.Rooster != null)
            {
                RoosterUtils.SetIndividualTitanRooster(this.Rooster, titan);
            }
        }
    }
}
