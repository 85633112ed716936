/*
 * Owns one squad on the battlefield: when attached it adds a SquadSpawner aimed from the squad's
 * position toward the centre of the tile grid, then each tick waits for that spawner to finish,
 * takes over its troop list, releases its busy locks and drops it; from then on the controller
 * removes its own entity as soon as none of its troops is targetable.
 */
using System.Collections.Generic;
using System.Linq;

public class EntitySquadController : EntityComponent
{
	public Squad squad;
	public List<TileEntity> troopEntities = new List<TileEntity>();
	
	private SquadSpawner spawner;
	
	public EntitySquadController(Squad squad)
	{
		this.squad = squad;
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);

		var defenderCenter = new UnityEngine.Vector2(World.Tiles.Setup.Width / 2, World.Tiles.Setup.Height / 2);
		var squadCenter = new UnityEngine.Vector2(Position.Center.x, Position.Center.z);

		spawner = new SquadSpawner(squad, defenderCenter - squadCenter);
		parent.AddComponent(spawner);
	}
	
	public SquadSpawner Spawner
	{
		get
		{
			return spawner;
		}
	}
	
	public override void Tick(float deltaTime)
	{
		if (spawner != null)
		{
			if (spawner.Completed)
			{
				troopEntities = spawner.troopEntities;
				spawner.Release();
				spawner = null;
			}
		}
		else
		{
			if (!AnyTroopsAlive())
			{
				entity.Remove();
			}
		}
	}
	
	public bool AnyTroopsAlive()
	{
		var anyTroopsAlive = troopEntities.Any(delegate(TileEntity troop)
				{
					return troop.Targetable;
				});
		return anyTroopsAlive;
	}
}
