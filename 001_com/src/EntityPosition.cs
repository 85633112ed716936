/*
 * Holds an entity's position, facing and collision footprint, and keeps the entity registered in
 * the tile containers around it. Each position setter or translation rounds the center, updates
 * the tile registrations and raises Moved. SetParent must run first, because it derives the center
 * offset, tile radius, weight and flight height from the template and performs the first
 * registration. Collision handling has two steps: CalCollisionForces reads nearby collidable
 * entities from the tile container under the center, and ApplyCollisionForces turns their summed
 * push into a small translation. The remaining methods answer distance and range queries.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using TorviNex;
using com.torvinex.wolf;
using com.torvinex.wolf.config;

public class EntityPosition : EntityComponent
{
	/// <summary>
	/// Lower bound on the overlap used for pushing apart, so barely touching entities still get a
	/// noticeable push.
	/// </summary>
	private const float MIN_PENETRATION = 0.2f;
	/// <summary>
	/// Scales both the random nudge for exactly coincident centers and the final collision
	/// translation.
	/// </summary>
	private const float DECOLLISION_SEPARATION = 0.0625f;

	protected Vector3	center;		// the center of this entity
	private Vector3		centerOffset;
	private float		tileRadius;	// how big a radius in tiles to encompass when registering with tiles.

	/// <summary>
	/// Push for the current step. CalCollisionForces resets it first and divides it by this
	/// entity's own Weight at the end.
	/// </summary>
	private Vector2	collisionForce;

	/// <summary>
	/// Starts at 1, and Collidable stays true while the count is positive, so every ReleaseCollider
	/// needs a matching RetainCollider to restore collision.
	/// </summary>
	private int		collidableRetainCount = 1;

	public List<TileContainer> AllTileContainers { get; protected set; }

	public event Action<EntityPosition>	Moved;
	public event Action					GivenUpTiles;
	public event Action					PreUpdateTiles;

	public Vector3	Center		{ get { return center; } }
	public Vector3	TopLeft		{ get { return GetTopLeftFrom(center); } }

	public float	PhysicalRadius { get; private set; }

	public int TileWidth { get; private set; }
	public int TileHeight { get; private set; }

	public float	Weight;

	public bool		Collidable	{ get { return collidableRetainCount > 0; } }

	public float	FlightHeight { get; private set; }
	public bool		Flying		{ get { return FlightHeight > 0.0f; } }
	public bool		UpdateTiles	{ get; private set; }

	public Vector3	Facing		{ get; private set; }

	public EntityPosition()
	{
		UpdateTiles = true;
		Facing = Vector3.down;
	}

	/// <summary>
	/// The center offset is half the footprint, with zero sizes treated as 1, and it is added to
	/// whatever center held. For example, a 3x2 building gets offset (1.5, 1), so a top-left of
	/// (10, 4) maps to a center of (11.5, 5). Buildings with a real footprint use half the square
	/// root of their area as tile radius, so 3x3 gives 1.5. Everything else uses the larger of 0.1
	/// and the physical radius.
	/// </summary>
	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);

		PhysicalRadius	= Template.physicalRadius;
		tileRadius		= 0.1f;

		var building = TemplateAsBuilding;
		if (building != null)
		{
			TileWidth = building.width;
			TileHeight = building.height;

			var width = Mathf.Max(1, TileWidth);
			var height = Mathf.Max(1, TileHeight);

			centerOffset = new Vector3(width * 0.5f, height * 0.5f, 0.0f);
			center += centerOffset;

			if (TileWidth > 0 && TileHeight > 0)
			{
				tileRadius = Mathf.Sqrt(TileWidth * TileHeight) * 0.5f;
			}
			else
			{
				tileRadius = Mathf.Max(tileRadius, PhysicalRadius);
			}
		}
		else
		{
			if (Template is TroopTemplate)
			{
				FlightHeight	= TemplateAsTroop.flightHeight;
				center.z		+= FlightHeight;

				// Only troops with a physical radius get weight, and only weighted entities join
				// the decollider.
				if (PhysicalRadius > 0)
				{
					Weight = 1;
				}
			}
			else if (Template is ProjectileTemplate)
			{
				UpdateTiles = false;
			}

			tileRadius = Mathf.Max(tileRadius, PhysicalRadius);
		}

		// OnRemoved leaves the decollider under the same Weight > 0 test, so Weight must hold the
		// same sign at both points.
		if (Weight > 0)
		{
			World.Decollider.Add(this);
		}

		SafePosition();

		// An entity with no physical radius drops the initial retain count to zero, so it starts
		// out not collidable.
		if (PhysicalRadius == 0)
		{
			ReleaseCollider();
		}

		// Capacity is the area of the square spanned by the tile radius, for example 9 for a
		// radius of 1.5. The first registration is add-only.
		AllTileContainers = new List<TileContainer>(Mathf.CeilToInt(Mathf.Pow(tileRadius * 2, 2)));
		UpdateTileContainers(null, true);
	}


	public void SetCenterPosition(float x, float y, float z = 0)
	{
		center.x = x;
		center.y = y;
		center.z = z;

		SafePosition();

		// Before SetParent there is no entity, so only the stored center changes and tiles and
		// listeners are left alone.
		if (entity != null)
		{
			UpdateTileContainers(null);
			AnnouceMoved();
		}
	}

	public void SetCenterPosition(Vector3 p)
	{
		center = p;

		SafePosition();

		if (entity != null)
		{
			UpdateTileContainers(null);
			AnnouceMoved();
		}
	}


	public Vector3 GetCenterPositionFromTopLeft(Vector3 _topLeft)
	{
		return centerOffset + _topLeft;
	}

	public void SetTopLeftPosition(float x, float y, float z = 0)
	{
		center.x = x + centerOffset.x;
		center.y = y + centerOffset.y;
		center.z = z + centerOffset.z;

		SafePosition();

		if (entity != null)
		{
			UpdateTileContainers(null);
			AnnouceMoved();
		}
	}

	public Vector3 GetTopLeftFrom(Vector3 centerParm)
	{
		return centerParm - centerOffset;
	}


	/// <summary>
	/// Moves shorter than the square root of 2 pass the old center, so the tile update scans only
	/// the box spanning both positions without first dropping every registration. Longer moves do a
	/// full unregister and re-register.
	/// </summary>
	public void Translate(Vector3 v)
	{
		Vector3? previousPosition = null;
		if (v.sqrMagnitude < 2) { previousPosition = center; }
		center += v;

		SafePosition();
		UpdateTileContainers(previousPosition);
		AnnouceMoved();
	}

	/// <summary>
	/// Same move as Translate, then overlaps at the new spot are resolved at once, which can
	/// translate the entity a second time.
	/// </summary>
	public void TranslateWithCollisions(Vector3 v)
	{
		Vector3? previousPosition = null;
		if (v.sqrMagnitude < 2) { previousPosition = center; }
		center += v;

		SafePosition();
		UpdateTileContainers(previousPosition);
		AnnouceMoved();

		CalCollisionForces();
		ApplyCollisionForces(0f);
	}

	/// <summary>
	/// Runs after every change of center, so stored coordinates always carry this rounding.
	/// </summary>
	private void SafePosition()
	{
		center.x = SAMath.Round(center.x, 2);
		center.y = SAMath.Round(center.y, 2);
		center.z = SAMath.Round(center.z, 2);
	}

	private void AnnouceMoved()
	{
		if (Moved != null) { Moved(this); }
	}


	public void FaceToTarget()
	{
		if (TargetEntity != null)
		{
			FacePosition(TargetEntity.CenterPosition);
		}
	}

	public void FacePosition(Vector3 targetPos)
	{
		FaceVector(targetPos - CenterPosition);
	}

	/// <summary>
	/// A zero vector leaves Facing unchanged, as does a vector with no x or y when includeZ is
	/// false. Otherwise z is dropped unless includeZ is set.
	/// </summary>
	public void	FaceVector(Vector3 targetVector, bool includeZ = false)
	{
		if (includeZ)
		{
			if (targetVector != Vector3.zero)
			{
				Facing = targetVector.normalized;
			}
		}
		else
		if (targetVector.x != 0 || targetVector.y != 0)
		{
			targetVector.z = 0;
			Facing = targetVector.normalized;
		}
	}


	public void	RetainCollider()
	{
		collidableRetainCount++;
	}

	public void	ReleaseCollider()
	{
		collidableRetainCount--;
	}


	/// <summary>
	/// The int cast truncates toward zero, so a top-left of (-0.5, 2.7) gives tile (0, 2).
	/// </summary>
	public TilePosition Tile { get { var tl = TopLeft; return new TilePosition((int)tl.x, (int)tl.y); } }


	public float GetDistanceSquared(TileEntity entity)
	{
		return (Center - entity.CenterPosition).sqrMagnitude;
	}

	public float GetDistance(TileEntity entity)
	{
		return (Center - entity.CenterPosition).magnitude;
	}

	public float GetDistance(Vector3 pos)
	{
		return (Center - pos).magnitude;
	}

	public float GetDistanceWithLookup(TileEntity entity, iSqrtLookup sqrtLookup)
	{
		return sqrtLookup.Sqrt(
			(Center.x - entity.CenterPosition.x) * (Center.x - entity.CenterPosition.x) +
			(Center.y - entity.CenterPosition.y) * (Center.y - entity.CenterPosition.y));
	}

	public float GetDistanceWithLookup(float posX, float posY, iSqrtLookup sqrtLookup)
	{
		return sqrtLookup.Sqrt(
			(Center.x - posX) * (Center.x - posX) +
			(Center.y - posY) * (Center.y - posY));
	}

	public float GetDistanceFromOuterWithLookup(float posX, float posY, iSqrtLookup sqrtLookup)
	{
		return GetDistanceWithLookup(posX, posY, sqrtLookup) - PhysicalRadius;
	}

	public float GetDistanceToOuterWithLookup(TileEntity entity, iSqrtLookup sqrtLookup)
	{
		return GetDistanceWithLookup(entity, sqrtLookup) - entity.Position.PhysicalRadius;
	}

	// Optimized because it's called frequently; only the x/y distance is checked.
	public bool OptDistanceInRange(
		float posX, float posY, float posZ,
		float min, float max,
		float sqMin, float sqMax,
		bool useRadius,
		out float distance)
	{
		distance = 0;
		float sqDistance =
			(Center.x - posX) * (Center.x - posX) +
			(Center.y - posY) * (Center.y - posY);

		// With a radius, the test compares the nearest and farthest edges against min and max. A
		// center distance of 5 with radius 1 passes min 0, max 4.5, because 5 - 1 = 4, and the
		// reported distance is still the center-to-center 5. Without a radius, the caller's
		// squared bounds are used directly, so sqMin and sqMax must be min and max squared.
		if (useRadius && PhysicalRadius > 0)
		{
			var radiusDistance = Mathf.Sqrt(sqDistance);

			if (radiusDistance + PhysicalRadius >= min
				&& radiusDistance - PhysicalRadius <= max)
			{
				distance = radiusDistance;
				return true;
			}

			return false;
		}
		else
		{
			if (sqDistance >= sqMin && sqDistance <= sqMax)
			{
				distance = Mathf.Sqrt(sqDistance);
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Unlike OptDistanceInRange, this includes z in the squared distance and ignores the radius.
	/// </summary>
	public bool SqDistanceInRange(
		float posX, float posY, float posZ,
		float sqMin, float sqMax,
		out float sqDistance)
	{
		sqDistance =
			(Center.x - posX) * (Center.x - posX) +
			(Center.y - posY) * (Center.y - posY)+
			(Center.z - posZ) * (Center.z - posZ);
		return sqDistance >= sqMin && sqDistance <= sqMax;
	}

	/// <summary>
	/// Subtracts this entity's own radius, while GetDistanceToOuter subtracts the other entity's
	/// radius.
	/// </summary>
	public float GetDistanceFromOuter(Vector3 pos)
	{
		return (Center - pos).magnitude - PhysicalRadius;
	}

	public float GetDistanceToOuter(TileEntity entity)
	{
		return (Center - entity.CenterPosition).magnitude - entity.Position.PhysicalRadius;
	}

	public bool IsInRange(Vector3 pos, float distance)
	{
		return (Center - pos).sqrMagnitude <= distance * distance;
	}

	public bool IsInRange(TileEntity entity, float distance)
	{
		return (Center - entity.CenterPosition).sqrMagnitude <= distance * distance;
	}

	/// <summary>
	/// Widens the allowed distance by this entity's radius before squaring, so the range is
	/// measured from its edge.
	/// </summary>
	public bool IsInRangeFromOuter(Vector3 pos, float distance)
	{
		distance += PhysicalRadius;
		return (Center - pos).sqrMagnitude <= distance * distance;
	}

	/// <summary>
	/// Layout records store the top-left corner, not the center.
	/// </summary>
	public override void PopulateToLayoutTO(LayoutEntity to)
	{
		var tl = TopLeft;
		to.x = tl.x;
		to.y = tl.y;
	}

	/// <summary>
	/// Only entities in the distance group of the tile under the center are considered, and of
	/// those only ones that are collidable and share this entity's flying state. Coincident centers
	/// get a random nudge. Overlapping entities push away along the line between centers by
	/// penetration over distance, scaled by the other's weight, or by 5 if it is weightless. For
	/// example, radii 0.5 and 0.5 at distance 0.9 give penetration 0.1, raised to 0.2, so the push
	/// has length 0.2 for weight 1.
	/// </summary>
	public void CalCollisionForces()
	{
		collisionForce.Set(0.0f, 0.0f);

		if (!Collidable) { return; }

		var flying = Flying;

		var centerV2 = new Vector2(Center.x, Center.y);

		var tileContainer = Tiles.Get(Mathf.FloorToInt(centerV2.x), Mathf.FloorToInt(centerV2.y));

		if (tileContainer == null)
		{
			return;
		}

		var group = tileContainer.GetCollidableGroup(Template.physicalRadius + 0.70710677f);
		var entities = tileContainer.CollidableEntityDistanceGroups[group];
		for (int i = 0, count = entities.Count; i < count; ++i)
		{
			var otherEntity = entities[i];
			if (otherEntity == entity) { continue; }

			var position = otherEntity.Position;

			if (!position.Collidable	||
				position.Flying != flying)
			{
				continue;
			}

			var otherCenter = new Vector2(position.Center.x, position.Center.y);

			var physical = PhysicalRadius + position.PhysicalRadius;
			var sqRadius = physical * physical;
			{
				var invNormal = otherCenter - centerV2;
				var sqDistance = invNormal.SqrMagnitude();

				if (sqDistance <= 0.0f)
				{
					var r = World.Random.GetFloat();
					collisionForce.x += Mathf.Sign(r * 10000f) * DECOLLISION_SEPARATION;
					collisionForce.y += ((r * 2.0f) - 1.0f) * DECOLLISION_SEPARATION;
				}
				else if (sqDistance < sqRadius)
				{
					var distance = Mathf.Sqrt(sqDistance);
					var penetration = physical - distance;
					if (penetration < MIN_PENETRATION) { penetration = MIN_PENETRATION; }

					var multiplier = penetration / distance;
					if (position.Weight <= 0) { multiplier *= 5; }
					else { multiplier *= position.Weight; }
					invNormal *= multiplier;

					collisionForce -= invNormal;
				}
			}
		}

		// A weight of zero leaves the sum unscaled.
		if (Weight != 0)
		{
			collisionForce /= Weight;
		}
	}

	/// <summary>
	/// The force is scaled by DECOLLISION_SEPARATION again, so a force of (2, 0) moves the entity
	/// 0.125 tiles.
	/// </summary>
	public void	ApplyCollisionForces(float deltaTime)
	{
		if (collisionForce.x != 0.0f || collisionForce.y != 0.0f)
		{
			Translate(new Vector3(collisionForce.x * DECOLLISION_SEPARATION, collisionForce.y * DECOLLISION_SEPARATION, 0.0f));
		}
	}


	public override void OnRemoved()
	{
		base.OnRemoved();

		UnregisterFromTileContainers();

		if (Weight > 0)
		{
			World.Decollider.Remove(this);
		}
	}


	/// <summary>
	/// Unregisters from every tile and blocks tile updates until TakeUpTiles, which then does a
	/// full re-registration.
	/// </summary>
	public void GiveUpTiles()
	{
		if (UpdateTiles)
		{
			UnregisterFromTileContainers();
			UpdateTiles = false;

			if (GivenUpTiles != null) { GivenUpTiles(); }
		}
	}

	public void TakeUpTiles()
	{
		if (!UpdateTiles)
		{
			UpdateTiles = true;

			UpdateTileContainers();
		}
	}


	/// <summary>
	/// Each container in the box around the center, widened by the largest pathfinder radius,
	/// receives the squared distance from the center to the tile's middle and decides whether to
	/// add or drop the entity. AllTileContainers follows the Added and Removed results, so
	/// UnregisterFromTileContainers knows every container that holds the entity.
	/// </summary>
	private void UpdateTileContainers(Vector3? previousPosition = null, bool addOnly = false)
	{
		if (!UpdateTiles) { return; }

		if (PreUpdateTiles != null) { PreUpdateTiles(); }

		var radius = tileRadius + World.Tiles.BiggestPathfinderRadius;
		int minX, minY, maxX, maxY;
		if (previousPosition != null)
		{
			var pp = (Vector3) previousPosition;
			minX		= Mathf.FloorToInt(Mathf.Min(center.x, pp.x) - radius);
			minY		= Mathf.FloorToInt(Mathf.Min(center.y, pp.y) - radius);
			maxX		= Mathf.FloorToInt(Mathf.Max(center.x, pp.x) + radius);
			maxY		= Mathf.FloorToInt(Mathf.Max(center.y, pp.y) + radius);
		}
		else
		{
			UnregisterFromTileContainers();
			minX		= Mathf.FloorToInt(center.x - radius);
			minY		= Mathf.FloorToInt(center.y - radius);
			maxX		= Mathf.FloorToInt(center.x + radius);
			maxY		= Mathf.FloorToInt(center.y + radius);
		}

		// Squared distances are stepped using (d+1)^2 = d^2 + 2d + 1: the increment starts at 2d +
		// 1 and grows by 2 per tile. For example, center x 5.3 and minX 3 give d = -1.8, d^2 =
		// 3.24 and increment -2.6, so x = 4 gets 0.64 = (-0.8)^2.
		var yInitialDistance	= minY + 0.5f - center.y;

		var ySqDistance			= yInitialDistance * yInitialDistance;
		var ySqIncrement		= 2.0f * yInitialDistance + 1.0f;

		for (var y = minY; y <= maxY; ++y)
		{
			var xInitialDistance	= minX + 0.5f - center.x;

			var xSqDistance			= xInitialDistance * xInitialDistance;
			var xSqIncrement		= 2.0f * xInitialDistance + 1.0f;

			var totalSqDistance		= xSqDistance + ySqDistance;

			for (var x = minX; x <= maxX; ++x)
			{
				var tileContainer = Tiles.Get(x, y);
				if (tileContainer != null)
				{
					var updateResult = tileContainer.UpdateCollidableEntity(entity, totalSqDistance, addOnly);

					switch (updateResult)
					{
						case TileContainer.UpdateCollidableResult.Added:
							AllTileContainers.Add(tileContainer);
							break;

						case TileContainer.UpdateCollidableResult.Removed:
							AllTileContainers.Remove(tileContainer);
							break;
					}
				}

				xSqDistance	+= xSqIncrement;
				xSqIncrement += 2.0f;

				totalSqDistance = xSqDistance + ySqDistance;
			}

			ySqDistance	+= ySqIncrement;
			ySqIncrement += 2.0f;
		}
	}

	/// <summary>
	/// Checks only two opposite corners of the square covering the tile radius. A radius of 1.5
	/// gives size 2, so the tiles at base and base + 2 are tested.
	/// </summary>
	public bool IsCenterPositionWithinTileBounds(Vector3 centerPosition)
	{
		var baseX = Mathf.FloorToInt(centerPosition.x - tileRadius);
		var baseY = Mathf.FloorToInt(centerPosition.y - tileRadius);

		var size = Mathf.CeilToInt(tileRadius * 2) - 1;

		return Tiles.InRange(baseX, baseY) &&
			   Tiles.InRange(baseX + size, baseY + size);
	}

	/// <summary>
	/// Loops while the tile index is below base plus the float diameter, so a radius of 1.5 visits
	/// three tiles per axis. Tiles outside the map are skipped.
	/// </summary>
	public void ForEachTileAroundCenterPosition(Vector3 centerPosition, Action<TileContainer> callback)
	{
		var baseX = Mathf.FloorToInt(centerPosition.x - tileRadius);
		var baseY = Mathf.FloorToInt(centerPosition.y - tileRadius);

		var size = tileRadius * 2;
		var maxX = baseX + size;
		var maxY = baseY + size;

		for (var x = baseX; x < maxX; ++x)
		{
			for (var y = baseY; y < maxY; ++y)
			{
				var tileContainer = Tiles.Get(x, y);
				if (tileContainer != null)
				{
					callback(tileContainer);
				}
			}
		}
	}

	/// <summary>
	/// Uses the same square as ForEachTileAroundCenterPosition, taken around the current center.
	/// </summary>
	public bool IsTileWithinBounds(int tileX, int tileY)
	{
		var baseX = Mathf.FloorToInt(center.x - tileRadius);
		var baseY = Mathf.FloorToInt(center.y - tileRadius);
		var size = tileRadius * 2;
		return (tileX >= baseX && tileX < baseX + size &&
				tileY >= baseY && tileY < baseY + size);
	}

	/// <summary>
	/// Removes the entity from each container, walking back to front, then clears the list so it
	/// matches the containers' state.
	/// </summary>
	private void UnregisterFromTileContainers()
	{
		for (var i = AllTileContainers.Count - 1; i >= 0; --i)
		{
			AllTileContainers[i].RemoveEntity(entity);
		}
		AllTileContainers.Clear();
	}
}
