/*
 * Plays sounds and spawns effects for an entity's ability casts. OnInit subscribes to the start,
 * cast and cancel events only when the entity exists and battle effects are enabled, while
 * OnRelease unsubscribes whenever the entity exists. Starting a cast plays a filtered "_start"
 * sound, spawns a cast effect at the target position, and spawns a feedback effect matched to the
 * target's feedback layer. A completed cast plays a filtered "_hit" sound, and a cancel plays
 * "_death" without filtering.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class EntityAbilityView : ViewComponent
{
    #region Operations

    public override void OnInit ()
    {
        base.OnInit ();

        if (Entity != null && GameFeatures.Instance.Display_BattleEffects)
        {
            Entity.Abilities.OnStartCast += HandleOnStartCastAbility;
            Entity.Abilities.Casted += HandleCasted;
            Entity.Abilities.OnCancelCast += HandleCancelCast;
        }
    }

    void HandleOnStartCastAbility(AbilityTemplate ability, CastData castData)
    {
        if (WorldViewFilter.CanTrigger(WorldVFXType.CastedSound))
        {
            // The sound counts as triggered in the filter only when PostPrefixed reports success.
            if (Sound.PostPrefixed(ability.soundKey, "_start"))
            {
                WorldViewFilter.Triggered(WorldVFXType.CastedSound);
            }
        }
        // With the streamingVfx flag on, the fusion overlay is tried first and castOverlay is used
        // only when that fails. With the flag off, castOverlay is always used.
        if (!FeatureFlags.CheckFlag("streamingVfx", false) || !TrySpawnEffect(castData, ability.fusionCastOverlay))
        {
            TrySpawnEffect(castData, ability.castOverlay);
        }
        
        if (ability.feedbackGroup != null && castData.Target != null && WorldViewFilter.CanTrigger(WorldVFXType.StartCast))
        {
            FeedbackLayer targetMaterial = castData.Target.Template.feedbackLayer;

            if (targetMaterial != null)
            {
                // Picks the first feedback whose layer equals the target template's feedback
                // layer.
                FeedbackItem feedback = System.Array.Find(ability.feedbackGroup.feedbacks, a => a.feedbackLayer == targetMaterial);

                if (feedback != null && feedback.vfx != null)
                {
                    WorldViewFilter.Triggered(WorldVFXType.StartCast);
                    TrySpawnEffect(castData, feedback.vfx);
                }
            }
        }
    }

    void TrySpawnEffect(CastData castData, UnityAsset asset)
    {
        if (asset != null)
        {
            // The model is requested at the target position with EntityTag.Global, and the result
            // is not kept.
            EntityModelFactory.Instance.GetModelForAsset(asset, EntityTag.Global, TileViewUtils.ModelToView(castData.TargetPosition));
        }
    }

    bool TrySpawnEffect(CastData castData, VfxFusionTemplate fusionTemplate)
    {
        if (fusionTemplate == null)
        {
            return false;
        }
        // Returns false when the factory is not ready or the first effect is missing, which lets
        // the caller fall back to castOverlay.
        if (EntityModelFactory.Instance.IsReady && fusionTemplate.effects.Length > 0 && fusionTemplate.effects[0] != null)
        {
            VfxFusionEngine.Create(fusionTemplate, TileViewUtils.ModelToView(castData.TargetPosition), null, null, null);
            return true;
        }
        return false;
    }

    void HandleCasted(AbilityTemplate ability, CastData castData)
    {
        if (WorldViewFilter.CanTrigger(WorldVFXType.AttackedSound))
        {
            if (Sound.PostPrefixed(ability.soundKey, "_hit"))
            {
                WorldViewFilter.Triggered(WorldVFXType.AttackedSound);
            }
        }
    }

    void HandleCancelCast(AbilityTemplate ability)
    {
        Sound.PostPrefixed(ability.soundKey, "_death"); // death
    }

    public override void OnRelease ()
    {
        base.OnRelease ();

        if (Entity != null)
        {
            Entity.Abilities.OnStartCast -= HandleOnStartCastAbility;
            Entity.Abilities.Casted -= HandleCasted;
            Entity.Abilities.OnCancelCast -= HandleCancelCast;
        }
    }

    #endregion
}
