/*
 * Plays the ascension animation for a titan after starting its evolution. Show and ShowTimeLimited
 * load the dialog prefab, add it to the UI root and call Evolve or EvolveTimeLimited, returning
 * null as soon as a piece is missing. Those calls run the evolution command and store the titan
 * and material that PlayEvolution reads; the regular route also updates the local profile at once.
 * Unity runs Start only after the code of the adding call has finished, so these fields are set
 * before the coroutine shows the pre-evolution view, tweens the material for EvolveDuration
 * seconds and then shows the rarity result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;
using com.torvinex.wolf.config;
using comms;
using com.torvinex.wolf.model;

public class TitanEvolveDialog : BaseDialog
{
    [SerializeField]
    private UIScalingSprite TitanSprite;
    
    [SerializeField]
    private UIScalingSprite EvolutionMaterialSprite;
    
    [SerializeField]
    private GameObject PreEvolveRoot;
    
    [SerializeField]
    private GameObject PostEvolveRoot;
    
    [SerializeField]
    private GameObject RarityRoot;
    
    [SerializeField]
    private GameObject MaterialRoot;
    
    [SerializeField]
    private UILabel RarityLabel;
    
    [SerializeField]
    private UILabel FlavourLabel;
    
    [SerializeField]
    private ShakeAction MaterialShaker;
    
    /// <summary>
    /// Seconds spent on the shake and scale tweens, and on the wait before the result view appears.
    /// </summary>
    [SerializeField]
    private float EvolveDuration;
    
    [SerializeField]
    private Vector3 EvolveScaleUp;
    
    [SerializeField]
    private float EvolveShakeIntensity;
    
    /// <summary>
    /// Only one of the two material fields is set, depending on the entry point used; PlayEvolution
    /// chooses its texts from whichever one is non-null.
    /// </summary>
    private TitanTemplate Titan;
    private EvolutionMaterialReward EvolutionMaterial;
    private TimeLimitedEvolutionMaterialReward TimeLimitedEvolutionMaterial;

    public static TitanEvolveDialog Show(TitanTemplate template, EvolutionMaterialReward selectedEvolutionMaterial)
    {
        if (template == null)
        {
            return null;
        }

        UnityAsset dialogPrefab = Config.Shared.uiConfig.evolveTitanDialog;

        if (dialogPrefab == null)
        {
            return null;
        }

        UnityEngine.Object uiPrefab = ResourceLoader.Instance.Load(dialogPrefab);

        if (uiPrefab == null)
        {
            return null;
        }

        var dialog = RootUI.AddDialogPrefab<TitanEvolveDialog>(uiPrefab);

        if (dialog != null)
        {
            dialog.Evolve(template, selectedEvolutionMaterial);

            return dialog;            
        }

        return null;
    }

    public void Evolve(TitanTemplate template, EvolutionMaterialReward selectedEvolutionMaterial)
    {
        Titan = template;
        EvolutionMaterial = selectedEvolutionMaterial;

        EvolveTitanCommand.TryCreateAndEnqueue(template, selectedEvolutionMaterial, EnhanceComplete);
        
        // The profile is updated right after the command is enqueued, without waiting for its
        // callback: the titan moves to its next rarity and the material leaves the inventory.
        UserProfile profile = Session.Instance.Profile;
        PlayerTitans userTitans = profile.Titans;

        Rarity newRarity = userTitans.GetNextTitanRarity(Titan);

        userTitans.SetTitanRarity(Titan, newRarity);

        profile.Inventory.Consume(selectedEvolutionMaterial);
    }
    
    public static TitanEvolveDialog ShowTimeLimited(TitanTemplate template, InventoryItemTO item, long timeStamp)
    {
        if (template == null)
        {
            return null;
        }

        UnityAsset dialogPrefab = Config.Shared.uiConfig.evolveTitanDialog;

        if (dialogPrefab == null)
        {
            return null;
        }

        UnityEngine.Object uiPrefab = ResourceLoader.Instance.Load(dialogPrefab);

        if (uiPrefab == null)
        {
            return null;
        }

        var dialog = RootUI.AddDialogPrefab<TitanEvolveDialog>(uiPrefab);

        if (dialog != null)
        {
            dialog.EvolveTimeLimited(template, item, timeStamp);

            return dialog;            
        }

        return null;
    }
            
    public void EvolveTimeLimited(TitanTemplate template, InventoryItemTO item, long timeStamp)
    {
        Titan = template;
        // The cast yields null when the item's reward is another type; PlayEvolution then takes
        // neither material branch, loads no material and passes empty flavour keys.
        TimeLimitedEvolutionMaterial = item.reward as TimeLimitedEvolutionMaterialReward;

        // Unlike Evolve, this route makes no local rarity or inventory change; it only runs the
        // activation command with the titan id as target.
        comms.ActivateInventoryItemCommand.CreateAndExecute(Session.Instance.Profile, item, timeStamp, template.id);
    }
    
    private void EnhanceComplete()
    {
    }

    protected override void Start()
    {
        base.Start();
        // Show has already called Evolve or EvolveTimeLimited by this point, so Titan and the
        // material are set when the coroutine reads them.
        StartCoroutine(PlayEvolution());
    }

    private IEnumerator PlayEvolution()
    {
        GameObjectUtils.SetActiveIfExists(PreEvolveRoot, true);
        GameObjectUtils.SetActiveIfExists(PostEvolveRoot, false);

        // Rarity is read once, after the evolve call, and is reused for the level text and for the
        // result colour and name.
        var rarity = Titan.GetRarity();

        Dictionary<string, string> dict = new Dictionary<string, string> 
        {
            {"titan", Lang.Tran(Titan.name)}
        };
        
        UnityAsset evoPrefab = null;
        ScalingSprite evoUIScalingSprite = null;
        string beforeFlavorTag = string.Empty;
        string afterFlavorTag = string.Empty;

        if (EvolutionMaterial != null)
        {
            evoPrefab = EvolutionMaterial.GetEvoPrefab();
            evoUIScalingSprite = EvolutionMaterial.GetIconScalingSprite();
            // The regular route quotes the rarity's maximum level, formatted with thousands
            // separators.
            dict.Add("level", StringUtils.AddCommasToNumber(rarity.maxTitanLevelRange.max));
            dict.Add("material", EvolutionMaterial.GetName());
            beforeFlavorTag = "titan-evolve-consuming";
            afterFlavorTag = "titan-evolve-consumed";
        }
        else if (TimeLimitedEvolutionMaterial != null)
        {
            evoPrefab = TimeLimitedEvolutionMaterial.GetEvoPrefab();
            evoUIScalingSprite = TimeLimitedEvolutionMaterial.GetIconScalingSprite();
            // The timed route quotes the titan's current level and the boost length; for example,
            // a durationSeconds of 3600 becomes a one-hour TimeSpan that is turned into friendly
            // text.
            dict.Add("level", StringUtils.AddCommasToNumber(Session.Instance.Profile.Titans.GetTitanLevel(Titan.id)));
            dict.Add("material", TimeLimitedEvolutionMaterial.GetName());
            
            TimeSpan duration = TimeSpan.FromSeconds(TimeLimitedEvolutionMaterial.durationSeconds);

            dict.Add("time", DateUtils.CreateFriendlyTimeSpanString(duration));
            beforeFlavorTag = "titan-evolve-consuming";
            afterFlavorTag = "titan-evolve-timed";
        }

        Dialog.Title = Lang.Tran("titan-evolve-title-before", "Ascending Ancient").ToUpper();
        FlavourLabel.text = Lang.Tran(beforeFlavorTag, dict).ToUpper();
        
        // A material prefab takes precedence over an icon sprite and is shown at three times its
        // scale.
        if (evoPrefab != null)
        {
            GameObject materialObject = ResourceLoader.Instance.LoadInto(MaterialRoot.transform, evoPrefab, Vector3.zero);
            materialObject.transform.localScale = Vector3.one * 3.0f;
        }
        else if (evoUIScalingSprite != null)
        {
            ResourceLoader.Instance.LoadInto (EvolutionMaterialSprite, evoUIScalingSprite);
        }

        Titan.LoadLargePortraitInto(TitanSprite);
        
        // Both tweens run for EvolveDuration with ease-in, so the shaking and the growth speed up
        // toward the end, which is when the wait below finishes and the result view replaces them.
        HOTween.To(MaterialShaker, EvolveDuration, "ShakeIntensity", EvolveShakeIntensity, false, EaseType.EaseInQuad, 0f);
        HOTween.To(EvolutionMaterialSprite.cachedTransform, EvolveDuration, "localScale", EvolveScaleUp, false, EaseType.EaseInQuad, 0f);
        Sound.PostEvent("primus_fusion");

        yield return new WaitForSeconds(EvolveDuration);

        GameObjectUtils.SetActiveIfExists(PreEvolveRoot, false);
        GameObjectUtils.SetActiveIfExists(PostEvolveRoot, true);
        
        // Every sprite under RarityRoot is tinted with the rarity's hex colour.
        var sprites = RarityRoot.GetComponentsInChildren<UISprite>();

        foreach(var sprite in sprites)
        {
            sprite.color = rarity.colour.GetColorFromHexString();
        }

        Dialog.Title = Lang.Tran("titan-evolve-title-after", "Ascension Complete").ToUpper();
        FlavourLabel.text = Lang.Tran(afterFlavorTag, dict).ToUpper();
        RarityLabel.text = Lang.Tran(rarity.name).ToUpper();
    }
}
