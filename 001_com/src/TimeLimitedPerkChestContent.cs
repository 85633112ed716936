/*
 * Loads a perk's art into the portrait renderer's material, preferring the perk's portrait and
 * falling back to its uiImage; with neither, the material stays unchanged.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TimeLimitedPerkChestContent : MonoBehaviour
{
    public GameObject Portrait;

    public void SetMaterial(PerkTemplate perkTemplate)
    {
        if (Portrait != null)
        {
            // Renderer.material hands back a per-renderer instance, so the texture change stays on
            // this portrait.
            var portraitMat = Portrait.GetComponent<Renderer>().material;

            if (portraitMat != null)
            {
                //First try to load the portrait, if it's not there then load the uiImage
                if (perkTemplate.portrait != null)
                {
                    ResourceLoader.Instance.LoadTextureIntoMaterial(perkTemplate.portrait, portraitMat);
                }
                else if (perkTemplate.uiImage != null)
                {
                    ResourceLoader.Instance.LoadTextureIntoMaterial(perkTemplate.uiImage, portraitMat);
                }
            }
        }
    }

}
