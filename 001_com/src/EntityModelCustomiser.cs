/*
 * Clones a template model and recolours it with a banner's hex colour. Customise first gives each
 * tintable material on the clone its own copy, then writes the tint colour into those copies.
 * Where ARGB32 render textures are supported, it bakes the tint into a new main texture for each
 * material and switches tinting off. Awake must run before Customise, because baking stores each
 * render texture in the list that OnDestroy releases.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class EntityModelCustomiser : MonoBehaviour
{
    private const string TintColorProperty = "_TintColor";
    private const RenderTextureFormat BakedTextureFormat = RenderTextureFormat.ARGB32;

    /// <summary>
    /// Render textures created by baking; they stay assigned to the clones' materials and are
    /// released together in OnDestroy.
    /// </summary>
    private List<RenderTexture> m_RenderTextures;
    private Shader              m_TintShaderForBaking;
    private Shader              m_FinalShader;

    void Awake()
    {
        m_RenderTextures = new List<RenderTexture>();
    }

    public GameObject Customise(GameObject template, com.torvinex.wolf.config.BannerTemplate banner)
    {
        GameObject result = (UnityEngine.GameObject)ResourceLoader.Instantiate(template);
        result.transform.position = Constants.OFFSCREEN_LOCATION;
        result.transform.parent = this.transform;
        result.name += "_" + banner.id;
        var renderersRoot = result;

        // Instantiate materials we are going to use
        InstantiateTintableMaterials(renderersRoot);

        // Set the tinting colour of all tintable materials
        Color32 color = HexToColor32(banner.colour);
        foreach (var renderer in renderersRoot.GetComponentsInChildren<Renderer>())
        {
            var material = renderer.sharedMaterial;
            if (IsMaterialTintable(material))
            {
                material.SetColor(TintColorProperty, color);
            }
        }

        // Rasterise the tinted material onto the main texture - keeps it crisp
        if (SystemInfo.supportsRenderTextures && SystemInfo.SupportsRenderTextureFormat(BakedTextureFormat))
        {
            // Without render texture support the copies keep tinting on, so the colour comes from
            // _TintColor at draw time instead.
            BakeTintedMaterials(renderersRoot);
        }

        return result;
    }

    void OnDestroy()
    {
        foreach (RenderTexture rt in m_RenderTextures)
        {
            rt.Release();
        }
    }

    private void InstantiateTintableMaterials(GameObject renderersRoot)
    {
        // Maps each original shared material to its copy, so renderers that shared a material
        // still share one copy, and tinting writes only to copies.
        Dictionary<Material, Material> previousMaterialsToNew = new Dictionary<Material, Material>();

        foreach (var renderer in renderersRoot.GetComponentsInChildren<Renderer>())
        {
            if (IsMaterialTintable(renderer.sharedMaterial))
            {
                Material newMaterial;
                if (!previousMaterialsToNew.TryGetValue(renderer.sharedMaterial, out newMaterial))
                {
                    newMaterial = new Material(renderer.sharedMaterial);
                    newMaterial.shaderKeywords	= renderer.sharedMaterial.shaderKeywords;
                    previousMaterialsToNew.Add(renderer.sharedMaterial, newMaterial);
                }
                renderer.sharedMaterial = newMaterial;
            }
        }
    }

    private void BakeTintedMaterials(GameObject renderersRoot)
    {
        // Create a material for the specified material
        List<Material> haveRun = new List<Material>();
        foreach (var renderer in renderersRoot.GetComponentsInChildren<Renderer>())
        {
            var material = renderer.sharedMaterial;
            // haveRun keeps a material shared by several renderers from being baked twice;
            // clearing tinting after a bake also makes IsMaterialTintable reject it.
            if (IsMaterialTintable(material) && !haveRun.Contains(material))
            {
                Texture mainTexOld = material.mainTexture;
                // Materials without a main texture are not baked and keep live tinting.
                if(mainTexOld != null)
                { 
                    // Same size as the source, no depth buffer, mipmapped, and with the source
                    // wrap mode so tiling matches.
                    RenderTexture mainTex = new RenderTexture(mainTexOld.width, mainTexOld.height, 0, BakedTextureFormat);
                    mainTex.useMipMap = true;
                    mainTex.generateMips = true;
                    mainTex.enableRandomWrite = false;
                    mainTex.wrapMode = mainTexOld.wrapMode;
                    // Lighting is off and tinting on only for the blit, so the result holds the
                    // texture times the tint without lighting; afterwards tinting is cleared so
                    // the baked colour isn't tinted a second time.
                    bool lightingWasOn = MaterialUtils.GetMaterialFeature(material, MaterialUtils.EFeature.Lighting, false);
                    MaterialUtils.SetMaterialFeature(material, MaterialUtils.EFeature.Lighting, false);
                    MaterialUtils.SetMaterialFeature(material, MaterialUtils.EFeature.Tinting, true);
                    Graphics.Blit(mainTexOld, mainTex, material);
                    MaterialUtils.SetMaterialFeature(material, MaterialUtils.EFeature.Lighting, lightingWasOn); //Restore settings before we provide it to the consumer
                    MaterialUtils.SetMaterialFeature(material, MaterialUtils.EFeature.Tinting, false);        //Restore settings before we provide it to the consumer
                    material.mainTexture = mainTex;
                    haveRun.Add(renderer.sharedMaterial);
                    m_RenderTextures.Add(mainTex);

                    // Blit leaves the destination active; clearing it sends later rendering back
                    // to the back buffer.
                    RenderTexture.active = null;
                }

            }
        }
    }

    /// <summary>
    /// Will take in a hex value like FFFFFF and convert to a Color32 which the material can accept.
    /// </summary>
    private static Color32 HexToColor32(string hex)
    {
        Color32 color;
        color = new Color32();
        // Only exactly six characters are parsed: "1A80FF" gives r 26, g 128, b 255. Any other
        // length returns new Color32() unchanged, non-hex digits make Byte.Parse throw
        // FormatException, and null throws on Length.
        if (hex.Length == "FFFFFF".Length)
        {
            color.r = Byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            color.g = Byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            color.b = Byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
        }
        return color;
    }

    private static Shader FindShader(string name)
    {
        Shader shader = Shader.Find(name);
        if (shader == null)
        {
            Debug.LogError(string.Format("EntityModelCustomiser: Shader '{0}' could not be found!", name));
        }
        return shader;
    }

    /// <summary>
    /// Utility for deciding whether a material is tintable.
    /// </summary>
    private static bool IsMaterialTintable(Material material)
    {
        // Null counts as not tintable; otherwise the Tinting feature as read through MaterialUtils
        // decides.
        return material != null && MaterialUtils.GetMaterialFeature(material, MaterialUtils.EFeature.Tinting, false);
    }
}
