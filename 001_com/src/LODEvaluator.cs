/*
 * Returns fixed levels: lighting Low, animation High, and water mirroring lighting.
 */
using UnityEngine;

public static class LODEvaluator
{
    private const ELODLevel DefaultLightingLOD = ELODLevel.Low;
    private const ELODLevel DefaultAnimationLOD = ELODLevel.High;
    
    public static ELODLevel EvaluateLighting()
    {
        ELODLevel lightingLOD = ELODLevel.Low;
        return lightingLOD;
    }

    public static ELODLevel EvaluateWater()
    {
        // Water reuses the lighting result, so changing EvaluateLighting changes water too.
        ELODLevel waterLOD = EvaluateLighting();
        return waterLOD;
    }

    public static ELODLevel EvaluateAnimation()
    {
		ELODLevel animationLOD = ELODLevel.High;
        return animationLOD;
    }
}
