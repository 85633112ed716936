/*
 * Target selection strategies for abilities. TargetForAbilityFinderNearWithRandom scores every
 * entity the ability can hit: squared distance, lowered by threat and lowered sharply when the
 * entity matches the preferences. It keeps the ten lowest scores in a reused list and returns one
 * of them at random. The list is cleared at the start of every Find, so one instance can serve
 * repeated searches.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public abstract class TargetForAbilityFinder
{
    protected TargetForAbilityFinder()
    {
    }

    public abstract TileEntity Find(EntityAbilities abilities, AbilityTemplate ability, TileEntity entity, EntityPosition entityPosition, string[] primaryPreferences, List<TileEntity> entities, TileRandom random);
}

public class TargetForAbilityFinderNearWithRandom : TargetForAbilityFinder
{
    private const int nearestListCount = 10;
    
    private class EntityAndDistance
    {
        public TileEntity Entity;
        public float DistanceSq;
    }

    List<EntityAndDistance> nearestList = new List<EntityAndDistance>(nearestListCount);
    int currentNearestIndex;

    public TargetForAbilityFinderNearWithRandom()
	{
		for (int i = 0; i < nearestListCount; i++)
		{
			nearestList.Add(new EntityAndDistance());
		}
	}
    
    public override TileEntity Find(EntityAbilities abilities, AbilityTemplate ability, TileEntity entity, EntityPosition entityPosition, string[] primaryPreferences, List<TileEntity> entities, TileRandom random)
    {
        if (abilities == null || ability == null || entity == null || entityPosition == null || entities == null)
        {
            return null;
        }

        // The primary ability uses the navigation's effective preferences, which may be an
        // override; other abilities use their own.
        string[] preferences = ability == abilities.PrimaryAbility
            ? primaryPreferences
            : ability.preferences;

        bool hasPrefs = preferences != null && preferences.Length > 0;

        ClearNearestList();

		for (int i = entities.Count - 1; i >= 0; i--)
		{
			TileEntity t = entities[i];

			float threat = t.Status.Threat;
			// Entities with zero threat are never candidates.
			if (threat == 0)
				continue;

			if (!entity.Abilities.CanCastToTarget(t, ability))
				continue;

			// Example: a squared distance of 25 and threat 8 give 23; a preference match subtracts
			// 10000 more, giving -9977, so matches usually sort first.
			float distance = entityPosition.GetDistanceSquared(t) - threat * 0.25f;

			if (hasPrefs && EntityConfigUtils.TargetMatchesPreference(t, preferences))
			{
				distance -= 10000;
			}

			AddToNearestList(t, distance);
		}

        if (currentNearestIndex == 0)
        {
            return null;
        }
        
        // The result is drawn at random from the filled slots, so it is not necessarily the best
        // score.
        int idx = random.Range(0,  currentNearestIndex);
        return nearestList[idx].Entity;
    }
    
    public void ClearNearestList()
    {
        foreach (var item in nearestList)
        {
            item.Entity = null;
            // Cleared slots carry the largest float, so any real score ranks below them.
            item.DistanceSq = float.MaxValue;
        }

        currentNearestIndex = 0;
    }

    public void AddToNearestList(TileEntity other, float distanceSq)
    {         

        // Until ten entries exist they are stored unsorted; the list is sorted once, when the
        // tenth arrives.
        if (currentNearestIndex < nearestListCount)
        {
            nearestList[currentNearestIndex].Entity = other;
            nearestList[currentNearestIndex].DistanceSq = distanceSq;

            if (currentNearestIndex == nearestListCount - 1)
            {
                nearestList.Sort(delegate(EntityAndDistance a, EntityAndDistance b)
                    {
                        return a.DistanceSq.CompareTo(b.DistanceSq);
                    });
            }

            currentNearestIndex++;
        }
        else if (distanceSq < nearestList[nearestListCount - 1].DistanceSq)
        {
            for (int i = 0; i < nearestListCount; i++)
            {
                if (distanceSq < nearestList[i].DistanceSq)
                {
                    for (int k = nearestListCount - 1; k > i; k--)
                    {
                        nearestList[k].Entity = nearestList[k - 1].Entity;
                        nearestList[k].DistanceSq = nearestList[k - 1].DistanceSq;
                    }

                    nearestList[i].Entity = other;
                    nearestList[i].DistanceSq = distanceSq;

                    return;
                }
            }

        }
    }

    public float GetNearestList(int index)
    {
        if(index >= 0 && index < nearestListCount)
        {
            return nearestList[index].DistanceSq;
        }
        else
        {
            // Indexes outside the ten slots return -1.
            return -1;
        }
    }
    public int GetNearestListCount()
    {
        return nearestListCount;
    }
}
