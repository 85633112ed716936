/*
 * Chooses the castable target with the lowest score, where the score is the squared distance minus
 * a quarter of the target's threat, and targets matching the ability's preferences get a large
 * extra bonus.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class TargetForAbilityFinderNearest : TargetForAbilityFinder
{
	public TargetForAbilityFinderNearest()
	{
	}

	public override TileEntity Find(EntityAbilities abilities, AbilityTemplate ability, TileEntity entity, EntityPosition entityPosition, string[] primaryPreferences, List<TileEntity> entities, TileRandom random)
	{
		if(abilities == null || ability == null || entity == null || entityPosition == null || entities == null) return null;

		// The primary ability takes the caller's preferences; any other ability uses its own.
		string[] preferences = ability == abilities.PrimaryAbility ? primaryPreferences : ability.preferences;
		bool hasPreferences = preferences != null && preferences.Length > 0;

		TileEntity best = null;
		float minScore = System.Single.MaxValue;
		for(int i = entities.Count - 1; i >= 0; --i)
		{
			TileEntity potentialTarget = entities[i];
			float threat = potentialTarget.Status.Threat;
			// Targets with zero threat are never chosen.
			if(threat == 0.0f || !entity.Abilities.CanCastToTarget(potentialTarget, ability)) continue;

			// Example: squared distance 100 and threat 40 give 100 - 10 = 90.
			float score = entityPosition.GetDistanceSquared(potentialTarget) - (threat * 0.25f);

			if(hasPreferences && EntityConfigUtils.TargetMatchesPreference(potentialTarget, preferences))
			{
				// This lets a preferred target win over a nearer non-preferred one unless their
				// scores differ by more than 10000.
				score -= 10000.0f;
			}

			if(score < minScore)
			{
				best = potentialTarget;
				minScore = score;
			}
		}

		return best;
	}
}
