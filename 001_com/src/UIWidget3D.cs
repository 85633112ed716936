/*
 * Makes 3D renderers under a UI widget follow its fade and draw order. Start records each
 * renderer's material, and Update pushes the widget's alpha, shader choice and render queue into
 * them every frame.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIWidget))]
public class UIWidget3D : MonoBehaviour
{
    private const string OPACITY_PROPERTY = "_Opacity";

    [SerializeField] int Depth;

    private UIWidget widget;
    private Shader tintedAlpha;
    private List<RendererInfo> renderers = new List<RendererInfo>();
    private struct RendererInfo
    {
        public Material Material;
        public Shader AlphaShader;          // for things that have a transparency shader
        public Shader OriginalShader;
        public float OriginalOpacity;
    }

    void Start()
    {
        // Get all renderers
        var materials = GetComponentsInChildren<Renderer>();
        foreach (var renderer in materials)
        {
            // See if we need to set a specific shader for alpha
            Shader alphaShader = null;
            // A renderer is kept if its material has _Opacity, or if its AlphaBlending tag names a
            // shader that Shader.Find can load; all others are skipped. renderer.material gives
            // each kept renderer its own material copy, so the shared material is never changed.
            bool hasOpacity = renderer.sharedMaterial.HasProperty(OPACITY_PROPERTY);
            if (!hasOpacity)
            {
                alphaShader = Shader.Find(renderer.sharedMaterial.GetTag("AlphaBlending", false));
                if (alphaShader == null)
                {
                    continue;
                }
            }
            // Store reference to widget and get its current opacity
            renderers.Add(new RendererInfo()
            {
                Material = renderer.material,
                OriginalOpacity = hasOpacity ? renderer.sharedMaterial.GetFloat(OPACITY_PROPERTY) : 1.0f,
                OriginalShader = renderer.sharedMaterial.shader,
                AlphaShader = alphaShader,
            });
        }
        widget = GetComponent<UIWidget>();
    }

    void Update()
    {
        if (widget != null)
        {
            // Synchronize 3rd level with 2nd level
            foreach (var info in renderers)
            {
                // Opacity
                info.Material.SetFloat(OPACITY_PROPERTY, widget.finalAlpha * info.OriginalOpacity);
                
                // Shader
                if (info.AlphaShader != null)
                {
                    // Opacity is the widget's final alpha times the stored opacity, for example
                    // 0.5 × 0.8 = 0.4. From 0.99 upward the original shader is restored; below
                    // that the alpha shader is used.
                    info.Material.shader = widget.finalAlpha >= 0.99f ? info.OriginalShader : info.AlphaShader;
                }

                // Depth
                if (widget.panel != null)
                {
                    // The render queue is the panel's starting queue plus Depth, for example 3000
                    // + 5 = 3005.
                    info.Material.renderQueue = widget.panel.startingRenderQueue + Depth;
                }
            }
        }
    }
}
