/*
 * Sets global shader state for a desaturation effect: a keyword switches it on or off, and global
 * properties supply its strength, radius and centre to every shader that reads them. These values
 * persist until they are set again.
 */
using UnityEngine;
/// <summary>
/// A collection of useful static methods related to de/saturation.
/// </summary>
public static class Desaturation
{
    const string DESATURATION_KEYWORD = "DESATURATION_ON";
    const string DESATURATION_FACTOR = "_DesaturationFactor";
    const string DESATURATION_RADIUS = "_DesaturationRadius";
    const string DESATURATION_CENTRE = "_DesaturationCentre";

    public static void SetDesaturationEnabled(bool enabled)
    {
        if (enabled)
        {
            Shader.EnableKeyword(DESATURATION_KEYWORD);
        }
        else
        {
            Shader.DisableKeyword(DESATURATION_KEYWORD);
        }
    }

    public static void SetDesaturationFactor(float factor)
    {
        // The factor is clamped to 0..1, so 1.5 becomes 1 and −0.2 becomes 0; radius and centre
        // are passed through unchanged.
        Shader.SetGlobalFloat(DESATURATION_FACTOR, Mathf.Clamp01(factor));
    }

    public static void SetDesaturationRadius(float radius)
    {
        Shader.SetGlobalFloat(DESATURATION_RADIUS, radius);
    }

    public static void SetDesaturationCentre(Vector3 position)
    {
        // The Vector3 is widened to a Vector4 with w set to 0.
        Shader.SetGlobalVector(DESATURATION_CENTRE, position);
    }
}
