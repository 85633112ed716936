using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

public class MaterialRewardDialog : MonoBehaviour {

    private const float UpdateRate = 1.8f; // time between text updates
    
    //SERIALIZED VARIABLES
    [SerializeField] private GameObject placeholder; // where the 3d asset will be
    [SerializeField] private UILabel textLabel; // the text subject label
    [SerializeField] private UILabel countLabel; // the tokens given count

    //MATERIAL INFO
    private int index; // current index in list
    private List<RewardTO> rewards;
    private int maxCount = 8; // max count to show
    private int quantity = 1;

    //UPDATING TEXT VARS
    private float textCountdown = UpdateRate;

	// Use this for initialization
	void Start () {
        RewardDialog tokenDialog = gameObject.GetComponent<RewardDialog>();
        if (tokenDialog != null)
        {
            RewardDialog.RewardDialogCollection reward = tokenDialog.GetRewardCollection();
            if (reward != null && reward.rewardCounts != null)
            {
                List<RewardTO> rewardList = new List<RewardTO>();
                foreach (RewardDialog.RewardCount rewardCount in reward.rewardCounts)
                {
                    if (rewardCount.rewards != null) { rewardList.AddRange(rewardCount.rewards); }
                }
                // Walks backwards so removing entries does not skip the element that shifts into
                // the freed slot.
                for (int i = (rewardList.Count - 1); i >= 0; i--)
                {
                    RewardTO rto = rewardList[i];
                    // Keeps only entries whose template is a MaterialReward; every other kind is
                    // dropped before Populate sees the list.
                    if (rto == null || rto.rewardTemplate == null || !(rto.rewardTemplate is MaterialReward))
                    {
                        // Null entries are left in the list, so Populate and Refresh must still
                        // skip nulls.
                        if (rto != null){ if(rewardList.Contains(rto)) {rewardList.Remove(rto);}}
                    }
                }
                if (rewardList.Count > 0) { Populate(rewardList); }
            }
        }
	}

    /// <summary>
    /// Populates fields from the list of rewards provided
    /// </summary>
    void Populate(List<RewardTO> rewardList)
    {
        rewards = rewardList;

        if (rewards == null) { return; }

        int count = rewards.Count;
        // Only the first maxCount entries are totalled and shown; with 10 rewards, entries 8 and 9
        // add nothing to quantity and get no model.
        if (count > maxCount) { count = maxCount; }

        // Reset from the default of 1 so the total is the sum of shown quantities only, e.g. 3 + 5
        // gives 8.
        quantity = 0; 
        for (int i = 0; i < count; i++)
        {
            RewardTO entry = rewards[i];
            if (entry == null || entry.rewardTemplate == null) { continue; }

            MaterialReward mr = entry.rewardTemplate as MaterialReward;
            if (mr == null) { continue; }

            quantity += mr.quantity;

            EnhanceMaterialTemplate enhanceMat = Config.Shared.GetEnhanceMaterialById(mr.material_id); 
            if (enhanceMat != null) 
            { 
                // Runs for every shown material, so the label ends up with the last valid one
                // until Refresh cycles it.
                PopulateText(enhanceMat); 
                // Returning here also stops quantity being summed for later entries, so
                // placeholder must be assigned for the total to be complete.
                if (placeholder == null) { return; }

                // Find the matching asset for this material 
                ChestContentConfig chestAssets = Config.Shared.uiConfig.chestContents; 
                if (chestAssets != null)
                {
                    ElementSpriteByType[] elements = chestAssets.EnhanceElementAssets;
                    if (elements != null)
                    {
                        foreach (ElementSpriteByType byType in elements)
                        {
                            if (byType.type == enhanceMat.materialElement)
                            {
                                // Core materials stay still; the placeholder's rotater is re-set
                                // for each icon, so the last one loaded decides.
                                bool isCore = TitanUtils.IsGriffinCore(enhanceMat.materialElement);
                                ConstantRotater rotater = placeholder.GetComponent<ConstantRotater>();
                                if (rotater != null) { rotater.enabled = !isCore; }
                                
                                GameObject icon = ResourceLoader.Instance.LoadInto(placeholder.transform, byType.uiSprite, Vector3.zero);
                                if (icon != null) 
                                { 
                                    icon.transform.localScale = Vector3.one;
                                    icon.layer = gameObject.layer;
                                    // Uses the loop index i, so positions leave gaps where null or
                                    // non-material entries were skipped.
                                    PositionContentAsset(icon, i, count);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Positions a content asset in a circular formation around the given place holder
    /// </summary>
    /// <param name="asset">the asset to place</param>
    /// <param name="count">which count number is this asset within the total list</param>
    /// <param name="totalCount">the total number of assets that will be placed</param>
    void PositionContentAsset(GameObject asset, int count, int totalCount)
    {
        // A single asset stays at the placeholder's centre.
        if (totalCount > 1)
        {
            float circumference = 0.5f;
            // Even spacing on a circle: with 4 assets, index 1 sits at PI/2, giving local position
            // (0, 0, 0.5).
            float rad = 2 * Mathf.PI / totalCount * count; // get the angle to this asset
            float x = Mathf.Cos(rad);
            float z = Mathf.Sin(rad);
            if (asset != null) { asset.transform.localPosition = new Vector3(x, 0, z) * circumference; }
        }
    }

    /// <summary>
    /// Updates the textCountdown, and refreshes if necessary
    /// </summary>
    void Update()
    {
        textCountdown -= Time.deltaTime;
        if (textCountdown <= 0) { Refresh(); }
    }

    /// <summary>
    /// Updates timers, moves to the next content
    /// </summary>
    void Refresh()
    {
        textCountdown = UpdateRate;
        // Index starts at 0 and is increased first, so the first refresh shows entry 1; entry 0
        // was shown by Populate.
        index++;
        if (rewards != null)
        {
            // Wraps over the full list, not the capped count, so names beyond the eighth entry
            // still cycle into the label.
            if (index >= rewards.Count) { index = 0; }
            RewardTO entry = rewards[index];
            if (entry == null || entry.rewardTemplate == null) { return; }
            
            MaterialReward mr = entry.rewardTemplate as MaterialReward; 
            if (mr == null) { return; } 

            EnhanceMaterialTemplate enhanceMat = Config.Shared.GetEnhanceMaterialById(mr.material_id);
            if (enhanceMat != null)
            {
                PopulateText(enhanceMat);
            }
        }
    }

    /// <summary>
    /// Populates the name and xp text using the given material template
    /// </summary>
    /// <param name="mat">source material</param>
    void PopulateText(EnhanceMaterialTemplate mat)
    {
        if (textLabel != null) 
        { 
            string text = Lang.Tran(mat.name); 
            // Quantity is the total across all shown rewards, not this material's own amount, and
            // is only appended above 1.
            if (quantity > 1) {text += " "+Lang.Tran("x-number", "Number", StringUtils.AddCommasToNumber(quantity), "x [Number]");}
            textLabel.text = text;
        }
        if (countLabel != null) { countLabel.text = StringUtils.AddCommasToNumber(mat.experienceGiven); }
    }
}
