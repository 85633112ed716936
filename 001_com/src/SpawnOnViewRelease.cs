/*
 * When the view is released, spawns Prefab at the object's position with no rotation, parented
 * under the current world view's entity holder when one exists.
 */
using UnityEngine;


public class SpawnOnViewRelease : ViewComponent
{
    [SerializeField]
    private GameObject Prefab;

	public override void OnRelease () 
    {
        base.OnRelease();

        if (Prefab != null)
        {
            GameObject go = Instantiate(Prefab, transform.position, Quaternion.identity) as GameObject;
			
            if (WorldView.Current != null)
            {
                go.transform.parent = WorldView.Current.EntitiesHolder;
            }
        }

    }
}
