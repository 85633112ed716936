/*
 * Drives the in-battle spell bar: it builds one deploy button per titan spell and stolen spell,
 * shows the mana count and mana slot elements, and pulses a flash and a scale whenever mana is
 * added. Start subscribes to attacker-state and battle-director events, registers the bar as the
 * world's mana display, runs Populate and then creates the overlay pools. Event handlers mostly
 * set invalidated, and Update then repopulates on the next frame. All mana changes go through
 * SetMana, which keeps lastMana, the label and the buttons in step. A bootstrap call of SetMana
 * also rebuilds one slot element per unit of mana.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;

public class BattleSpellsBar : MonoBehaviour, IManaDisplay
{
    /// <summary>
    /// Raised for every press or release on a spawned spell button, relayed through
    /// OnDeployButtonPress.
    /// </summary>
    public event Action<BattleDeployButton, bool> ButtonPressed;
    
    private const float BarHeightOffset = 10f;
    
    [SerializeField] private GameObject ManaParticlePrefab;

    /// <summary>
    /// Flash alpha velocity model: AddMana adds impulse times amount, and Update adds velocity
    /// times deltaTime to alpha while taking gravity times deltaTime off the velocity. For example,
    /// 3 mana at impulse 0.3 gives velocity 0.9, so alpha climbs for about 0.9 s at gravity 1,
    /// peaks near 0.4 and then falls back to zero.
    /// </summary>
    public float ManaFlashImpulse = 0.3f;
    public float ManaFlashGravity = 1f;

    /// <summary>
    /// The same impulse and gravity model as the flash, but applied to manaScale, which rests at 1.
    /// </summary>
    public float ManaAddScaleImpulse = 0.3f;
    public float ManaAddScaleGravity = 1f;

    public DeploySpellButton ButtonPrefab;

    public TooltipAnchor TooltipAnchor;
    public UISprite FlashOnManaAdd;
    private float manaFlashVelocity;

    public UIWidget ScaleOnManaAdd;
    private float manaScaleVelocity;
    private float manaScale = 1;
    /// <summary>
    /// The widget size captured in Start; Update multiplies it by manaScale and restores it exactly
    /// once the pulse ends.
    /// </summary>
    private Vector2 scaleOnManaAddNominal;

    public Material FlashOnManaAddMaterial;

    public GameObject TitanPortrait;
    public GameObject TitanPortraitCollision;
    public GameObject TitanNameLevelContainer;
    public UILabel TitanName;
    public UILabel TitanLevel;
    public Color SupressedLevelColor = Color.red;
    public Color UnsuppressedLevelColor = Color.white;

    public float TitanScale = .5f;

    public GameObject SuppressedRoot;
    public GameObject DynamicElements;

    public float ManaBarFlowSpeed = 0.1f;

    public int ManaAmountLabelYOffest = 10;

    /// <summary>
    /// Ordered by world y from lowest to highest, so index i is the slot for the (i+1)th unit of
    /// mana.
    /// </summary>
    private ManaSlot[] manaSlots;
    private int nextManaSlotAllocated;

    /// <summary>
    /// The last value given to SetMana; HandleManaRemoved and AddMana work relative to it, not to
    /// attackerState.Mana.
    /// </summary>
    private int lastMana;
    private BattleDirectorStage previousStage;
    public UILabel ManaAmount;

    /// <summary>
    /// Set by the event handlers so that Update repopulates the bar on the following frame.
    /// </summary>
    private bool invalidated;

    /// Cached World reference.
    private TileWorld World;
    private WorldAttackerState attackerState;
    private BattleDirector director;
    
    private Pool manaOverlayUIPool;
    
    /// <summary>
    /// True only when the harvest overlay prefab has a HarvestManaOverlay with a Display;
    /// GetManaOverlayParticle returns null until then.
    /// </summary>
    private bool manaOverlayElementPoolInitialised = false;
    private Pool manaOverlayElementPool;

    private UnityEngine.Object manaDeployPrefab;
    
    /// <summary>
    /// Replaced wholesale by DrawSpells; SetMana refreshes every entry with the current mana.
    /// </summary>
    public List<DeploySpellButton> Buttons { get; private set; }
    
    private void Start ()
    {
        // Created before Populate because SetMana, reached from Populate, iterates it.
        Buttons = new List<DeploySpellButton>();
        World = TileWorld.Primary;
        attackerState = World.AttackerState;
        // Every handler subscribed here is removed again in OnDestroy.
        attackerState.TitanChanged += HandleTitanChanged;
        attackerState.ManaGivenChanged += HandleManaGivenChanged;
        attackerState.ManaAdded += HandleManaAdded;
        attackerState.ManaRemoved += HandleManaRemoved;

        //register them to be the ManaDisplay on the World
        attackerState.ManaDisplay = this;

        Populate();

        if(FlashOnManaAdd) {

            // Copy the shared material so we don't change all instances of it (only this one)
            if(FlashOnManaAddMaterial != null && FlashOnManaAddMaterial != FlashOnManaAdd.material) {
                FlashOnManaAdd.atlas = (UIAtlas)ResourceLoader.Instantiate(FlashOnManaAdd.atlas);
                FlashOnManaAdd.atlas.spriteMaterial = FlashOnManaAddMaterial;
            }

            // The flash starts invisible; Update animates it only while alpha or velocity is
            // positive.
            FlashOnManaAdd.alpha = 0;

        }

        if(ScaleOnManaAdd) {
            scaleOnManaAddNominal = new Vector2(ScaleOnManaAdd.width, ScaleOnManaAdd.height);
        }

        director = World.FindComponent<BattleDirector>();
        // Subscribed after Populate, so the first stage change can still bootstrap the mana slots
        // through HandleStageChanged.
        director.StageChanged += HandleStageChanged;
        
        CreatePools();
    }

    void OnDestroy() {
        // The director is looked up again from World instead of reusing the field set in Start.
        director = World.FindComponent<BattleDirector>();
        director.StageChanged -= HandleStageChanged;

        // Might be null if pause menu spawned
        if(attackerState != null) {
            attackerState.TitanChanged -= HandleTitanChanged;
            attackerState.ManaGivenChanged -= HandleManaGivenChanged;
            attackerState.ManaAdded -= HandleManaAdded;
            attackerState.ManaRemoved -= HandleManaRemoved;

            // The check avoids clearing a mana display that some other object registered after
            // this one.
            if(attackerState.ManaDisplay == this) {
                attackerState.ManaDisplay = null;
            }
        }
    }

    // Instantiate the pools
    private void CreatePools() {
        // Both pools live as components on this GameObject, so they are destroyed along with it.
        manaOverlayUIPool = gameObject.AddComponent<Pool>();
        manaOverlayElementPool = gameObject.AddComponent<Pool>();
        
        // This is set seperately in case the HarvestManaOverlay UI has been removed
        manaDeployPrefab = ResourceLoader.Instance.Load(Config.UIConfig.deployManaOverlayUI.id);
        
        // Harvest Mana Overlay UI has been configured, so setup the pool
        if (Config.UIConfig.harvestManaOverlayUI != null)
        {
            // With this policy the pool makes a new instance when it is empty, so the 15
            // preallocated instances are not a hard cap.
            manaOverlayUIPool.EmptyPoolPolicy = Pool.EEmptyPoolPolicy.CreateNewInstance;

            UnityEngine.GameObject prefab = (UnityEngine.GameObject)ResourceLoader.Instance.Load(Config.UIConfig.harvestManaOverlayUI.id);

            HarvestManaOverlay overlay = prefab.GetComponent<HarvestManaOverlay>();
            if (overlay != null && overlay.Display != null)
            {
                manaOverlayElementPool.EmptyPoolPolicy = Pool.EEmptyPoolPolicy.CreateNewInstance;
                manaOverlayElementPool.ParentCanChange = true; //NOTE this is required to home the overlay into its parent UI

                // Pre allocate the pool
                manaOverlayElementPool.Allocate(overlay.Display, 60, delegate(PooledObject instance) {
                                                                         /* no-op */
                                                                     });
                manaOverlayElementPoolInitialised = true;
            }

            // Pre allocate the pool
            manaOverlayUIPool.Allocate(prefab, 15, delegate(PooledObject instance) {
                                                                        /* no-op */
                                                                    });
        }
        else
        {
            // With no harvest overlay configured, nothing is allocated and the pool is told not to
            // create instances on demand.
            manaOverlayUIPool.EmptyPoolPolicy = Pool.EEmptyPoolPolicy.ReturnNothing;
        }
    }
    
    /// <summary>
    /// Borrows a particle instance from the pool.
    /// </summary>
    /// <returns></returns>
    public GameObject GetManaOverlayParticle() {
        if (manaOverlayElementPoolInitialised && manaOverlayElementPool != null) {
            PooledObject instance = manaOverlayElementPool.Get();
            if (instance != null) {
                return instance.gameObject;
            }
        }
        return null;
    }
    
    public UnityEngine.Object GetManaDeployPrefab()
    {
        return manaDeployPrefab;
    }

    /// <summary>
    /// Borrows an instance of the mana overlay UI widget from the pool.
    /// </summary>
    /// <returns></returns>
    public HarvestManaOverlay GetManaOverlayUI() {
        // Returns null when the pool yields no instance or the instance has no HarvestManaOverlay.
        if (manaOverlayUIPool != null) {
            PooledObject instance = manaOverlayUIPool.Get();
            if (instance != null) {
                return instance.GetComponent<HarvestManaOverlay>();
            }
        }
        return null;
    }

    /// <summary>
    /// An inactive GameObject gets no Update calls, so a bar hidden by an empty spell list
    /// repopulates right away here; an active bar waits for Update.
    /// </summary>
    private void HandleTitanChanged()
    {
        invalidated = true;
        
        if (!gameObject.activeInHierarchy) {
            Populate();
        }
    }

    private void HandleManaGivenChanged()
    {
        invalidated = true;
    }

    private void HandleStageChanged(BattleDirectorStage stage)
    {
        // So we can populate a state where portal invades and kills defense - leaving the bar empty
        if(needsToInitAtStart && stage == BattleDirectorStage.Started) {
            SetMana(attackerState.Mana, true);
        }
    }

    /// <summary>
    /// Populate gathers the titan's spells for its level and rarity, merges in stolen spells,
    /// rebuilds the buttons and slots, refreshes the portrait, and finally resyncs the mana display
    /// with slot bootstrapping.
    /// </summary>
    private void Populate()
    {
        invalidated = false;

        var titan = World.Setup.TitanGiven;

        // With no titan given, spells is null, and the bar is hidden further down.
        List<Spell> spells = titan != null ? TitanUtils.GetSpells(titan, World.Setup.TitanLevel, World.Setup.TitanRarity, false) : null;

        List<Spell> stolenSpells = World.AttackerState.stolenSpells;

        if(stolenSpells.Count > 0) {
            // If there are no restrictions, just put the stolen spells at the front
            if (World.AttackerState.spellStealMinMana == 0 && World.AttackerState.spellStealMaxMana == 0)
            {
                // Remove the number of titan spells equal to the number of stolen spells
                spells.RemoveRange(0, stolenSpells.Count);

                // Put the stolen spells in the front
                spells.InsertRange(0, stolenSpells);
            } else
            {
                // Remove the spells we will steal
                for (int i = spells.Count - 1; i >= 0; i--)
                {
                    Spell potentialSpell = spells[i];
                    if (potentialSpell.Template.mana >= World.AttackerState.spellStealMinMana && potentialSpell.Template.mana <= World.AttackerState.spellStealMaxMana)
                    {
                        spells.RemoveAt(i);
                    }
                }

                // Put the stolen spells in
                for (int i = 0; i < stolenSpells.Count; i++)
                {
                    if (spells.Count == 0)
                    {
                        spells.Add(stolenSpells[i]);
                        continue;
                    }
                    // Inserts each stolen spell before the first strictly dearer spell, so
                    // equal-cost spells keep the stolen one after them. An empty list takes the
                    // stolen spell directly.
                    for (int j = 0; j < spells.Count; j++)
                    {
                        if (spells[j].Template.mana > stolenSpells[i].Template.mana)
                        {
                            // Put before this spell so list remains sorted by mana
                            spells.Insert(j, stolenSpells[i]);
                            break;
                        } else if (j == spells.Count - 1)
                        {
                            // We have reached the end, so just put at end
                            spells.Add(stolenSpells[i]);
                            break;
                        }
                    }
                    
                }
            }
        }

        if (spells != null && spells.Count > 0)
        {
            // Hiding the whole GameObject also stops Update, which is why HandleTitanChanged
            // repopulates directly when the bar is inactive.
            gameObject.SetActive(true);
            DrawSpells(spells);
            // Runs after DrawSpells so the slot scan sees the hierarchy as DrawSpells rebuilt it.
            CollectManaSlots();
        }
        else
        {
            gameObject.SetActive(false);
        }

        BuildTitanPortrait();

        SetMana(attackerState.Mana, true);
    }

    /// <summary>
    /// Called from outside when the battle begins. It slides the portrait 300 units along x,
    /// relative to its position (HOTween's isRelative flag), over half a second with an ease-in,
    /// then hides the portrait and its collider.
    /// </summary>
    public void BattleStarted()
    {
        if (TitanPortrait)
        {
            TweenParms tp = new TweenParms();
            tp.Ease(EaseType.EaseInCirc);
            tp.Prop("localPosition", new Vector3(300, 0), true);
            tp.OnComplete((p_callbackData) =>
            {
                // Unity's null check covers the case where these objects are destroyed before the
                // tween finishes.
                if(TitanPortrait) {
                    TitanPortrait.SetActive(false);
                }
                
                if(TitanPortraitCollision) {
                    TitanPortraitCollision.SetActive(false);
                }
            });
            HOTween.To(TitanPortrait.transform, .5f, tp);
        }
    }

    private void BuildTitanPortrait()
    {
        if (TitanPortrait)
        {
            bool showTitan = GameFeatures.Instance.Battle_ScoutingShowTitan;
            GameObjectUtils.SetActiveIfExists(TitanPortraitCollision, showTitan);
            if (showTitan)
            {
                // The portrait is rebuilt only when the titan differs from the one last drawn, so
                // repeated Populate calls keep the existing portrait.
                if (lastTitan != World.Setup.TitanGiven)
                {
                    GameObjectUtils.DestroyChildren(TitanPortrait, true);
                    TitanUtils.CreateFloatingPortrait(TitanPortrait, World.Setup.TitanGiven, World.Setup.TitanRarity, -10);
                    TitanUtils.FlipFloatingPortrait(TitanPortrait, TitanScale);
                    
                    lastTitan = World.Setup.TitanGiven;
                }
            }
            else
            {
                TitanPortrait.gameObject.SetActive(false);
            }
        }

        if (World.Setup.TitanGiven != null)
        {
            bool supressed = SpellTowerSupression.IsTitanSupressed(World.Setup.TitanGiven, World.Setup.Layout,
                World.Setup.GetBattleType());
            GameObjectUtils.SetActiveIfExists(SuppressedRoot, supressed);

            if (TitanName)
            {
                PopulateUtil.Populate(TitanName, Lang.Tran(World.Setup.TitanGiven.name));
            }

            if (TitanLevel)
            {
                int deduction =
                    SpellTowerSupression.CalculateAmountOfSuppressionForTitan(World.Setup.TitanGiven,
                        World.Setup.Layout, World.Setup.GetEffectiveDefenderTitanLevels(),
                        World.Setup.GetBattleType());
                // For example, level 10 with a deduction of 2 renders with the fallback template
                // as "Lvl 10 (-2)". A suppressed titan with a deduction of zero uses the plain
                // level text but still gets the suppressed colour.
                if (supressed && deduction > 0)
                {
                    PopulateUtil.Populate(TitanLevel, Lang.Tran("titan-level-short-suppressed", new Dictionary<string, string>
                    {
                        { "level", World.Setup.TitanLevel.ToString() },
                        { "deducted", deduction.ToString() }
                    }, "Lvl [level] (-[deducted])"));
                }
                else
                {
                    PopulateUtil.Populate(TitanLevel, Lang.Tran("titan-level-short", new Dictionary<string, string>
                    {
                        { "level", World.Setup.TitanLevel.ToString() }
                    }));
                }
                TitanLevel.color = supressed ? SupressedLevelColor : UnsuppressedLevelColor;
            }
        }
    }

    private void Update()
    {
        // World is null until Start runs, so any frame before that does nothing.
        if (World == null) {
            return;
        }

        if (invalidated)
        {
            Populate();
        }

        BattleDirectorStage stage = director.Stage;

        previousStage = stage;

        if(FlashOnManaAdd) {
            // Alpha rises while velocity is positive until gravity turns the velocity negative.
            // Once alpha is at or below 0 and velocity is not positive, both snap to 0.
            if(FlashOnManaAdd.alpha > 0 || manaFlashVelocity > 0) {
                FlashOnManaAdd.alpha += manaFlashVelocity * Time.deltaTime;
                manaFlashVelocity -= ManaFlashGravity * Time.deltaTime;
            } else {
                manaFlashVelocity = 0;
                FlashOnManaAdd.alpha = 0;
            }
        }

        if(ScaleOnManaAdd) {
            // For example, nominal 100×40 at manaScale 1.2 gives 120×48. When the scale falls back
            // to 1 or below, the widget returns to its exact nominal size.
            if(manaScale > 1 || manaScaleVelocity > 0) {
                manaScale += manaScaleVelocity * Time.deltaTime;
                ScaleOnManaAdd.width = Mathf.RoundToInt(scaleOnManaAddNominal.x * manaScale);
                ScaleOnManaAdd.height = Mathf.RoundToInt(scaleOnManaAddNominal.y * manaScale);

                manaScaleVelocity -= ManaAddScaleGravity * Time.deltaTime;
            } else {
                manaScale = 1;
                manaScaleVelocity = 0;

                ScaleOnManaAdd.width = Mathf.RoundToInt(scaleOnManaAddNominal.x);
                ScaleOnManaAdd.height = Mathf.RoundToInt(scaleOnManaAddNominal.y);
            }
        }
    }

    private void HandleManaRemoved(int manaRemoved)
    {
        // Subtracts from the displayed value, so the display follows the sequence of events, not a
        // fresh read of attackerState.Mana.
        SetMana(lastMana - manaRemoved, false);
    }

    private void HandleManaAdded(int mana, TileEntity giver)
    {
        // If the mana giver is a Titan, display mana slot animations in UI
        if (giver != null && attackerState.Setup.TitanGiven != null
                          && GameFeatures.Instance.Display_BattleEffects)
        {
            HarvestManaOverlay.Create(giver, mana, this);
        }
        else
        {
            AddMana(mana);
        }
    }

    /// <summary>
    /// Each call adds to the existing velocities, so several quick gains stack into a bigger flash
    /// and pulse.
    /// </summary>
    public void AddMana(int amount)
    {
        SetMana(lastMana + amount, false);

        if (FlashOnManaAdd != null)
        {
            manaFlashVelocity += ManaFlashImpulse * amount;
        }

        if(ScaleOnManaAdd) {
            manaScaleVelocity += ManaAddScaleImpulse * amount;
        }
    }

    private void SetMana(int currentMana, bool bootstrapSlots)
    {
        // Compared before lastMana is overwritten, so a bootstrap call that repeats the same value
        // fires no mana-change trigger.
        bool changed = lastMana != currentMana;

        lastMana = currentMana;

        ManaAmount.text = Lang.Tran("number-of-number", new Dictionary<string, string>{
            {"Numerator", StringUtils.AddCommasToNumber(currentMana)},
            {"Denominator", StringUtils.AddCommasToNumber(attackerState.MaxMana)},
        });

        if (changed)
        {
            World.Triggers.HandleManaChangeEvent(currentMana);
        }

        foreach (DeploySpellButton btn in Buttons) {
            btn.Refresh(currentMana);
        }

        // For example, 3 mana with 5 slots fills slots 0–2, creating an element from
        // ManaParticlePrefab where one is missing, and destroys the elements in slots 3–4. Mana
        // beyond the slot count gets no element.
        if(bootstrapSlots) {

            // Populate all the slots
            CollectManaSlots();

            int i = 0;
            while(i < currentMana && i < manaSlots.Length)
            {
                ManaSlot manaSlot = manaSlots[i];
                if (!manaSlot.ManaElement && ManaParticlePrefab)
                {
                    // Create particle
                    UnityEngine.GameObject mote = (UnityEngine.GameObject)ResourceLoader.Instantiate(ManaParticlePrefab);
                    manaSlot.ConnectManaElement(mote.AddMissingComponent<ManaElement>());

                    // Animations
                    manaSlot.SetAsAnimator();
                }

                i++;
            }

            while(i < manaSlots.Length) {
                manaSlots[i].DestroyManaElement();
                i++;
            }

        }
    }

    public ManaSlot FindFreeManaSlot()
    {
        // Returns the lowest slot without an element, or null when every slot is filled.
        return manaSlots.FirstOrDefault(ms => ms.ManaElement == null);
    }

    public ManaSlot FindAvailableManaSlot()
    {
        // Returns the lowest slot whose element is not in hand, or null if there is none.
        return manaSlots.FirstOrDefault(ms => ms.ManaElement != null && !ms.ManaElement.InHand);
    }

    //set to false in this method in case you call it before the game starts.
    private bool needsToInitAtStart = true;

    /// <summary>
    /// Moves all elements down into the lowest slots while keeping their order; j is the next
    /// target slot. For example, elements in slots 1 and 3 move to slots 0 and 1. An element keeps
    /// its animator role if it was animating for its old slot or for no slot.
    /// </summary>
    public void ShuffleManaSlots()
    {
        needsToInitAtStart = false;

        int j = 0;
        for (int i = 0; i < manaSlots.Length; i++)
        {
            ManaSlot slot = manaSlots[i];
            ManaElement elem = slot.ManaElement;

            if (elem)
            {
                if (i != j)
                {
                    bool animator = elem.IsManaAnimator(slot) || elem.IsManaAnimator(null);

                    slot.DisconnectManaElement();

                    ManaSlot newSlot = manaSlots[j];
                    newSlot.ConnectManaElement(elem);

                    if (animator)
                    {
                        newSlot.SetAsAnimator();
                    }
                }
                j++;
            }
        }
    }

    private void CollectManaSlots()
    {
        // The true argument includes inactive children, and the predicate uses Unity's bool
        // conversion to drop destroyed components.
        manaSlots = Array.FindAll(gameObject.GetComponentsInChildren<ManaSlot>(true), ms => ms);

        // Sorts ascending by world y, so slot 0 is the lowest on screen.
        Array.Sort(manaSlots, (ManaSlot a, ManaSlot b) => Math.Sign(a.transform.position.y - b.transform.position.y));

        for (int i = 0; i < manaSlots.Length; i++)
        {
            manaSlots[i].name = "Mana slot " + i;
        }
    }

    private void DrawSpells(List<Spell> spells)
    {
        GameObjectUtils.DestroyChildren(DynamicElements, true);
        // Sorts a copy so the list passed in by Populate is left unchanged.
        spells = new List<Spell>(spells);
        spells.Sort((Spell a, Spell b) => a.Template.mana - b.Template.mana);

        float y = -ButtonPrefab.HigherTopHeight;

        float xIndent = 0;

        int MaxManaThreshold = 0;

        Buttons = new List<DeploySpellButton>();
        int count = spells.Count;
        for (int i = 0; i < count; i++)
        {
            Spell spell = spells[i];

            // A new, higher cost starts a new row: y rises by one fifth of the full button height
            // per mana of difference, and x resets. An equal cost moves the button left by one
            // full button height. For example, with a height sum of 100 and costs 2,2,5, the
            // buttons land at y offsets 40, 40 and 100, and x values 0, -100 and 0.
            if(spell.Template.mana > MaxManaThreshold || MaxManaThreshold == 0) {
                float yPadding = (ButtonPrefab.LowerTopHeight + ButtonPrefab.BottomHeight + ButtonPrefab.HigherTopHeight);
                yPadding = yPadding / 5f * (spell.Template.mana - MaxManaThreshold);
                y += yPadding;
                MaxManaThreshold = spell.Template.mana;
                xIndent = 0;
            } else {
                xIndent -= ButtonPrefab.LowerTopHeight + ButtonPrefab.BottomHeight + ButtonPrefab.HigherTopHeight;
            }
            GameObject buttonGo = NGUITools.AddChild(DynamicElements, ButtonPrefab.gameObject);
            buttonGo.transform.localPosition = new Vector3(xIndent, y);

            DeploySpellButton button = buttonGo.GetComponent<DeploySpellButton>();
            // Each button receives its sorted index and the total count.
            button.SetSpell(World, spell, i, count);
            button.OnPress = OnDeployButtonPress;
            
            Buttons.Add(button);
        }
    }
    /// <summary>
    /// The titan the portrait was last built for; compared in BuildTitanPortrait.
    /// </summary>
    private TitanTemplate lastTitan;

    private void OnDeployButtonPress(BattleDeployButton btn, bool pressed)
    {
        if (ButtonPressed != null)
        {
            ButtonPressed(btn, pressed);
        }
    }

    #region Implementation of IManaDisplay

    public int GetDisplayedMana()
    {
        return lastMana;
    }

    public bool IsAlive()
    {
        // Uses Unity's overloaded equality, so this is false once the component has been
        // destroyed.
        return this != null;
    }

    /// <summary>
    /// Shows the gear tooltip only when the feature flag is on and the gear grants some starting
    /// mana.
    /// </summary>
    public void OnClickManaCounter()
    {
        if (TitanGear.IsFeatureFlagEnabled())
        {
            int extraMana = GetExtraManaFromTitanGear();
            if (extraMana > 0)
            {
                ShowTitanGearManaTooltip(extraMana);
            }
        }
    }

    private int GetExtraManaFromTitanGear()
    {
        // Returns 0 when there is no session, profile or titan. Otherwise it sums extraMana over
        // the titan's gear effects that are BattleSetupBoost.
        if (!Session.HasInstance) { return 0; }
        if (!Session.HasProfile) { return 0; }
        UserProfile profile = Session.Instance.Profile;
        TitanTemplate titanTemplate = World.Setup.TitanGiven;
        if (profile == null || titanTemplate == null) { return 0; }

        int result = 0;
        List<BaseBoost> boosts = profile.TitanGear.GetEffectsOfTitan(titanTemplate.id);
        if (boosts != null)
        {
            foreach (BaseBoost boost in boosts)
            {
                if (boost is BattleSetupBoost)
                {
                    BattleSetupBoost battleBoost = boost as BattleSetupBoost;
                    result += battleBoost.extraMana;
                }
            }
        }
        return result;
    }

    private void ShowTitanGearManaTooltip(int extraMana)
    {
        if (TooltipAnchor != null)
        {
            TooltipAnchor.SetDescriptionOverride(Lang.Tran("titan-gear-starting-mana-boost", new Dictionary<string, string>{{"amount", extraMana.ToString()}}, "[amount] Starting Mana"));
            TooltipAnchor.ShowTooltip();
        }
    }

    #endregion

}
