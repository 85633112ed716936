/*
 * Player perk set whose Perks view is the player's own perks plus the current alliance's perks,
 * cached until Invalidate. SetParent must be called first: it binds the profile, builds the
 * requirement context and subscribes to membership changes. On each membership change the change
 * and invalidation subscriptions move to the new membership and its alliance, and the set
 * invalidates. Eligibility checks each perk's requirement against the profile.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Collections.Generic;

public class PlayerPerks : PerksCollection,
                           IPlayerComponent
{
	/// <summary>
	/// The cast picks the string[] constructor, which adds nothing for null.
	/// </summary>
	public PlayerPerks() :
		base( (string[])null)
	{
	}

    AllianceMember prevMembership;
    RequirementContext reqContext;
    List<PerkTemplate> combinedPerks;

	public PlayerProfile Profile { get; private set; }

	public void SetParent( PlayerProfile profile)
	{
		Profile = profile;
        reqContext = new RequirementContext(profile, null, null, null);

        profile.AllianceMembershipChanged += HandleAllianceMembershipChanged;
        HandleAllianceMembershipChanged();
	}

    public void PopulateToTO(PlayerTO to)
    {
    }

	public void PopulateFromTO( PlayerTO to)
	{
        // Without an alliance in the TO, every personal id is added. Ids are only ever added here,
        // never removed.
        if (to.alliance == null)
            Add(to.perkIds);
        else
        {
            // Only use personal perks that aren't also considered alliance perks to
            // prevent perks from being double counted.
            var allianceIds = to.alliance.perkIds;

            for (int i = 0; i < to.perkIds.Length; i++)
            {
                var perkID = to.perkIds[i];

                var isAlliancePerk = System.Array.Exists(allianceIds, x => x == perkID);

                if (!isAlliancePerk)
                    Add(perkID);
            }
        }
	}

    void HandleAllianceMembershipChanged()
    {
        if (prevMembership != Profile.AllianceMembership)
        {
            if (prevMembership != null)
            {
                prevMembership.Changed -= HandleMembershipChanged;
                prevMembership.Alliance.Perks.Invalidated -= HandleAllianceInvalidated;
            }

            prevMembership = Profile.AllianceMembership;

            if (prevMembership != null)
            {
                prevMembership.Changed += HandleMembershipChanged;
                prevMembership.Alliance.Perks.Invalidated += HandleAllianceInvalidated;
            }
        }

        // Runs even when membership is unchanged, so the combined list is rebuilt on the next
        // read.
        Invalidate();
    }

    void HandleMembershipChanged(AllianceMember member)
    {
        Invalidate();
    }

    void HandleAllianceInvalidated()
    {
        Invalidate();
    }

    public override List<PerkTemplate> Perks
    {
        get
        { 
            if(Profile.Alliance != null)
            {
                // Built once per invalidation. Base Add checks duplicates against this combined
                // list, so a personal perk the alliance already provides is not stored again.
                if (combinedPerks == null)
                {
                    combinedPerks = new List<PerkTemplate>(_perks);
                    combinedPerks.AddRange(Profile.Alliance.Perks.Perks);
                }

                 return combinedPerks;
            }
           
            return _perks;
        }
    }

    public override void Invalidate()
    {
        combinedPerks = null;

        base.Invalidate();
    }

    protected override bool IsEligible(PerkTemplate perk)
    {
        if (perk.requirement == null)
            return true;

        return Requirements.Eval(BasePredicate.Create(perk.requirement), reqContext).Passed;
    }
}
