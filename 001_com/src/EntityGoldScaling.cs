/*
 * Extension that scales a cast's damage and effect-time multipliers by the user player's gold fill
 * ratio. It returns early when all four bounds are 1. Otherwise it copies or creates a
 * CastModifier, lerps each multiplier between its min and max by the ratio, logs the result and
 * replaces castData.Modifier.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public static class EntityGoldScaling
{
    public static void Apply(this GoldScalingAbility goldScaling, CastData castData)
    {
        if (goldScaling.minDamageMultiplier == 1 && goldScaling.maxDamageMultiplier == 1 && goldScaling.minEffectTimeMultiplier == 1 && goldScaling.maxEffectTimeMultiplier == 1)
        {
            return;
        }

        CastModifier modifier = null;
        if (castData.Modifier != null)
        {
            // Works on a deep copy, so the original modifier object is left unchanged.
            modifier = castData.Modifier.DeepCopy() as CastModifier;
        }
        else
        {
            modifier = new CastModifier(Config.GameHandle.Root);
        }

        TileWorld world = castData.World;
        float goldScale = GetGoldScaling(world.Setup.UserPlayer.Profile);

        // Example: gold 500 of a 1000 cap gives 0.5, so a min of 1 and max of 2 multiply damage by
        // 1.5. Mathf.Lerp clamps t to 0..1, so gold above the cap counts as full.
        modifier.damageMultiplier *= Mathf.Lerp(goldScaling.minDamageMultiplier, goldScaling.maxDamageMultiplier, goldScale);
        modifier.effectTimeMultiplier *= Mathf.Lerp(goldScaling.minEffectTimeMultiplier, goldScaling.maxEffectTimeMultiplier, goldScale);

        world.WorldSession.RecordLog("Gold Scaling {0}=>{1},{2}", goldScale.ToString("0.0"), modifier.damageMultiplier.ToString("0.0"), modifier.effectTimeMultiplier.ToString("0.0"));

        castData.Modifier = modifier;
    }

    public static float GetGoldScaling(PlayerProfile profile = null)
    {
        // Without a profile or resources, returns 1, the max end of every range.
        if (profile != null && profile.Resources != null)
        {
            return ((float)profile.Resources.Get(ResourceType.Gold) / (float)profile.Resources.GetCap(ResourceType.Gold));
        }

        return 1;
    }


}
