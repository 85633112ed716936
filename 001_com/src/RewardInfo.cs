/*
 * Fills one reward tile from a reward template: portrait, currency amount, frame, titan marker, a
 * type header and a title, each child updated only when assigned. Setup decides mostly by the
 * template's runtime type. It first runs the steps every type shares, then one branch per reward
 * kind for the title and extra art. Battle boosters get special art: either a frame prefab from
 * the UI config is spawned beside the generic sprite with the boost inside it, or the boost's
 * image is loaded straight into that sprite. FrameShouldBeVisible feeds SetFrameVisible, which
 * toggles the sprite components rather than their objects.
 */
using UnityEngine;

public class RewardInfo : MonoBehaviour
{

    [SerializeField]
    private GameObject titanNode;
    [SerializeField]
    private GameObject titanUpgradeNode;
    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private UIScalingSprite genericSprite;
    [SerializeField]
    private ResourceAmountSymbol rewardResource;
    [SerializeField]
    private PortraitPanelSymbol portrait;
    [SerializeField]
    private UISprite[] frameSprites;
    [SerializeField]
    private UILabel rewardTypeHeader;
    /// <summary>
    /// Passed to the portrait before its template is set.
    /// </summary>
    [SerializeField]
    private bool quantityWantsX = true;

    /// <summary>
    /// Skips null array entries and toggles only each sprite's enabled flag, so the GameObjects
    /// stay active.
    /// </summary>
    void SetFrameVisible(bool visible)
    {
        if (frameSprites != null)
        {
            for (int i = 0; i < frameSprites.Length; i++)
            {
                if (frameSprites[i] != null)
                {
                    frameSprites[i].enabled = visible;
                }
            }
        }
    }

    /// <summary>
    /// True for null and for every type except BattleBoosterReward.
    /// </summary>
    public bool FrameShouldBeVisible(com.torvinex.wolf.config.BaseReward template)
    {
        bool visible = true;

        if (template != null)
        {
            if (template is com.torvinex.wolf.config.BattleBoosterReward)
            {
                visible = false;
            }
        }

        return visible;
    }


    public bool Setup(com.torvinex.wolf.config.BaseReward template, int count)
    {
        if (portrait)
        {
            //these two lines must come first
            portrait.AddXInQuantity = quantityWantsX;
            portrait.SetTemplate(template, count);
        }
        if (rewardResource != null)
        {
            // The amount symbol shows only for currency rewards and is hidden for all others.
            rewardResource.gameObject.SetActive(template is com.torvinex.wolf.config.CurrencyReward);
            if (template is com.torvinex.wolf.config.CurrencyReward)
            {
                rewardResource.SetCost(
                    ((com.torvinex.wolf.config.CurrencyReward)template).resource
                    );
            }
        }
        SetFrameVisible(FrameShouldBeVisible(template));

        if (titanNode != null)
        {
            titanNode.SetActive(template is com.torvinex.wolf.config.TitanLevelReward);
        }
        if (titanUpgradeNode != null)
        {
            // The upgrade marker is always hidden here.
            titanUpgradeNode.SetActive(false);
        }

        if (rewardTypeHeader != null)
        {
            // For a ChestReward the key becomes "reward-type-header-chestreward".
            string key = "reward-type-header-" + template.GetType().Name.ToLower();
            bool hasKey = Lang.HasTran(key);
            if (hasKey)
            {
                rewardTypeHeader.text = Lang.Tran(key);
            }
            else if (template.sourceType == com.torvinex.wolf.config.RewardSourceType.LiveTotaliserEvent)
            {
                // Points-event rewards without a type-specific header get a shared label; any
                // other reward has its header blanked.
                rewardTypeHeader.text = Lang.Tran("points-event-prize-unlocked");
            }
            else
            {
                rewardTypeHeader.text = string.Empty;
            }
        }

        if (template is com.torvinex.wolf.config.TitanLevelReward)
        {
            com.torvinex.wolf.config.TitanTemplate titan = Config.Shared.GetTitanById(((com.torvinex.wolf.config.TitanLevelReward)template).titan_id);
            if (titleLabel)
            {
                titleLabel.text = Lang.Tran(titan.name);
            }
        }
        else if (template is com.torvinex.wolf.config.BattleBoosterReward)
        {
            com.torvinex.wolf.config.BaseBoost boost = Config.Shared.GetBoostById(((com.torvinex.wolf.config.BattleBoosterReward)template).boost_id);

            if (titleLabel)
            {
                titleLabel.text = Lang.Tran(boost.name);
            }

            if (genericSprite != null)
            {
                // Records whether the frame prefab path succeeded, so the plain image load below
                // runs only as a fallback.
                bool didFrameAndBoost = false;
                // A boost without uiImage_id leaves the generic sprite as it was.
                if (!string.IsNullOrEmpty(boost.uiImage_id))
                {
                    com.torvinex.wolf.config.UnityAsset uiAsset = Config.UIConfig.boostRewardFrame;
                    if (uiAsset != null)
                    {
                        GameObject frame = ResourceLoader.Instance.Load(uiAsset, false) as GameObject;
                        if (frame != null)
                        {
                            GameObject instance = ResourceLoader.Instantiate(frame) as GameObject;
                            // The frame copy is parented beside the generic sprite and placed at
                            // its local position moved -1 on z. It is then given the prefab's own
                            // scale, because assigning transform.parent keeps world scale rather
                            // than the prefab's local scale.
                            instance.transform.parent = genericSprite.transform.parent;
                            instance.transform.localPosition = genericSprite.transform.localPosition + new Vector3(0, 0, -1);
                            instance.transform.localScale = frame.transform.localScale;

                            BoostChestContent boostChestContent = instance.GetComponent<BoostChestContent>();
                            if (boostChestContent != null)
                            {
                                boostChestContent.SetBoost(boost, true);
                            }

                            // The spawned frame takes the generic sprite's place, so the sprite is
                            // hidden.
                            genericSprite.gameObject.SetActive(false);
                            didFrameAndBoost = true;
                        }
                    }
                    if (!didFrameAndBoost)
                    {
                        ResourceLoader.Instance.LoadInto(genericSprite, boost.uiImage, true);
                    }
                }
            }
        }
        else if (template is com.torvinex.wolf.config.ChestReward)
        {
            PopulateUtil.Activate(titleLabel, ConfigUtils.GetChestName(((com.torvinex.wolf.config.ChestReward)template).chestId_id));
        }
        else if (template is com.torvinex.wolf.config.PlayerNameChangeReward)
        {
            PopulateUtil.Activate(titleLabel, Lang.Tran("reward-name-change", "Name Change"));
        }
        else if (template is com.torvinex.wolf.config.BundleReward)
        {
            // A bundle reward replaces the portrait's template with the bundle. Failing that, a
            // time-limited bundle uses the generic gifting image from the UI config; with neither,
            // the portrait keeps what was set at the top.
            com.torvinex.wolf.config.InAppPurchaseBundle bundle = ((com.torvinex.wolf.config.BundleReward)template).bundleId;
            if (bundle != null)
            {
                portrait.SetTemplate(bundle);
            }
            else if (((com.torvinex.wolf.config.BundleReward)template).liveTimelimitedBundleId != null && Config.Shared.uiConfig.giftingReceivedGenericImage != null)
            {
                portrait.SetTemplate(Config.Shared.uiConfig.giftingReceivedGenericImage);
            }
        }
        // Every path that finishes returns true.
        return true;
    }
}
