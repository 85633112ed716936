/*
 * Pushes overlapping registered entity positions apart in two passes each tick: every force is
 * computed before any is applied, so the result does not depend on list order.
 */
using System.Collections.Generic;

public class TileWorldEntityDecollider : TileWorldComponent
{
    private List<EntityPosition> collidables = new List<EntityPosition>();

    public TileWorldEntityDecollider()
    {
    }

    public override void Tick(float deltaTime)
    {
        int imax = collidables.Count;
        for (int i = 0; i < imax; i++)
        {
            collidables[i].CalCollisionForces();
        }
        for (int i = 0; i < imax; i++)
        {
            collidables[i].ApplyCollisionForces(deltaTime);
        }
    }

    public void Add(EntityPosition entityPos)
    {
        collidables.Add(entityPos);
    }

    public void Remove(EntityPosition entityPos)
    {
        collidables.Remove(entityPos);
    }
}
