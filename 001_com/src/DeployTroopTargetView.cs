/*
 * Places a marker at a fixed position. Create loads the prefab, sets range 3.2 and places the
 * marker once as valid, and it returns null when there is no world view. Update is empty, so the
 * base class never moves the marker to the pointer.
 */
using UnityEngine;

public class DeployTroopTargetView : DeployRadiusView
{
    protected override void Update()
    {
        // note: do nothing to keep position from being changed
    }

    public static DeployTroopTargetView Create(Vector2 position)
    {
        if (WorldView.Current == null) return null;

        Vector3 where = new Vector3(position.x, position.y, 0);
        
        GameObject radiusObj = ResourceLoader.Instance.LoadInto(WorldView.Current.transform, Config.WorldConfig.deployTargetRadius, Vector3.zero);
        DeployTroopTargetView radius = null;
        
        if (radiusObj)
		{
			radius = radiusObj.GetComponent<DeployTroopTargetView>();
		}

        if (radius)
        {
            radius.SetRange(3.2f);
            radius.UpdatePosition(where, true);
        }

        return radius;
    }
}
