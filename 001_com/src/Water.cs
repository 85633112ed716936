/*
 * Scrolls the textures of a per-object copy of a water material every frame, in edit mode as well
 * as play mode. On enable it copies the assigned material, or the renderer's shared material when
 * none is assigned, and puts that copy on the renderer. Update advances three UV offsets by their
 * speeds and writes them to _MainTex, _WaveTex and _FoamTex. The private copy helpers move texture
 * and float properties between a material and hidden serialized fields, each step guarded by
 * HasProperty.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(MeshRenderer))]
public class Water : MonoBehaviour
{
    [SerializeField]
    public Material material;
    
    [SerializeField]
    private Vector2 albedoSpeed;
    
    [SerializeField]
    private Vector2 wavesSpeed;
    
    [SerializeField]
    private Vector2 foamSpeed;
    
    /// <summary>
    /// The per-object copy; it is serialized but hidden from the inspector.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    private Material materialInst;
    
    /// <summary>
    /// Hidden serialized snapshot of material properties. CopyFromMaterial fills it and
    /// CopyToMaterial writes it back.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private Texture materialAlbedo;
    
    [HideInInspector]
    [SerializeField]
    private Texture materialFoam;
    
    [HideInInspector]
    [SerializeField]
    private Texture materialWaveNormals;

    [SerializeField]
    [HideInInspector]
    private Texture materialSkyTexture;

    [HideInInspector]
    [SerializeField]
    private float materialWaveIntensity;
    
    [HideInInspector]
    [SerializeField]
    private float materialFoamIntensity;
    
    [SerializeField]
    [HideInInspector]
    private float materialSkyIntensity;
    
    [SerializeField]
    [HideInInspector]
    private float materialWaterOpacity;

    /// <summary>
    /// These offsets are private and not serialized, so they restart at zero each time the
    /// component loads.
    /// </summary>
    private Vector2 albedoOffset = Vector2.zero;

    private Vector2 wavesOffset = Vector2.zero;

    private Vector2 foamOffset = Vector2.zero;
    
    private void OnEnable()
    {
        InstantiateMaterial();
    }

    private void Update()
    {
        // Nothing scrolls until InstantiateMaterial has created the copy.
        if (materialInst != null)
        {
            ScrollUV(albedoSpeed, ref albedoOffset);
            ScrollUV(wavesSpeed, ref wavesOffset);
            ScrollUV(foamSpeed, ref foamOffset);
            
            materialInst.SetTextureOffset("_MainTex", albedoOffset);
            materialInst.SetTextureOffset("_WaveTex", wavesOffset);
            materialInst.SetTextureOffset("_FoamTex", foamOffset);
        }
    }

    private void ScrollUV(Vector2 speed, ref Vector2 uv)
    {
        // `%` keeps the sign, so the result stays within (-1, 1) and negative speeds give offsets
        // between -1 and 0. Example: 0.9 plus 0.2 wraps to 0.1.
        uv = uv + speed * Time.deltaTime;
        uv.x = uv.x % 1;
        uv.y = uv.y % 1;
    }

    public void InstantiateMaterial()
    {
        if (material == null)
        {
            // Storing the source here means later enables copy this same material rather than the
            // previous copy.
            material = GetComponent<Renderer>().sharedMaterial;
        }
        
        materialInst = new Material(material);
        // Assigned through sharedMaterial, so the renderer uses this exact copy, in edit mode too.
        GetComponent<Renderer>().sharedMaterial = materialInst;
    }

    private void CopyFromMaterial(Material mat)
    {
        // Each property is read only when the material has it, so a missing one keeps its field's
        // previous value.
        if (mat.HasProperty("_MainTex"))
        {
            materialAlbedo = mat.GetTexture("_MainTex");
        }
        
        if (mat.HasProperty("_FoamTex"))
        {
            materialFoam = mat.GetTexture("_FoamTex");
        }
        
        if (mat.HasProperty("_WaveTex"))
        {
            materialWaveNormals = mat.GetTexture("_WaveTex");
        }
        
        if (mat.HasProperty("_SkyTex"))
        {
            materialSkyTexture = mat.GetTexture("_SkyTex");
        }

        if (mat.HasProperty("_WaveIntensity"))
        {
            materialWaveIntensity = mat.GetFloat("_WaveIntensity");
        }
        
        if (mat.HasProperty("_FoamIntensity"))
        {
            materialFoamIntensity = mat.GetFloat("_FoamIntensity");
        }
        
        if (mat.HasProperty("_SkyIntensity"))
        {
            materialSkyIntensity = mat.GetFloat("_SkyIntensity");
        }
        
        if (mat.HasProperty("_Opacity"))
        {
            materialWaterOpacity = mat.GetFloat("_Opacity");
        }     
    }

    private void CopyToMaterial(Material mat)
    {
        // Properties that the target material lacks are skipped.
        if (mat.HasProperty("_MainTex"))
        {
            mat.SetTexture("_MainTex", materialAlbedo);
        }
        
        if (mat.HasProperty("_FoamTex"))
        {
            mat.SetTexture("_FoamTex", materialFoam);
        }
        
        if (mat.HasProperty("_WaveTex"))
        {
            mat.SetTexture("_WaveTex", materialWaveNormals);
        }
        
        if (mat.HasProperty("_SkyTex"))
        {
            mat.SetTexture("_SkyTex", materialSkyTexture);
        }
        
        if (mat.HasProperty("_WaveIntensity"))
        {
            mat.SetFloat("_WaveIntensity", materialWaveIntensity);
        }
        
        if (mat.HasProperty("_FoamIntensity"))
        {
            mat.SetFloat("_FoamIntensity", materialFoamIntensity);
        }
        
        if (mat.HasProperty("_SkyIntensity"))
        {
            mat.SetFloat("_SkyIntensity", materialSkyIntensity);
        }
        
        if (mat.HasProperty("_Opacity"))
        {
            mat.SetFloat("_Opacity", materialWaterOpacity);
        }    
    }
}
