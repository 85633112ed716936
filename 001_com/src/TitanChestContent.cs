/*
 * Dresses a titan reward in a chest by turning on the one rarity object that matches the titan's
 * base rarity. It then loads the titan's portrait sprite, cropped to its scaling bounds, into the
 * portrait material.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanChestContent : MonoBehaviour
{
  public GameObject RarityCommon;
  public GameObject RarityRare;
  public GameObject RarityEpic;
  public GameObject RarityLegend;
  public GameObject RarityMythic;
  public GameObject TitanPortrait;

  public void SetTitan(TitanTemplate template)
  {
    Rarity rarity = template.baseRarity;

    // Ids are matched exactly; an id outside these five leaves every rarity object hidden.
    GameObjectUtils.SetActiveIfExists(RarityCommon, rarity.id == "common");
    GameObjectUtils.SetActiveIfExists(RarityRare, rarity.id == "rare");
    GameObjectUtils.SetActiveIfExists(RarityEpic, rarity.id == "epic");
    GameObjectUtils.SetActiveIfExists(RarityMythic, rarity.id == "mythic");
    GameObjectUtils.SetActiveIfExists(RarityLegend, rarity.id == "legendary");

    if (TitanPortrait != null)
    {
      var portraitMat = TitanPortrait.GetComponent<Renderer>().material;

      if (portraitMat != null)
      {
        ScalingSprite scalingSprite = template.GetPortraitScalingSprite();

        ResourceLoader.Instance.LoadTextureIntoMaterial(scalingSprite.sprite, portraitMat, scalingSprite.bounds);
      }
    }
  }

}
