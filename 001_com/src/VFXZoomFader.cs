/*
 * Fades child VFX with zoom. Awake gives each child particle or mesh renderer whose material has
 * _Intensity its own material instance with INTENSITY_ON. Each frame, an alpha taken from
 * alphaCurve, according to where IsoCamera.Current's FieldOfView lies between its min and max
 * zoom, is written into those materials.
 */
using System.Collections.Generic;
using UnityEngine;

public class VFXZoomFader : MonoBehaviour
{
    [SerializeField]
    private AnimationCurve alphaCurve;
    List<Material> vfxMaterials = new List<Material>();

    void Awake()
    {
        var renderers = new List<Renderer>();
        renderers.AddRange(System.Array.ConvertAll(this.GetComponentsInChildren<ParticleSystem>(), ps => ps.GetComponent<Renderer>()));
        renderers.AddRange(this.GetComponentsInChildren<MeshRenderer>());

        foreach (var renderer in renderers)
        {
            if (renderer.sharedMaterial != null && renderer.sharedMaterial.HasProperty("_Intensity"))
            {
                // Reading material creates a per-renderer instance, so intensity changes don't
                // reach the shared asset.
                var m = renderer.GetComponent<Renderer>().material;
                m.EnableKeyword("INTENSITY_ON");
                vfxMaterials.Add(m);
            }
        }
    }

    void Update()
    {
        if (!IsoCamera.Current)
            return;

        var minFOV = IsoCamera.Current.minZoom;
        var maxFOV = IsoCamera.Current.maxZoom;
        var currentFOV = IsoCamera.Current.FieldOfView;

        // value is 0 when zoomed in, and 1 when zoomed out
        var alphaTime = Mathf.Clamp01((minFOV - currentFOV)/(minFOV - maxFOV));
        var alpha = this.alphaCurve.Evaluate(alphaTime);
        if(this.vfxMaterials != null)
        {
            for (int i = 0; i < this.vfxMaterials.Count; i++)
            {
                if (vfxMaterials[i] != null)
                {
                     this.vfxMaterials[i].SetFloat("_Intensity", alpha);
                }
            }
        }
    }
}
