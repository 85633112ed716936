using UnityEngine;

/***
 * Representation of a single link in a large wall that connects buildings and refers to a parent top-level wall.
 */

public class EntitySlaveWall : EntityComponent
{
	public TileEntity ParentWall;
	public TileEntity ConnectingWall;
	
	public EntitySlaveWall(EntityLargeWall parent)
	{
		ParentWall = parent.Entity;
	}
}
