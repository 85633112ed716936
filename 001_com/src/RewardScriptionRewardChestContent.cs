/*
 * Loads a subscription template's image into the portrait renderer's material; with no portrait
 * object or no image, the material is left alone.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class RewardScriptionRewardChestContent : MonoBehaviour
{
    public GameObject Portrait;

    public void SetMaterial(RewardSubscriptionTemplate subTemplate)
    {
        if (Portrait != null)
        {
            var portraitMat = Portrait.GetComponent<Renderer>().material;

            if (portraitMat != null && subTemplate.image != null)
            {
                ResourceLoader.Instance.LoadTextureIntoMaterial(subTemplate.image, portraitMat);
            }
        }
    }

}
