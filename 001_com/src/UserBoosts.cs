/*
 * Tracks the player's boost counts in profileExtraTo.boosts, one OwnedBoostTO per id. AddBoost and
 * SpendBoost change those counts and raise OnChanged. GetOwnedBoosts turns the stored entries into
 * OwnedBoost objects matched to boost configs, and can take an optional filter.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

public class UserBoosts : PlayerComponent {
    
    public event Action OnChanged;
    private UserProfile profile;

    public UserBoosts() {

    }

    public void AddBoost(string boostId) {
        // A missing entry is created with a count of 0 and then incremented, so the first add
        // gives 1.
        OwnedBoostTO ownedBoost = profileExtraTo.boosts.Find(b => b.id == boostId);

        if(ownedBoost == null) {
            ownedBoost = new OwnedBoostTO { id = boostId, count = 0 };
            profileExtraTo.boosts.Add(ownedBoost);
        }

        ownedBoost.count++;
        if(OnChanged != null) OnChanged();
    }

    public void SpendBoosts(List<BaseBoost> boosts) {
        foreach(BaseBoost boost in boosts) {
            SpendBoost(boost.id);
        }
    }

    public void SpendBoost(string boost) {
        OwnedBoostTO ownedBoost = profileExtraTo.boosts.Find(b => b.id == boost);

        // Spending an unknown boost or one with a zero count changes nothing and raises no event,
        // so counts do not go below zero here.
        if(ownedBoost != null && ownedBoost.count > 0) {
            ownedBoost.count--;
            if(OnChanged != null) OnChanged();
        }
    }

    public List<OwnedBoost> GetOwnedBoosts(System.Predicate<BaseBoost> filter = null) {
        List<OwnedBoost> ownedBoostList = new List<OwnedBoost>();
        BaseBoost boost;
        OwnedBoost currentOwnedBoost;

        foreach(OwnedBoostTO ownedBoostTo in profileExtraTo.boosts) {
            // Entries with zero counts, ids unknown to the config and boosts rejected by the
            // filter are all skipped.
            if(ownedBoostTo.count == 0) {
                continue;
            }
            
            boost = Config.Shared.GetBoostById(ownedBoostTo.id);
            if(boost == null) {
                continue;
            }

            if(filter != null) {
                if(!filter(boost)) {
                    continue;
                }
            }

            // Entries resolving to the same boost config are merged. For example, counts of 2 and
            // 3 give one OwnedBoost with Count 5.
            currentOwnedBoost = ownedBoostList.Find(b => b.boost == boost);
            if(currentOwnedBoost == null) {
                currentOwnedBoost = new OwnedBoost(boost);
                ownedBoostList.Add(currentOwnedBoost);
            }

            currentOwnedBoost.Count += ownedBoostTo.count;
        }
        return ownedBoostList;
    }
}
