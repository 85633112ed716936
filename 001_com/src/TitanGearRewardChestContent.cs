/*
 * Dresses a titan gear reward in a chest by turning on the rarity object that matches the gear's
 * rarity and loading the gear's art into the portrait material. Renderer.material gives a
 * per-renderer instance, so only this portrait changes.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanGearRewardChestContent : MonoBehaviour
{
    public GameObject RarityCommon;
    public GameObject RarityRare;
    public GameObject RarityEpic;
    public GameObject RarityLegend;
    public GameObject RarityMythic;
    public GameObject Portrait;

    public void SetTitanGear(TitanGearTemplate subTemplate)
    {
        // A null template returns before anything changes, keeping the previous rarity and image.
        if (subTemplate == null)
        {
            return;
        }

        Rarity rarity = subTemplate.rarity;

        GameObjectUtils.SetActiveIfExists(RarityCommon, rarity.id == "common");
        GameObjectUtils.SetActiveIfExists(RarityRare, rarity.id == "rare");
        GameObjectUtils.SetActiveIfExists(RarityEpic, rarity.id == "epic");
        GameObjectUtils.SetActiveIfExists(RarityMythic, rarity.id == "mythic");
        GameObjectUtils.SetActiveIfExists(RarityLegend, rarity.id == "legendary");

        if (Portrait != null)
        {
            var portraitMat = Portrait.GetComponent<Renderer>().material;

            if (portraitMat != null)
            {
                // The icon sprite is tried first, then the general scaling sprite; if both are
                // null the material is left untouched.
                ScalingSprite icon = subTemplate.GetIconScalingSprite();
                if (icon == null)
                    icon = subTemplate.GetScalingSprite();
                if (icon != null)
                {
                    ResourceLoader.Instance.LoadTextureIntoMaterial(icon, portraitMat);
                }
            }
        }
    }

}
