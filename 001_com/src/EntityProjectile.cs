/*
 * Projectile movement built on EntityNavigation: setting a target fixes a randomised aim point and
 * a travel time, then each Tick moves toward that point. The path is either straight or an arc
 * that peaks at focusHeight, and tracking projectiles re-aim on every tick. When travel ends, the
 * projectile snaps to the aim point and removes its entity. OnRemoved applies the payload damage
 * and, for chaining templates, spawns follow-up projectiles using the parent's primary ability.
 * Follow-ups share one AttackChain, so the ammo count and the list of hit targets are common to
 * the whole chain.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EntityProjectile : EntityNavigation
{
	public EntityProjectile()
	{
	}

	public Vector3 StartPosition
	{
		get { return startPos; }
	}

	public Vector3 TargetPosition
	{
		get { return targetPosition; }
	}

	public class AttackChain
	{
		public AttackChain()
		{
			Targets = new List<TileEntity>();
		}

		
		public List<TileEntity> Targets { get; private set; }
		public uint AmmoLeft;
		public IntRange Branching;
	}

	public AttackChain Chain { get; private set; }

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		
		// The template must be a ProjectileTemplate; the fields read here drive InitTargetting and
		// CalcVelocity.
		projTemplate = Template as ProjectileTemplate;
		tracking = projTemplate.projectileType == ProjectileType.Tracking;
		focusHeight = projTemplate.focusHeight;
		focusHeightDist = projTemplate.focusHeightDistance;

		if (projTemplate.chaining != null)
		{
			// An existing chain is kept, so a chain already handed to this projectile is not
			// refilled.
			if (Chain == null)
			{
				Chain = new AttackChain
				{
					AmmoLeft = projTemplate.chaining.chainCount,
					Branching = projTemplate.chaining.branching
				};
			}
		}

		// A zero delta gives no horizontal step; this call only acts when a target is already set.
		Tick(0);
	}

	public override void SetTargetEntity(TileEntity value)
	{
		base.SetTargetEntity(value);

		if (value != null)
		{
			// InitTargetting must run before SetStartVelocity, because the arc velocity needs the
			// startPos and aim point it sets.
			InitTargetting();

			SetStartVelocity();

			if (Chain != null)
			{
				// Recording each target in the shared list stops later links from picking an
				// entity already hit.
				if (!Chain.Targets.Contains(value))
				{
					Chain.Targets.Add(value);
				}
			}			
		}
	}

	public override void Tick(float deltaTime)
	{
		if (TargetEntity != null)
		{
			// Reached only when the target was set without going through this class's
			// SetTargetEntity, which already performs the first aim.
			if (!haveTrackedOnce)
			{
				InitTargetting();
				ApplyNavigation(deltaTime);
			}
			else
			{
				if (tracking)
					SetTravelTarget(TargetEntity.CenterPosition + offset);

				ApplyNavigation(deltaTime);
			
				if (!Travelling)
				{
					// Snapping to the aim point closes the small gap left by the stop tolerance,
					// so the payload lands exactly at the aim point.
					Position.SetCenterPosition(targetPosition);
					entity.Remove();
				}
			}
		}
	}

	private bool haveTrackedOnce = false;
	bool tracking = false;
	Vector3 startPos;
	Vector3 offset;
	float focusHeight = 0;

	ProjectileTemplate projTemplate;
	
	float focusHeightDist = 0;

	float travelTimeToEnd;
	float travelTimeSoFar;


	public override void PopulateViewComponents(GameObject go)
	{
		base.PopulateViewComponents(go);

		go.AddMissingComponent<EntityProjectileView>();
	}

	private void InitTargetting()
	{
		float distanceToTarget = -1;
		
		haveTrackedOnce = true;
		startPos = CenterPosition;
		float significantOffset = projTemplate.targetOffset;
		float pixelOffsetInDegrees = 20;
		if (projTemplate.targetOffsetDegrees > 0)
		{
			distanceToTarget = Vector3.Distance(CenterPosition, TargetEntity.CenterPosition);
			// The added offset is the arc length of a 20-degree angle at the target's distance: at
			// distance 9 it is 2π·9·20/360 ≈ 3.14. targetOffsetDegrees only switches this on; its
			// value is not used.
			significantOffset += Mathf.PI * 2 * distanceToTarget * pixelOffsetInDegrees / 360;
		}
		else if (projTemplate.projectileType == ProjectileType.Tracking && TargetEntity.Position.TileWidth >= 2)
		{
			// Tracking shots at targets two or more tiles wide get 0.2 per tile; for example,
			// width 3 gives a random ±0.6 on each axis.
			significantOffset = TargetEntity.Position.TileWidth * 0.2f;
		}

		if (significantOffset > 0)
		{
			offset = new Vector3(World.Random.Range(-significantOffset, significantOffset),
			                     World.Random.Range(-significantOffset, significantOffset));
		}

		

		Vector3 target = TargetEntity.CenterPosition + offset;
		if (!tracking)
			target.z = 0;

		if (distanceToTarget < 0)
			distanceToTarget = Vector3.Distance(CenterPosition, TargetEntity.CenterPosition);

		// Travel time uses the straight distance, before the offset is added: 6 units at speed 12
		// gives 0.5.
		travelTimeToEnd = distanceToTarget / WalkSpeed;
		travelTimeSoFar = 0;

		SetTravelTarget(target);

		if (focusHeight > 0 && distanceToTarget < focusHeightDist && focusHeightDist > 0)
		{
			// Close shots get a lower arc: a focus height of 4 with a focusHeightDist of 8 drops
			// to 1 at distance 2.
			focusHeight = focusHeight * (distanceToTarget / focusHeightDist);
		}
	}

	public override void OnRemoved()
	{
		ProjectileTemplate projTpl = Template as ProjectileTemplate;

		Abilities.AbilityDamage ability = new Abilities.AbilityDamage(World);
		if (ability.HasDamage(projTpl.payloadDamage))
		{
			ability.DoDamage(new CastData(entity, entity.TargetEntity, entity.CenterPosition), projTpl.payloadDamage, null, 0);
		}

		//chaining
		if (Chain != null && Chain.AmmoLeft > 0)
		{
			if (entity.ParentEntity != null &&
				entity.ParentEntity.Abilities.PrimaryAbility != null)
			{
				// The number of links spawned from this hit is drawn from Branching (1 when unset)
				// and capped by the ammo left. With 3 ammo and a draw of 2, up to two links spawn,
				// leaving 1 ammo for them.
				int maxChienAmxNearDistn = Chain.Branching == null ? 1 : World.Random.GetValue(Chain.Branching);

				if (maxChienAmxNearDistn > Chain.AmmoLeft)
					maxChienAmxNearDistn = (int)Chain.AmmoLeft;

				for (int i = 0; i < maxChienAmxNearDistn; i++)
				{
					// Ammo is spent on every attempt, even when no new target is found in range.
					Chain.AmmoLeft = Chain.AmmoLeft - 1;
				
					Vector3 centerPos = CenterPosition;
					TileEntity caster = entity.ParentEntity;
					EntityAbilities casterAbilities = entity.ParentEntity.Abilities;
					AbilityTemplate chainAbility = casterAbilities.PrimaryAbility;
					TileEntity target = null;
				
					float primaryRange = casterAbilities.GetMaxRange(chainAbility);

					// The scan stops at the first entity that the caster's primary ability can hit
					// and that the chain has not hit yet.
					Tiles.ForEachEntityInRange(centerPos, -primaryRange, primaryRange, (t, distance) =>
				    {
    					if (caster.Abilities.CanCastToTarget(t, chainAbility) && !Chain.Targets.Contains(t))
    					{
    						target = t;
    						return false;
    					}
    					return true;
    				});
				
					if (target != null)
					{
						TileEntity childEntity = World.Factory.Create(Template, Owner, 0);
						childEntity.Position.SetCenterPosition(centerPos);
					
						EntityProjectile projectile = childEntity.FindComponent<EntityProjectile>();
						if (projectile != null)
						{
							// The new projectile gets this same chain object, so its own spawns
							// draw on the same ammo and target list.
							projectile.Chain = Chain;
						}
									
						World.Entities.Add(childEntity);
					
						Abilities.AbilitySpawnProjectile spawnAbility = new Abilities.AbilitySpawnProjectile(World);
						spawnAbility.PrepProjectile(childEntity, new CastData(caster, target, target.CenterPosition));
					}			
				}
			}
		}
	}

	void SetStartVelocity()
	{
		if (focusHeight > 0)
		{
			bool b;
			Vector3 v;
			// Only the start velocity is set here; when focus height is zero, the base class's
			// straight path is used instead.
			CalcVelocity(CenterPosition, 0.1f, out v, out b);
			Velocity = v;
		}
	}

	protected override void ApplyNavigation(float deltaTime)
	{
		if (Travelling && focusHeight > 0)
		{
			Vector3 v;
			bool b;
			CalcVelocity(CenterPosition, deltaTime, out v, out b);
			travelTimeSoFar += deltaTime;
			Velocity = v;
			Travelling = b;

			Vector3 dif = targetPosition - startPos;
			// Moving y into z turns the planar direction into the facing vector the position
			// expects, with no vertical part.
			dif.z = dif.y;
			dif.y = 0;
			entity.Position.FaceVector(dif, false);
			Position.Translate(Velocity);
		}
		else
		{
			base.ApplyNavigation(deltaTime);
		}
	}

	void CalcVelocity(Vector3 currentPos, float deltaTime, out Vector3 vel, out bool trav)
	{
		Vector3 start = new Vector3(startPos.x, startPos.y);
		Vector3 target = new Vector3(targetPosition.x, targetPosition.y);
		float lineDist = Vector3.Distance(target, start);
		
		currentPos.z = 0;
		float dist = Vector3.Distance(target, currentPos);
		
		Vector3 v;
		if (Config.WorldConfig.useTimeBasedProjectile)
		{
			// Time-based mode moves the share of the remaining distance that this delta is of the
			// remaining time: 6 units and 0.5 s left with a delta of 0.1 gives 1.2.
			float travelDist = dist * Mathf.Clamp01(deltaTime / (travelTimeToEnd - travelTimeSoFar));
			v = Vector3.ClampMagnitude(target - currentPos, travelDist);
			v = TileWorldUtils.Round(v, 3);
		}
		else
		{
			v = Vector3.ClampMagnitude(targetPosition - currentPos, SAMath.Round(WalkSpeed * deltaTime, 3));
			v = TileWorldUtils.Round(v, 3);
			// The extra half unit only shifts the height interpolation; the stop test below does
			// not depend on it.
			lineDist += 0.5f; //assume floaty landing
		}

		
		float rProjDist = lineDist - dist;
		float newZ = 0;

		// With no arc, or when either end is at or above the peak, height is interpolated linearly
		// between start and target height by horizontal progress.
		if (focusHeight == 0 || startPos.z >= focusHeight || targetPosition.z >= focusHeight)
		{
			if (lineDist > 0)
				newZ = ((dist * startPos.z) + (rProjDist * targetPosition.z)) / lineDist;
		}
		else
		{
			// The parabola passes through (0, start z), (half the line, focusHeight) and (line
			// length, target z), and is evaluated at the horizontal distance covered so far.
			float X3 = lineDist * 0.5f;
			float Y3 = focusHeight;

			float A, B, C;
			CalcParabolaEquasion(0, startPos.z, X3, Y3, lineDist, targetPosition.z, out A, out B, out C);
			float x = rProjDist;
			newZ = A * (x * x) + B * x + C;	
		}

		float zDif = (newZ - CenterPosition.z);
		// The vertical part of the step moves straight to the computed height within one tick.
		v.z = zDif;

		vel = v;

		// Because rProjDist is lineDist minus dist, this stays true while more than 0.1 of
		// horizontal distance remains.
		trav = rProjDist < lineDist - 0.1f;
	}

	static void CalcParabolaEquasion(float x1, float y1, float x2, float y2, float x3, float y3, out float A, out float B, out float C)
	{
		// These are the three-point coefficients of y = Ax² + Bx + C. The three x values must all
		// differ, since denom is the product of their pairwise differences.
		float denom = (x1 - x2) * (x1 - x3) * (x2 - x3);
		A = (x3 * (y2 - y1) + x2 * (y1 - y3) + x1 * (y3 - y2)) / denom;
		B = (x3 * x3 * (y1 - y2) + x2 * x2 * (y3 - y1) + x1 * x1 * (y2 - y3)) / denom;
		C = (x2 * x3 * (x2 - x3) * y1 + x3 * x1 * (x3 - x1) * y2 + x1 * x2 * (x1 - x2) * y3) / denom;
	}

}
