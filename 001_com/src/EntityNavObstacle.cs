/// <summary>
/// Navigation obstacle that, when removed or disrupted, tells every entity with navigation within
/// BroadcastRange that a nearby obstacle is gone, and passes along each entity's distance.
/// </summary>
public class EntityNavObstacle : EntityComponent
{
	public int BroadcastRange;

	public EntityNavObstacle(int broadcastRange)
	{
		BroadcastRange = broadcastRange;
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		BroadcastRemoval();
	}

	void BroadcastRemoval()
	{
		Tiles.ForEachEntityInRange(CenterPosition, 0, BroadcastRange,
			(entity, distance) => {
				if (distance <= BroadcastRange && entity.Navigation != null) {
					entity.Navigation.NearbyObstacleDestroyed(Entity, distance);
				}
				return true;
			}, false);
	}

	public void OnDisrupted()
	{
		BroadcastRemoval();
	}
}
